/*
 * Handles the events of an order print form. The search handler either turns pasted order or
 * waybill numbers into a comma-joined Ordercode, or checks the date range, print status and order
 * status filters, and then reloads the grid through BindData. Selecting cells in gridViewBills
 * marks their rows in the Check column. Another handler filters and checks the rows whose 大头笔 is
 * empty. The 大头笔 and waybill request collects the checked orders with GetCheckedRecord and refuses
 * the request if any of them has PRINT_STATUS "3". Otherwise it opens FrmElecBign and reloads the
 * grid when that dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        #region Event
        /// <summary>
        /// 设置列表字体
        /// </summary>
        private void tspbtnSetFont_Click(object sender, EventArgs e)
        {
            // The dialog starts from the DevExpress default appearance font, not from the grid's
            // current font.
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = AppearanceObject.DefaultFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                // The font is applied only on OK, so cancelling leaves the grid unchanged.
                SetGridFont(gridViewBills, fontDialog.Font);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Ordercode is cleared first, so a date-range search with txtOrders empty runs with an
            // empty Ordercode.
            this.simpleButton1.Enabled = false;
            this.Ordercode = "";

            //最大可查询条数
            int SearchMaxRows = 500;

            //判断查询单号数量
            string[] Reciportcodes = this.txtOrders.Text.Replace("\n", ",").Replace("\r", string.Empty).Split(',');
            // Newlines become commas and carriage returns are dropped, so "A\r\nB,C" splits into
            // three entries. The split happens before the emptiness check because its length is
            // also used for the limit below.
            if (!string.IsNullOrEmpty(this.txtOrders.Text))
            {
                //校验单号内容是否合法 并格式化单号
                if (Reciportcodes.Length > 1)
                {
                    for (int i = 0; i < Reciportcodes.Length; i++)
                    {
                        // Blank or whitespace-only entries are skipped. For example, "A,,B,"
                        // builds "A,B," before the trailing comma is removed.
                        if (Reciportcodes[i] != null && !string.IsNullOrEmpty(Reciportcodes[i].ToString().Trim()))
                        {
                            this.Ordercode = string.Concat(this.Ordercode, Reciportcodes[i].ToString().Trim(), ",");
                        }
                    }
                    if (!string.IsNullOrEmpty(this.Ordercode.ToString().Trim()))
                    {
                        // Drops the comma appended after the last code.
                        this.Ordercode = this.Ordercode.Substring(0, this.Ordercode.Length - 1).ToString();
                    }
                    else
                    {
                        this.Ordercode = string.Empty;
                    }
                }
                else
                {
                    // With a single entry the text is only trimmed, so spaces inside it are kept.
                    this.Ordercode = this.txtOrders.Text.Trim();
                }
                // The limit counts the raw split entries, blanks included, so 500 codes followed
                // by a trailing newline give 501 entries and are rejected.
                if (Reciportcodes.Length > SearchMaxRows)
                {
                    // Every early return re-enables simpleButton1, which was disabled at the start of
                    // the search.
                    this.simpleButton1.Enabled = true;
                    XtraMessageBox.Show("订单号/运单号查询最多" + SearchMaxRows + "个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                string beginStartTime = this.txtStartData.Text;
                //下单开始时间
                if (string.IsNullOrWhiteSpace(beginStartTime))
                {
                    this.simpleButton1.Enabled = true;
                    XtraMessageBox.Show("请选择下单开始时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string endSendTime = this.txtEndData.Text;
                //下单结束时间
                if (string.IsNullOrWhiteSpace(endSendTime))
                {
                    this.simpleButton1.Enabled = true;
                    XtraMessageBox.Show("请选择下单结束时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //判断查询日期区间类型
                bool isMaxDays = (Convert.ToDateTime(endSendTime) - Convert.ToDateTime(beginStartTime)).Days > 7;
                // Days is the whole-day part of the difference. A start of day 1 00:00 with an end
                // of day 8 12:00 gives 7 and passes, while an end on day 9 gives 8 and is
                // rejected.
                if (isMaxDays)
                {
                    this.simpleButton1.Enabled = true;
                    XtraMessageBox.Show("最多选择查询7天数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //打印状态
                object objPrintState = this.cbmPrintState.EditValue;
                // A null EditValue or a blank one is rejected, so the search needs an explicit
                // print-status choice.
                if (objPrintState == null || string.IsNullOrWhiteSpace(objPrintState.ToString()))
                {
                    this.simpleButton1.Enabled = true;
                    XtraMessageBox.Show("请选择打印状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //订单状态
                object objCbmOrderSource = this.cbmOrderSource.EditValue;
                if (objCbmOrderSource == null || string.IsNullOrWhiteSpace(objCbmOrderSource.ToString()))
                {
                    this.simpleButton1.Enabled = true;
                    XtraMessageBox.Show("请选择订单状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //重置当前控件
            this.pageCtrl1.PageIndex = 1;
            // A null sender means the search was called from code rather than by the button, and
            // BindData gets "1" instead of "0".
            if (sender == null)
            {
                this.BindData("1");
            }
            else
            {
                this.BindData("0");
            }
            // The button is re-enabled only after BindData returns.
            this.simpleButton1.Enabled = true;
        }

        /// <summary>
        /// 勾选列表中选中的记录
        /// </summary>
        private void gridViewBills_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // All rows are unchecked first, so Check matches the current selection exactly. A row
            // with several selected cells is simply set to true more than once.
            UnSelectAll(gridViewBills);
            //获取控件中选中的记录
            GridCell[] Xginfo = gridViewBills.GetSelectedCells();
            foreach (GridCell xCinfo in Xginfo)
            {
                gridViewBills.SetRowCellValue(xCinfo.RowHandle, gridViewBills.Columns["Check"], true);
            }
        }

        /// <summary>
        /// 点击提醒打开
        /// </summary>
        private void alertControl1_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            // The alert's Tag text goes to Process.Start, which opens it through the shell. An
            // alert without a Tag does nothing.
            if (null != e.Info.Tag)
            {
                Process.Start(e.Info.Tag.ToString());
            }
        }

        /// <summary>
        /// 选中未获取大头笔的记录
        /// </summary>
        private void tspChooseUnBillCodeRecord_Click(object sender, EventArgs e)
        {
            ColumnView view = gridViewBills;
            // The filter keeps only rows whose 大头笔 is empty, so RowCount and the loop below work
            // on the filtered rows.
            view.ActiveFilter.Add(view.Columns["大头笔"], new ColumnFilterInfo("[大头笔] = ''", ""));
            bool hasRows = gridViewBills.RowCount > 0;
            if (hasRows)
            {
                int checkedCount = 0;
                for (int i = 0; i < gridViewBills.RowCount; i++)
                {
                    // Rows with an empty 大头笔 are checked and all others are unchecked, so
                    // checkedCount equals the number of empty rows shown.
                    if (string.IsNullOrEmpty(gridViewBills.GetRowCellValue(i, "大头笔").ToString()))
                    {
                        gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], true);
                        checkedCount++;
                    }
                    else
                    {
                        gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], false);
                    }
                }
                XtraMessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔运单号后打印。", checkedCount), AppMessage.MSG0000);
            }
            else
            {
                // If no row matches, the filter is removed and the full list comes back. When rows
                // do match, the filter stays applied.
                view.ClearColumnsFilter();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取大头笔和运单号
        /// </summary>
        private void btnUpdateDrarelorPrintMark_Click(object sender, EventArgs e)
        {
            try
            {
                object shop = this.cbmShop.EditValue;
                // A shop must be chosen before the grid or the selection is checked at all.
                if (shop == null || string.IsNullOrWhiteSpace(shop.ToString()))
                {
                    XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (gridViewBills.RowCount > 0)
                {
                    List<DrarelorNewOrderPrintBillEntity> checkedList = GetCheckedRecord(gridViewBills);
                    if (checkedList == null || checkedList.Count == 0)
                    {
                        XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    foreach (DrarelorNewOrderPrintBillEntity entity in checkedList)
                    {
                        // One already printed order (status "3") stops the whole request, and no
                        // dialog is opened.
                        if (entity.PRINT_STATUS == "3")
                        {
                            XtraMessageBox.Show(string.Format("订单号{0} 已经打印 不允许重新获取大头笔和运单号", entity.OrderNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    // The dialog gets the selected shop, the selected order source and the checked
                    // entities. ShopInfos is assigned before ShowDialog so the dialog has it while
                    // shown.
                    FrmElecBign frmElecBign = new FrmElecBign(GetSelectOrderInfo(cbmShop), GetSelectOrderSource(cbmOrderSource), checkedList);
                    frmElecBign.Owner = this;
                    frmElecBign.ShopInfos = ShopInfos;
                    if (frmElecBign.ShowDialog() == DialogResult.OK)
                    {
                        // The grid is reloaded only when the dialog returns OK, using the same "0"
                        // argument as a button search.
                        this.BindData("0");
                    }
                    frmElecBign.Dispose();
                }
                else
                {
                    XtraMessageBox.Show("请添加订单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any exception from validation, the dialog or the reload is handed to
                // ProcessException instead of propagating.
                this.ProcessException(ex);
            }
        }
        #endregion

        private void gridViewBills_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        private void txtRecPhone_EditValueChanged(object sender, EventArgs e)
        {
            // Clearing txtOrders sends the next search into the date-range branch instead of the
            // order-number branch.
            this.txtOrders.Text = "";
            this.txtOrders.ResetForeColor();
        }
    }
}
