using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJBSModel.CS;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 新的已打印数据打印
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        /// <summary>
        /// 按钮打印功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrint_Click(object sender, EventArgs e)
        {
            if (gridViewBills.RowCount > 0)
            {
                DataRow dr = gridViewBills.GetFocusedDataRow();
                if (dr != null)
                {
                    string orderNumber = dr["订单号"].ToString();
                    DrarelorNewOrderPrintBillEntity entity = m_printbilllist.FirstOrDefault(d => d.TID == orderNumber);
                    if (entity != null && !string.IsNullOrEmpty(entity.SEND_MAN))
                    {
                        string printerName = ManagerHelper.GetMDDefaultPrinter("DZMD");
                        string selectTemplet = ManagerHelper.GetMDDefaultTemplatePath("DZMD");
                        if (string.IsNullOrWhiteSpace(printerName) || string.IsNullOrWhiteSpace(selectTemplet))
                        {
                            MessageBox.Show("请先前往【系统设置】-【打印机设置】里面设置默认电子面单打印信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        string expressName = "";
                        string expressCode = "";
                        string templateName = "";
                        string extra = "";
                        LoadBusinessTemplate(selectTemplet, ref expressName, ref expressCode, ref templateName, ref extra);
                        MainReport.Printer.PrinterName = printerName;
                        DrarelorElectronicInfo zoneInfo = GetNewTBElectronicInfo(expressCode);
                        if (zoneInfo == null)
                        {
                            simpleButton1.Enabled = true;
                            MessageBox.Show("请先维护【基础设置】-【电子面单设置】中设置线下电子面单信息,然后才能打印哦！", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        entity.CREATE_USERID = DotNet.Utilities.BaseSystemInfo.CurrentUserId;
                        entity.CREATE_USERNAME = DotNet.Utilities.BaseSystemInfo.CurrentUserName;
                        entity.TID = string.Concat("GJ", DateTime.Now.ToString("yyyyMMddHHmmssff"), new Random().Next(1, 1000000000).ToString().PadLeft(10, '0'));
                        entity.CREATE_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        if (!CheckAddressInfo(entity))
                        {
                            MessageBox.Show("收发件人信息不能为空。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            BtnCancel_Click(sender, e);
                            return;
                        }
                        try
                        {
                            //打印和保存
                            ElecBillHelper.GetDrarelorThreadPrintLoclImprotExclGeneralOrCollectionIsPrint(entity, zoneInfo, new Action<DrarelorNewOrderPrintBillEntity, string>(PrintResultCallback), expressName, templateName, extra, expressCode, simpleButton1);
                        }
                        finally
                        {
                            //需要这个打印完成后的，置空，不置空则订单打印的数据会一致
                            m_printbilllist.Clear();
                            BtnCancel_Click(sender, e);
                            entity = null;
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选中需要操作的订单。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        BtnCancel_Click(sender, e);
                    }
                }
                else
                {
                    MessageBox.Show("请选中需要操作的订单，请关闭当前页面重新操作。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    BtnCancel_Click(sender, e);
                }
            }
            else
            {
                MessageBox.Show("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                BtnCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// 检查收发件人信息
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        private bool CheckAddressInfo(DrarelorNewOrderPrintBillEntity entity)
        {
            if (string.IsNullOrEmpty(entity.SEND_MAN)
                || string.IsNullOrEmpty(entity.SEND_PROVINCE)
                || string.IsNullOrEmpty(entity.SEND_CITY)
                || string.IsNullOrEmpty(entity.SEND_COUNTY)
                || string.IsNullOrEmpty(entity.SEND_ADDRESS)
                || (string.IsNullOrEmpty(entity.SEND_PHONE) && string.IsNullOrEmpty(entity.SEND_MOBILE))
                || string.IsNullOrEmpty(entity.REC_MAN)
                || string.IsNullOrEmpty(entity.REC_PROVINCE)
                || string.IsNullOrEmpty(entity.REC_CITY)
                || string.IsNullOrEmpty(entity.REC_COUNTY)
                || string.IsNullOrEmpty(entity.REC_ADDRESS)
                || (string.IsNullOrEmpty(entity.REC_PHONE) && string.IsNullOrEmpty(entity.REC_MOBILE)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 打印结果回调
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="Msg"></param>
        private void PrintResultCallback(DrarelorNewOrderPrintBillEntity entity, string Msg)
        {
            m_printbilllist = new List<DrarelorNewOrderPrintBillEntity>();
            if (entity != null && !string.IsNullOrWhiteSpace(entity.BILL_CODE))
            {
                if (string.IsNullOrWhiteSpace(entity.PrintInfo))
                {
                    var receiveAddessList = new List<string>() { entity.REC_PROVINCE, entity.REC_CITY, entity.REC_COUNTY };
                    var sendAddessList = new List<string>() { entity.SEND_PROVINCE, entity.SEND_CITY, entity.SEND_COUNTY };
                    string address = string.Join(",", receiveAddessList) + (entity.REC_TOWN + entity.REC_ADDRESS) + string.Join(",", sendAddessList) + (entity.SEND_TOWN + entity.SEND_ADDRESS);
                    entity.PrintInfo = address;
                }
                m_printbilllist.Add(entity);
                MainReport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
                MessageBox.Show("打印成功，生成订单请在已打印订单列表中查看。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!string.IsNullOrEmpty(Msg) && Msg.Contains("获取运单号失败"))
            {
                MessageBox.Show("打印失败!未能获取运单号", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("打印失败！上传失败", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 加载打印模板
        /// </summary>
        private void LoadPrintTemplate()
        {
            List<BaseExpressEntity> expressList = _mbmCache.GetList<BaseExpressEntity>();
            if (!expressList.Any())
            {
                return;
            }
            foreach (BaseExpressEntity item in expressList)
            {
                List<BaseTemplateEntity> templateList = _templatemanager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id));
                templateList = templateList.FindAll(f => f.Layer == "电子面单"
                    && f.Width == "有效");
                if (templateList.Any())
                {
                    foreach (BaseTemplateEntity itemIn in templateList)
                    {
                        templateDictionary.Add(string.Concat(item.Name, "-", itemIn.Name), string.Concat(item.ShortName, "|", itemIn.FilePath, "|", item.Id));
                    }
                }
            }
        }

        /// <summary>
        /// 加载业务模板
        /// </summary>
        private void LoadBusinessTemplate(string selectTemplet, ref string expressName, ref string expressCode, ref string templateName, ref string extra)
        {
            KeyValuePair<string, string> template = templateDictionary.FirstOrDefault(c => c.Key == selectTemplet);
            expressName = selectTemplet.Split('-')[0];
            templateName = selectTemplet.Split('-')[1];
            if (!string.IsNullOrEmpty(template.Key))
            {
                MainReport.LoadFromFile(template.Value.Split('|')[1]);
                printTemplateFile = template.Value.Split('|')[1];
                expressCode = template.Value.Split('|')[0];
            }
            else
            {
                MainReport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                MessageBox.Show("没有设置默认模板，将采用系统默认模板", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                printTemplateFile = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
        }
    }
}
