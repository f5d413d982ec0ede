namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// The result is an array of customer records.
    /// </summary>
    public class ZtSyncBaseCustomerResponse : NetGatewayResponse<ZtSyncBaseCustomerItem[]>
    {
        public ZtSyncBaseCustomerResponse() : base()
        {
        }
    }

    /// <summary>
    /// The snake_case names bind to the gateway fields only as written. Renaming a property needs a
    /// JsonProperty to keep the binding. The ID fields are long? except audit_site_id, which is a
    /// string. The flags isopen_elec_bill, isopen_cod and enable are int?, so null means not sent.
    /// create_time and update_time use Json.NET's default date parsing, not the millisecond
    /// converter used by WarnBillItem, so a numeric timestamp will not bind to them. customer_type,
    /// balance_type, send_level, status and goods_type are plain strings; no enum checks their
    /// values.
    /// </summary>
    public class ZtSyncBaseCustomerItem
    {
        /// <summary>
        /// id
        /// </summary>
        public long? id { get; set; }

        /// <summary>
        /// 接口调用方id
        /// </summary>
        public long? channel_id { get; set; }

        /// <summary>
        /// 客户名称
        /// </summary>
        public string customer_name { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        public string customer_code { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public string customer_type { get; set; }

        /// <summary>
        /// 结算方式
        /// </summary>
        public string balance_type { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string link_man { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        public string link_man_mobile { get; set; }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string link_man_phone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string link_man_mail { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string link_man_fax { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public long? province_id { get; set; }

        /// <summary>
        /// 省
        /// </summary>
        public string province { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public long? city_id { get; set; }

        /// <summary>
        /// 市
        /// </summary>
        public string city { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        public long? district_id { get; set; }

        /// <summary>
        /// 区
        /// </summary>
        public string district { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        public string address { get; set; }

        /// <summary>
        /// 派送类型
        /// </summary>
        public string send_level { get; set; }

        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string org_no { get; set; }

        /// <summary>
        /// 营业执照号码
        /// </summary>
        public string business_license_no { get; set; }

        /// <summary>
        /// 税号
        /// </summary>
        public string tax_no { get; set; }

        /// <summary>
        /// 证件类型
        /// </summary>
        public string id_no_type { get; set; }

        /// <summary>
        /// 证件号码
        /// </summary>
        public string id_no { get; set; }

        /// <summary>
        /// 管理网点 ID
        /// </summary>
        public long? site_id { get; set; }

        /// <summary>
        /// 管理网点
        /// </summary>
        public string site_name { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// 创建人id
        /// </summary>
        public long? create_user_id { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? create_time { get; set; }

        /// <summary>
        /// 修改人id
        /// </summary>
        public long? update_user_id { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? update_time { get; set; }

        /// <summary>
        /// 是否开通电子面单
        /// </summary>
        public int? isopen_elec_bill { get; set; }

        /// <summary>
        /// 是否开通COD
        /// </summary>
        public int? isopen_cod { get; set; }

        /// <summary>
        /// 有效标识
        /// </summary>
        public int? enable { get; set; }

        /// <summary>
        /// 客户来源
        /// </summary>
        public string customer_from { get; set; }

        /// <summary>
        /// 合作方客户标识
        /// </summary>
        public string partner_id { get; set; }

        /// <summary>
        /// 扩展信息
        /// </summary>
        public string extend { get; set; }

        /// <summary>
        /// 审核人id
        /// </summary>
        public long? audit_id { get; set; }

        /// <summary>
        /// 审核人姓名
        /// </summary>
        public string audit_name { get; set; }

        /// <summary>
        /// 审核人所在网点ID
        /// </summary>
        public string audit_site_id { get; set; }

        /// <summary>
        /// 审核人所在网点
        /// </summary>
        public string audit_site_name { get; set; }

        /// <summary>
        /// 证件单位
        /// </summary>
        public string document_unity { get; set; }

        /// <summary>
        /// 统一社会信用代码证号
        /// </summary>
        public string social_credit_no { get; set; }

        /// <summary>
        /// 企业名称
        /// </summary>
        public string company_name { get; set; }

        /// <summary>
        /// 审车人工号
        /// </summary>
        public string employee_code { get; set; }

        /// <summary>
        /// 物品类型（五金、化工类、化妆品类、食品类、药品类、其他类）
        /// </summary>
        public string goods_type { get; set; }
    }
}
