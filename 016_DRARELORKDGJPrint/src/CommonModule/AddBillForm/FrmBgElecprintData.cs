using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using grproLib;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    /// <summary>
    /// 本地录单的电子面单打印(本地录单的“打印”打开)：按默认电子面单打印机与模板(DZMD)，寄件人为地址簿的默认发件人，
    /// 取电子面单账号，向服务器申请运单号，保存本地订单并打印面单；打印成功时返回 OK。
    /// </summary>
    public class FrmBgElecprintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private readonly DrarelorShopInfo shopInfo;
        private readonly string printType;
        private readonly DrarelorPrintBillEntity entity;
        private readonly bool isEdit;
        private readonly GridppReport report = new GridppReport();
        private readonly List<DrarelorNewOrderPrintBillEntity> printList = new List<DrarelorNewOrderPrintBillEntity>();
        private LabelControl lblInfo;
        private SimpleButton btnPrint;
        private SimpleButton btnCancel;

        public FrmBgElecprintData(DrarelorShopInfo shopInfo, string printType, DrarelorPrintBillEntity entity, bool isEdit)
        {
            this.shopInfo = shopInfo;
            this.printType = printType;
            this.entity = entity;
            this.isEdit = isEdit;
            report.Init(0);
            report.FetchRecord += FillReport;
            lblInfo = new LabelControl { Location = new Point(12, 12), AutoSizeMode = LabelAutoSizeMode.Vertical, Size = new Size(360, 60) };
            btnPrint = new SimpleButton { Text = "打印", Location = new Point(196, 84), Size = new Size(85, 27) };
            btnCancel = new SimpleButton { Text = "取消", Location = new Point(287, 84), Size = new Size(85, 27), DialogResult = DialogResult.Cancel };
            btnPrint.Click += btnPrint_Click;
            Controls.AddRange(new Control[] { lblInfo, btnPrint, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(384, 123);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "打印电子面单";
            lblInfo.Text = string.Format("店铺：{0}\r\n收件人：{1} {2}\r\n打印机：{3}", shopInfo == null ? "" : shopInfo.ShopName,
                entity.ReceiveMan, entity.ReceivePhone, ManagerHelper.GetMDDefaultPrinter("DZMD"));
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            btnPrint.Enabled = false;
            string printerName = ManagerHelper.GetMDDefaultPrinter("DZMD");
            string templatePath = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
            // 默认模板 "快递名称-模板名称" 所属快递：快递名称、简称(电子面单账号按它取)、模板名称与编号
            List<BaseExpressEntity> expresses = new BaseExpressManager().GetList<BaseExpressEntity>(0, null);
            BaseTemplateEntity template = new BaseTemplateManager().GetList<BaseTemplateEntity>(0, null)
                .FirstOrDefault(t => t.BillType == "电子面单" && expresses.Any(x => Convert.ToString(x.Id) == t.ExpressId && x.Name + "-" + t.Name == templatePath));
            string expressName = "", expressCode = "", templateName = "", templateId = "";
            if (template != null)
            {
                templateName = template.Name;
                templateId = Convert.ToString(template.Id);
                BaseExpressEntity express = expresses.FirstOrDefault(x => Convert.ToString(x.Id) == template.ExpressId);
                if (express != null)
                {
                    expressName = express.Name;
                    expressCode = express.ShortName;
                }
            }
            report.LoadFromFile(Application.StartupPath + (template == null ? "\\Template\\DRARELORBill.grf" : template.FilePath));
            report.Printer.PrinterName = printerName;
            // 本地录单只填收件人：寄件人取地址簿的默认发件人(订单打印窗体同样按它查账户绑定)
            if (string.IsNullOrEmpty(entity.SendMan))
            {
                DrarelorUserEntity defaultSender = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(
                    new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
                    new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1)).FirstOrDefault();
                if (defaultSender != null)
                {
                    entity.SendMan = defaultSender.Realname;
                    entity.SendPhone = string.IsNullOrEmpty(defaultSender.Mobile) ? defaultSender.TelePhone : defaultSender.Mobile;
                    entity.SendProvince = defaultSender.Province;
                    entity.SendCity = defaultSender.City;
                    entity.SendCounty = defaultSender.County;
                    entity.SendAddress = defaultSender.Address;
                    entity.SendCompany = defaultSender.Company;
                    entity.SendPostcode = defaultSender.Postcode;
                }
            }
            var result = DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.NewOnLineElectronicInfo(expressCode);
            if (result.success == false || result.data == null)
            {
                XtraMessageBox.Show("请先维护【基础折】-【电子面单设置】中设置线下电子面单信息,然后才能打印哦！" + Environment.NewLine + result.message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                btnPrint.Enabled = true;
                return;
            }
            ElecBillHelper.GetDrarelorThreadPrintLoclImprotExclGeneralOrCollection(entity, result.data, PrintConfirmed,
                expressName, templateName, templateId, isEdit, expressCode, btnPrint);
        }

        /// <summary>
        /// 取得运单号后打印面单并关闭(OK)；未取得运单号时留在窗体
        /// </summary>
        private void PrintConfirmed(DrarelorNewOrderPrintBillEntity model, string message)
        {
            if (model == null || string.IsNullOrEmpty(model.BILL_CODE))
            {
                XtraMessageBox.Show("打印失败!" + message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            printList.Clear();
            printList.Add(model);
            report.PrintEx(GRPrintGenerateStyle.grpgsPreviewAll, false);
            DialogResult = DialogResult.OK;
        }

        private void SetField(string name, string value)
        {
            IGRField field = report.FieldByName(name);
            if (field != null)
            {
                field.AsString = value;
            }
        }

        private void FillReport()
        {
            foreach (DrarelorNewOrderPrintBillEntity item in printList)
            {
                report.DetailGrid.Recordset.Append();
                SetField("运单号", item.BILL_CODE);
                SetField("订单号", item.TID);
                SetField("大头笔", item.BIGPEN);
                SetField("寄件人姓名", item.SEND_MAN);
                SetField("寄件人电话", item.SEND_PHONE);
                SetField("寄件人公司", item.SEND_COMPANY);
                SetField("寄件人详址", item.SEND_PROVINCE + item.SEND_CITY + item.SEND_COUNTY + item.SEND_ADDRESS);
                SetField("收件人姓名", item.REC_MAN);
                SetField("收件人电话", item.REC_PHONE);
                SetField("收件人公司", item.REC_COMPANY);
                SetField("收件人详址", item.REC_PROVINCE + item.REC_CITY + item.REC_COUNTY + item.REC_ADDRESS);
                SetField("备注", item.REMARK);
                SetField("发件网点", item.SEND_SITENAME);
                SetField("打印时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                report.DetailGrid.Recordset.Post();
            }
        }
    }
}
