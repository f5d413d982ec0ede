#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 更新网点/组织机属性表接口请求类
    /// </summary>
    public class BasicOrganizeExpressUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // This names the update operation for the extra attribute record. It mirrors the add
            // request, except that ModifiedUserId replaces CreateUserId. Since ModifiedUserId is a
            // plain long, its Required check never fails and zero passes. ID must be non-null.
            return "basic.organizeexpress.update";
        }

        #region 属性

        /// <summary>
        /// 组织机构ID
        /// </summary>
        [Required]
        public long? ID { get; set; }
        /// <summary>
        /// 结算币种
        /// </summary>
        public string Currency { get; set; }
        /// <summary>
        /// 默认揽件地
        /// </summary>
        public string DefaultSendPlace { get; set; }
        /// <summary>
        /// 是否代收货款
        /// </summary>
        public bool? AllowToPayment { get; set; }
        /// <summary>
        /// 派件范围
        /// </summary>
        public string DispatchRange { get; set; }
        /// <summary>
        /// 非派件范围
        /// </summary>
        public string NotDispatchRange { get; set; }
        /// <summary>
        /// 派件时限
        /// </summary>
        public string DispatchTimeLimit { get; set; }
        /// <summary>
        /// 是否可以垫付
        /// </summary>
        public bool? AllowAgentMoney { get; set; }
        /// <summary>
        /// 公开备注
        /// </summary>
        public string PublicRemark { get; set; }
        /// <summary>
        /// 私有备注
        /// </summary>
        public string PrivateRemark { get; set; }
        /// <summary>
        /// 配送说明s
        /// </summary>
        public string DispatchMoneyDesc { get; set; }
        /// <summary>
        /// 是否允许扫描选择下单
        /// </summary>
        public bool? ScanSelect { get; set; }
        /// <summary>
        /// 配送范围内费用（单位：元）
        /// </summary>
        public decimal? DispatchRangeFee { get; set; }
        /// <summary>
        /// 超出配送范围内费用（单位：元）
        /// </summary>
        public decimal? DispatchOutrangeFee { get; set; }
        /// <summary>
        /// 垫付金额上限
        /// </summary>
        public decimal? AgentMoneyLimited { get; set; }
        /// <summary>
        /// 网点优先级
        /// </summary>
        public int? SitePrior { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        [Required]
        public long ModifiedUserId { get; set; }        
        ///<summary>
        /// 官网发布信息名称
        ///</summary>
        public string WebsiteName { get; set; }
        ///<summary>
        /// 官网是否启用
        ///</summary>
        public bool? WebEnabled { get; set; }
        ///<summary>
        /// 仓储内部调度部门
        ///</summary>
        public string InternalDispatch { get; set; }
        ///<summary>
        /// 是否可以经转中心下单
        ///</summary>
        public bool? IsTransferCenter { get; set; }
        ///<summary>
        /// 是否ERP联网
        ///</summary>
        public bool? IsErpOpen { get; set; }
        ///<summary>
        /// 是否接单
        ///</summary>
        public bool? IsReceiveOrder { get; set; }
        ///<summary>
        /// 是否接投诉
        ///</summary>
        public bool? IsReceiveComplain { get; set; }
        ///<summary>
        /// 是否算转运费
        ///</summary>
        public bool? IsTransferFee { get; set; }
        ///<summary>
        /// 网点属性
        ///</summary>
        public int? SiteProperty { get; set; }
        ///<summary>
        /// 网点区域类型
        ///</summary>
        public bool? SiteAreaType { get; set; }
        ///<summary>
        /// 合作方式
        ///</summary>
        public string CooperationType { get; set; }
        ///<summary>
        /// 所属国家
        ///</summary>
        public string Country { get; set; }
        ///<summary>
        /// 国家Id
        ///</summary>
        public string CountryId { get; set; }
        ///<summary>
        /// 营业执照
        ///</summary>
        public string BusinessLicenseStatus { get; set; }
        ///<summary>
        /// 营运许可证
        ///</summary>
        public string BusinessPermissionStatus { get; set; }
        ///<summary>
        /// 精细站点ID
        ///</summary>
        public long? FineSiteId { get; set; }
        ///<summary>
        /// 精细站点编号
        ///</summary>
        public string FineSiteCode { get; set; }
        ///<summary>
        /// 精细站点名称
        ///</summary>
        public string FineSiteName { get; set; }
        ///<summary>
        /// 二级配送范围
        ///</summary>
        public string TwoDispatchRange { get; set; }
        ///<summary>
        /// 非二级配送范围
        ///</summary>
        public string NotTwoDispatchRange { get; set; }
        #endregion

    }
}
