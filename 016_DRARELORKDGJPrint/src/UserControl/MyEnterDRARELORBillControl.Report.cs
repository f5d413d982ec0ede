/*
 * Drives the waybill report for this control: InitFields binds named report fields, FillReportData
 * appends one detail record per entity in EntityList, and InitTemplates and UseTemplate choose the
 * template file loaded into _grdReport. InitTemplates fills dicModel with keys of the form
 * expressId-templateId, and UseTemplate looks up such a key to load either that entry's file or
 * the fixed DRARELORBill.grf. Fields are looked up by name on _grdReport, so InitFields reflects
 * whichever template is loaded at that moment, and FillReportData writes only to the fields found
 * then.
 */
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
            // A lookup can leave its field null when the loaded template has no field of that
            // name, and FillReportData skips every field that is null.
            fieldBillCode = _grdReport.FieldByName("运单号");
            fieldSendMan = _grdReport.FieldByName("寄件人姓名");
            fieldOrigin = _grdReport.FieldByName("始发地");
            fieldSendAddress = _grdReport.FieldByName("寄件人详址");
            fieldSendCompany = _grdReport.FieldByName("寄件人公司");
            fieldSendPhone = _grdReport.FieldByName("寄件人电话");
            fieldReceiveMan = _grdReport.FieldByName("收件人姓名");
            fieldDestination = _grdReport.FieldByName("目的地");
            fieldReceiveAddress = _grdReport.FieldByName("收件人详址");
            fieldReceiveCompany = _grdReport.FieldByName("收件人公司");
            fieldReceivePhone = _grdReport.FieldByName("收件人电话");
            fieldGoodsName = _grdReport.FieldByName("品名");
            fieldQuantity = _grdReport.FieldByName("数量");
            fieldBillRemark = _grdReport.FieldByName("备注");
            fieldPrintTime = _grdReport.FieldByName("打印时间");
            fieldWeight = _grdReport.FieldByName("重量");
            fieldTotalFee = _grdReport.FieldByName("费用总计");
            fieldBigPen = _grdReport.FieldByName("大头笔");
            fieldPage = _grdReport.FieldByName("Page");
            fieldCount = _grdReport.FieldByName("Count");
            fieldQRCode = _grdReport.FieldByName("二维码");
            fieldOrderNumber = _grdReport.FieldByName("订单号");
            fieldToPay = _grdReport.FieldByName("到付款");
            fieldCollection = _grdReport.FieldByName("代收货款");
            fieldSendSite = _grdReport.FieldByName("发件网点");
        }
        /// <summary>
        /// 数据请求
        /// </summary>
        private void FillReportData()
        {
            // Nothing is written when EntityList is null or empty. Otherwise each entity becomes
            // exactly one detail record, opened by Append and committed by Post at the end of the
            // loop body.
            if (EntityList != null && EntityList.Count > 0)
            {
                int pageCount = 0;
                foreach (DrarelorNewOrderPrintBillEntity item in EntityList)
                {
                    // pageCount is the 1-based position of the entity. It is printed in Page
                    // against the list size in Count, so the third of five labels shows 3 and 5.
                    pageCount++;
                    _grdReport.DetailGrid.Recordset.Append();
                    if (fieldBillCode != null)
                    {
                        fieldBillCode.AsString = item.BILL_CODE;
                    }
                    if (fieldSendMan != null)
                    {
                        fieldSendMan.AsString = item.SEND_MAN;
                    }
                    if (fieldSendAddress != null)
                    {
                        // The town is appended to the detail address, and then every occurrence of
                        // the province, city and county strings is removed. The three are put back
                        // in front when the field is set, so each appears once at the start.
                        // Example: province 广东, city 深圳, county 南山, address 广东深圳南山科技园 and an empty
                        // town leave 科技园, and the field reads 广东深圳南山科技园.
                        string strSenderAddress = item.SEND_ADDRESS + item.SEND_TOWN;
                        if (!string.IsNullOrEmpty(strSenderAddress))
                        {
                            if (!string.IsNullOrEmpty(item.SEND_PROVINCE))
                            {
                                // For a province containing one of these four names, only the
                                // province followed by 省 is removed, so a bare occurrence of the
                                // name stays in the address. Other provinces are removed wherever
                                // they occur.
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
                        // string.Concat treats null parts as empty, so a missing province, city or
                        // county simply drops out.
                        fieldSendAddress.AsString = string.Concat(item.SEND_PROVINCE, item.SEND_CITY, item.SEND_COUNTY, strSenderAddress);
                    }
                    if (fieldSendCompany != null)
                    {
                        fieldSendCompany.AsString = item.SEND_COMPANY;
                    }
                    if (fieldSendPhone != null)
                    {
                        fieldSendPhone.AsString = item.SEND_PHONE;
                    }
                    if (fieldOrigin != null)
                    {
                        // Origin is written as empty text for every record, and destination is
                        // handled the same way further down.
                        fieldOrigin.AsString = string.Empty;
                    }
                    if (fieldReceiveMan != null)
                    {
                        fieldReceiveMan.AsString = item.REC_MAN;
                    }
                    if (fieldReceiveAddress != null)
                    {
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
                        fieldReceiveAddress.AsString = string.Concat(item.REC_PROVINCE, item.REC_CITY, item.REC_COUNTY, strReceiveAddress);
                    }
                    if (fieldReceiveCompany != null)
                    {
                        fieldReceiveCompany.AsString = item.REC_COMPANY;
                    }
                    if (fieldReceivePhone != null)
                    {
                        fieldReceivePhone.AsString = item.REC_PHONE;
                    }
                    if (fieldDestination != null)
                    {
                        fieldDestination.AsString = string.Empty;
                    }
                    if (fieldGoodsName != null)
                    {
                        // Only the title of the first goods entry is printed.
                        fieldGoodsName.AsString = item.GoodInfo.FirstOrDefault().TITLE;
                    }
                    if (fieldQuantity != null)
                    {
                        // Quantity is the number of goods entries, not a sum over them.
                        fieldQuantity.AsString = item.GoodInfo.Count().ToString();
                    }
                    if (fieldBillRemark != null)
                    {
                        fieldBillRemark.AsString = item.REMARK;
                    }
                    if (fieldPrintTime != null)
                    {
                        fieldPrintTime.AsString = item.PRINTDATE;
                    }
                    if (fieldWeight != null)
                    {
                        // Weight is printed as 0 for every record.
                        fieldWeight.AsString = "0";
                    }
                    if (fieldBigPen != null)
                    {
                        fieldBigPen.AsString = item.BIGPEN;
                    }
                    if (fieldCount != null)
                    {
                        fieldCount.AsString = EntityList.Count.ToString(NumberFormatInfo.InvariantInfo);
                    }
                    if (fieldPage != null)
                    {
                        fieldPage.AsString = pageCount.ToString(NumberFormatInfo.InvariantInfo);
                    }
                    if (fieldOrderNumber != null)
                    {
                        fieldOrderNumber.AsString = item.TID;
                    }
                    if (fieldToPay != null)
                    {
                        fieldToPay.AsString = item.TOPAY_MONEY + "元";
                    }
                    if (fieldCollection != null)
                    {
                        fieldCollection.AsString = item.COLLECTION_MONEY + "元";
                    }
                    if (fieldSendSite != null)
                    {
                        // string.Format with a single placeholder turns SEND_SITECODE into text,
                        // and a null value gives an empty string.
                        fieldSendSite.AsString = string.Format("{0}", item.SEND_SITECODE);
                    }
                    // The handler is declared outside the try. Any exception while building or
                    // loading the image is swallowed, and the record is still posted after the
                    // catch.
                    ApplicationConfig.ImageConfigManager.WatermarkChartHandler handle = null;
                    try
                    {
                        string qrContent = string.Empty;
                        // The QR content is the second space-separated token of TransferCode. For
                        // example, "A B" gives "B". When TransferCode is empty or holds no space,
                        // the content stays empty.
                        if (!string.IsNullOrEmpty(item.BIGPEN) && item.BIGPEN.Split(' ').Count() > 1)
                        {
                            // The drawn text is the second space-separated token of BIGPEN, so "A
                            // B C" gives "B". Two spaces in a row give an empty token.
                            qrContent = item.BIGPEN.Split(' ')[1];
                        }
                        handle = new ApplicationConfig.ImageConfigManager.WatermarkChartHandler();
                        // Every record writes its image to the same twoSegmentCode.jpg in the
                        // startup folder's Template directory and loads it as the report
                        // watermark, so each pass replaces the file written for the previous
                        // record.
                        string qrPath = string.Format("{0}\\Template\\twoSegmentCode.jpg", Application.StartupPath);
                        handle.BackgroundImage = string.Format("{0}\\Template\\watermark.jpg", Application.StartupPath);
                        handle.Text = qrContent;
                        handle.ResultImage = qrPath;
                        handle.Width = 120;
                        handle.Height = 40;
                        var dzmd = ConfigHelper.GetConfigString("DZMD");
                        // When the DZMD setting contains 76^200, the text is drawn at left 240,
                        // top 50. Any other or missing setting uses left 130, top 60. The drawn
                        // area is 120 by 40 in both cases.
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
                        // Create runs after all handler properties are set and before the file at
                        // qrPath, the same path given as ResultImage, is loaded as the watermark.
                        handle.Create();
                        _grdReport.LoadWatermarkFromFile(qrPath);
                        _grdReport.WatermarkSizeMode = grproLib.GRPictureSizeMode.grpsmEnsureFullView;
                        _grdReport.WatermarkAlignment = grproLib.GRPictureAlignment.grpaTopLeft;
                    }
                    catch
                    {
                    }
                    // Post sits outside the try, so the row is committed even when the image step
                    // failed.
                    _grdReport.DetailGrid.Recordset.Post();
                }
            }
        }
        /// <summary>
        /// 数据初始化
        /// </summary>
        private void InitTemplates()
        {

            // For every express entry, its templates are fetched by express id and narrowed to
            // those whose BillType is 电子面单 and whose Status is 有效.
            List<BaseExpressEntity> lstBaseExpress = _be.GetList<BaseExpressEntity>(0, null);
            if (lstBaseExpress.Any())
            {
                foreach (var item in lstBaseExpress)
                {
                    var bste = _templateManager.GetList<BaseTemplateEntity>(new KeyValuePair<string, object>(BaseTemplateEntity.FieldExpressId, item.Id), 0, null);
                    bste = bste.FindAll(f => f.BillType == "电子面单" && f.Status == "有效");
                    bool isanybste = bste.Any();
                    if (isanybste)
                    {
                        // Each kept template adds the key expressId-templateId with the value
                        // expressId|templateName|expressId. For example, express 3 with template 7
                        // named X gives key 3-7 and value 3|X|3. Dictionary.Add throws on a key
                        // already present, so dicModel must not already hold that pair.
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
            // The default KeyValuePair has a null Key, so a key missing from dicModel is caught by
            // the empty-key check below.
            var kvp = dicModel.FirstOrDefault(a => a.Key == strTempletName);
            // Both ids come from splitting the requested key on '-', whatever the lookup found. A
            // key without '-' makes index [1] throw IndexOutOfRangeException, and a key with more
            // dashes keeps only its first two parts.
            LogisticID = strTempletName.Split('-')[0];
            TemplateID = strTempletName.Split('-')[1];
            if (string.IsNullOrEmpty(kvp.Key))
            {
                // In this branch LogisticName keeps the caller's value. TemplateName is assigned
                // in neither branch.
                _grdReport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                XtraMessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // loadedTemplateFile always holds the path of the template actually loaded.
                loadedTemplateFile = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
            else
            {
                // The second '|' segment of the value is the path passed to LoadFromFile and
                // stored in loadedTemplateFile, and the first segment becomes LogisticName. For
                // values built by InitTemplates, these are the template name and the express id.
                _grdReport.LoadFromFile(kvp.Value.Split('|')[1]);
                loadedTemplateFile = kvp.Value.Split('|')[1];
                LogisticName = kvp.Value.Split('|')[0];
            }
        }
    }
}
