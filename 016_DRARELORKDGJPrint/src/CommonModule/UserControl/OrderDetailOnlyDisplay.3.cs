using DevExpress.XtraEditors;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 订单展示只读(用于普通订单已发送成功的菜单打开后的处理-非对接云系统)
    /// </summary>
    public partial class OrderDetailOnlyDisplay : DevExpress.XtraEditors.XtraUserControl
    {
        #region 添加事件
        private void AreaEdit_KeyDown(object sender, KeyEventArgs e) => FilterArea(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);

        /// <summary>
        /// Cancelling EditValueChanging rejects every user edit while the value can still be
        /// displayed. The handlers 01 to 33 all do the same so each bound field stays read-only.
        /// </summary>
        private void ReadOnlyEdit01_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit02_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit03_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit04_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit05_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit06_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit07_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit08_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit09_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit10_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit11_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit12_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit13_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit14_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit15_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit16_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit17_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit18_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit19_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit20_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit21_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        /// <summary>
        /// Empty, so validation never blocks focus leaving a read-only field.
        /// </summary>
        private void ReadOnlyEdit_Validating(object sender, CancelEventArgs e)
        {
        }

        private void ReadOnlyEdit22_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit23_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit24_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit25_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit26_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit27_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit28_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit29_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit30_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit31_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit32_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit33_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        /// <summary>
        /// Clicks that land outside a data row (header, empty area) give no DataRow and end here.
        /// Only the first goods entry whose EnglishName matches the clicked row's column 6 value is
        /// used, so duplicate English names always show the first entry's picture.
        /// </summary>
        private void GoodsGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = hyb6TyVWn2.CalcHitInfo(e.X, e.Y);
            int rowhandle = hi.RowHandle;
            DataRow dtr_grid = hyb6TyVWn2.GetDataRow(rowhandle);
            if (dtr_grid == null)
            {
                return;
            }
            string engname = dtr_grid[6].ToString();
            foreach (DrarelorNewGoodsInfoEntity entity in OrderData.GoodInfo)
            {
                // RowCount and InRow are checked inside the loop, so a miss on either skips every
                // entity and leaves the picture unchanged.
                if (hyb6TyVWn2.RowCount != 0 && hi.InRow && entity.EnglishName == engname)
                {
                    // A null ImageUrl still refocuses the row but keeps whatever picture was shown
                    // before.
                    if (entity.ImageUrl != null)
                    {
                        try
                        {
                            // A value starting with "http" is fetched from the web. Anything else
                            // is treated as a local file path, so a bad path or failed download is
                            // swallowed and the previous picture stays on screen.
                            if (entity.ImageUrl.StartsWith("http"))
                            {
                                wmE6N4tw3H.Image = ImageExtensions.GetImageFromNet(entity.ImageUrl, null, null);
                            }
                            else
                            {
                                // Image.FromFile keeps the file open and locked until the Image is
                                // disposed, and the image it replaces here is not disposed.
                                wmE6N4tw3H.Image = Image.FromFile(entity.ImageUrl);
                            }
                        }
                        catch (Exception) { }
                    }
                    // The row under the cursor is focused explicitly so the highlighted row
                    // matches the picture being shown.
                    hyb6TyVWn2.FocusedRowHandle = hi.RowHandle;//聚焦返回的行，不然可能会紊乱
                    return;
                }
            }
        }
        #endregion

        /// <summary>
        /// 释放所有正在被使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // fZ7gCav3w is released only on an explicit Dispose, not during finalization, before
            // the base control releases its own resources.
            if (disposing && fZ7gCav3w != null)
            {
                fZ7gCav3w.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
