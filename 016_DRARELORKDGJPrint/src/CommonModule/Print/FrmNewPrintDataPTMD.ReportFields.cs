/*
 * Looks up named data fields of the gridReport object from the grproLib report library and keeps
 * each one in a numbered member, grField1 to grField25, so field values can later be set through
 * these members instead of by searching for a name each time.
 */
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using grproLib;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    public partial class FrmNewPrintDataPTMD : BaseForm
    {
        /// <summary>
        /// Each of the 25 lookups relies on the report already defining a field with exactly this
        /// name, so renaming a field here or in the report breaks that member's link; member
        /// numbers only follow this list's order.
        /// </summary>
        private void BindReportFields()
        {
            grField1 = gridReport.FieldByName("二维码");
            grField2 = gridReport.FieldByName("打印时间");
            grField3 = gridReport.FieldByName("运单号");
            grField4 = gridReport.FieldByName("备注");
            grField5 = gridReport.FieldByName("大头笔");
            // Page and Count are the only English names here and must match the report's spelling
            // as written.
            grField6 = gridReport.FieldByName("Page");
            grField7 = gridReport.FieldByName("代收货款");
            grField8 = gridReport.FieldByName("寄件人详址");
            grField9 = gridReport.FieldByName("收件人详址");
            grField10 = gridReport.FieldByName("收件人公司");
            grField11 = gridReport.FieldByName("寄件人姓名");
            grField12 = gridReport.FieldByName("寄件人公司");
            grField13 = gridReport.FieldByName("订单号");
            grField14 = gridReport.FieldByName("寄件人电话");
            grField15 = gridReport.FieldByName("始发地");
            grField16 = gridReport.FieldByName("收件人姓名");
            grField17 = gridReport.FieldByName("收件人电话");
            grField18 = gridReport.FieldByName("目的地");
            grField19 = gridReport.FieldByName("品名");
            grField20 = gridReport.FieldByName("数量");
            grField21 = gridReport.FieldByName("Count");
            grField22 = gridReport.FieldByName("到付款");
            grField23 = gridReport.FieldByName("重量");
            grField24 = gridReport.FieldByName("发件网点");
            grField25 = gridReport.FieldByName("费用总计");
        }
    }
}
