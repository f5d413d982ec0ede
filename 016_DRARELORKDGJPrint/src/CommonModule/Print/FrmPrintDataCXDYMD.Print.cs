using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DotNet.Model;
using DotNet.Business;
using DotNet.Jason.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities;
using grproLib;
using System.Linq;
using Newtonsoft.Json;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJModel;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 重新打印丢失的单号
    /// </summary>
    public partial class FrmPrintDataCXDYMD : BaseForm
    {
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void simpleButton0_Click(object sender, EventArgs e)
        {
            if (!IsNull())
            {
                return;
            }
            if (PrintdataList == null || PrintdataList.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //字符串，安全编码水印
            StringBuilder codeStringBuilder = new StringBuilder();
            InitReport();
            string outerInfor = "";
            //当前时间
            var printDate = DateTime.Now;
            string detailAddress = "";
            string innerInfor = "";
            if (cmbPrintMode.EditValue.ToString() == "再次打印")
            {
                var kva_template = currentInfo.FirstOrDefault();
                if (!string.IsNullOrEmpty(kva_template.Key))
                {
                    outerInfor = kva_template.Key.ToString().Split('-')[0];
                    innerInfor = kva_template.Key.ToString().Split('-')[1];
                    grpt.LoadFromFile(kva_template.Value.Split('|')[1]);
                    detailAddress = kva_template.Value.Split('|')[0];
                    C1212Print = kva_template.Value.Split('|')[1];
                }
                else
                {
                    grpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    codeStringBuilder.Append("");
                    C1212Print = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
                var templateEntity = kDGJTemplateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldId, detailAddress), 0, null).FirstOrDefault();
                if (templateEntity != null && templateEntity.Layer == "普通面单")
                {
                    XtraMessageBox.Show("普通面单不可以再次打印", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                foreach (var item in PrintdataList)
                {
                    drarelorPrintBillCompleteManager.Add(new DrarelorPrintBillCompleteEntity()
                    {
                        CreateOn = printDate,
                        OrderNumber = item.OrderNumber
                    });
                }
                grpt.Printer.PaperSize = 256;
                grpt.Printer.PaperWidth = this.Width;
                grpt.Printer.PaperLength = this.Height;
                grpt.Printer.PrinterName = cmbPrinter.EditValue.ToString();
                grpt.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                return;
            }
            grpt.Printer.PrinterName = cmbPrinter.EditValue.ToString();
            if (ckProvinceOrCompany.Checked)
            {
                #region 普通面单
                if (cmbTemplate.EditValue != null)
                {
                    var kva_template = currentInfo.FirstOrDefault(v => v.Key == cmbTemplate.EditValue.ToString());
                    outerInfor = cmbTemplate.EditValue.ToString().Split('-')[0];
                    innerInfor = cmbTemplate.EditValue.ToString().Split('-')[1];
                    if (!string.IsNullOrEmpty(kva_template.Key))
                    {
                        grpt.LoadFromFile(kva_template.Value.Split('|')[1]);
                        detailAddress = kva_template.Value.Split('|')[0];
                        C1212Print = kva_template.Value.Split('|')[1];
                    }
                    else
                    {
                        grpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                        codeStringBuilder.Append("");
                        C1212Print = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                    }
                }
                grpt.Printer.PrinterName = cmbPrinter.EditValue.ToString();
                long serialNo = txtStartBillCode.Text.EmptyInt64Parse();
                if (drarelorPrintBillCompleteManager.Exists(new KeyValuePair<string, object>(DrarelorPrintBillCompleteEntity.FieldBillCode, serialNo.ToString())))
                {
                    XtraMessageBox.Show(string.Format("请注意单号{0}已经存在,请换一个单号", serialNo), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？普通面单检查是否有大头笔，防止浪费面单，土豪随意。", PrintdataList.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                {
                    return;
                }
                foreach (var item in PrintdataList)
                {
                    item.BillCode = serialNo.ToString();
                    item.PrintStatus = "打印完成";
                    var completeEntity = new DrarelorPrintBillCompleteEntity()
                    {
                        BillCode = serialNo.ToString(),
                        Expressname = outerInfor,
                        CreateOn = printDate,
                        CreateUserName = BaseSystemInfo.CurrentNickName,
                        OrderNumber = item.OrderNumber,
                        Templateid = detailAddress,
                        Templatename = innerInfor
                    };
                    ztoprintinglist.Add(completeEntity);
                    serialNo++;
                }
                grpt.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                #endregion
                return;
            }
            if (!ckElectronic.Checked)
            {
                return;
            }
            #region 电子面单
            //订单类型
            var result = _list_type.FirstOrDefault(v => v.TypeName == cmbElecType.Text);
            if (result == null)
            {
                XtraMessageBox.Show("无效的电子面单类型,请选择电子面单类型", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string elecBillCount = DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetElecBillCountNew(electronicuserinfo, result.TypeId, result.TypeName);
            int billCount;
            if (!int.TryParse(elecBillCount, out billCount))
            {
                XtraMessageBox.Show(elecBillCount, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (cmbElecTemplate.EditValue != null)
            {
                var kva_template = currentInfo.FirstOrDefault(v => v.Key == cmbElecTemplate.EditValue.ToString());
                outerInfor = cmbElecTemplate.EditValue.ToString().Split('-')[0];
                innerInfor = cmbElecTemplate.EditValue.ToString().Split('-')[1];
                if (!string.IsNullOrEmpty(kva_template.Key))
                {
                    grpt.LoadFromFile(kva_template.Value.Split('|')[1]);
                    detailAddress = kva_template.Value.Split('|')[0];
                    C1212Print = kva_template.Value.Split('|')[1];
                }
                else
                {
                    grpt.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    codeStringBuilder.Append("");
                    C1212Print = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
            }
            grpt.Printer.PrinterName = cmbPrinter.EditValue.ToString();
            if (XtraMessageBox.Show(string.Format("当前可用电子面单数量为：{1},确定获取{0}条电子面单吗？一次性获取不建议超过100条，网络也需要好", PrintdataList.Count, billCount), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            if (!PrintdataList.Any())
            {
                return;
            }
            simpleButton1.Enabled = false;
            simpleButton2.Enabled = false;
            DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetDrarelorBillAndBigPenAndSetDataByMultiThread(PrintdataList, electronicuserinfo, this, progressBar1, FrmPrintDataDZMDAction, outerInfor, innerInfor, detailAddress, printDate, alertControl1, electronicuserinfo.Kehuid, false, result.TypeId, result.TypeName, false);
            #endregion
        }

        //绘制面单同时绘制大头笔
        public void FrmPrintDataDZMDAction(List<DrarelorPrintBillEntity> outList)
        {
            PrintdataList = outList;
            this.grpt.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
        }

        #region 数据加载
        /// <summary>
        /// 获取中通面单类型数据
        /// </summary>
        private void getPrintType()
        {
            string errorMessage = "";
            DrarelorElecUserInfoEntity userInfo = DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetDefaultUserInfo();
            if (userInfo == null)
            {
                return;
            }
            this._list_type = DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetDrarelorOrderType("1", userInfo, ref errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                alertControl1.Show(this, new AlertInfo(AppMessage.MSG0000, "未加载成功电子面单类型,请绑定电子面单账户后关闭【打印数据】重新打开试试,请确保网络连接正常 " + errorMessage, (string)null, (Image)null));
                this._list_type.Clear();
                this._list_type.Add(new DrarelorOrderTypeItem() { TypeId = "1", TypeName = "电子面单" });
                cmbPrintMode.Properties.Items.Add("电子面单");
            }
            else
            {
                foreach (var item in _list_type)
                {
                    cmbElecType.Properties.Items.Add(item.TypeName);
                }
            }
            if (_list_type.Count <= 0)
            {
                return;
            }
            cmbPrintMode.EditValue = "";
        }

        /// <summary>
        /// 绑定打印机
        /// </summary>
        private void LoadPrinters()
        {
            List<string> rel = PrinterHelper.GetLocalPrinters();
            cmbPrinter.Properties.Items.AddRange(rel.ToArray());
        }
        #endregion
    }
}
