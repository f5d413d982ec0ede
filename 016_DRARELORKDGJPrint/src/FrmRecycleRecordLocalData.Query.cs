using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJUtil;
using Newtonsoft.Json;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 订单回收本地数据
    /// </summary>
    public partial class FrmRecycleRecordLocalData : BaseForm
    {
        #region 事件
        /// <summary>
        /// 恢复选中的订单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void ButtonQuery_Click(object sender, EventArgs e)
        {
            object shop = comboBoxEdit1.EditValue;
            if (shop == null || string.IsNullOrEmpty(shop.ToString()))
            {
                MessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string cmdShowType = comboBoxEdit2.EditValue == null ? null : comboBoxEdit2.EditValue.ToString();
            if (cmdShowType == null)
            {
                MessageBox.Show("请选择订单状态", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string waybillNo = "";
            if (cmdShowType == "线上")
            {
                waybillNo = "1";
            }
            else
            {
                waybillNo = "0";
            }
            List<DrarelorNewOrderPrintBillEntity> list = new List<DrarelorNewOrderPrintBillEntity>();
            if (this.gridViewBills.RowCount <= 0)
            {
                MessageBox.Show("请添加运单信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            for (int i = 0; i < this.gridViewBills.RowCount; i++)
            {
                object str = this.gridViewBills.GetRowCellValue(i, this.gridViewBills.Columns["Check"]);
                if (str == null) { str = "false"; }
                bool str1 = false;
                bool.TryParse(str.ToString(), out str1);
                bool isTrue = str1;
                if (isTrue)
                {
                    string orderNumber = gridViewBills.GetRowCellValue(i, "订单号").ToString();
                    DrarelorNewOrderPrintBillEntity psIndo = m_bills.FirstOrDefault(a => a.TID == orderNumber);
                    list.Add(psIndo);
                }                    
            }
            bool isCount = list.Any(); //是否是需要批量恢复的数据
            if (!isCount)
            {
                MessageBox.Show("请至少选中一条订单记录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool isP = MessageBox.Show(string.Format("确定恢复选中的{0}条记录吗？", list.Count), AppMessage.MSG0000  ,MessageBoxButtons.OKCancel  ,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel;
            if (isP)
            {
                return;
            }
            StandardResult<DrarelorQueryUpdateInfo> res = null;
            List<DrarelorNewOrderPrintBillEntity> isBatchList = new List<DrarelorNewOrderPrintBillEntity>();
            foreach (var ite in list)
            {
                DrarelorNewOrderPrintBillEntity batchItem = new DrarelorNewOrderPrintBillEntity();
                batchItem.TID = ite.TID;
                batchItem.ENABLED = "0";
                isBatchList.Add(batchItem);
            }
            if (!isBatchList.Any())
            {
                if (MessageBox.Show("请添加订单数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.OK)
                {
                    GetBindDataEvent();
                }
                return;
            }
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
            }
            splashScreenManager1.SetWaitFormCaption("正在处理,请稍后...");
            splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            //创建修改信息
            DrarelorModifyInfo modifyInfo = new DrarelorModifyInfo();
            modifyInfo.type = "3";
            modifyInfo.operateType = "4";
            modifyInfo.operateTypeName = "";
            modifyInfo.createRealname = BaseSystemInfo.CurrentNickName;
            modifyInfo.createUsername = BaseSystemInfo.CurrentUserName;
            modifyInfo.orderInfo = Newtonsoft.Json.JsonConvert.SerializeObject(isBatchList);
            res = NewOnLineClientHelp.NewOrderModifyInfo(modifyInfo, GetSelectOrderInfo(comboBoxEdit1), waybillNo);
            if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.CloseWaitForm();
            }
            if (!res.success)
            {
                MessageBox.Show(string.Format("恢复订单失败,请重新操作！{0}", res.message), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            else
            {
                MessageBox.Show("恢复订单成功！", AppMessage.MSG0000, MessageBoxButtons.OK);
                GetBindDataEvent();
            }
        }
       
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
