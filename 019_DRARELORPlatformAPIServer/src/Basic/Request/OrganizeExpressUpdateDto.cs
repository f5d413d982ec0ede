using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Express-service part of an organisation update; it carries no validation attributes, so
    /// every member is optional.
    /// </summary>
    public  class OrganizeExpressUpdateDto
    {
        #region 快递属性
        /// <summary>
        /// 币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 默认发件场
        /// </summary>
        public string DefaultSendPlace { get; set; }

        /// <summary>
        /// 允许代收货款
        /// </summary>
        public bool? AllowToPayment { get; set; }

        /// <summary>
        /// 配送范围
        /// </summary>
        public string DispatchRange { get; set; }

        /// <summary>
        /// 非配送范围
        /// </summary>
        public string NotDispatchRange { get; set; }

        /// <summary>
        /// 配送时限
        /// </summary>
        public string DispatchTimeLimit { get; set; }

        /// <summary>
        /// 取件网点可否签单收现金
        /// </summary>
        public bool? AllowAgentMoney { get; set; }

        /// <summary>
        /// 公共备注信息
        /// </summary>
        public string PublicRemark { get; set; }

        /// <summary>
        /// 秘密备注信息
        /// </summary>
        public string PrivateRemark { get; set; }

        /// <summary>
        /// 配送费描述
        /// </summary>
        public string DispatchMoneyDesc { get; set; }

        /// <summary>
        /// 网店本地取件可扫码取件
        /// </summary>
        public bool? ScanSelect { get; set; }

        /// <summary>
        /// 配送范围内佣金
        /// </summary>
        public decimal? DispatchRangeFee { get; set; }

        /// <summary>
        /// 配送范围外佣金
        /// </summary>
        public decimal? DispatchOutrangeFee { get; set; }

        /// <summary>
        /// 取件时签单收现金限额（物流部提供）
        /// </summary>
        public decimal? AgentMoneyLimited { get; set; }

        /// <summary>
        /// 网点优先级
        /// </summary>
        public int? SitePrior { get; set; }

        /// <summary>
        /// 站点名称
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// 在gis中是否显示
        /// </summary>
        public bool? WebEnabled { get; set; }

        /// <summary>
        /// 网点内部策略（不可做配送）
        /// </summary>
        public string InternalDispatch { get; set; }

        /// <summary>
        /// 是否转运中心
        /// </summary>
        public bool? IsTransferCenter { get; set; }

        /// <summary>
        /// 是否开通ERP
        /// </summary>
        public bool? IsErpOpen { get; set; }

        /// <summary>
        /// 是否揽件，不接单网点，不强制接单
        /// </summary>
        public bool? IsReceiveOrder { get; set; }

        /// <summary>
        /// 接受投诉
        /// </summary>
        public bool? IsReceiveComplain { get; set; }

        /// <summary>
        /// 是否计费，不计费网点，计费规则不走它
        /// </summary>
        public bool? IsTransferFee { get; set; }

        /// <summary>
        /// 网点属性
        /// </summary>
        public int? SiteProperty { get; set; }

        /// <summary>
        /// 网点区域属性
        /// </summary>
        public bool? SiteAreaType { get; set; }

        /// <summary>
        /// 合作方式选项
        /// </summary>
        public string CooperationType { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 网点国家Id
        /// </summary>
        public string CountryId { get; set; }

        /// <summary>
        /// 营业执照状态
        /// </summary>
        public string BusinessLicenseStatus { get; set; }

        /// <summary>
        /// 许可证状态
        /// </summary>
        public string BusinessPermissionStatus { get; set; }

        /// <summary>
        /// 精细化工网点的ID
        /// </summary>
        public long? FineSiteId { get; set; }

        /// <summary>
        /// 精细化工网点code
        /// </summary>
        public string FineSiteCode { get; set; }

        /// <summary>
        /// 精细化工网点名称
        /// </summary>
        public string FineSiteName { get; set; }

        /// <summary>
        /// 次日配送范围
        /// </summary>
        public string TwoDispatchRange { get; set; }

        /// <summary>
        /// 次日非配送范围
        /// </summary>
        public string NotTwoDispatchRange { get; set; }

        /// <summary>
        /// 营业执照号
        /// </summary>
        public string BusinessLicenseCode { get; set; }

        /// <summary>
        /// 许可证号
        /// </summary>
        public string BusinessPermissionCode { get; set; }
        #endregion
    }
}
