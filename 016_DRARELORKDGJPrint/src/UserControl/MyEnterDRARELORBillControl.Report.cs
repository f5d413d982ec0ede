using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 入仓扫描 运单号打印
    /// </summary>
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 字段初识
        /// </summary>
        private void InitFields()
        {
            // FieldByName can return null when the loaded template lacks a field. FillReportData
            // checks each field before writing, so a template may define any subset of these. This
            // must run after the template file is loaded.
            oPV0BwpBM = _grdReport.FieldByName("运单号");
            i2M3VJTfh = _grdReport.FieldByName("寄件人姓名");
            TDS6qOnMHI = _grdReport.FieldByName("始发地");
            hftzMelqK = _grdReport.FieldByName("寄件人详址");
            D7U69q21ox = _grdReport.FieldByName("寄件人公司");
            fCg66OOyA3 = _grdReport.FieldByName("寄件人电话");
            YaC6Sef6qO = _grdReport.FieldByName("收件人姓名");
            cpf = _grdReport.FieldByName("目的地");
            ntd6TVq4sR = _grdReport.FieldByName("收件人详址");
            tGS6Kxo4Ph = _grdReport.FieldByName("收件人公司");
            gwr6rVdZWU = _grdReport.FieldByName("收件人电话");
            HHk6i8YIri = _grdReport.FieldByName("品名");
            FKu626x9QI = _grdReport.FieldByName("数量");
            KPL6lEAEHC = _grdReport.FieldByName("备注");
            KpN6YpSu2c = _grdReport.FieldByName("打印时间");
            rL86xqqxtl = _grdReport.FieldByName("重量");
            WdE6Zynlwd = _grdReport.FieldByName("费用总计");
            cpg = _grdReport.FieldByName("大头笔");
            T6c6kbT9cQ = _grdReport.FieldByName("Page");
            ltl6btrpP3 = _grdReport.FieldByName("Count");
            lqw6vUeCSp = _grdReport.FieldByName("二维码");
            mRw6PR8DrN = _grdReport.FieldByName("订单号");
            St56sbnur8 = _grdReport.FieldByName("到付款");
            bdW6LO15SK = _grdReport.FieldByName("代收货款");
            k6W6QCgeCj = _grdReport.FieldByName("发件网点");
        }
        /// <summary>
        /// 数据请求
        /// </summary>
        private void FillReportData()
        {
            // A null or empty order list appends no rows.
            if (EntityList != null && EntityList.Count > 0)
            {
                int pageCount = 0;
                foreach (DrarelorNewOrderPrintBillEntity item in EntityList)
                {
                    // pageCount is the 1-based position of the order. With 3 orders the rows get
                    // Page 1, 2, 3 and Count 3.
                    pageCount++;
                    _grdReport.DetailGrid.Recordset.Append();
                    if (oPV0BwpBM != null)
                    {
                        oPV0BwpBM.AsString = item.BILL_CODE;
                    }
                    if (i2M3VJTfh != null)
                    {
                        i2M3VJTfh.AsString = item.SEND_MAN;
                    }
                    if (hftzMelqK != null)
                    {
                        // The region parts are removed from the detail address and then put back
                        // in front of it, so the region appears only once. Example: province 广东,
                        // city 深圳, county 南山区, address 广东深圳南山区科技路 gives detail 科技路 and output
                        // 广东深圳南山区科技路.
                        string strSenderAddress = item.SEND_ADDRESS + item.SEND_TOWN;
                        if (!string.IsNullOrEmpty(strSenderAddress))
                        {
                            if (!string.IsNullOrEmpty(item.SEND_PROVINCE))
                            {
                                // For these four municipalities only the name followed by 省 is
                                // removed. A bare municipality name inside the address is left in
                                // the detail part.
                                if (item.SEND_PROVINCE.Contains("北京") || item.SEND_PROVINCE.Contains("天津") || item.SEND_PROVINCE.Contains("上海") || item.SEND_PROVINCE.Contains("重庆"))
                                {
                                    strSenderAddress = strSenderAddress.Replace(item.SEND_PROVINCE + "省", "");
                                }
                                else
                                {
                                    strSenderAddress = strSenderAddress.Replace(item.SEND_PROVINCE, "");
                                }
                            }
                            if (!string.IsNullOrEmpty(item.SEND_CITY))
                            {
                                strSenderAddress = strSenderAddress.Replace(item.SEND_CITY, "");
                            }
                            if (!string.IsNullOrEmpty(item.SEND_COUNTY))
                            {
                                strSenderAddress = strSenderAddress.Replace(item.SEND_COUNTY, "");
                            }
                        }
                        // string.Concat treats null parts as empty, so missing region parts are
                        // simply left out.
                        hftzMelqK.AsString = string.Concat(item.SEND_PROVINCE, item.SEND_CITY, item.SEND_COUNTY, strSenderAddress);
                    }
                    if (D7U69q21ox != null)
                    {
                        D7U69q21ox.AsString = item.SEND_COMPANY;
                    }
                    if (fCg66OOyA3 != null)
                    {
                        fCg66OOyA3.AsString = item.SEND_PHONE;
                    }
                    if (TDS6qOnMHI != null)
                    {
                        TDS6qOnMHI.AsString = string.Empty;
                    }
                    if (YaC6Sef6qO != null)
                    {
                        YaC6Sef6qO.AsString = item.REC_MAN;
                    }
                    if (ntd6TVq4sR != null)
                    {
                        // The receiver address follows the same rule as the sender address: strip
                        // the region from the detail, then prefix it.
                        string strReceiveAddress = item.REC_ADDRESS + item.REC_TOWN;
                        if (!string.IsNullOrEmpty(strReceiveAddress))
                        {
                            if (!string.IsNullOrEmpty(item.REC_PROVINCE))
                            {
                                if (item.REC_PROVINCE.Contains("北京") || item.REC_PROVINCE.Contains("天津") || item.REC_PROVINCE.Contains("上海") || item.REC_PROVINCE.Contains("重庆"))
                                {
                                    strReceiveAddress = strReceiveAddress.Replace(item.REC_PROVINCE + "省", "");
                                }
                                else
                                {
                                    strReceiveAddress = strReceiveAddress.Replace(item.REC_PROVINCE, "");
                                }
                            }
                            if (!string.IsNullOrEmpty(item.REC_CITY))
                            {
                                strReceiveAddress = strReceiveAddress.Replace(item.REC_CITY, "");
                            }
                            if (!string.IsNullOrEmpty(item.REC_COUNTY))
                            {
                                strReceiveAddress = strReceiveAddress.Replace(item.REC_COUNTY, "");
                            }
                        }
                        ntd6TVq4sR.AsString = string.Concat(item.REC_PROVINCE, item.REC_CITY, item.REC_COUNTY, strReceiveAddress);
                    }
                    if (tGS6Kxo4Ph != null)
                    {
                        tGS6Kxo4Ph.AsString = item.REC_COMPANY;
                    }
                    if (gwr6rVdZWU != null)
                    {
                        gwr6rVdZWU.AsString = item.REC_PHONE;
                    }
                    if (cpf != null)
                    {
                        cpf.AsString = string.Empty;
                    }
                    if (HHk6i8YIri != null)
                    {
                        HHk6i8YIri.AsString = item.GoodInfo.FirstOrDefault().TITLE;
                    }
                    if (FKu626x9QI != null)
                    {
                        FKu626x9QI.AsString = item.GoodInfo.Count().ToString();
                    }
                    if (KPL6lEAEHC != null)
                    {
                        KPL6lEAEHC.AsString = item.REMARK;
                    }
                    if (KpN6YpSu2c != null)
                    {
                        KpN6YpSu2c.AsString = item.PRINTDATE;
                    }
                    if (rL86xqqxtl != null)
                    {
                        // Weight is always printed as "0". Origin and destination are printed
                        // blank.
                        rL86xqqxtl.AsString = "0";
                    }
                    if (cpg != null)
                    {
                        cpg.AsString = item.BIGPEN;
                    }
                    if (ltl6btrpP3 != null)
                    {
                        ltl6btrpP3.AsString = EntityList.Count.ToString(NumberFormatInfo.InvariantInfo);
                    }
                    if (T6c6kbT9cQ != null)
                    {
                        T6c6kbT9cQ.AsString = pageCount.ToString(NumberFormatInfo.InvariantInfo);
                    }
                    if (mRw6PR8DrN != null)
                    {
                        mRw6PR8DrN.AsString = item.TID;
                    }
                    if (St56sbnur8 != null)
                    {
                        // Fees are printed with the 元 suffix. A null value prints as just 元.
                        St56sbnur8.AsString = item.TOPAY_MONEY + "元";
                    }
                    if (bdW6LO15SK != null)
                    {
                        bdW6LO15SK.AsString = item.COLLECTION_MONEY + "元";
                    }
                    if (k6W6QCgeCj != null)
                    {
                        k6W6QCgeCj.AsString = string.Format("{0}", item.SEND_SITECODE);
                    }
                    // The watermark belongs to the whole report, not the row. It is rebuilt and
                    // reloaded for every order from the same file path.
                    ApplicationConfig.ImageConfigManager.WatermarkChartHandler handle = null;
                    try
                    {
                        string qrContent = string.Empty;
                        // The QR content is the second space-separated token of TransferCode. For
                        // example, "A B" gives "B". When TransferCode is empty, the content stays
                        // empty.
                        if (!string.IsNullOrEmpty(item.BIGPEN) && item.BIGPEN.Split(' ').Count() > 0)
                        {
                            qrContent = item.BIGPEN.Split(' ')[1];
                        }
                        handle = new ApplicationConfig.ImageConfigManager.WatermarkChartHandler();
                        string qrPath = string.Format("{0}\\Template\\twoSegmentCode.jpg", Application.StartupPath);
                        handle.BackgroundImage = string.Format("{0}\\Template\\watermark.jpg", Application.StartupPath);
                        handle.Text = qrContent;
                        handle.ResultImage = qrPath;
                        handle.Width = 120;
                        handle.Height = 40;
                        var dzmd = ConfigHelper.GetConfigString("DZMD");
                        // The offsets depend on whether the DZMD setting contains 76^200. Any
                        // other value, or no setting, uses 130/60.
                        if (dzmd != null && dzmd.Contains("76^200"))
                        {
                            handle.Left = 240;
                            handle.Top = 50;
                        }
                        else
                        {
                            handle.Left = 130;
                            handle.Top = 60;
                        }
                        handle.Create();
                        _grdReport.LoadWatermarkFromFile(qrPath);
                        _grdReport.WatermarkSizeMode = grproLib.GRPictureSizeMode.grpsmEnsureFullView;
                        _grdReport.WatermarkAlignment = grproLib.GRPictureAlignment.grpaTopLeft;
                    }
                    catch
                    {
                    }
                    // Post runs even when building the watermark throws, because the empty catch
                    // above swallows the error. The order row is still printed.
                    _grdReport.DetailGrid.Recordset.Post();
                }
            }
        }
        /// <summary>
        /// 数据初始化
        /// </summary>
        private void InitTemplates()
        {

            List<BaseExpressEntity> lstBaseExpress = _be.GetList<BaseExpressEntity>(0, null);
            if (lstBaseExpress.Any())
            {
                foreach (var item in lstBaseExpress)
                {
                    // Only templates of type 电子面单 with status 有效 are registered for each courier.
                    var bste = _templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id), 0, null);
                    bste = bste.FindAll(f => f.BillType == "电子面单" && f.Status == "有效");
                    bool isanybste = bste.Any();
                    if (isanybste)
                    {
                        // The key is "expressId-templateId" and the value is
                        // "expressId|templateName|expressId". UseTemplate splits both on these
                        // separators.
                        foreach (var template in bste)
                        {
                            // 存储当前快递名称集合
                            dicModel.Add(item.Id + "-" + template.Id, item.Id + "|" + template.Name + "|" + Convert.ToString(item.Id));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 使用模板
        /// </summary>
        /// <param name="strTempletName">当前设置的物流公司</param>
        /// <param name="LogisticID">运单公司ID</param>
        /// <param name="LogisticName">运单公司名称</param>
        /// <param name="TemplateID">模板ID</param>
        /// <param name="TemplateName">模板名称</param>
        private void UseTemplate(string strTempletName, ref string LogisticID, ref string LogisticName,
            ref string TemplateID, ref string TemplateName)
        {
            var kvp = dicModel.FirstOrDefault(a => a.Key == strTempletName);
            // strTempletName must have the form "expressId-templateId". LogisticID and TemplateID
            // are set from it even when no template matches.
            LogisticID = strTempletName.Split('-')[0];
            TemplateID = strTempletName.Split('-')[1];
            // A default KeyValuePair has a null Key, so no match leads to the built-in template.
            if (string.IsNullOrEmpty(kvp.Key))
            {
                _grdReport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                XtraMessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // EDcRKa6hA always holds the path of the template actually loaded.
                EDcRKa6hA = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
            else
            {
                // The second part of the value, the template name, is loaded as the file path. The
                // first part, the express id, becomes LogisticName.
                _grdReport.LoadFromFile(kvp.Value.Split('|')[1]);
                EDcRKa6hA = kvp.Value.Split('|')[1];
                LogisticName = kvp.Value.Split('|')[0];
            }
        }
    }
}
