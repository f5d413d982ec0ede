using System;
using System.Windows.Forms;
using System.Globalization;
using System.Linq;

using DotNet.Utilities;
using DotNet.Model;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using BarcodeLib;
using System.ServiceProcess;
using System.Threading.Tasks;
using DevExpress.XtraBars.Alerter;

namespace DRARELOR.KDGJPrint
{
    #region 打印电子运单

    /// <summary>
    /// 打印电子运单
    /// </summary>
    public partial class FrmNewOnlineOrderPrintData : BaseForm
    {
        /// <summary>
        /// 绑定报表字段
        /// </summary>
        private void InitPrintFields()
        {
            UevuVLwBh = yjlOGxqqW.FieldByName("运单号");
            ELKguoqZr = yjlOGxqqW.FieldByName("寄件人姓名");
            xl = yjlOGxqqW.FieldByName("始发地");
            kD9zut1qH = yjlOGxqqW.FieldByName("寄件人详址");
            uPu69tRTTg = yjlOGxqqW.FieldByName("寄件人公司");
            Jun6697a0m = yjlOGxqqW.FieldByName("寄件人电话");
            jAA6Sg1SNG = yjlOGxqqW.FieldByName("收件人姓名");
            rHr6aDCfli = yjlOGxqqW.FieldByName("目的地");
            ICy6Pq5LsV = yjlOGxqqW.FieldByName("收件人详址");
            xm = yjlOGxqqW.FieldByName("收件人公司");
            xn = yjlOGxqqW.FieldByName("收件人电话");
            xo = yjlOGxqqW.FieldByName("品名");
            VQ36YdGFc4 = yjlOGxqqW.FieldByName("数量");
            nEH6smqZEx = yjlOGxqqW.FieldByName("备注");
            cZW6ZFSAON = yjlOGxqqW.FieldByName("打印时间");
            lVi6NhJMGU = yjlOGxqqW.FieldByName("重量");
            xp = yjlOGxqqW.FieldByName("费用总计");
            GC96tghpyE = yjlOGxqqW.FieldByName("大头笔");
            XTi62rkdpi = yjlOGxqqW.FieldByName("Page");
            x3T6l8BptN = yjlOGxqqW.FieldByName("Count");
            Fad6jrvmUE = yjlOGxqqW.FieldByName("二维码");
            uQ76UsXEeq = yjlOGxqqW.FieldByName("订单号");
            xq = yjlOGxqqW.FieldByName("到付款");
            xr = yjlOGxqqW.FieldByName("代收货款");
            Jf46Lt02de = yjlOGxqqW.FieldByName("发件网点");
        }

        /// <summary>
        /// 填充打印数据
        /// </summary>
        private void FillPrintData()
        {
            if (cRe5sdPUL == null || cRe5sdPUL.Count <= 0)
            {
                return;
            }
            int page = 0;
            foreach (DrarelorNewOrderPrintBillEntity bill in cRe5sdPUL)
            {
                page++;
                yjlOGxqqW.DetailGrid.Recordset.Append();
                if (UevuVLwBh != null)
                {
                    UevuVLwBh.AsString = bill.BillCode;
                }
                if (ELKguoqZr != null)
                {
                    ELKguoqZr.AsString = bill.SendMan;
                }
                if (kD9zut1qH != null)
                {
                    string sendAddress = string.Concat(bill.SendStreet, bill.SendAddress);
                    if (!string.IsNullOrEmpty(sendAddress))
                    {
                        if (!string.IsNullOrEmpty(bill.SendProvince))
                        {
                            sendAddress = sendAddress.Replace(bill.SendProvince, "");
                        }
                        if (!string.IsNullOrEmpty(bill.SendCity))
                        {
                            sendAddress = sendAddress.Replace(bill.SendCity, "");
                        }
                        if (!string.IsNullOrEmpty(bill.SendCounty))
                        {
                            sendAddress = sendAddress.Replace(bill.SendCounty, "");
                        }
                    }
                    kD9zut1qH.AsString = string.Concat(bill.SendProvince, bill.SendCity, bill.SendCounty, sendAddress);
                }
                if (uPu69tRTTg != null)
                {
                    uPu69tRTTg.AsString = bill.SendCompany;
                }
                if (Jun6697a0m != null)
                {
                    Jun6697a0m.AsString = bill.SendPhone;
                }
                if (xl != null)
                {
                    xl.AsString = "";
                }
                if (jAA6Sg1SNG != null)
                {
                    jAA6Sg1SNG.AsString = bill.ReceiveMan;
                }
                if (ICy6Pq5LsV != null)
                {
                    string receiveAddress = string.Concat(bill.ReceiveStreet, bill.ReceiveAddress);
                    if (!string.IsNullOrEmpty(receiveAddress))
                    {
                        if (!string.IsNullOrEmpty(bill.ReceiveProvince))
                        {
                            receiveAddress = receiveAddress.Replace(bill.ReceiveProvince, "");
                        }
                        if (!string.IsNullOrEmpty(bill.ReceiveCity))
                        {
                            receiveAddress = receiveAddress.Replace(bill.ReceiveCity, "");
                        }
                        if (!string.IsNullOrEmpty(bill.ReceiveCounty))
                        {
                            receiveAddress = receiveAddress.Replace(bill.ReceiveCounty, "");
                        }
                    }
                    ICy6Pq5LsV.AsString = string.Concat(bill.ReceiveProvince, bill.ReceiveCity, bill.ReceiveCounty, receiveAddress);
                }
                if (xm != null)
                {
                    xm.AsString = bill.ReceiveCompany;
                }
                if (xn != null)
                {
                    xn.AsString = bill.ReceivePhone;
                }
                if (rHr6aDCfli != null)
                {
                    rHr6aDCfli.AsString = "";
                }
                if (xo != null)
                {
                    xo.AsString = bill.GetGoodsName(0);
                }
                if (VQ36YdGFc4 != null)
                {
                    VQ36YdGFc4.AsString = bill.GoodInfo.Count().ToString();
                }
                if (nEH6smqZEx != null)
                {
                    nEH6smqZEx.AsString = bill.Remark;
                }
                if (cZW6ZFSAON != null)
                {
                    cZW6ZFSAON.AsString = bill.PrintDate;
                }
                if (lVi6NhJMGU != null)
                {
                    lVi6NhJMGU.AsString = "0";
                }
                if (GC96tghpyE != null)
                {
                    GC96tghpyE.AsString = bill.BigPen;
                }
                if (x3T6l8BptN != null)
                {
                    x3T6l8BptN.AsString = cRe5sdPUL.Count.ToString(CultureInfo.InvariantCulture);
                }
                if (XTi62rkdpi != null)
                {
                    XTi62rkdpi.AsString = page.ToString(CultureInfo.InvariantCulture);
                }
                if (uQ76UsXEeq != null)
                {
                    uQ76UsXEeq.AsString = bill.OrderId;
                }
                if (xq != null)
                {
                    xq.AsString = string.Concat(bill.ToPayMoney, "元");
                }
                if (xr != null)
                {
                    xr.AsString = string.Concat(bill.GoodsPayment, "元");
                }
                if (Jf46Lt02de != null)
                {
                    Jf46Lt02de.AsString = string.Format("{0}", bill.SendSite);
                }
                yjlOGxqqW.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 提示打印提交结果和打印机状态
        /// </summary>
        private void ShowPrintMessage()
        {
            string message = string.Concat(yjlOGxqqW.Printer.PrinterName, "正在打印", cRe5sdPUL.Count, "条打印记录，已经提交给打印机，提交时间：", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
            xt.Show(this, AppMessage.MSG0000, message);
            string rpcStatus = GetServiceStatus("RpcSs");
            string spoolerStatus = GetServiceStatus("Spooler");
            if (rpcStatus != "服务已经启动" || spoolerStatus != "服务已经启动")
            {
                MessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            string printerStatus = GetPrinterStatus(yjlOGxqqW.Printer.PrinterName);
            string statusMessage = string.Concat(yjlOGxqqW.Printer.PrinterName, "打印机状态：", printerStatus);
            xt.Show(this, AppMessage.MSG0000, statusMessage);
        }

        /// <summary>
        /// 后台打印
        /// </summary>
        private void StartPrint()
        {
            Task task = new Task(PrintReport);
            task.Start();
            task.ContinueWith(PrintCompleted);
        }
    }

    #endregion
}
