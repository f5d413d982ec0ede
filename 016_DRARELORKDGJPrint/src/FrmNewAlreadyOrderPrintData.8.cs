using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 新快递大头笔打印
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// 初始化报表字段
        /// </summary>
        private void InitReportFields()
        {
            // These names must match the template field names exactly. Every write below checks
            // for null, so a null field is skipped and the row is still posted.
            ON9es9E1P = epL8QxCyO.FieldByName("运单号");
            cRe5sdPUL = epL8QxCyO.FieldByName("寄件人姓名");
            ELKguoqZr = epL8QxCyO.FieldByName("始发地");
            DBVnXoCqA = epL8QxCyO.FieldByName("寄件人详址");
            CnabHdCpw = epL8QxCyO.FieldByName("寄件人公司");
            UevuVLwBh = epL8QxCyO.FieldByName("寄件人电话");
            kD9zut1qH = epL8QxCyO.FieldByName("收件人姓名");
            jAA6Sg1SNG = epL8QxCyO.FieldByName("目的地");
            uPu69tRTTg = epL8QxCyO.FieldByName("收件人详址");
            Jun6697a0m = epL8QxCyO.FieldByName("收件人公司");
            abv = epL8QxCyO.FieldByName("收件人电话");
            ICy6Pq5LsV = epL8QxCyO.FieldByName("品名");
            abw = epL8QxCyO.FieldByName("数量");
            abx = epL8QxCyO.FieldByName("备注");
            rHr6aDCfli = epL8QxCyO.FieldByName("打印时间");
            aby = epL8QxCyO.FieldByName("重量");
            VQ36YdGFc4 = epL8QxCyO.FieldByName("费用总计");
            nEH6smqZEx = epL8QxCyO.FieldByName("大头笔");
            cZW6ZFSAON = epL8QxCyO.FieldByName("Page");
            lVi6NhJMGU = epL8QxCyO.FieldByName("Count");
            abz = epL8QxCyO.FieldByName("二维码");
            GC96tghpyE = epL8QxCyO.FieldByName("订单号");
            XTi62rkdpi = epL8QxCyO.FieldByName("到付款");
            x3T6l8BptN = epL8QxCyO.FieldByName("代收货款");
            Fad6jrvmUE = epL8QxCyO.FieldByName("发件网点");
        }

        #region 私有化方法==============================
        /// <summary>
        /// 循环填充报表
        /// </summary>
        private void FillReport()
        {
            // A null or empty list appends no rows, so the report has no detail records.
            if (j5gvT3HlW != null && j5gvT3HlW.Count > 0)
            {
                int page = 0;
                foreach (var item in j5gvT3HlW)
                {
                    // Page is 1-based and counts up before the row is added. With Count it shows
                    // "page of total", e.g. 2 and 5 for the second of five orders.
                    page++;
                    // Append must come before the field writes and Post after them, so all values
                    // land in the same new detail row.
                    epL8QxCyO.DetailGrid.Recordset.Append();
                    //运单号
                    if (ON9es9E1P != null)
                    {
                        ON9es9E1P.AsString = item.BillCode;
                    }
                    //寄件人姓名
                    if (cRe5sdPUL != null)
                    {
                        cRe5sdPUL.AsString = item.SenderName;
                    }
                    //寄件人详址
                    if (DBVnXoCqA != null)
                    {
                        // Province, city and county are cut out of the joined address wherever
                        // they occur and then put back once in front, so each appears only once.
                        // Example: "广东省深圳市南山区科技路" with 广东省/深圳市/南山区 becomes "科技路", printed as
                        // "广东省深圳市南山区科技路".
                        string senderAddress = item.SenderAddress + item.SenderAddressDetail;
                        if (!string.IsNullOrEmpty(senderAddress))
                        {
                            if (!string.IsNullOrEmpty(item.SenderProvince))
                            {
                                senderAddress = senderAddress.Replace(item.SenderProvince, "");
                            }
                            if (!string.IsNullOrEmpty(item.SenderCity))
                            {
                                senderAddress = senderAddress.Replace(item.SenderCity, "");
                            }
                            if (!string.IsNullOrEmpty(item.SenderCounty))
                            {
                                senderAddress = senderAddress.Replace(item.SenderCounty, "");
                            }
                        }
                        // The region prefix is written even when the address is empty; null parts
                        // join as empty text.
                        DBVnXoCqA.AsString = item.SenderProvince + item.SenderCity + item.SenderCounty + senderAddress;
                    }
                    //寄件人公司
                    if (CnabHdCpw != null)
                    {
                        CnabHdCpw.AsString = item.SenderCompany;
                    }
                    //寄件人电话
                    if (UevuVLwBh != null)
                    {
                        UevuVLwBh.AsString = item.SenderPhone;
                    }
                    //始发地
                    if (ELKguoqZr != null)
                    {
                        // Origin is always printed blank.
                        ELKguoqZr.AsString = "";
                    }
                    //收件人姓名
                    if (kD9zut1qH != null)
                    {
                        kD9zut1qH.AsString = item.ReceiverName;
                    }
                    //收件人详址
                    if (uPu69tRTTg != null)
                    {
                        // Same rule as the sender address: every occurrence of province, city and
                        // county is removed, then one copy of each is put in front.
                        string receiverAddress = item.ReceiverAddress + item.ReceiverAddressDetail;
                        if (!string.IsNullOrEmpty(receiverAddress))
                        {
                            if (!string.IsNullOrEmpty(item.ReceiverProvince))
                            {
                                receiverAddress = receiverAddress.Replace(item.ReceiverProvince, "");
                            }
                            if (!string.IsNullOrEmpty(item.ReceiverCity))
                            {
                                receiverAddress = receiverAddress.Replace(item.ReceiverCity, "");
                            }
                            if (!string.IsNullOrEmpty(item.ReceiverCounty))
                            {
                                receiverAddress = receiverAddress.Replace(item.ReceiverCounty, "");
                            }
                        }
                        uPu69tRTTg.AsString = item.ReceiverProvince + item.ReceiverCity + item.ReceiverCounty + receiverAddress;
                    }
                    //收件人公司
                    if (Jun6697a0m != null)
                    {
                        Jun6697a0m.AsString = item.ReceiverCompany;
                    }
                    //收件人电话
                    if (abv != null)
                    {
                        abv.AsString = item.ReceiverPhone;
                    }
                    //目的地
                    if (jAA6Sg1SNG != null)
                    {
                        // Destination is always printed blank.
                        jAA6Sg1SNG.AsString = "";
                    }
                    //品名
                    if (ICy6Pq5LsV != null)
                    {
                        ICy6Pq5LsV.AsString = adj(item, 0);
                    }
                    //数量
                    if (abw != null)
                    {
                        // Quantity is the number of GoodInfo entries, not a sum of item amounts; a
                        // null GoodInfo throws here.
                        abw.AsString = item.GoodInfo.Count().ToString();
                    }
                    //备注
                    if (abx != null)
                    {
                        // Comment is used when it has text; otherwise Remark is printed, even if
                        // it is empty.
                        if (!string.IsNullOrEmpty(item.Comment) && item.Comment != "")
                        {
                            abx.AsString = item.Comment;
                        }
                        else
                        {
                            abx.AsString = item.Remark;
                        }
                    }
                    //打印时间
                    if (rHr6aDCfli != null)
                    {
                        rHr6aDCfli.AsString = item.PrintTime;
                    }
                    //重量
                    if (aby != null)
                    {
                        // Weight is always printed as "0".
                        aby.AsString = "0";
                    }
                    //大头笔
                    if (nEH6smqZEx != null)
                    {
                        nEH6smqZEx.AsString = item.PrintLetterCode;
                    }
                    //Count
                    if (lVi6NhJMGU != null)
                    {
                        // Invariant culture keeps the digits the same on any system locale.
                        lVi6NhJMGU.AsString = j5gvT3HlW.Count.ToString(CultureInfo.InvariantCulture);
                    }
                    //Page
                    if (cZW6ZFSAON != null)
                    {
                        cZW6ZFSAON.AsString = page.ToString(CultureInfo.InvariantCulture);
                    }
                    //订单编号
                    if (GC96tghpyE != null)
                    {
                        GC96tghpyE.AsString = item.OrderCode;
                    }
                    //到付款
                    if (XTi62rkdpi != null)
                    {
                        XTi62rkdpi.AsString = item.ToPay + "元";
                    }
                    //代收货款
                    if (x3T6l8BptN != null)
                    {
                        x3T6l8BptN.AsString = item.Cod + "元";
                    }
                    //发件网点
                    if (Fad6jrvmUE != null)
                    {
                        Fad6jrvmUE.AsString = string.Format("{0}", item.OrganizationName);
                    }
                    epL8QxCyO.DetailGrid.Recordset.Post();
                }
            }
        }

        /// <summary>
        /// 检查打印服务是否启动
        /// </summary>
        private void CheckPrintService()
        {
            string rpcStatus = CommonHelper.SystemHelper.GetServiceStatus("RpcSs");
            string spoolerStatus = CommonHelper.SystemHelper.GetServiceStatus("Spooler");
            // Only the exact status text counts as started; any other text for either service
            // shows the warning. Printing is not stopped here.
            if (rpcStatus != "服务已经启动" || spoolerStatus != "服务已经启动")
            {
                XtraMessageBox.Show("系统RpcSs或则Spooler两个打印服务未启动", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 启动打印任务
        /// </summary>
        private void StartPrintTask()
        {
            // edoE5vK1J runs on a pool thread. Sf877NPfa follows once it ends, whether it
            // finished, failed or was cancelled, and neither is passed back to the UI thread here.
            Task task = new Task(new Action(edoE5vK1J));
            task.Start();
            // The continuation is attached after Start and still runs if the task has already
            // ended.
            task.ContinueWith(new Action<Task>(Sf877NPfa));
        }
        #endregion

    }
}
