/*
 * Manages the order grid gridViewBills on this form. It numbers rows in the indicator column and
 * keeps a boolean "Check" column in step with mouse clicks, cell selection and the check-all
 * buttons. Checked and focused rows are painted bold red. GetCheckedRecord turns checked rows into
 * entities by matching each row's "订单号" cell against m_printbilllist, and the Excel export button
 * passes that list and the shop chosen in cbmShop to ExcelHlHepers.getSelectServiceTable. Smaller
 * handlers copy the focused cell, apply a chosen font to the grid and show an alert's tag text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraGrid.Views.Base;
using DRARELOR.KDGJBSModel;
using DRARELOR.KDGJBSModel.CS;
using DevExpress.XtraWizard;
using DRARELOR.KDGJUtil;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.KDGJModel;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        #region 行序号
        void gvOrder_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            // Handles at or below -1000 get no text. Negative handles above that get an
            // antique-white background and the text "G" plus the handle, so handle -1 shows "G-1".
            // Non-negative handles show the handle plus one, so handle 0 shows "1".
            if (e.Info.IsRowIndicator && e.RowHandle > -1000)
            {
                if (e.RowHandle < 0)
                {
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;

                    e.Info.DisplayText = "G" + e.RowHandle;
                }
                else
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString();

                }
            }
        }
        #endregion

        #region 复选框操作方法

        void gvOrder_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                // Hit-testing uses the current cursor position, converted to grid coordinates,
                // rather than the event's own location.
                Point p = gridViewBills.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo info = (GridHitInfo)gridViewBills.CalcHitInfo(p);
                // A click on the Check column header toggles every row. If GetCheckedCount equals
                // RowCount, all rows are cleared; otherwise all are checked.
                if (info.InColumn && info.Column.Name == "Check")
                {
                    if (GetCheckedCount(gridViewBills) == gridViewBills.RowCount)
                    {
                        UnCheckAll(gridViewBills);
                    }
                    else
                    {
                        CheckAll(gridViewBills);
                    }
                }

                // A click in a Check cell flips the value of the focused row, which is the row
                // read and written here, not the hit row itself.
                if (info.InRow && info.InRowCell && info.Column.Name == "Check")
                {
                    if (!Convert.ToBoolean(gridViewBills.GetFocusedRowCellValue("Check")))
                    {
                        Check1(gridViewBills);
                    }
                    else
                    {
                        UnCheck1(gridViewBills);
                    }
                }
            }
        }
        private void CheckAll(GridView gridView)
        {

            // Writes true to row handles 0 through RowCount-1, so an empty grid is left untouched.
            for (int i = 0; i < gridView.RowCount; i++)
            {
                gridView.SetRowCellValue(i, gridView.Columns["Check"], true);
            }
        }
        /// <summary>
        /// 全不选
        /// </summary>
        private void UnCheckAll(GridView gridView)
        {

            for (int i = 0; i < gridView.RowCount; i++)
            {

                gridView.SetRowCellValue(i, gridView.Columns["Check"], false);
            }
        }
        private void Check1(GridView gridView)
        {


            // Only the focused row handle is changed.
            gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.Columns["Check"], true);

        }

        private void UnCheck1(GridView gridView)
        {
            gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.Columns["Check"], false);
        }

        /// <summary>
        /// Shared by every styled cell, so a new Font is not created on each RowCellStyle call.
        /// </summary>
        private static readonly Font boldRowFont = new Font("宋体", 9, FontStyle.Bold);

        void gvOrder_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These view appearance options are set again on every cell style event.
            gridViewBills.Appearance.FocusedRow.BackColor = Color.LightBlue;
            gridViewBills.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridViewBills.Appearance.SelectedRow.BackColor = Color.FromArgb(255, 250, 205);
            gridViewBills.OptionsSelection.EnableAppearanceFocusedCell = true;

            // The focused row, and any row whose Check value reads "true" in any letter case, is
            // drawn bold red. Other rows keep the default appearance.
            if (e.RowHandle == gridViewBills.FocusedRowHandle)
            {
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Red;
            }
            else
            {
                bool checkRow = gridViewBills.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true";
                if (checkRow == true)
                {
                    e.Appearance.Font = boldRowFont;
                    e.Appearance.ForeColor = Color.Red;
                }
            }
        }

        void gvOrder_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Selection drives the check marks. All checks are cleared first, then every row
            // holding a selected cell is checked, so checks end up matching the selection exactly.
            UnCheckAll(gridViewBills);
            GridCell[] cells = gridViewBills.GetSelectedCells();
            foreach (GridCell cell in cells)
            {
                gridViewBills.SetRowCellValue(cell.RowHandle, gridViewBills.Columns["Check"], true);
            }
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            CheckAll(gridViewBills);
        }

        private void btnUnCheckAll_Click(object sender, EventArgs e)
        {
            UnCheckAll(gridViewBills);
        }

        public List<DrarelorNewOrderPrintBillEntity> GetCheckedRecord(GridView gridView)
        {
            List<DrarelorNewOrderPrintBillEntity> list = new List<DrarelorNewOrderPrintBillEntity>();
            if (gridView.RowCount > 0)
            {
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    // A null Check value skips the row. Text that bool.TryParse cannot read leaves
                    // isChecked false, so that row is not returned either.
                    object value = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    if (value == null)
                    {
                        continue;
                    }
                    bool isChecked;
                    bool.TryParse(value.ToString(), out isChecked);
                    if (isChecked)
                    {
                        string orderNumber = gridView.GetRowCellValue(i, "订单号").ToString();
                        // The entity comes from m_printbilllist by order number. A duplicate number
                        // yields the first match, and a number with no match adds null to the
                        // list.
                        DrarelorNewOrderPrintBillEntity entity = m_printbilllist.FirstOrDefault(x => x.TID == orderNumber);
                        list.Add(entity);
                    }
                }
            }
            // Returns an empty list when the grid has no rows or nothing is checked.
            return list;
        }
        #endregion

        //获取带入到包装框的网点信息.
        private string getShopCode()
        {
            string shopCode = "";
            // Yields the ShopName of the shop chosen in cbmShop, or an empty string when
            // GetSelectOrderInfo returns null.
            DrarelorShopInfo selectOrderInfo = GetSelectOrderInfo(cbmShop);

            if (selectOrderInfo != null)
            {
                shopCode = selectOrderInfo.ShopName;

            }
            return shopCode;
        }

        #region 导出Excel操作

        private void btnExcelExport_Click(object sender, EventArgs e)
        {
            // Export goes ahead only when the grid has rows and at least one of them is checked.
            // Each failing case shows its own message and stops.
            if (gridViewBills.RowCount > 0)
            {
                List<DrarelorNewOrderPrintBillEntity> checkedRecord = GetCheckedRecord(gridViewBills);

                if (!checkedRecord.Any())
                {
                    // Checks the result of GetCheckedRecord, so rows that parse as checked are
                    // what count here.
                    XtraMessageBox.Show("请选择要导出的订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                //1.导出
                DataTable dtWaterBillInfo = ExcelHlHepers.getSelectServiceTable("已打印", null, -1, GetSelectOrderInfo(cbmShop), null, checkedRecord);
            }
            else {
                XtraMessageBox.Show("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        #endregion

        #region 各种帮助方法

        //复制当前单元格内容
        private void copyCellToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridViewBills.FocusedColumn == null)
            {
                return;
            }
            // Convert.ToString turns a null cell into an empty string, so null and empty cells put
            // nothing on the clipboard.
            string text = Convert.ToString(gridViewBills.GetFocusedRowCellValue(gridViewBills.FocusedColumn.FieldName));
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    // Any exception from the clipboard is caught and ignored, so a failed copy has
                    // no visible effect.
                    Clipboard.SetText(text);
                }
                catch
                {
                }
            }
        }

        //字体设置
        private void btnSetFontDialog_Click(object sender, EventArgs e)
        {

            FontDialog fontDialog = new FontDialog();

            // The dialog starts from the control default font, not from the grid's current font.
            fontDialog.Font = Control.DefaultFont;

            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // SetGridFont applies the chosen font only when the dialog returns OK; cancelling
                // leaves the grid unchanged.
                SetGridFont(gridViewBills, fontDialog.Font);
            }
        }

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            // Only alerts whose Tag is set open a message box, which shows the tag's text.
            if (e.Info.Tag != null)
            {
                XtraMessageBox.Show(e.Info.Tag.ToString());
            }
        }

        #endregion


    }

}
