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
using DRARELOR.KDGJPrint.BLL.WayBill;
using DRARELOR.KDGJPrint.CommonModule.EPublicForm;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.DAL.WayBill;
using DRARELOR.KDGJPrint.DAL.WayBill.Manage.Interface;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Model.Base;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Statics;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        #region Event
        /// <summary>
        /// 设置列表字体
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            FontDialog fontDialog = new FontDialog();
            fontDialog.Font = AppearanceObject.DefaultFont;
            if (fontDialog.ShowDialog() == DialogResult.OK)
            {
                SetGridFont(dN96GTVJSf, fontDialog.Font);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.rSC6wtlQ4w.Enabled = false;
            this.Ordercode = "";

            //最大可查询条数
            int SearchMaxRows = 500;

            //判断查询单号数量
            string[] Reciportcodes = this.puM6ccUegC.Text.Replace("\n", ",").Replace("\r", string.Empty).Split(',');
            if (!string.IsNullOrEmpty(this.puM6ccUegC.Text))
            {
                //校验单号内容是否合法 并格式化单号
                if (Reciportcodes.Length > 1)
                {
                    // Blank pieces are skipped, so the example above gives Ordercode "A,B,C".
                    for (int i = 0; i < Reciportcodes.Length; i++)
                    {
                        if (Reciportcodes[i] != null && !string.IsNullOrEmpty(Reciportcodes[i].ToString().Trim()))
                        {
                            this.Ordercode = string.Concat(this.Ordercode, Reciportcodes[i].ToString().Trim(), ",");
                        }
                    }
                    if (!string.IsNullOrEmpty(this.Ordercode.ToString().Trim()))
                    {
                        // Strips the trailing comma that the loop appends after every code.
                        this.Ordercode = this.Ordercode.Substring(0, this.Ordercode.Length - 1).ToString();
                    }
                    else
                    {
                        this.Ordercode = string.Empty;
                    }
                }
                else
                {
                    // A single piece is used as typed, trimmed.
                    this.Ordercode = this.puM6ccUegC.Text.Trim();
                }
                // The 500 limit counts the raw split pieces, blanks included, so "A,,B" counts as
                // 3.
                if (Reciportcodes.Length > SearchMaxRows)
                {
                    // Every early return re-enables rSC6wtlQ4w, which was disabled at the start of
                    // the search.
                    this.rSC6wtlQ4w.Enabled = true;
                    XtraMessageBox.Show("订单号/运单号查询最多" + SearchMaxRows + "个", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                // Date and status filters are checked only when no order or waybill numbers were
                // entered.
                string beginStartTime = this.txtStartData.Text;
                //下单开始时间
                if (string.IsNullOrWhiteSpace(beginStartTime))
                {
                    this.rSC6wtlQ4w.Enabled = true;
                    XtraMessageBox.Show("请选择下单开始时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                string endSendTime = this.Pty6413NKq.Text;
                //下单结束时间
                if (string.IsNullOrWhiteSpace(endSendTime))
                {
                    this.rSC6wtlQ4w.Enabled = true;
                    XtraMessageBox.Show("请选择下单结束时间", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //判断查询日期区间类型
                bool isMaxDays = (Convert.ToDateTime(endSendTime) - Convert.ToDateTime(beginStartTime)).Days > 7;
                if (isMaxDays)
                {
                    this.rSC6wtlQ4w.Enabled = true;
                    XtraMessageBox.Show("最多选择查询7天数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //打印状态
                object objPrintState = this.cbmPrintState.EditValue;
                if (objPrintState == null || string.IsNullOrWhiteSpace(objPrintState.ToString()))
                {
                    this.rSC6wtlQ4w.Enabled = true;
                    XtraMessageBox.Show("请选择打印状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //订单状态
                object objCbmOrderSource = this.bHu6C6RPOO.EditValue;
                if (objCbmOrderSource == null || string.IsNullOrWhiteSpace(objCbmOrderSource.ToString()))
                {
                    this.rSC6wtlQ4w.Enabled = true;
                    XtraMessageBox.Show("请选择订单状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            //重置当前控件
            this.pRN6ALyn2a.RhA(1);
            // A null sender means the search was called from code rather than by the button, and
            // PtGSQJuuf gets "1" instead of "0".
            if (sender == null)
            {
                this.PtGSQJuuf("1");
            }
            else
            {
                this.PtGSQJuuf("0");
            }
            this.rSC6wtlQ4w.Enabled = true;
        }

        /// <summary>
        /// 勾选列表中选中的记录
        /// </summary>
        private void grvList_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // A row with several selected cells is set to checked once for each of those cells.
            Bs5YHyhvI(dN96GTVJSf);
            //获取控件中选中的记录
            GridCell[] Xginfo = dN96GTVJSf.GetSelectedCells();
            foreach (GridCell xCinfo in Xginfo)
            {
                dN96GTVJSf.SetRowCellValue(xCinfo.RowHandle, dN96GTVJSf.Columns["Check"], true);
            }
        }

        /// <summary>
        /// 点击提醒打开
        /// </summary>
        private void alertControl_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            if (null != e.Info.Tag)
            {
                // The alert tag is handed to the shell, which opens it with whatever program
                // handles it.
                Process.Start(e.Info.Tag.ToString());
            }
        }

        /// <summary>
        /// 选中未获取大头笔的记录
        /// </summary>
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            ColumnView view = dN96GTVJSf;
            // The filter shows only rows whose sort code is empty, so RowCount and the row handles
            // below cover just those rows.
            view.ActiveFilter.Add(view.Columns["大头笔"], new ColumnFilterInfo("[大头笔] = ''", ""));
            bool hasRows = dN96GTVJSf.RowCount > 0;
            if (hasRows)
            {
                int checkedCount = 0;
                for (int i = 0; i < dN96GTVJSf.RowCount; i++)
                {
                    if (string.IsNullOrEmpty(dN96GTVJSf.GetRowCellValue(i, "大头笔").ToString()))
                    {
                        dN96GTVJSf.SetRowCellValue(i, dN96GTVJSf.Columns["Check"], true);
                        checkedCount++;
                    }
                    else
                    {
                        dN96GTVJSf.SetRowCellValue(i, dN96GTVJSf.Columns["Check"], false);
                    }
                }
                XtraMessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔运单号后打印。", checkedCount), AppMessage.MSG0000);
            }
            else
            {
                // When no row lacks a sort code, the filter is removed so the full list shows
                // again. When some do, the filter stays on.
                view.ClearColumnsFilter();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 获取大头笔和运单号
        /// </summary>
        private void btnGetBigPen_Click(object sender, EventArgs e)
        {
            try
            {
                object shop = this.eit6vaYH9J.EditValue;
                // The shop is checked first, before the rows.
                if (shop == null || string.IsNullOrWhiteSpace(shop.ToString()))
                {
                    XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (dN96GTVJSf.RowCount > 0)
                {
                    List<DrarelorNewOrderPrintBillEntity> checkedList = GetCheckedRecord(dN96GTVJSf);
                    if (checkedList == null || checkedList.Count == 0)
                    {
                        XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    foreach (DrarelorNewOrderPrintBillEntity entity in checkedList)
                    {
                        // One printed order rejects the whole batch, and no order is sent.
                        if (entity.PrintStatus == "3")
                        {
                            XtraMessageBox.Show(string.Format("订单号{0} 已经打印 不允许重新获取大头笔和运单号", entity.OrderNumber), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                    }
                    FrmElecBign frmElecBign = new FrmElecBign(GetSelectOrderInfo(eit6vaYH9J), GetSelectOrderSource(bHu6C6RPOO), checkedList);
                    frmElecBign.Owner = this;
                    frmElecBign.ShopInfos = ShopInfos;
                    if (frmElecBign.ShowDialog() == DialogResult.OK)
                    {
                        // The list is reloaded only when the dialog returns OK.
                        this.PtGSQJuuf("0");
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here.
                    frmElecBign.Dispose();
                }
                else
                {
                    XtraMessageBox.Show("请添加订单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                this.ProcessException(ex);
            }
        }
        #endregion

        private void grvList_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        private void textEdit_收件人_TextChanged(object sender, EventArgs e)
        {
            // Clearing the number box makes the next search use the date and status filters.
            this.puM6ccUegC.Text = "";
            this.puM6ccUegC.ResetForeColor();
        }
    }
}
