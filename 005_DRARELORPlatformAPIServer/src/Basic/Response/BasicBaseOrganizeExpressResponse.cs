using System;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Site settings record; the boolean options are nullable, so null means unset rather than
    /// false.
    /// </summary>
    public class BasicBaseOrganizeExpressItem
    {
        /// <summary>
        /// Only ID is a long; the creator and modifier ids are strings.
        /// </summary>
        public Nullable<long> ID { get; set; }

        /// <summary>
        /// 币种CNY, USD, VND
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 默认揽件网点名称
        /// </summary>
        public string DefaultSendPlace { get; set; }

        /// <summary>
        /// 开通代收贷款
        /// </summary>
        public Nullable<bool> AllowToPayment { get; set; }

        /// <summary>
        /// 目前可以派送的范围
        /// </summary>
        public string DispatchRange { get; set; }

        /// <summary>
        /// 其它派送范围配置
        /// </summary>
        public string NotDispatchRange { get; set; }

        /// <summary>
        /// 派送时间特殊备注
        /// </summary>
        public string DispatchTimeLimit { get; set; }

        /// <summary>
        /// 开通到付
        /// </summary>
        public Nullable<bool> AllowAgentMoney { get; set; }

        /// <summary>
        /// 公共备注
        /// </summary>
        public string PublicRemark { get; set; }

        /// <summary>
        /// 内部备注
        /// </summary>
        public string PrivateRemark { get; set; }

        /// <summary>
        /// 派送费特殊备注
        /// </summary>
        public string DispatchMoneyDesc { get; set; }

        /// <summary>
        /// 支持扫揽件,1-不支持，2-支持
        /// </summary>
        public Nullable<bool> ScanSelect { get; set; }

        /// <summary>
        /// 配送范围内快递始重费用（目的地，元/单）
        /// </summary>
        public Nullable<double> DispatchRangeFee { get; set; }

        /// <summary>
        /// 不配送范围快递服务费始重费用
        /// </summary>
        public Nullable<double> DispatchOutrangeFee { get; set; }

        /// <summary>
        /// 代收货款手续费下限(元/单)
        /// </summary>
        public Nullable<double> AgentMoneyLimited { get; set; }

        /// <summary>
        /// 对方始发配送优先城市
        /// </summary>
        public Nullable<long> SitePrior { get; set; }
        public Nullable<DateTime> CreateOn { get; set; }
        public string CreateUserId { get; set; }
        public string CreateBy { get; set; }
        public Nullable<DateTime> ModifiedOn { get; set; }
        public string ModifiedUserId { get; set; }
        public string ModifiedBy { get; set; }

        /// <summary>
        /// 门户设置的网点名称
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// 门户启用
        /// </summary>
        public Nullable<bool> WebEnabled { get; set; }

        /// <summary>
        /// 站内取件派件，0 揽派，1 揽派+XXXXX专卖店 2 揽派+本网点所属区域
        /// </summary>
        public string InternalDispatch { get; set; }

        /// <summary>
        /// 转运中心
        /// </summary>
        public Nullable<bool> IsTransferCenter { get; set; }

        /// <summary>
        /// 开通ERP
        /// </summary>
        public Nullable<bool> IsErpOpen { get; set; }

        /// <summary>
        /// 业务接单
        /// </summary>
        public Nullable<bool> IsReceiveOrder { get; set; }

        /// <summary>
        /// 业务揽件
        /// </summary>
        public Nullable<bool> IsReceiveComplain { get; set; }

        /// <summary>
        /// 是否取件运费差额校验
        /// </summary>
        public Nullable<bool> IsTransferFee { get; set; }

        /// <summary>
        /// 网点性质
        /// </summary>
        public Nullable<long> SiteProperty { get; set; }

        /// <summary>
        /// 是否划分区域，0：不划分，1：划分
        /// </summary>
        public Nullable<bool> SiteAreaType { get; set; }

        /// <summary>
        /// 合作方式，分公司,加盟公司，专卖店，加盟网点
        /// </summary>
        public string CooperationType { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 国家id
        /// </summary>
        public string CountryId { get; set; }

        /// <summary>
        /// 营业执照状态
        /// </summary>
        public string BusinessLicenseStatus { get; set; }

        /// <summary>
        /// 营业许可证状态
        /// </summary>
        public string BusinessPermissionStatus { get; set; }
        /// <summary>
        /// The Fine site fields have no descriptions; keep them to bind to the payload.
        /// </summary>
        public Nullable<long> FineSiteId { get; set; }
        public string FineSiteCode { get; set; }
        public string FineSiteName { get; set; }
    }


    /// <summary>
    /// Only a single-record wrapper exists for this item.
    /// </summary>
    public class BasicBaseOrganizeExpressResponse : NetGatewayResponse<BasicBaseOrganizeExpressItem>
    {
        
    }
}
