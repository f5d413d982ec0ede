using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using grproLib;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmNewPrintDataPTMD : BaseForm
    {
        /// <summary>
        /// Looks up each report field by its column name in the template. The Chinese names must
        /// match the template's field names exactly, so renaming a column in the template means
        /// changing the string here too.
        /// </summary>
        private void BindReportFields()
        {
            // This binding needs to be in place before any values are written into these fields.
            QhbP0w3va = dis.FieldByName("二维码");
            spRZ2iUUh = dis.FieldByName("打印时间");
            IUWtidfe3 = dis.FieldByName("运单号");
            yNxyDPy2B = dis.FieldByName("备注");
            woojmmUxq = dis.FieldByName("大头笔");
            // "Page" and "Count" are the only English names in the list, so the template has to
            // spell them in exactly this case.
            KOvA2X2Xn = dis.FieldByName("Page");
            NbimfP8oO = dis.FieldByName("代收货款");
            ntx2HmJY4 = dis.FieldByName("寄件人详址");
            YPjIgNwgs = dis.FieldByName("收件人详址");
            NrKe9eqCe = dis.FieldByName("收件人公司");
            diu = dis.FieldByName("寄件人姓名");
            vMLhHDndk = dis.FieldByName("寄件人公司");
            diw = dis.FieldByName("订单号");
            div = dis.FieldByName("寄件人电话");
            YeHwrmyF3 = dis.FieldByName("始发地");
            fZ7gCav3w = dis.FieldByName("收件人姓名");
            OiVGXLA3l = dis.FieldByName("收件人电话");
            cTYJTm5sT = dis.FieldByName("目的地");
            ePxBG8wj0 = dis.FieldByName("品名");
            onZDT1HvO = dis.FieldByName("数量");
            p0vpcZu0y = dis.FieldByName("Count");
            P6URQTNJQ = dis.FieldByName("到付款");
            jMBQxHou6 = dis.FieldByName("重量");
            dix = dis.FieldByName("发件网点");
            KaE1d59RU = dis.FieldByName("费用总计");
        }
    }
}
