using System;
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
            // FirstOrDefault returns a pair with a null Key when no template matches, which sends
            // the code to the default-template branch below.
            KeyValuePair<string, string> templet = puM6ccUegC.FirstOrDefault(pp => pp.Key == selectTempletName);
            // selectTempletName must contain '-', otherwise the [1] index on the next line throws;
            // group and title are set even when no template matches.
            templetGroup = selectTempletName.Split(new[] { '-' })[0];
            templetTitle = selectTempletName.Split(new[] { '-' })[1];
            if (!string.IsNullOrEmpty(templet.Key))
            {
                //装载模板文件
                C3U6x9Dgpo.LoadFromFile(templet.Value.Split(new[] { '|' })[1]);
                // The value is stored as "kind|path", so the path is part [1] and the kind is part
                // [0].
                rt76IgN30w = templet.Value.Split(new[] { '|' })[1];
                templetKind = templet.Value.Split(new[] { '|' })[0];
            }
            else
            {
                //没有找到模板，则采用系统默认模板
                C3U6x9Dgpo.LoadFromFile(Application.StartupPath + "\\Template\\DRARELORBill.grf");
                // templetKind is left unchanged on this branch.
                MessageBox.Show("没有设置默认模板，将采用系统默认模板", AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rt76IgN30w = Application.StartupPath + "\\Template\\DRARELORBill.grf";
            }
        }

        //绑定列表数据到报表文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindReportFields()
        {
            //找到对应的字段
            YJg6npLSFr = C3U6x9Dgpo.FieldByName("订单号");
            pTP6hcCbuu = C3U6x9Dgpo.FieldByName("运单号");
            Pty6413NKq = C3U6x9Dgpo.FieldByName("寄件人姓名");
            ku = C3U6x9Dgpo.FieldByName("寄件人详址");
            rSC6wtlQ4w = C3U6x9Dgpo.FieldByName("寄件人电话");
            NvC6FpyIq6 = C3U6x9Dgpo.FieldByName("寄件人公司");
            kv = C3U6x9Dgpo.FieldByName("收件人公司");
            c4G6BObyTk = C3U6x9Dgpo.FieldByName("收件人姓名");
            EZf6fW3XwE = C3U6x9Dgpo.FieldByName("收件人详址");
            bHu6C6RPOO = C3U6x9Dgpo.FieldByName("收件人电话");
            GLd679Ab9u = C3U6x9Dgpo.FieldByName("品名");
            kw = C3U6x9Dgpo.FieldByName("数量");
            MBZ63c2KSb = C3U6x9Dgpo.FieldByName("重量");
            pRN6ALyn2a = C3U6x9Dgpo.FieldByName("费用总计");
            ky = C3U6x9Dgpo.FieldByName("到付款");
            dKL6uTeUdR = C3U6x9Dgpo.FieldByName("代收货款");
            ADd6EXOcKC = C3U6x9Dgpo.FieldByName("目的地");
            nwV6yV14LJ = C3U6x9Dgpo.FieldByName("始发地");
            Oqu6ROtUvu = C3U6x9Dgpo.FieldByName("大头笔");
            no76VZFrOF = C3U6x9Dgpo.FieldByName("打印时间");
            eit6vaYH9J = C3U6x9Dgpo.FieldByName("备注");
            PpW6gyJQSf = C3U6x9Dgpo.FieldByName("发件网点");
            Px76eeMEpZ = C3U6x9Dgpo.FieldByName("Count");
            ebS6OMKtmc = C3U6x9Dgpo.FieldByName("Page");
            //绑定打印时的二维码
            kx = C3U6x9Dgpo.FieldByName("二维码");
        }

        /// <summary>
        /// Run after BindReportFields, because a null field object makes that column skip silently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillReportData()
        {
            // A null or empty list appends no records.
            if (dN96GTVJSf != null && dN96GTVJSf.Count > 0)
            {
                // iIndex is incremented before use, so pages are 1-based: three bills give Page 1,
                // 2, 3 with Count 3 on each.
                int iIndex = 0;
                var userInfo = GetElecUserInfo();
                foreach (var bill in dN96GTVJSf)
                {
                    iIndex++;
                    // Every field assigned between Append and Post goes into the new record.
                    C3U6x9Dgpo.DetailGrid.Recordset.Append();
                    //将数据填充到报表中
                    if (pTP6hcCbuu != null)
                        pTP6hcCbuu.AsString = bill.BILL_CODE;
                    if (Pty6413NKq != null)
                        Pty6413NKq.AsString = bill.SEND_MAN;
                    if (ku != null)
                    {
                        var sendAddress = bill.SEND_ADDRESS;
                        // The sender's province, city and county are prepended without removing
                        // duplicates already in the street address.
                        ku.AsString = bill.SEND_PROVINCE + bill.SEND_CITY + bill.SEND_COUNTY + sendAddress;
                    }
                    if (NvC6FpyIq6 != null)
                        NvC6FpyIq6.AsString = bill.SEND_COMPANY;
                    if (rSC6wtlQ4w != null)
                        rSC6wtlQ4w.AsString = bill.SEND_PHONE;
                    if (nwV6yV14LJ != null)
                        nwV6yV14LJ.AsString = bill.START_PLACE;
                    if (c4G6BObyTk != null)
                        c4G6BObyTk.AsString = bill.RECEIVE_MAN;
                    if (EZf6fW3XwE != null)
                    {
                        var address = bill.RECEIVE_ADDRESS;
                        //去掉详址中重复的省市区县
                        if (!string.IsNullOrEmpty(address))
                        {
                            // Replace removes every occurrence. For example, province 广东省, city
                            // 深圳市, county 南山区 and address 广东省深圳市南山区科技路 leave 科技路, and line 120
                            // rebuilds 广东省深圳市南山区科技路.
                            if (!string.IsNullOrEmpty(bill.RECEIVE_PROVINCE))
                                address = address.Replace(bill.RECEIVE_PROVINCE, "");
                            if (!string.IsNullOrEmpty(bill.RECEIVE_CITY))
                                address = address.Replace(bill.RECEIVE_CITY, "");
                            if (!string.IsNullOrEmpty(bill.RECEIVE_COUNTY))
                                address = address.Replace(bill.RECEIVE_COUNTY, "");
                        }
                        EZf6fW3XwE.AsString = bill.RECEIVE_PROVINCE + bill.RECEIVE_CITY + bill.RECEIVE_COUNTY + address;
                    }
                    if (kv != null)
                        kv.AsString = bill.RECEIVE_COMPANY;
                    if (bHu6C6RPOO != null)
                        bHu6C6RPOO.AsString = bill.RECEIVE_PHONE;
                    if (ADd6EXOcKC != null)
                        ADd6EXOcKC.AsString = bill.DESTINATION;
                    if (GLd679Ab9u != null)
                        GLd679Ab9u.AsString = bill.GOODS_NAME;
                    if (kw != null)
                        kw.AsString = bill.GOODS_NUMBER;
                    if (eit6vaYH9J != null)
                        eit6vaYH9J.AsString = bill.REMARK;
                    if (no76VZFrOF != null)
                    {
                        // The print time is written back to the bill only when the template has a
                        // print-time field.
                        bill.PRINT_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        no76VZFrOF.AsString = bill.PRINT_TIME;
                    }
                    if (MBZ63c2KSb != null)
                        MBZ63c2KSb.AsString = bill.WEIGHT;
                    if (Oqu6ROtUvu != null)
                        Oqu6ROtUvu.AsString = bill.BIG_PEN;
                    if (Px76eeMEpZ != null)
                        Px76eeMEpZ.AsString = dN96GTVJSf.Count.ToString(CultureInfo.CurrentCulture);
                    if (ebS6OMKtmc != null)
                        ebS6OMKtmc.AsString = iIndex.ToString(CultureInfo.CurrentCulture);
                    if (YJg6npLSFr != null)
                        YJg6npLSFr.AsString = bill.ORDER_CODE;
                    if (ky != null)
                        ky.AsString = bill.TOPAYMENT + "元";
                    if (dKL6uTeUdR != null)
                        dKL6uTeUdR.AsString = bill.GOODS_PAYMENT + "元";
                    // The site name is read once before the loop, and the field stays empty when
                    // no user info is returned.
                    if (PpW6gyJQSf != null && userInfo != null)
                        PpW6gyJQSf.AsString = string.Format("{0}", userInfo.SiteName);
                    C3U6x9Dgpo.DetailGrid.Recordset.Post();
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
            var smsg = C3U6x9Dgpo.Printer.PrinterName + "正在打印" + dN96GTVJSf.Count + "条打印记录，已经提交给打印机，提交时间：" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
            cghqDM5sL8.Show(this, AppMessage.MSG0000, smsg);

            var serviceName1 = GetServiceStatus("RpcSs");
            var serviceName = GetServiceStatus("Spooler");
            // Any text other than exactly "服务已经启动" counts as not started; the warning does not
            // stop the printer checks that follow.
            if (serviceName1 != "服务已经启动" || serviceName != "服务已经启动")
            {
                MessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            var skprintStatus = GetPrinterStatus(C3U6x9Dgpo.Printer.PrinterName);
            var skdy = C3U6x9Dgpo.Printer.PrinterName + "打印机状态：" + skprintStatus;
            cghqDM5sL8.Show(this, AppMessage.MSG0000, skdy);

            MonitorPrinter(C3U6x9Dgpo.Printer.PrinterName);
        }

        #endregion
        #region 委托事件处理方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrintStatusMouseClick(object sender, MouseEventArgs e)
        {
            ProcessPrintStatusMemo(x2gqCDBeoX);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPrintSettingItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        #endregion
    }
}
