/*
 * Loads a report template picked by a "group-title" name, links the template's named fields to the
 * form's reportField members, adds one detail record per bill, and then reports printer and
 * print-service status. The call order matters: LoadTemplet must run before BindReportFields,
 * because field lookup reads the loaded template. BindReportFields must run before FillReportData,
 * which treats a null field as one the template lacks and skips it. The methods share state
 * through gridppReport, reportContent, printBillList and the reportField members.
 * ShowPrinterStatus only shows alerts and starts printer monitoring; it changes no report data.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        #region 私有方法

        /// <summary>
        /// 初始化模板信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTemplet(string selectTempletName, ref string templetGroup, ref string templetTitle, ref string templetKind)
        {
            // A missing key makes FirstOrDefault return a default pair whose Key is null, which
            // the IsNullOrEmpty check below uses to choose the built-in fallback template.
            KeyValuePair<string, string> templet = fieldMapping.FirstOrDefault(pp => pp.Key == selectTempletName);
            // The name must contain a '-', or indexing [1] below throws. For example, "A-B-C"
            // gives group "A" and title "B"; any later parts are ignored.
            templetGroup = selectTempletName.Split(new[] { '-' })[0];
            templetTitle = selectTempletName.Split(new[] { '-' })[1];
            if (!string.IsNullOrEmpty(templet.Key))
            {
                //装载模板文件
                gridppReport.LoadFromFile(templet.Value.Split(new[] { '|' })[1]);
                // Mapping values have the form "kind|file". For example, "K|x.grf" loads x.grf,
                // stores that path in reportContent, and sets the kind to "K".
                reportContent = templet.Value.Split(new[] { '|' })[1];
                templetKind = templet.Value.Split(new[] { '|' })[0];
            }
            else
            {
                //没有找到模板，则采用系统默认模板
                gridppReport.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                // In this branch templetKind keeps the caller's value, and reportContent records
                // the fallback path so it matches the loaded template.
                MessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                reportContent = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
        }

        //绑定列表数据到报表文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindReportFields()
        {
            //找到对应的字段
            reportField01 = gridppReport.FieldByName("订单号");
            // Each lookup is null-checked before use in FillReportData, so a template may leave
            // out any of these fields without breaking the fill.
            reportField02 = gridppReport.FieldByName("运单号");
            reportField03 = gridppReport.FieldByName("寄件人姓名");
            reportField04 = gridppReport.FieldByName("寄件人详址");
            reportField05 = gridppReport.FieldByName("寄件人电话");
            reportField06 = gridppReport.FieldByName("寄件人公司");
            reportField07 = gridppReport.FieldByName("收件人公司");
            reportField08 = gridppReport.FieldByName("收件人姓名");
            reportField09 = gridppReport.FieldByName("收件人详址");
            reportField10 = gridppReport.FieldByName("收件人电话");
            reportField11 = gridppReport.FieldByName("品名");
            reportField12 = gridppReport.FieldByName("数量");
            reportField13 = gridppReport.FieldByName("重量");
            reportField14 = gridppReport.FieldByName("费用总计");
            reportField15 = gridppReport.FieldByName("到付款");
            reportField16 = gridppReport.FieldByName("代收货款");
            reportField17 = gridppReport.FieldByName("目的地");
            reportField18 = gridppReport.FieldByName("始发地");
            reportField19 = gridppReport.FieldByName("大头笔");
            reportField20 = gridppReport.FieldByName("打印时间");
            reportField21 = gridppReport.FieldByName("备注");
            reportField22 = gridppReport.FieldByName("发件网点");
            reportField23 = gridppReport.FieldByName("Count");
            reportField24 = gridppReport.FieldByName("Page");
            //绑定打印时的二维码
            reportField25 = gridppReport.FieldByName("二维码");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillReportData()
        {
            // A null or empty bill list adds no records to the report.
            if (printBillList != null && printBillList.Count > 0)
            {
                // iIndex is the bill's 1-based position in the run and is written to the Page
                // field.
                int iIndex = 0;
                // The site info is fetched once per run, not once per bill, and may be null.
                var userInfo = Utilities.Helper.ManagerHelper.GetElecUserInfoExtendEntity();
                foreach (var bill in printBillList)
                {
                    iIndex++;
                    // Field assignments made between Append and the Post call at the end of the
                    // loop belong to this new record.
                    gridppReport.DetailGrid.Recordset.Append();
                    //将数据填充到报表中
                    if (reportField02 != null)
                        reportField02.AsString = bill.BillCode;
                    if (reportField03 != null)
                        reportField03.AsString = bill.SendMan;
                    if (reportField04 != null)
                    {
                        var sendAddress = bill.SendAddress;
                        // The sender address is joined as province, city, county and detail with
                        // no de-duplication, unlike the receiver address below.
                        reportField04.AsString = bill.SendProvince + bill.SendCity + bill.SendCounty + sendAddress;
                    }
                    if (reportField06 != null)
                        reportField06.AsString = bill.SendCompany;
                    if (reportField05 != null)
                        reportField05.AsString = bill.SendPhone;
                    if (reportField18 != null)
                        reportField18.AsString = bill.SendDeparture;
                    if (reportField08 != null)
                        reportField08.AsString = bill.ReceiveMan;
                    if (reportField09 != null)
                    {
                        // Replace removes every occurrence, anywhere in the text. For example,
                        // with province "P", city "C" and address "PCroad 1", the address becomes
                        // "road 1" and the field reads "PCroad 1" again, without the repeat.
                        var address = bill.ReceiveAddress;
                        //去掉详址中重复的省市区县
                        if (!string.IsNullOrEmpty(address))
                        {
                            if (!string.IsNullOrEmpty(bill.ReceiveProvince))
                                address = address.Replace(bill.ReceiveProvince, "");
                            if (!string.IsNullOrEmpty(bill.ReceiveCity))
                                address = address.Replace(bill.ReceiveCity, "");
                            if (!string.IsNullOrEmpty(bill.ReceiveCounty))
                                address = address.Replace(bill.ReceiveCounty, "");
                        }
                        reportField09.AsString = bill.ReceiveProvince + bill.ReceiveCity + bill.ReceiveCounty + address;
                    }
                    if (reportField07 != null)
                        reportField07.AsString = bill.ReceiveCompany;
                    if (reportField10 != null)
                        reportField10.AsString = bill.ReceivePhone;
                    if (reportField17 != null)
                        reportField17.AsString = bill.ReceiveDestination;
                    if (reportField11 != null)
                        reportField11.AsString = bill.GoodsName;
                    if (reportField12 != null)
                        reportField12.AsString = bill.TotalNumber;
                    if (reportField21 != null)
                        reportField21.AsString = bill.Remark;
                    // The time is read separately for each bill, so records in one run can carry
                    // different seconds.
                    if (reportField20 != null)
                    {
                        // The print time is printed only when the template has a print-time field.
                        reportField20.AsString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    if (reportField13 != null)
                        reportField13.AsString = bill.Weight;
                    if (reportField19 != null)
                        reportField19.AsString = bill.BigPen;
                    // For three bills, every record gets Count "3", while Page runs "1", "2", "3".
                    if (reportField23 != null)
                        reportField23.AsString = printBillList.Count.ToString(CultureInfo.CurrentCulture);
                    if (reportField24 != null)
                        reportField24.AsString = iIndex.ToString(CultureInfo.CurrentCulture);
                    if (reportField01 != null)
                        reportField01.AsString = bill.OrderNumber;
                    // The currency suffix is appended even when the amount is empty or null, so
                    // such a record shows only the suffix.
                    if (reportField15 != null)
                        reportField15.AsString = bill.TOPAYMENT + "元";
                    if (reportField16 != null)
                        reportField16.AsString = bill.GOODS_PAYMENT + "元";
                    // When no site info is available, this field keeps whatever value the template
                    // supplies.
                    if (reportField22 != null && userInfo != null)
                        reportField22.AsString = string.Format("{0}", userInfo.siteName);
                    gridppReport.DetailGrid.Recordset.Post();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitPrintInfo()
        {
        }
        #endregion
        #region 初试化打印机程序信息
        //初试化打印机信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPrinterStatus()
        {
            // printBillList must be non-null here, because its Count is read without a check.
            var smsg = gridppReport.Printer.PrinterName + "正在打印" + printBillList.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            alertControl.Show(this, AppMessage.MSG0000, smsg);

            // A service counts as running only when the exact string "服务已经启动" comes back; any
            // other result shows the error dialog, but the method still continues.
            var serviceName1 = GetServiceStatus("RpcSs");
            var serviceName = GetServiceStatus("Spooler");
            if (serviceName1 != "服务已经启动" || serviceName != "服务已经启动")
            {
                MessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The status is checked for whichever printer the report object currently targets, the
            // same one named in the first alert.
            var skprintStatus = GetPrinterStatus(gridppReport.Printer.PrinterName);
            var skdy = gridppReport.Printer.PrinterName + "打印机状态：" + skprintStatus;
            alertControl.Show(this, AppMessage.MSG0000, skdy);

            // Monitoring starts only after both alerts have been shown and the service check has
            // finished.
            MonitorPrinter(gridppReport.Printer.PrinterName);
        }

        #endregion
        #region 委托事件处理方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrintStatusMouseClick(object sender, MouseEventArgs e)
        {
            // A click on the status area passes the memo control to ProcessPrintStatusMemo, which
            // does the actual status handling.
            ProcessPrintStatusMemo(memoEdit);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrintSettingItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        #endregion
    }
}
