using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    /// <summary>
    /// sms.query.monthreport 返回对象
    /// </summary>
    public class SmsMonthReportResponse:NetGatewayResponse<SmsMonthReportItem[]>
    {
    }

    /// <summary>
    /// sms.query.monthreport item 返回对象
    /// </summary>
    public class SmsMonthReportItem
    {
        /// <summary>
        /// Year of the row. SmsMonthReportRequest sorts on "y" by default, so renaming this breaks
        /// the default sort key.
        /// </summary>
        public int y { get; set; }

        /// <summary>
        /// Each month property holds one count for that month of year y. Bound by name, so the
        /// three-letter names must match the gateway's keys.
        /// </summary>
        public int Jan { get; set; }

        public int Feb { get; set; }

        public int Mar { get; set; }

        public int Apr { get; set; }

        public int May { get; set; }

        /// <summary>
        /// 六月
        /// </summary>
        public int Jun { get; set; }

        /// <summary>
        /// 七月
        /// </summary>
        public int Jul { get; set; }

        /// <summary>
        /// 八月
        /// </summary>
        public int Aug { get; set; }

        /// <summary>
        /// 九月
        /// </summary>
        public int Sep { get; set; }

        /// <summary>
        /// 十月
        /// </summary>
        public int Oct { get; set; }

        /// <summary>
        /// Nov and Dec follow the same per-month count rule as the other months.
        /// </summary>
        public int Nov { get; set; }

        public int Dec { get; set; }

        /// <summary>
        /// Year total as sent by the gateway, not computed here from the twelve month fields.
        /// </summary>
        public int YearCount { get; set; }
    }
}
