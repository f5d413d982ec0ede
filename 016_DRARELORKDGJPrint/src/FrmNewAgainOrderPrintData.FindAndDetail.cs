using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmNewAgainOrderPrintData : AddBillForm.BaseForm
    {
        #region 查询
        void sbtnFind_Click(object sender, EventArgs e)
        {
            bool hasSelected = gridViewOrder.GetSelectedRows().Length > 0;//判断是否选择数据行
            List<DrarelorNewOrderPrintBillEntity> lst = null;
            if (!hasSelected)
            {
                AppMessage.ShowTipMsg("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                lst = GetCheckedRecord(gridViewOrder);
                if (!lst.Any())
                {
                    AppMessage.ShowTipMsg("请选择要导出的订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            DrarelorShopInfo shopInfo = GetSelectOrderInfo(cbShop);
            DataTable dt = ExcelHlHepers.getSelectServiceTable("订查询", null, -1, shopInfo, null, lst);
        }
        #endregion
        #region 展示订单详情
        void SbtnDetail_Show_Click(object sender, EventArgs e)
        {
            int width = 173;
            if (sender.ToString() == "Show")
            {
                cbOrderState.Width = cbOrderState.Width + width;
                panelControl5.Width = panelControl5.Width - width;
                panelControl5.Location = new Point(panelControl5.Location.X, panelControl5.Location.Y + width);
            }
            else
            {
                cbOrderState.Width = cbOrderState.Width - width;
                panelControl5.Width = panelControl5.Width + width;
                panelControl5.Location = new Point(panelControl5.Location.X, panelControl5.Location.Y - width);
            }
        }
        #endregion

        #region 设置订单详情信息
        void SetorderData(object sender, EventArgs e)
        {
            DataRow dtSelect = (DataRow)gridViewOrder.GetFocusedRow();//获取选中的那一行数据。
            if (dtSelect == null)//选中的行是否为空
            {
                return;
            }
            string selectedId = dtSelect["原单号"].ToString();
            string detail = dtSelect[""].ToString();
            if (string.IsNullOrEmpty(selectedId))
            {
                return;
            }
            DrarelorNewOrderPrintBillEntity result = dataCollection.FirstOrDefault(o => o.BillCode == selectedId);
            orderDetailDisplay.BindData(result, detail);
        }
        #endregion
        #region 查看订单详情
        void SelectedChanged(object sender, EventArgs e)
        {
            DataRow dtSelect = gridViewOrder.GetFocusedDataRow();
            if (dtSelect == null)
                return;
            string selectedId = dtSelect["运单号"].ToString();
            string detail = dtSelect["店铺名称"].ToString();
            if (string.IsNullOrEmpty(selectedId))
            {
                return;
            }
            DrarelorNewOrderPrintBillEntity result = dataCollection.FirstOrDefault(o => o.BillCode == selectedId);
            orderDetailDisplay.BindData(result, detail);//订单详情
            orderDetailDisplay.Refresh();
        }
        #endregion
        #region
        void txt_CustOwerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCustomerType.EditValue.ToString() == "散客")
            {
                cbBillType.Enabled = false;
            }
            else if (cbCustomerType.EditValue.ToString() == "普通")
            {
                cbBillType.Enabled = true;
            }
        }
        #endregion

        #region 打印订单
        /// <summary>
        /// 打印订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void sbtnOK_Click(object sender, EventArgs e)
        {
            string templePath = "";
            List<DrarelorNewOrderPrintBillEntity> list = new List<DrarelorNewOrderPrintBillEntity>();
            simpleButton1.Enabled = false;
            #region
            if (gridViewOrder.GetSelectedRows().Length == 0)
            {
                AppMessage.ShowTipMsg("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton1.Enabled = true;
                return;
            }
            #endregion
            if (dicStatus.Count <= 0)
            {
                List<BaseExpressEntity> rows = baseExpressManager.GetList<BaseExpressEntity>(0);
                if (!rows.Any())
                {
                    simpleButton1.Enabled = true;
                    return;
                }
                foreach (var row in rows)
                {
                    var templateList = baseTemplateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, row.Id), 0, null);
                    templateList = templateList.FindAll(f => f.BillType == "电子面单" && f.Status == "有效");
                    bool isExit = templateList.Any();
                    if (isExit)
                    {
                        foreach (BaseTemplateEntity temp in templateList)
                        {
                            dicStatus.Add(row.Id + "-" + temp.Name, row.Name + "|" + temp.FilePath + "|" + row.Id);
                        }
                    }
                }
            }

            object shopcode = cbShop.EditValue;
            if (shopcode == null || string.IsNullOrEmpty(shopcode.ToString()))
            {
                AppMessage.ShowTipMsg("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton1.Enabled = true;
                return;
            }
            string tate = "";
            #region 订单查询状态2019年10月19日11:29:21
            if (cbPrintStatus.EditValue.ToString() == "已打印")
            {
                tate = "3";
            }
            else if (cbPrintStatus.EditValue.ToString() == "未打印")
            {
                tate = "1";
            }
            else if (cbPrintStatus.EditValue.ToString() == "待打印")
            {
                tate = "2";
            }
            #endregion
            List<DrarelorNewOrderPrintBillEntity> checkedList = GetCheckedRecord(gridViewOrder);
            if (checkedList == null || checkedList.Count == 0)
            {
                AppMessage.ShowTipMsg("请至少选中一条订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton1.Enabled = true;
                return;
            }

            string dzmdDefaultTemplatePath = ConfigHelper.GetConfigString("DZMD");
            if (string.IsNullOrEmpty(dzmdDefaultTemplatePath))
            {
                AppMessage.ShowTipMsg("请先前往【系统设置】-【打印机设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                simpleButton1.Enabled = true;
                return;
            }
            var defaultTemplate = dicStatus.FirstOrDefault(f => f.Key == dzmdDefaultTemplatePath);
            if (string.IsNullOrEmpty(defaultTemplate.Key))
            {
                AppMessage.ShowTipMsg("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                templePath = Application.StartupPath + @"\Template\DRARELORBill.grf";
            }
            else
            {
                templePath = defaultTemplate.Value.Split(new char[] { '|' })[1];
            }
            list = checkedList;
            Task tsks = new Task(() => DRARELORBillToHepers.PrintORderHot(list, templePath));
            Control.CheckForIllegalCrossThreadCalls = false;
            tsks.Start();
            tsks.ContinueWith(task => StartPriData(task, list));
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
