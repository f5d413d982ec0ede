using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Fee and ratio fields here are double?, unlike the decimal money fields on ManageOrganize.
    /// </summary>
    public class BasicBaseOrganizeExpressItem
    {
        /// <summary>
        /// ID
        /// </summary>
        public long? ID
        {
            get;
            set;
        }

        /// <summary>
        /// 区域
        /// </summary>
        public string Currency
        {
            get;
            set;
        }

        /// <summary>
        /// 默认取件网点
        /// </summary>
        public string DefaultSendPlace
        {
            get;
            set;
        }

        /// <summary>
        /// 是否支持到付
        /// </summary>
        public bool? AllowToPayment
        {
            get;
            set;
        }

        /// <summary>
        /// 派送范围
        /// </summary>
        public string DispatchRange
        {
            get;
            set;
        }

        /// <summary>
        /// 不派送范围
        /// </summary>
        public string NotDispatchRange
        {
            get;
            set;
        }

        /// <summary>
        /// 派送时效
        /// </summary>
        public string DispatchTimeLimit
        {
            get;
            set;
        }

        /// <summary>
        /// 代收货款
        /// </summary>
        public bool? AllowAgentMoney
        {
            get;
            set;
        }

        /// <summary>
        /// 网页备注
        /// </summary>
        public string PublicRemark
        {
            get;
            set;
        }

        /// <summary>
        /// 其他备注
        /// </summary>
        public string PrivateRemark
        {
            get;
            set;
        }

        /// <summary>
        /// 派送费描述
        /// </summary>
        public string DispatchMoneyDesc
        {
            get;
            set;
        }

        /// <summary>
        /// 扫描单是否选择
        /// </summary>
        public bool? ScanSelect
        {
            get;
            set;
        }

        /// <summary>
        /// 派送范围内派送费
        /// </summary>
        public double? DispatchRangeFee
        {
            // These fees are double, so they can carry binary rounding; convert them to decimal
            // before adding money amounts.
            get;
            set;
        }

        /// <summary>
        /// 派送范围外派送费
        /// </summary>
        public double? DispatchOutrangeFee
        {
            get;
            set;
        }

        /// <summary>
        /// 代收货款抽佣比例
        /// </summary>
        public double? AgentMoneyLimited
        {
            get;
            set;
        }

        /// <summary>
        /// 优先级
        /// </summary>
        public long? SitePrior
        {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateOn
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人Id
        /// </summary>
        public string CreateUserId
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy
        {
            get;
            set;
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人Id
        /// </summary>
        public string ModifiedUserId
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy
        {
            get;
            set;
        }

        /// <summary>
        /// 网点网站名
        /// </summary>
        public string WebsiteName
        {
            get;
            set;
        }

        /// <summary>
        /// 是否在网上显示
        /// </summary>
        public bool? WebEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// 是否内部分拨
        /// </summary>
        public string InternalDispatch
        {
            // This is a string although the comment describes a yes/no value.
            get;
            set;
        }

        /// <summary>
        /// 是否转运中心
        /// </summary>
        public bool? IsTransferCenter
        {
            get;
            set;
        }

        /// <summary>
        /// 是否启用ERP
        /// </summary>
        public bool? IsErpOpen
        {
            get;
            set;
        }

        /// <summary>
        /// 接单状态
        /// </summary>
        public bool? IsReceiveOrder
        {
            get;
            set;
        }

        /// <summary>
        /// IsReceiveComplain
        /// </summary>
        public bool? IsReceiveComplain
        {
            get;
            set;
        }

        /// <summary>
        /// 是否核对中转费
        /// </summary>
        public bool? IsTransferFee
        {
            get;
            set;
        }

        /// <summary>
        /// 站点性质
        /// </summary>
        public long? SiteProperty
        {
            get;
            set;
        }

        /// <summary>
        /// 站点属性
        /// </summary>
        public bool? SiteAreaType
        {
            get;
            set;
        }

        /// <summary>
        /// 合作类型
        /// </summary>
        public string CooperationType
        {
            get;
            set;
        }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country
        {
            get;
            set;
        }

        /// <summary>
        /// 国家ID
        /// </summary>
        public string CountryId
        {
            // CountryId is a string here, unlike the numeric area IDs.
            get;
            set;
        }

        /// <summary>
        /// 营业执照完成情况
        /// </summary>
        public string BusinessLicenseStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 营业许可证完成情况
        /// </summary>
        public string BusinessPermissionStatus
        {
            get;
            set;
        }

        /// <summary>
        /// 精细化网点编码
        /// </summary>
        public long? FineSiteId
        {
            get;
            set;
        }

        /// <summary>
        /// 精细化网点代码
        /// </summary>
        public string FineSiteCode
        {
            get;
            set;
        }

        /// <summary>
        /// 精细化网点全称
        /// </summary>
        public string FineSiteName
        {
            get;
            set;
        }

        /// <summary>
        /// 二级转运网点
        /// </summary>
        public string TwoDispatchRange
        {
            get;
            set;
        }

        /// <summary>
        /// 无效转运网点
        /// </summary>
        public string NotTwoDispatchRange
        {
            get;
            set;
        }

        /// <summary>
        /// 营业执照单证编号
        /// </summary>
        public string BusinessLicenseCode
        {
            get;
            set;
        }

        /// <summary>
        /// 营业许可证单证编号
        /// </summary>
        public string BusinessPermissionCode
        {
            get;
            set;
        }
    }
}
