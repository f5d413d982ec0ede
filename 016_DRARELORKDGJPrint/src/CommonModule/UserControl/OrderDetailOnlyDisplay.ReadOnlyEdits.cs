/*
 * Keeps an order detail control read-only and adds a goods-image preview. Each EditValueChanging
 * handler here cancels the change, so the user cannot alter the values shown. Key presses in the
 * area editor go to a shared area search helper. A mouse click on the goods grid matches the
 * clicked row to an entry in OrderData.GoodInfo by name and shows that entry's image, loaded from
 * a web address or a local file. Dispose releases the components container before handing cleanup
 * to the base control.
 */
using DevExpress.XtraEditors;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 订单展示只读(用于普通订单已发送成功的菜单打开后的处理-非对接云系统)
    /// </summary>
    public partial class OrderDetailOnlyDisplay : DevExpress.XtraEditors.XtraUserControl
    {
        #region 添加事件
        /// <summary>
        /// Ignores the key event arguments and passes the sending editor, plus the area entity's
        /// full-name and simple-spelling field names, to DGVAreaHelp.SearchAreaName, so every key
        /// pressed in the editor triggers that search.
        /// </summary>
        private void AreaEdit_KeyDown(object sender, KeyEventArgs e) => DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);

        /// <summary>
        /// Cancelling EditValueChanging rejects every user edit while the value can still be
        /// displayed. The handlers below all do the same so each bound field stays read-only.
        /// </summary>
        private void shopNameEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void billCodeEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void orderNumberEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendManEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendPhoneEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendMobileEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void labelControl18_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendProvinceEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendCityEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendCountyEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void remarkEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendAddressEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendPostcodeEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void sendCompanyEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveManEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receivePhoneEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveMobileEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveProvinceEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveCityEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveCountyEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveAddressEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void ReadOnlyEdit_Validating(object sender, CancelEventArgs e)
        {
        }

        private void receivePostcodeEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void weightEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void paymentEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void bigPenEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void createOnEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void goodsNameEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void collectMoneyEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void orderTypeEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void toPayMoneyEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void totalNumberEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void receiveCompanyEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        private void buyerRemarkEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e) => e.Cancel = true;

        /// <summary>
        /// Acts only on clicks that land on a data row whose value at column index 6 matches a
        /// goods entry's EnglishName; any other click leaves both the picture and the focused row
        /// unchanged.
        /// </summary>
        private void GoodsGrid_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Converts the click's control coordinates into grid hit information; a click on empty
            // space or on headers gives a row handle that does not point at a data row.
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hi = xGridView5.CalcHitInfo(e.X, e.Y);
            int rowhandle = hi.RowHandle;
            DataRow dtr_grid = xGridView5.GetDataRow(rowhandle);
            // GetDataRow yields no row for such handles, so the method stops here before indexing
            // into a null row.
            if (dtr_grid == null)
            {
                return;
            }
            // The key is read by position, at index 6 of the underlying DataRow, so reordering the
            // bound table's columns changes which value is compared with EnglishName.
            string engname = dtr_grid[6].ToString();
            // Only the first goods entry with a matching EnglishName is used, because the method
            // returns right after handling it; later entries with the same name are ignored.
            foreach (DrarelorNewGoodsInfoEntity entity in OrderData.GoodInfo)
            {
                // RowCount and InRow do not change during the loop, so if either check fails no
                // entry can match and the method ends without any change.
                if (xGridView5.RowCount != 0 && hi.InRow && entity.EnglishName == engname)
                {
                    // A null ImageUrl skips loading, but the row is still focused below and the
                    // previous picture stays in place.
                    if (entity.ImageUrl != null)
                    {
                        // Any exception thrown while loading is swallowed, and pictureEdit1.Image
                        // is assigned only on success, so the control keeps whatever image it
                        // showed before.
                        try
                        {
                            // The prefix test is case-sensitive and also matches https addresses;
                            // for example, a URL beginning with https goes to the network helper,
                            // while anything without the prefix is treated as a local file path.
                            if (entity.ImageUrl.StartsWith("http"))
                            {
                                pictureEdit1.Image = ImageExtensions.GetImageFromNet(entity.ImageUrl, null, null);
                            }
                            else
                            {
                                pictureEdit1.Image = Image.FromFile(entity.ImageUrl);
                            }
                        }
                        catch (Exception) { }
                    }
                    xGridView5.FocusedRowHandle = hi.RowHandle;//聚焦返回的行，不然可能会紊乱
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
            // components is released only on an explicit Dispose, not during finalization, before
            // the base control releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not components existed and on both the dispose and finalize paths,
            // so the base control always gets its own cleanup.
            base.Dispose(disposing);
        }
    }
}
