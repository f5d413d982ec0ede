using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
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
            if (aca.RowCount > 0)
            {
                DataRow dr = aca.GetFocusedDataRow();
                if (dr != null)
                {
                    string orderNumber = dr["ORDER_NUMBER"].ToString();
                    DrarelorNewOrderPrintBillEntity entity = j5gvT3HlW.FirstOrDefault(d => d.ORDER_NUMBER == orderNumber);
                    if (entity != null && !string.IsNullOrEmpty(adl(entity)))
                    {
                        string printerName = DD7knxdg7DcWomS9kre("DZMD");
                        string selectTemplet = TL0kDgdP97kZWwfREIY("DZMD");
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
                        epL8QxCyO.Printer.PrinterName = printerName;
                        DrarelorElectronicInfo zoneInfo = GetNewTBElectronicInfo(expressCode);
                        if (zoneInfo == null)
                        {
                            ach.Enabled = true;
                            MessageBox.Show("请先维护【基础设置】-【电子面单设置】中设置线下电子面单信息,然后才能打印哦！", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        jEOyL3d0rPHkVeFyP4d(entity, eckVXKdmZjP0c6ZvL9t());
                        XRngNIdHrfumOChUMGW(entity, tYgqZ0dTEkpXKws125N());
                        rVQ9FIde5JThAg4F32G(entity, string.Concat("GJ", DateTime.Now.ToString("yyyyMMddHHmmssff"), new Random().Next(1, 1000000000).ToString().PadLeft(10, '0')));
                        kT1qDYdypq8B2rAqjTC(entity, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        if (!CheckAddressInfo(entity))
                        {
                            MessageBox.Show("收发件人信息不能为空。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            BtnCancel_Click(sender, e);
                            return;
                        }
                        try
                        {
                            //打印和保存
                            ElecBillHelper.GetDrarelorThreadPrintLoclImprotExclGeneralOrCollectionIsPrint(entity, zoneInfo, new Action<DrarelorNewOrderPrintBillEntity, string>(PrintResultCallback), expressName, templateName, extra, expressCode, ach);
                        }
                        finally
                        {
                            //需要这个打印完成后的，置空，不置空则订单打印的数据会一致
                            j5gvT3HlW.Clear();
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
            if (string.IsNullOrEmpty(adl(entity))
                || string.IsNullOrEmpty(KqMkNgOfGpKGEM9ahfE(entity))
                || string.IsNullOrEmpty(oy00bHOUErqmM9enHvk(entity))
                || string.IsNullOrEmpty(adm(entity))
                || string.IsNullOrEmpty(JBaiJAOBpp8KEgRtKHP(entity))
                || (string.IsNullOrEmpty(cjvGdOd9UBkXabubR4m(entity)) && string.IsNullOrEmpty(YJaLtndsg5dKT1dUI1p(entity)))
                || string.IsNullOrEmpty(KM0n27OFVbe6KXduH2A(entity))
                || string.IsNullOrEmpty(qdLq8aOEPBnwG9mqLti(entity))
                || string.IsNullOrEmpty(E4XwPxO9qtV77j5BFGA(entity))
                || string.IsNullOrEmpty(joq7yEOsn01TZ9eukIn(entity))
                || string.IsNullOrEmpty(adn(entity))
                || (string.IsNullOrEmpty(hgpYGNdOkLQRrHOstOF(entity)) && string.IsNullOrEmpty(T8C4aBd7T94cccKHZ7t(entity))))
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
            j5gvT3HlW = new List<DrarelorNewOrderPrintBillEntity>();
            if (entity != null && !string.IsNullOrWhiteSpace(uImNZIOZSV3xpD3y5ds(entity)))
            {
                if (string.IsNullOrWhiteSpace(v5XSaWOQpkLE0YTTSqI(entity)))
                {
                    var receiveAddessList = new List<string>() { qdLq8aOEPBnwG9mqLti(entity), E4XwPxO9qtV77j5BFGA(entity), joq7yEOsn01TZ9eukIn(entity) };
                    var sendAddessList = new List<string>() { KqMkNgOfGpKGEM9ahfE(entity), oy00bHOUErqmM9enHvk(entity), adm(entity) };
                    string address = string.Join(",", receiveAddessList) + (BfQGmmOOjADYYveOAy2(entity) + adn(entity)) + string.Join(",", sendAddessList) + (fW0rOYOtfcMGrbpx24m(entity) + JBaiJAOBpp8KEgRtKHP(entity));
                    a47duFdc7vEBHs9jOkP(entity, address);
                }
                j5gvT3HlW.Add(entity);
                epL8QxCyO.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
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
            List<BaseExpressEntity> expressList = u3CA98jrb.GetList<BaseExpressEntity>();
            if (!expressList.Any())
            {
                return;
            }
            foreach (BaseExpressEntity item in expressList)
            {
                List<BaseTemplateEntity> templateList = RPFR3btXS.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, poyI94djg6KGLxW3Noe(item)));
                templateList = templateList.FindAll(f => qnvSEDSxzMPX5VPw0x0B(f) == "电子面单"
                    && mVrD7YSE6gFomKE63PC0(f) == "有效");
                if (templateList.Any())
                {
                    foreach (BaseTemplateEntity itemIn in templateList)
                    {
                        Bco3BJQ7X.Add(string.Concat(ti4rxNd24gQF9jQNXtQ(item), "-", aee(itemIn)), string.Concat(tEwPG7dMhWGpdRAWOXt(item), "|", LmOUZjdrxfaqR28ZblK(itemIn), "|", poyI94djg6KGLxW3Noe(item)));
                    }
                }
            }
        }

        /// <summary>
        /// 加载业务模板
        /// </summary>
        private void LoadBusinessTemplate(string selectTemplet, ref string expressName, ref string expressCode, ref string templateName, ref string extra)
        {
            KeyValuePair<string, string> template = Bco3BJQ7X.FirstOrDefault(c => c.Key == selectTemplet);
            expressName = selectTemplet.Split('-')[0];
            templateName = selectTemplet.Split('-')[1];
            if (!string.IsNullOrEmpty(template.Key))
            {
                epL8QxCyO.LoadFromFile(template.Value.Split('|')[1]);
                yjlOGxqqW = template.Value.Split('|')[1];
                expressCode = template.Value.Split('|')[0];
            }
            else
            {
                epL8QxCyO.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                MessageBox.Show("没有设置默认模板，将采用系统默认模板", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                yjlOGxqqW = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
        }
    }
}
