/*
 * Manages the boolean "Check" column of the bills grid and ships the checked orders. The column
 * header shows a checkbox that is ticked when the checked-row count equals the row count. A single
 * left click on the header checks or unchecks every row, and a click on a cell flips the focused
 * row. Row styling bolds the focused row and every checked row. openOrder_Click collects the
 * checked records, validates each one, builds one send model per order with the store id taken
 * from the shop combo box, asks for confirmation, calls TBClientHelp.UpdateTBOrderSend and then
 * rebinds the grid.
 */
namespace DRARELOR.KDGJPrint
{
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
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
    using System.Threading;
    using System.Windows.Forms;
    using DRARELOR.KDGJModel.CS.Search;
    using DRARELOR.KDGJModel.Search;
    using DRARELOR.KDGJPrint.AddBillForm;
    using DRARELOR.KDGJPrint.Model;
    using DRARELOR.KDGJPrint.Utilities;
    using DRARELOR.KDGJPrint.Utilities.YCH;
    using DRARELOR.KDGJUtil;

    public partial class FrmKDGJTBOrderPrintData : BaseForm
    {
        private void _gridView_CustomDrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            GridView objectA = sender as GridView;
            if ((objectA != null) && (e.Column == objectA.Columns["Check"]))
            {
                // Removing the inner elements keeps the default header glyphs from being drawn
                // over the checkbox, and the painter still draws the header background first;
                // setting Handled afterwards stops the grid's own header drawing from overwriting
                // the result.
                e.Info.InnerElements.Clear();
                e.Info.Appearance.ForeColor = Color.Black;
                e.Painter.DrawObject(e.Info);
                // The box is ticked only when every row is checked: with 5 rows and 5 checked it
                // is ticked, and with 4 checked it is not. With no rows, 0 equals 0, so it is
                // ticked.
                this.DrawCheckBox(e.Graphics, e.Bounds, this.GetCheckedCount(this.gridViewBills) == this.gridViewBills.RowCount);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Walks row handles 0 to RowCount-1 and casts each Check cell straight to bool, so every
        /// row is expected to hold a boolean there.
        /// </summary>
        public int GetCheckedCount(GridView gridViewBill)
        {
            int num = 0;
            for (int i = 0; i < gridViewBill.RowCount; i++)
            {
                if ((bool) gridViewBill.GetRowCellValue(i, "Check"))
                {
                    num++;
                }
            }
            return num;
        }

        private void gridView1_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            // Data rows show 1-based numbers, so handle 0 displays "1". Group rows have negative
            // handles above -1000 and are labelled with the handle itself, so handle -3 shows
            // "G-3". Handles at or below -1000 keep the default text.
            e.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            if (e.Info.IsRowIndicator)
            {
                if (e.RowHandle >= 0)
                {
                    e.Info.DisplayText = (e.RowHandle + 1).ToString(Thread.CurrentThread.CurrentCulture);
                }
                else if (e.RowHandle > -1000)
                {
                    e.Info.Appearance.BackColor = ColorSchemeConstants.GridBackBackColor;
                    e.Info.DisplayText = "G" + e.RowHandle;
                }
            }
        }

        private void gridView4_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a single left click toggles anything, so double clicks and other buttons are
            // ignored.
            if (e.Clicks != 1)
            {
                return;
            }
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // The hit test uses the current cursor position converted to grid client coordinates,
            // not the event's own point.
            Point point = this.gridViewBills.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo info = this.gridViewBills.CalcHitInfo(point);
            if (info.InColumn && (info.Column.FieldName == "Check"))
            {
                // A header click acts on the whole grid: if all rows are checked it clears them
                // all, and otherwise, even when most rows are already checked, it checks them all.
                if (this.GetCheckedCount(this.gridViewBills) == this.gridViewBills.RowCount)
                {
                    this.SetSingleUnCheckModeAll(this.gridViewBills);
                }
                else
                {
                    this.SetSingleCheckModeAll(this.gridViewBills);
                }
            }
            if ((info.InRow && info.InRowCell) && (info.Column.FieldName == "Check"))
            {
                // A cell click reads and writes the focused row, so it acts on whichever row holds
                // focus when this handler runs.
                if (Convert.ToBoolean(this.gridViewBills.GetFocusedRowCellValue("Check")))
                {
                    this.SetSingleUnCheckMode(this.gridViewBills);
                }
                else
                {
                    this.SetSingleCheckMode(this.gridViewBills);
                }
            }
        }

        /// <summary>
        /// These helpers write through SetRowCellValue, so the change reaches the bound row and
        /// triggers the grid's usual cell-change handling.
        /// </summary>
        private void SetSingleCheckModeAll(GridView c)
        {
            for (int i = 0; i < c.RowCount; i++)
            {
                c.SetRowCellValue(i, "Check", true);
            }
        }

        private void SetSingleCheckMode(GridView c)
        {
            c.SetRowCellValue(c.FocusedRowHandle, "Check", true);
        }

        private void SetSingleUnCheckMode(GridView c)
        {
            c.SetRowCellValue(c.FocusedRowHandle, "Check", false);
        }
        
        private void SetSingleUnCheckModeAll(GridView c)
        {
            for (int i = 0; i < c.RowCount; i++)
            {
                c.SetRowCellValue(i, "Check", false);
            }
        }

        /// <summary>
        /// One shared static font is reused for every styled cell, so no new Font is created on
        /// each style callback.
        /// </summary>
        private static readonly Font boldRowFont = new Font("宋体", 9f, FontStyle.Bold);

        private void gridView4_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // These focus appearance settings are reapplied on every cell-style callback.
            this.gridViewBills.Appearance.FocusedCell.BackColor = ColorSchemeConstants.FocusedRowBackColor;
            this.gridViewBills.OptionsSelection.EnableAppearanceFocusedRow = true;
            this.gridViewBills.Appearance.FocusedRow.BackColor = Color.FromArgb(255, 250, 205);
            this.gridViewBills.OptionsSelection.EnableAppearanceFocusedCell = true;
            // The focused row is always bold. Any other row is bold only when its Check value,
            // turned to a string and lowered, equals "true".
            if (e.RowHandle == this.gridViewBills.FocusedRowHandle)
            {
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Black;
            }
            else if (this.gridViewBills.GetRowCellValue(e.RowHandle, "Check").ToString().ToLower() == "true")
            {
                e.Appearance.Font = boldRowFont;
                e.Appearance.ForeColor = Color.Black;
            }
        }
        
        /// <summary>
        /// Finds the store whose "PlatformName_StoreName" matches the combo box value; for example,
        /// platform "TB" with store "A" matches "TB_A". If several stores match, the last one wins.
        /// If none matches or nothing is selected, the result is an empty string.
        /// </summary>
        private string GetGoodsNM()
        {
            string appKey = "";
            foreach (StoreInfoResultModel model in this.StoreInfoResultModelList)
            {
                if ((this.cbmShop.EditValue != null) && (this.cbmShop.EditValue.ToString() == (model.PlatformName + "_" + model.StoreName)))
                {
                    appKey = model.Id;
                }
            }
            return appKey;
        }

        private void openOrder_Click(object sender, ItemClickEventArgs e)
        {
            List<OrderSendModel> _OrderSendModelList;
            List<DrarelorTBOrderPrintBillEntity> checkedRecord;

            // The checks run in order and each one stops at its own message. GetSendAddressInfo
            // runs before the shop check, so it runs even when no shop is chosen.
            if (this.gridViewBills.DataRowCount <= 0)
            {
                XtraMessageBox.Show("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.GetSendAddressInfo();
            object objectValue = this.cbmShop.EditValue;
            if ((objectValue == null) || string.IsNullOrEmpty(objectValue.ToString()))
            {
                XtraMessageBox.Show("请选择授权平台", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            _OrderSendModelList = new List<OrderSendModel>();
            checkedRecord = this.GetCheckedRecord(this.gridViewBills);
            if ((checkedRecord == null) || (checkedRecord.Count == 0))
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // If any selected order fails a check, the whole batch is abandoned and nothing is
            // sent. An order must be printed, must have a non-empty bill code, and must be in the
            // paid or partially shipped status.
            foreach (DrarelorTBOrderPrintBillEntity entity in checkedRecord)
            {
                if (entity.PRINT_STATUS == "未打印")
                {
                    XtraMessageBox.Show("订单号{0} 未打印,清先打印后再发货。".FormatWith(new object[] { entity.ORDER_NUMBER }), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (entity.BILLCODE == "")
                {
                    XtraMessageBox.Show("订单号{0} 未打印,清先打印后再发货。".FormatWith(new object[] { entity.ORDER_NUMBER }), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!entity.ORDER_STATUS.Equals("买家已付款") && !entity.ORDER_STATUS.Equals("卖家部分发货"))
                {
                    XtraMessageBox.Show("订单号{0} 已发货交易成功或已关闭".FormatWith(new object[] { entity.ORDER_NUMBER }), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                OrderSendModel item = new OrderSendModel
                {
                    OrderId = entity.ID,
                    OrderCode = entity.ORDER_NUMBER,
                    StoreId = this.GetGoodsNM(),
                    DeliveryUserId = BaseSystemInfo.UserInfo.Id,
                    Ati = BaseSystemInfo.Ati,
                    UserIp = BaseSystemInfo.UserIp,
                    Platform = "TaoBao"
                };
                _OrderSendModelList.Add(item);
            }
            if (!_OrderSendModelList.Any())
            {
                XtraMessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Cancelling the confirmation leaves every order untouched, and the dialog shows the
            // number of send models built.
            if (DialogResult.Cancel == XtraMessageBox.Show("确定发货选中的{0}条记录吗(请确保面单都已经打出)？".FormatWith(new object[] { _OrderSendModelList.Count }), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            string result = "";
            // The result string holds the failure reason when the call fails. On success it is
            // shown as-is, and only then does bindData() run.
            if (!TBClientHelp.UpdateTBOrderSend(_OrderSendModelList, "", out result))
            {
                XtraMessageBox.Show(("发货失败,失败原因:" + result).FormatWith(new object[] { _OrderSendModelList.Count }), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            XtraMessageBox.Show(result, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.bindData();
        }

        private void exportOrder_Click(object sender, ItemClickEventArgs e)
        {
            // Exports the bills grid to an Xls file through ExportHelper, passing the order-state
            // combo box along with it.
            ExportHelper.Export(ExportEnum.Xls, this.cbOrderState, this.gridViewBills, "");
        }
    }
}
