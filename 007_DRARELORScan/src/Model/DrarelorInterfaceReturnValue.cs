/*
 * Groups, as nested classes, the request and reply shapes exchanged with several remote services:
 * waybill and real-name checks, user balance status, child-site checks, wanted-bill declarations,
 * switch queries, site lookup by code and arrearage checks. Most replies pair a message and status
 * code with a payload whose type differs per service, so status is a string in some shapes and a
 * bool in others. The site lookup reply nests three levels deep and the arrearage reply two, and
 * each level is null until assigned.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.Model
{
    /// <summary>
    /// The outer class has no members of its own and only scopes the nested types. From outside
    /// they are written as DrarelorInterfaceReturnValue followed by the nested name.
    /// </summary>
    public class DrarelorInterfaceReturnValue
    {
        public class QueryIsWaybillReturn
        {
            public string message { get; set; }
            /// <summary>
            /// result is plain text here, not a structured object, so any meaning inside it has to
            /// be parsed by the caller.
            /// </summary>
            public string result { get; set; }
            public string status { get; set; }
            public string statusCode { get; set; }
        }
        public class RealNameStatusRurn
        {
            /// <summary>
            /// result is a public field rather than a property, so tools that only look at
            /// properties pass over it. It is null until assigned.
            /// </summary>
            public List<RealNameResult> result;

            public string message { get; set; }

            public string status { get; set; }

            public string statusCode { get; set; }
        }

        public class RealNameResult
        {
            public string checkDate { get; set; }

            public string empName { get; set; }

            public string mobileMunber { get; set; }

            public string name { get; set; }

            public string numberofid { get; set; }

            public string phone { get; set; }

            public string taxRegNo { get; set; }

            public string typeofid { get; set; }

            public string userType { get; set; }

            public string userid { get; set; }

        }
        
        public class FindStatusByUserCodeReturn
        {
            public string message { get; set; }

            public string code { get; set; }

            /// <summary>
            /// data is null until assigned, so balance and status can only be reached after a null
            /// check on data.
            /// </summary>
            public FindStatusByUserCodedata data { get; set; }

        }

        public class FindStatusByUserCodedata
        {
            /// <summary>
            /// balance and status are both kept as text, so a numeric comparison needs a parse
            /// first.
            /// </summary>
            public string balance { get; set; }

            public string status { get; set; }
        }
        public class IsChildSiteReturn
        {
            public string message { get; set; }
            public string code { get; set; }
            /// <summary>
            /// data is a single string rather than a nested object, so its value is read as text.
            /// </summary>
            public string data { get; set; }
        }
        #region 乾丰相关

        public class DrarelorWantedBillReturn
        {
            /// <summary>
            /// 来源系统名称
            /// </summary>
            public string SystemName { get; set; }

            /// <summary>
            /// 结点名称(系统服务层)
            /// </summary>
            public string NodeName { get; set; }

            /// <summary>
            /// 处理结果状态(成功：true；失败：false)
            /// </summary>
            public string Status { get; set; }

            /// <summary>
            /// 响应结果值
            /// </summary>
            public string ResultValue { get; set; }

            /// <summary>
            /// 响应结果码(成功：10000；其它为失败错误码,标准的HttpStatus Code)
            /// </summary>
            public string StatusCode { get; set; }

            /// <summary>
            /// 响应结果描述
            /// </summary>
            public string StatusMessage { get; set; }

            /// <summary>
            /// 服务版本号(协议版本号,版本号规则“主版本号.子版本号.阶段版本号.日期版本号(yyyymmdd)例如:1.0.0.20130501",如果传空值或不传该字段，默认最新版本号)
            /// </summary>
            public string ServiceVer { get; set; }

            /// <summary>
            /// Data holds the wanted-bill records and is null until assigned. Each entry's STATUS
            /// is a string, not a number.
            /// </summary>
            public List<DrarelorWantedBill> Data { get; set; }
        }

        public class DrarelorWantedBill
        {
            /// <summary>
            /// 申请ID
            /// </summary>
            public string ID { get; set; }

            /// <summary>
            /// 运单号
            /// </summary>
            public string BILL_CODE { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public string CREATE_DATE { get; set; }

            /// <summary>
            /// 发件人编码
            /// </summary>
            public string SEND_CODE { get; set; }

            /// <summary>
            /// 发件人姓名
            /// </summary>
            public string SEND_NAME { get; set; }

            /// <summary>
            /// 发件人身份证
            /// </summary>
            public string SEND_ID { get; set; }

            /// <summary>
            /// 申请状态(0: 未处理; 1: 报关中; 2: 报关成功; 3: 报关失败)
            /// </summary>
            public string STATUS { get; set; }
        }

        public class QuerySwitchsRequest
        {
            public string businessCode { get; set; }
            public string cityName { get; set; }
            public string deviceSn { get; set; }
            public string digest { get; set; }
            /// <summary>
            /// flag starts as "10" on every new request unless the caller assigns another value.
            /// </summary>
            public string flag { get; set; } = "10";
            public string isTransportCenter { get; set; }
            public string provinceName { get; set; }
            public string siteCode { get; set; }
        }

        public class QuerySwitchsResponse
        {
            public string message { get; set; }
            /// <summary>
            /// result is an integer array and status is a real bool here, unlike the string status
            /// of QueryIsWaybillReturn.
            /// </summary>
            public int[] result { get; set; }
            public bool status { get; set; }
            public string statusCode { get; set; }
        }

        /// <summary>
        /// The int members nature, category, secondCategory and enable are 0 when never set, which
        /// cannot be told apart from a real 0.
        /// </summary>
        public class BaseOrganizeResult
        {
            public long id { get; set; }

            public string orgCode { get; set; }

            public string fullName { get; set; }

            public string parentCode { get; set; }

            public string provinceCode { get; set; }

            public string cityCode { get; set; }

            public string districtCode { get; set; }

            public string streetCode { get; set; }

            public string manageAreaCode { get; set; }

            public int nature { get; set; }

            public int category { get; set; }

            public int secondCategory { get; set; }

            public int enable { get; set; }
        }

        public class GetSiteBySiteCodeRequest
        {
            public string orgCode { get; set; }
        }

        /// <summary>
        /// The site record sits at result.data. result, then result.status and result.data, need
        /// checking in turn before data.orgCode is read, since each level may be null.
        /// </summary>
        public class GetSiteBySiteCodeResult
        {
            public GetSiteBySiteCodeResponse result { get; set; }
        }

        public class GetSiteBySiteCodeResponse
        {
            public BaseOrganizeResult data { get; set; }

            /// <summary>
            /// errorCode and errorMsg carry the failure detail that sits beside the bool status.
            /// </summary>
            public string errorCode { get; set; }

            public bool status { get; set; }

            public string errorMsg { get; set; }
        }


        public class zxQianfeiRequest
        {
            /// <summary>
            /// data is a plain string, so any structured payload has to be serialized into text
            /// before it is assigned here.
            /// </summary>
            public string data { get; set; }

            public string msg_type { get; set; }

            /// <summary>
            /// company_id starts as "DRARELOR" on every new request unless reassigned.
            /// </summary>
            public string company_id { get; set; } = "DRARELOR";
        }

        public class zxSiteArrearageEntityRequest
        {
            /// <summary>
            /// 包号
            /// </summary>
            public string billBagCode { get; set; }

            /// <summary>
            /// 操作员网点编码
            /// </summary>
            public string siteCode { get; set; }

            /// <summary>
            /// 网点形态（0站点 1中转）
            /// </summary>
            public int whetherCenter { get; set; }
        }

        public class zxQainFeiResult
        {
            public string message { get; set; }

            /// <summary>
            /// result is null until assigned. The arrearage flag is read as result.isArrearage.
            /// </summary>
            public zxQainFeiResponse result { get; set; }

            public bool status { get; set; }

            public string statusCode { get; set; }
        }

        public class zxQainFeiResponse
        {
            public string billCode { get; set; }

            public string siteId { get; set; }

            public string siteName { get; set; }

            public string siteCode { get; set; }

            /// <summary>
            /// isArrearage is a short, not a bool, so callers compare it against a number.
            /// </summary>
            public short isArrearage { get; set; }
        }
        #endregion
    }
}
