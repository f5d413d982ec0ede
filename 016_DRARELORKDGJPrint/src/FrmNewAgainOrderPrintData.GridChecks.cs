/*
 * Keeps the order grid's "Check" column in step with user actions, and turns checked rows into
 * order entities for printing. Row numbers are drawn in the indicator column. Check marks are set
 * from clicks on the Check header or cells, from toolbar buttons, from the selected cells, and
 * from the 大头笔 filter. GetCheckedRecord reads the Check values and looks up the matching entries
 * in dataCollection by order number. The other handlers copy a cell, style the highlighted rows,
 * set the grid font, open alert links and clear the order code memo.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraBars.Alerter;
namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAgainOrderPrintData : BaseForm
    {
        #region  UI界面事件
        /// <summary>
        /// 显示行号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridView_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
        {
            try
            {
                // Data rows have non-negative handles and are shown counting from one, so handle 0
                // displays "1".
                if (e.Info.IsRowIndicator && e.RowHandle >= 0)
                {
                    e.Info.DisplayText = ((int)(e.RowHandle + 1)).ToString();
                }
                else if (e.Info.IsRowIndicator && e.RowHandle > -1000)
                {
                    // Group rows have negative handles; those above -1000 show "G" plus the
                    // handle, so handle -1 shows "G-1" on an antique white background.
                    e.Info.Appearance.BackColor = Color.AntiqueWhite;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
                // Right alignment is set on every call, whichever branch ran.
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            }
            catch (Exception ex)
            {
                // Drawing errors are logged and not rethrown, so a bad row cannot stop the grid
                // from painting.
                LogHelper.WriteMyFile("FrmPrintPreview", "gridView_CustomDrawRowIndicator", ex);
            }
        }

        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                //左键单击勾选列
                if (e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // The current screen mouse position is converted to grid control coordinates
                    // so CalcHitInfo can tell whether the click landed on the header or on a cell.
                    Point point = gridViewOrder.GridControl.PointToClient(Control.MousePosition);
                    GridHitInfo info = gridViewOrder.CalcHitInfo(point);
                    //单击勾选列标题：已全选则取消全选，否则全选
                    if (info.InColumn && info.Column.Name == "Check")
                    {
                        // A header click clears all rows only when every data row is already
                        // checked; with 3 of 5 checked, it checks all 5.
                        bool isAll = this.GetCheckedCount(gridViewOrder) == gridViewOrder.DataRowCount;
                        if (isAll)
                            UnAll(gridViewOrder);
                        else
                            All(gridViewOrder);
                    }
                    //单击勾选单元格：切换当前行的勾选状态
                    if (info.InRow && info.InRowCell && info.Column.Name == "Check")
                    {
                        // The focused row's current value is negated, so this relies on the click
                        // having focused the clicked row; a null value converts to false and the
                        // row becomes checked.
                        bool isCheck = !Convert.ToBoolean(gridViewOrder.GetFocusedRowCellValue("Check"));
                        if (isCheck)
                            CheckFocusedRow(gridViewOrder);
                        else
                            UncheckFocusedRow(gridViewOrder);
                    }
                }
            }
            catch (Exception ex)
            {
                // Click handling errors are logged and swallowed.
                LogHelper.WriteMyFile("FrmPrintPreview", "gridView1_MouseUp", ex);
            }
        }
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="gridView"></param>
        void All(GridView gridView)
        {
            // Data row handles run from 0 to DataRowCount - 1; RowCount also counts group rows and
            // counts no row of a collapsed group.
            for (int i = 0; i < gridView.DataRowCount; i++)
                gridView.SetRowCellValue(i, gridView.Columns["Check"], true);
        }
        /// <summary>
        /// 取消全选
        /// </summary>
        /// <param name="gridView"></param>
        void UnAll(GridView gridView)
        {
            // Walks the same data row handles as All, 0 to DataRowCount - 1, and sets each Check
            // value to false.
            for (int i = 0; i < gridView.DataRowCount; i++)
                gridView.SetRowCellValue(i, gridView.Columns["Check"], false);
        }
        /// <summary>
        /// 选中当前行
        /// </summary>
        /// <param name="gridView"></param>
        void CheckFocusedRow(GridView gridView)
        {
            // Acts on whatever row has focus, not on a row passed in, so the caller must focus the
            // target row first.
            gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.Columns["Check"], true);
        }

        /// <summary>
        /// 取消选中当前行
        /// </summary>
        /// <param name="gridView"></param>
        void UncheckFocusedRow(GridView gridView)
        {
            // Counterpart of CheckFocusedRow, setting the focused row's Check value to false.
            gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.Columns["Check"], false);
        }

        void gridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }


        /// <summary>
        /// 选中未获取大头笔的记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbDataPrintingChoiceBigHeadBrush_Click(object sender, EventArgs e)
        {
            ColumnView view = gridViewOrder;
            // A column filter is added so that only rows whose 大头笔 equals an empty string stay
            // visible.
            view.ActiveFilter.Add(view.Columns["大头笔"], new ColumnFilterInfo("[大头笔] = ''", ""));
            // When rows remain after filtering, they are rechecked. When none remain, the filter
            // is removed so the full list comes back.
            if (gridViewOrder.RowCount > 0)
            {
                int count = 0;
                for (int i = 0; i < gridViewOrder.RowCount; i++)
                {
                    // Rows with an empty 大头笔 are checked and counted; all others are unchecked, so
                    // the count shown equals the number of rows checked here.
                    if (string.IsNullOrEmpty(gridViewOrder.GetRowCellValue(i, "大头笔").ToString()))
                    {
                        gridViewOrder.SetRowCellValue(i, gridViewOrder.Columns["Check"], true);
                        count++;
                    }
                    else
                    {
                        gridViewOrder.SetRowCellValue(i, gridViewOrder.Columns["Check"], false);
                    }
                }
                XtraMessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔后打印。", count), AppMessage.MSG0000);
            }
            else
            {
                view.ClearColumnsFilter();
            }
        }

        /// <summary>
        /// 获取选中发货网点的编码
        /// </summary>
        /// <returns></returns>
        string GetSelectOwnerCode()
        {
            // Stays empty when GetSelectOrderInfo finds no shop for cbShop.
            string ownerCode = "";
            DrarelorShopInfo shopInfo = GetSelectOrderInfo(cbShop);
            if (shopInfo != null)
                ownerCode = shopInfo.ShopId;
            return ownerCode;
        }

        /// <summary>
        /// 复制当前单元格内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbDataCopyCell_Click(object sender, EventArgs e)
        {
            // Without a focused data row there is nothing to copy.
            if (gridViewOrder.GetFocusedRow() == null)
                return;
            string cellText = gridViewOrder.GetFocusedRowCellValue(gridViewOrder.FocusedColumn.FieldName).ToString();
            // Empty text is skipped because Clipboard.SetText rejects an empty string.
            if (!string.IsNullOrEmpty(cellText))
            {
                try
                {
                    // Clipboard.SetText can throw while another program holds the clipboard; the
                    // copy is then silently dropped.
                    Clipboard.SetText(cellText);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// One bold font is shared by every highlighted cell instead of creating a new Font on each
        /// style event.
        /// </summary>
        private static readonly Font boldRowFont = new Font("宋体", 9, FontStyle.Bold);

        void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These view-wide appearance settings are applied again on every cell style event.
            gridViewOrder.Appearance.FocusedRow.BackColor = Color.SkyBlue;
            gridViewOrder.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridViewOrder.Appearance.Row.BackColor = Color.FromArgb(255, 250, 205);
            gridViewOrder.OptionsSelection.EnableAppearanceFocusedCell = true;

            // The focused row and every checked row get the same bold blue text; the Check value
            // is matched as the lowercase string "true".
            if (e.RowHandle == gridViewOrder.FocusedRowHandle)
            {
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Blue;
            }
            else if (gridViewOrder.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true")
            {
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Blue;
            }
        }
        #region 字体设置
        /// <summary>
        /// 字体设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnFontSet_Click(object sender, EventArgs e)
        {
            try
            {
                // ShowColor lets the dialog also offer a text colour; the chosen font is applied
                // only when the user presses OK.
                var fontDialog = new FontDialog();

                fontDialog.ShowColor = true;
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    //设置列表字体
                    SetGridFont(gridViewOrder, fontDialog.Font);
                }
            }
            catch (Exception ex)
            {
                // Dialog or font errors are logged and not rethrown.
                LogHelper.WriteMyFile("FrmPrintPreview", "btnFontSet_Click", ex);
            }
        }
        #endregion

        void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            try
            {
                // All checks are cleared first so that afterwards exactly the rows with at least
                // one selected cell are checked. A row with several selected cells is just set to
                // true again.
                UnAll(gridViewOrder);

                var selectCells = gridViewOrder.GetSelectedCells();
                foreach (var item in selectCells)
                {
                    gridViewOrder.SetRowCellValue(item.RowHandle, gridViewOrder.Columns["Check"], true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteMyFile("FrmPrintPreview", "gridView_SelectionChanged", ex);
            }
        }

        void alertControl_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            // The alert's Tag holds the link to open; alerts without a Tag do nothing.
            if (e.Info.Tag != null)
            {
                string url = e.Info.Tag.ToString();
                ToolHelper.OpenBrowserUrl(url);
            }
        }

        /// <summary>
        /// 清空发货网点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnConsignorClear_Click(object sender, EventArgs e)
        {
            // Empties the order code memo and moves focus to it for new input.
            memoOrderCode.Text = "";
            memoOrderCode.Focus();
        }
        #endregion

        #region 打印前获取选中订单号记录
        /// <summary>
        /// 获取选中行
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public List<DrarelorNewOrderPrintBillEntity> GetCheckedRecord(GridView gridView)
        {
            var checkedRecords = new List<DrarelorNewOrderPrintBillEntity>();

            if (gridView.RowCount > 0)
            {
                // Walks data row handles 0 to DataRowCount - 1, which skips group rows.
                for (int i = 0; i < gridView.DataRowCount; i++)
                {
                    object checkValue = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                    // A null Check value counts as unchecked.
                    if (checkValue != null)
                    {
                        bool isChecked;
                        // TryParse leaves isChecked false for any value that is not a boolean
                        // string.
                        bool.TryParse(checkValue.ToString(), out isChecked);
                        if (isChecked)
                        {
                            string ORDER_NUMBER = gridView.GetRowCellValue(i, "订单号").ToString();
                            // Picks the first dataCollection entry whose TID equals the row's 订单号.
                            // When none matches, FirstOrDefault yields null and that null is added
                            // to the list.
                            DrarelorNewOrderPrintBillEntity drarelorOrderInfoEntity = dataCollection.FirstOrDefault(p => p.TID == ORDER_NUMBER);
                            checkedRecords.Add(drarelorOrderInfoEntity);
                        }
                    }
                }
            }
            // The list follows grid row order and is empty when no row is checked.
            return checkedRecords;
        }
        #endregion

        #region 选择
        /// <summary>
        /// 全部选中， 按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tsbDataCheckAllData_Click(object sender, EventArgs e)
        {
            // The toolbar button checks every data row through All.
            All(gridViewOrder);
        }



        void tsbDataUncheckAllData_Click(object sender, EventArgs e)
        {
            // The toolbar button clears every data row's check through UnAll.
            UnAll(gridViewOrder);
        }
        #endregion
    }
}
