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
            bool hasSelected = M2SFyovLA.GetSelectedRows().Length > 0;//判断是否选择数据行
            List<DrarelorNewOrderPrintBillEntity> lst = null;
            if (!hasSelected)
            {
                AppMessage.ShowTipMsg("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else
            {
                lst = GetCheckedRecord(M2SFyovLA);
                if (!lst.Any())
                {
                    AppMessage.ShowTipMsg("请选择要导出的订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            DrarelorShopInfo shopInfo = GetSelectOrderInfo(x3T6l8BptN);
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
                ULB6WG1WRV.Width = ULB6WG1WRV.Width - width;
                ULB6WG1WRV.Location = new Point(ULB6WG1WRV.Location.X, ULB6WG1WRV.Location.Y + width);
            }
            else
            {
                cbOrderState.Width = cbOrderState.Width - width;
                ULB6WG1WRV.Width = ULB6WG1WRV.Width + width;
                ULB6WG1WRV.Location = new Point(ULB6WG1WRV.Location.X, ULB6WG1WRV.Location.Y - width);
            }
        }
        #endregion

        #region 设置订单详情信息
        void SetorderData(object sender, EventArgs e)
        {
            DataRow dtSelect = (DataRow)M2SFyovLA.GetFocusedRow();//获取选中的那一行数据。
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
            DrarelorNewOrderPrintBillEntity result = tx.FirstOrDefault(o => o.BillCode == selectedId);
            uh.BindData(result, detail);
        }
        #endregion
        #region 查看订单详情
        void SelectedChanged(object sender, EventArgs e)
        {
            DataRow dtSelect = (DataRow)M2SFyovLA.GetFocusedRow();
            if (dtSelect == null)
                return;
            string selectedId = dtSelect["原单号"].ToString();
            string detail = dtSelect[""].ToString();
            if (string.IsNullOrEmpty(selectedId))
            {
                return;
            }
            DrarelorNewOrderPrintBillEntity result = tx.FirstOrDefault(o => o.BillCode == selectedId);
            uh.BindData(result, detail);//订单详情
            uh.Refresh();
        }
        #endregion
        #region
        void txt_CustOwerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (nEH6smqZEx.EditValue.ToString() == "散客")
            {
                rt76IgN30w.Enabled = false;
            }
            else if (nEH6smqZEx.EditValue.ToString() == "普通")
            {
                rt76IgN30w.Enabled = true;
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
            puM6ccUegC.Enabled = false;
            #region
            if (M2SFyovLA.GetSelectedRows().Length == 0)
            {
                AppMessage.ShowTipMsg("请添加订单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                puM6ccUegC.Enabled = true;
                return;
            }
            #endregion
            if (ty.Count <= 0)
            {
                List<BaseExpressEntity> rows = L76h6Op7x.GetList<BaseExpressEntity>(0);
                if (!rows.Any())
                {
                    puM6ccUegC.Enabled = true;
                    return;
                }
                foreach (var row in rows)
                {
                    var templateList = Sc64hJCRe.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, row.Id), 0);
                    templateList = templateList.FindAll(f => f.AttributeType == "电子面单" && f.CreateState == "有效");
                    bool isExit = templateList.Any();
                    if (isExit)
                    {
                        foreach (BaseTemplateEntity temp in templateList)
                        {
                            ty.Add(row.Zhuangtai + "-" + temp.Name, row.Name + "|" + temp.FilePath + "|" + row.Id);
                        }
                    }
                }
            }

            object shopcode = x3T6l8BptN.EditValue;
            if (shopcode == null || string.IsNullOrEmpty(shopcode.ToString()))
            {
                AppMessage.ShowTipMsg("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                puM6ccUegC.Enabled = true;
                return;
            }
            string tate = "";
            #region 订单查询状态2019年10月19日11:29:21
            if (LZM6JopcaX.EditValue.ToString() == "已打印")
            {
                tate = "3";
            }
            else if (LZM6JopcaX.EditValue.ToString() == "未打印")
            {
                tate = "1";
            }
            else if (LZM6JopcaX.EditValue.ToString() == "待打印")
            {
                tate = "2";
            }
            #endregion
            List<DrarelorNewOrderPrintBillEntity> checkedList = GetCheckedRecord(M2SFyovLA);
            if (checkedList == null || checkedList.Count == 0)
            {
                AppMessage.ShowTipMsg("请至少选中一条订单", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                puM6ccUegC.Enabled = true;
                return;
            }

            string dzmdDefaultTemplatePath = ConfigHelper.GetConfigString("DZMD");
            if (string.IsNullOrEmpty(dzmdDefaultTemplatePath))
            {
                AppMessage.ShowTipMsg("请先前往【系统设置】-【打印机设置】里面设置默认电子面单打印信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                puM6ccUegC.Enabled = true;
                return;
            }
            var defaultTemplate = ty.FirstOrDefault(f => f.Key == dzmdDefaultTemplatePath);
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
            if (disposing && (KCHorpoCp != null))
            {
                KCHorpoCp.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
