using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Print;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        /// <summary>
        /// 筛选没有大头笔的记录并选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectNoBigPenRecords(object sender, EventArgs e)
        {
            ColumnView view = gridViewBills;
            view.ActiveFilter.Add(view.Columns["大头笔"], new ColumnFilterInfo("[大头笔] = ''", ""));
            if (gridViewBills.RowCount > 0)
            {
                int count = 0;
                for (int i = 0; i < gridViewBills.RowCount; i++)
                {
                    if (string.IsNullOrEmpty(gridViewBills.GetRowCellValue(i, "大头笔").ToString()))
                    {
                        gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], true);
                        count++;
                    }
                    else
                    {
                        gridViewBills.SetRowCellValue(i, gridViewBills.Columns["Check"], false);
                    }
                }
                MessageBox.Show(string.Format("选中{0}条记录，建议获取大头笔后打印。", count), AppMessage.MSG0000);
            }
            else
            {
                view.ClearColumnsFilter();
            }
        }

        /// <summary>
        /// 显示选中订单的明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowSelectedOrderDetail(object sender, EventArgs e)
        {
            DataRow row = gridViewBills.GetFocusedDataRow();
            if (row != null)
            {
                string selectedId = row["订单号"].ToString();
                string detail = row["店铺名称"].ToString();
                if (!string.IsNullOrEmpty(selectedId))
                {
                    DrarelorNewOrderPrintBillEntity entity = m_printbilllist.FirstOrDefault(p => p.TID == selectedId);
                    orderDetail1.BindData(entity, detail);
                    orderDetail1.Refresh();
                }
            }
        }

        private void GridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            txtOrders.Text = "";
            txtOrders.Focus();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            simpleButton1.Enabled = false;
            int maxCountWaybill = 500;
            string modulename = "订单号/运单号查询最多" + maxCountWaybill + "个";
            string[] ordercodes = txtOrders.Text.Replace("\n", ",").Replace("\r", string.Empty)
                 .Split(',');
            if (!string.IsNullOrEmpty(txtOrders.Text))
            {
                // 单号查询
                bool r = ordercodes.Count() > 1;
                if (r)
                {
                    Ordercode = string.Empty;
                    for (int k = 0; k < ordercodes.Count(); k++)
                    {
                        if (ordercodes[k] != null && !string.IsNullOrEmpty(ordercodes[k].ToString().Trim()))
                        {
                            Ordercode = Ordercode + ordercodes[k].ToString().Trim() + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(Ordercode.ToString().Trim()))
                    {
                        Ordercode = Ordercode.Substring(0, Ordercode.Length - 1);
                    }
                    else
                    {
                        Ordercode = string.Empty;
                    }
                }
                else
                {
                    Ordercode = txtOrders.Text.Trim();
                }
                // 最多500条数据
                bool jugesNumber = ordercodes.Count() > maxCountWaybill;
                if (jugesNumber)
                {
                    simpleButton1.Enabled = true;
                    AppMessage.ShowInformation(modulename);
                    return;
                }
            }
            else
            {
                // 时间段查询
                string begin = txtStartData.Text;
                if (string.IsNullOrEmpty(begin))
                {
                    simpleButton1.Enabled = true;
                    AppMessage.ShowInformation("请选择下单开始时间");
                    return;
                }
                string end = txtEndData.Text;
                if (string.IsNullOrEmpty(end))
                {
                    simpleButton1.Enabled = true;
                    AppMessage.ShowInformation("请选择下单结束时间");
                    return;
                }
                var teimspan = DateTime.Parse(end) - DateTime.Parse(begin);
                if (teimspan.Days > 31)
                {
                    simpleButton1.Enabled = true;
                    AppMessage.ShowInformation("最多选择查询31天数据");
                    return;
                }
                object source = cbmOrderSource.SelectedItem;
                if (source == null || string.IsNullOrEmpty(source.ToString()))
                {
                    simpleButton1.Enabled = true;
                    AppMessage.ShowInformation("请选择订单来源");
                    return;
                }
            }
            pageCtrl1.PageIndex = 1;
            btnquery_Click();
            simpleButton1.Enabled = true;
        }

        private void OrderSourceChanged(object sender, EventArgs e)
        {
            btnquery_Click();
        }

        /// <summary>
        /// 批量打印新订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBatchPrint_Click(object sender, EventArgs e)
        {
            bool isok = gridViewBills.RowCount > 0;
            if (!isok)
            {
                AppMessage.ShowInformation("请添加订单信息。");
                return;
            }
            List<DrarelorNewOrderPrintBillEntity> records = GetCheckedRecord(gridViewBills);
            bool check = records.Any();
            if (!check)
            {
                AppMessage.ShowInformation("请选中需要操作的订单。");
                return;
            }

            foreach (DrarelorNewOrderPrintBillEntity item in records)
            {
                if (item.TEMPLATE_TYPE == "普通面单")
                {
                    AppMessage.ShowInformation(string.Format("订单号{0} 是普通面单,普通大面单是不可以重复打印的哦。", item.TID));
                    return;
                }
                else if (string.IsNullOrEmpty(item.BILL_CODE))
                {
                    AppMessage.ShowInformation(string.Format("订单号{0} 运单号为空,请在打印发货中先获取运单号", item.TID));
                    return;
                }
                else if (item.BigPen == "1")
                {
                    AppMessage.ShowInformation(string.Format("订单号{0} 没有获取运单号和大头笔,请在打印发货中先获取运单号和大头笔", item.TID));
                    return;
                }
            }
            FrmNewOrderDataCXDY child = new FrmNewOrderDataCXDY(records, GetSelectOrderInfo(cbmShop), GetSelectOrderSource(cbmOrderSource), cbmOrderState.SelectedItem.ToString());
            child.ShowDialog(this);
            if (child.DialogResult == DialogResult.OK)
            {
                btnquery_Click();
            }
            child.Dispose();
        }

        public override void tspBuyPrinterFromJD_Click(object sender, EventArgs e)
        {
            base.tspBuyPrinterFromJD_Click(sender, e);
        }

        public override void tspBuyPrinterFromTaoBao_Click(object sender, EventArgs e)
        {
            base.tspBuyPrinterFromTaoBao_Click(sender, e);
        }

        public override void tspCalculator_Click(object sender, EventArgs e)
        {
            base.tspCalculator_Click(sender, e);
        }

        public override void tspBuyPrinterFromBrateLix_Click(object sender, EventArgs e)
        {
            base.tspBuyPrinterFromBrateLix_Click(sender, e);
        }

        public override void TspCheckNetWorkClick(object sender, EventArgs e)
        {
            base.TspCheckNetWorkClick(sender, e);
        }

        public override void TspNotePadClick(object sender, EventArgs e)
        {
            base.TspNotePadClick(sender, e);
        }

        public override void TspOpenElecFolderClick(object sender, EventArgs e)
        {
            base.TspOpenElecFolderClick(sender, e);
        }
    }
}
