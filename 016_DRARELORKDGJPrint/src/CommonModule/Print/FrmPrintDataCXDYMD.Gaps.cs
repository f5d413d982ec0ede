using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using grproLib;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 打印数据的打印/再次打印：打开时载入打印机、模板(电子面单、普通面单、全部)、面单类型与账户；报表按模板字段取所选运单
    /// </summary>
    public partial class FrmPrintDataCXDYMD
    {
        private bool reportReady;

        private void FrmPrintDataCXDYMD_Load(object sender, EventArgs e)
        {
            electronicuserinfo = ManagerHelper.GetElecUserInfoEntity();
            LoadPrinters();
            cmbPrinter.SelectedItem = ManagerHelper.GetMDDefaultPrinter("DZMD");
            foreach (BaseExpressEntity express in kDGJExpressManager.GetList<BaseExpressEntity>(0, null))
            {
                foreach (BaseTemplateEntity template in kDGJTemplateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, express.Id), 0, null).FindAll(t => t.Width == "有效"))
                {
                    string key = express.Name + "-" + template.Name;
                    string value = template.Id + "|" + template.FilePath + "|" + express.Id;
                    Everyonearr[key] = value;
                    if (template.Layer == "电子面单")
                    {
                        cmbElecTemplate.Properties.Items.Add(key);
                        SenderInfo[key] = value;
                    }
                    else
                    {
                        cmbTemplate.Properties.Items.Add(key);
                        Receiveinfo[key] = value;
                    }
                }
            }
            if (electronicuserinfo != null)
            {
                getPrintType();
            }
            cmbPrintMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 报表字段(按模板字段名)与记录(所选运单)
        /// </summary>
        private void InitReport()
        {
            if (reportReady)
            {
                return;
            }
            reportReady = true;
            grpt.Initialize += () =>
            {
                reportField1 = grpt.FieldByName("运单号");
                reportField2 = grpt.FieldByName("寄件人姓名");
                reportField3 = grpt.FieldByName("寄件人详址");
                reportField4 = grpt.FieldByName("寄件人公司");
                reportField5 = grpt.FieldByName("寄件人电话");
                reportField6 = grpt.FieldByName("始发地");
                reportField7 = grpt.FieldByName("收件人姓名");
                reportField8 = grpt.FieldByName("收件人详址");
                reportField9 = grpt.FieldByName("收件人公司");
                reportField10 = grpt.FieldByName("收件人电话");
                reportField11 = grpt.FieldByName("目的地");
                reportField12 = grpt.FieldByName("品名");
                reportField13 = grpt.FieldByName("数量");
                reportField14 = grpt.FieldByName("备注");
                reportField15 = grpt.FieldByName("打印时间");
                reportField16 = grpt.FieldByName("重量");
                reportField17 = grpt.FieldByName("大头笔");
                reportField18 = grpt.FieldByName("订单号");
            };
            grpt.FetchRecord += () =>
            {
                foreach (DrarelorPrintBillEntity bill in PrintdataList ?? new List<DrarelorPrintBillEntity>())
                {
                    grpt.DetailGrid.Recordset.Append();
                    SetField(reportField1, bill.BillCode);
                    SetField(reportField2, bill.SendMan);
                    SetField(reportField3, bill.SendProvince + bill.SendCity + bill.SendCounty + bill.SendAddress);
                    SetField(reportField4, bill.SendCompany);
                    SetField(reportField5, bill.SendPhone);
                    SetField(reportField6, bill.SendDeparture);
                    SetField(reportField7, bill.ReceiveMan);
                    SetField(reportField8, bill.ReceiveProvince + bill.ReceiveCity + bill.ReceiveCounty + bill.ReceiveAddress);
                    SetField(reportField9, bill.ReceiveCompany);
                    SetField(reportField10, bill.ReceivePhone);
                    SetField(reportField11, bill.ReceiveDestination);
                    SetField(reportField12, bill.GoodsName);
                    SetField(reportField13, bill.TotalNumber);
                    SetField(reportField14, bill.Remark);
                    SetField(reportField15, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    SetField(reportField16, bill.Weight);
                    SetField(reportField17, bill.BigPen);
                    SetField(reportField18, bill.OrderNumber);
                    grpt.DetailGrid.Recordset.Post();
                }
            };
        }

        private static void SetField(IGRField field, string value)
        {
            if (field != null)
            {
                field.AsString = value;
            }
        }

        /// <summary>
        /// 生成面单图片
        /// </summary>
        private void BuildBillImage()
        {
            new FrmExportBillImage(PrintdataList, C1212Print).BuildImage();
        }

        private void BuildBillImageCompleted(Task task)
        {
            if (task.IsFaulted)
            {
                ProcessException(task.Exception);
            }
        }

        /// <summary>
        /// 查询剩余电子面单数量
        /// </summary>
        private void GetDrarelorElecBillCount(DrarelorElecUserInfoEntity elecUserInfo)
        {
            XtraMessageBox.Show("当前可用电子面单数量为：" + DrarelorElecBillHelper.GetElecBillCountNew(elecUserInfo), AppMessage.MSG0000);
        }
    }
}
