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
            if (!fuz())
            {
                return;
            }
            if (bnTcgFZh3 == null || bnTcgFZh3.Count == 0)
            {
                XtraMessageBox.Show("请至少选中一条订单记录", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            //字符串，安全编码水印
            StringBuilder codeStringBuilder = new StringBuilder();
            PTIRxvNOi();
            string outerInfor = "";
            //当前时间
            var printDate = DBSource.GetDateTime();
            string detailAddress = "";
            string innerInfor = "";
            if (j6Y3TJNufb.EditValue.ToString() == "再次打印")
            {
                var kva_template = vkZ4im6Zu.FirstOrDefault();
                outerInfor = kva_template.Key.ToString().Split('-')[0];
                innerInfor = kva_template.Key.ToString().Split('-')[1];
                if (!string.IsNullOrEmpty(kva_template.Key))
                {
                    SbKfu5X5l.LoadFromFile(kva_template.Value.Split('|')[1]);
                    detailAddress = kva_template.Value.Split('|')[0];
                    ZC853bQ0o = kva_template.Value.Split('|')[1];
                }
                else
                {
                    SbKfu5X5l.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    codeStringBuilder.Append("");
                    ZC853bQ0o = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
                var templateEntity = VtrL4qaty.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldId, detailAddress), 0, null).FirstOrDefault();
                if (templateEntity.TemplateType == "普通面单")
                {
                    XtraMessageBox.Show("普通面单不可以再次打印", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                foreach (var item in bnTcgFZh3)
                {
                    GKCtmJy1h.Insert(new DrarelorPrintBillCompleteEntity()
                    {
                        PrintDate = printDate,
                        InnerInfo = item.Id
                    });
                }
                SbKfu5X5l.Printer.PaperSize = 256;
                SbKfu5X5l.Printer.PaperWidth = this.PaperWidth;
                SbKfu5X5l.Printer.PaperLength = this.PaperLength;
                SbKfu5X5l.Printer.PrinterName = fuw.EditValue.ToString();
                SbKfu5X5l.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                return;
            }
            SbKfu5X5l.Printer.PrinterName = fuw.EditValue.ToString();
            if (E5l3s7ZwOo.Checked)
            {
                #region 普通面单
                if (fuy.EditValue != null)
                {
                    var kva_template = vkZ4im6Zu.FirstOrDefault(v => v.Key == fuy.EditValue.ToString());
                    outerInfor = fuy.EditValue.ToString().Split('-')[0];
                    innerInfor = fuy.EditValue.ToString().Split('-')[1];
                    if (!string.IsNullOrEmpty(kva_template.Key))
                    {
                        SbKfu5X5l.LoadFromFile(kva_template.Value.Split('|')[1]);
                        detailAddress = kva_template.Value.Split('|')[0];
                        ZC853bQ0o = kva_template.Value.Split('|')[1];
                    }
                    else
                    {
                        SbKfu5X5l.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                        codeStringBuilder.Append("");
                        ZC853bQ0o = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                    }
                }
                SbKfu5X5l.Printer.PrinterName = fuw.EditValue.ToString();
                long serialNo = sln3rG5vB4.Text.EmptyInt64Parse();
                if (GKCtmJy1h.Get(serialNo.ToString()) != null)
                {
                    XtraMessageBox.Show(string.Format("请注意单号{0}已经存在,请换一个单号", serialNo), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (XtraMessageBox.Show(string.Format("是否立刻打印{0}条记录？普通面单检查是否有大头笔，防止浪费面单，土豪随意。", bnTcgFZh3.Count), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
                {
                    return;
                }
                foreach (var item in bnTcgFZh3)
                {
                    item.BillCode = serialNo.ToString();
                    item.PrintState = "打印完成";
                    var completeEntity = new DrarelorPrintBillCompleteEntity()
                    {
                        SerialNo = serialNo.ToString(),
                        IsCancel = "0",
                        OuterInfo = outerInfor,
                        PrintDate = printDate,
                        PrintUserName = BaseSystemInfo.CurrentNickName,
                        PrintResult = "",
                        InnerInfo = item.Id,
                        DetailAddress = detailAddress,
                        TemplateId = innerInfor
                    };
                    ELlWKmVQu.Add(completeEntity);
                    serialNo++;
                }
                SbKfu5X5l.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
                #endregion
                return;
            }
            if (!dti3oDm5Vl.Checked)
            {
                return;
            }
            #region 电子面单
            //订单类型
            var result = _list_type.FirstOrDefault(v => v.orderType == FQE317c6LB.Text);
            if (result == null)
            {
                XtraMessageBox.Show("无效的电子面单类型,请选择电子面单类型", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            string elecBillCount = DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetElecBillCountNew(MyOJPRqwH, result.ShemaId, result.orderType);
            int billCount;
            if (!int.TryParse(elecBillCount, out billCount))
            {
                XtraMessageBox.Show(elecBillCount, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (hYM3KnULpT.EditValue != null)
            {
                var kva_template = vkZ4im6Zu.FirstOrDefault(v => v.Key == hYM3KnULpT.EditValue.ToString());
                outerInfor = hYM3KnULpT.EditValue.ToString().Split('-')[0];
                innerInfor = hYM3KnULpT.EditValue.ToString().Split('-')[1];
                if (!string.IsNullOrEmpty(kva_template.Key))
                {
                    SbKfu5X5l.LoadFromFile(kva_template.Value.Split('|')[1]);
                    detailAddress = kva_template.Value.Split('|')[0];
                    ZC853bQ0o = kva_template.Value.Split('|')[1];
                }
                else
                {
                    SbKfu5X5l.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                    codeStringBuilder.Append("");
                    ZC853bQ0o = Application.StartupPath + "\\Template\\DRARELORBill.grf";
                }
            }
            SbKfu5X5l.Printer.PrinterName = fuw.EditValue.ToString();
            if (XtraMessageBox.Show(string.Format("当前可用电子面单数量为：{1},确定获取{0}条电子面单吗？一次性获取不建议超过100条，网络也需要好", bnTcgFZh3.Count, billCount), AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
            {
                return;
            }
            if (!bnTcgFZh3.Any())
            {
                return;
            }
            dWD3RaOUqH.Enabled = false;
            Gia30l0g78.Enabled = false;
            DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetDrarelorBillAndBigPenAndSetDataByMultiThread(bnTcgFZh3, MyOJPRqwH, this, jpu3cXG1bp, FrmPrintDataDZMDAction, outerInfor, innerInfor, detailAddress, printDate, YLS3anpmQ5, MyOJPRqwH.RecCompany, false, result.ShemaId, result.orderType, false);
            #endregion
        }

        //绘制面单同时绘制大头笔
        public void FrmPrintDataDZMDAction(List<DrarelorPrintBillEntity> outList)
        {
            bnTcgFZh3 = outList;
            this.SbKfu5X5l.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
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
                YLS3anpmQ5.Show(this, new AlertInfo(AppMessage.MSG0000, "未加载成功电子面单类型,请绑定电子面单账户后关闭【打印数据】重新打开试试,请确保网络连接正常 " + errorMessage, (string)null, (Image)null));
                this._list_type.Clear();
                this._list_type.Add(new DrarelorOrderTypeItem() { ShemaId = "1", orderType = "电子面单" });
                j6Y3TJNufb.Properties.Items.Add("电子面单");
            }
            else
            {
                foreach (var item in _list_type)
                {
                    FQE317c6LB.Properties.Items.Add(item.orderType);
                }
            }
            if (_list_type.Count <= 0)
            {
                return;
            }
            j6Y3TJNufb.EditValue = "";
        }

        /// <summary>
        /// 绑定打印机
        /// </summary>
        private void LoadPrinters()
        {
            List<string> rel = PrinterHelper.GetLocalPrinters();
            fuw.Properties.Items.AddRange(rel.ToArray());
        }
        #endregion
    }
}
