using System;
using DRARELOR.Platform.API.Gateway.Net;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 新增网点请求
    /// </summary>
    public class BasicOrganizeAddRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Adds a site made of several parts; only BaseOrganizeAddDto and OrganizeGisAddDto are
        /// required.
        /// </summary>
        protected override string ApiName()
        {
            // Operation name for adding a site.
            return "basic.organize.add";
        }

        /// <summary>
        /// Required only checks that the object is not null; the attributes on its own members run
        /// only if the validator descends into it.
        /// </summary>
        [Required]
        public BaseOrganizeAddDto BaseOrganizeAddDto { get; set; }

        /// <summary>
        /// The GIS part carries the ranged coordinates: longitude -180..180, latitude -90..90, both
        /// ends included.
        /// </summary>
        [Required]
        public OrganizeGisAddDto OrganizeGisAddDto { get; set; }

        /// <summary>
        /// Optional part; when null, none of its fields are sent.
        /// </summary>
        public OrganizeExpressDto OrganizeExpressDto { get; set; }

        /// <summary>
        /// Optional, but when present RetainFee, BalaSiteId and SuyType are Required and SuyType is
        /// ranged 0..2.
        /// </summary>
        public DrarelorSignFeeRemainAddDto DrarelorSignFeeRemainAddDto { get; set; }

        /// <summary>
        /// Optional tax part; when present, its StringLength limits apply, for example TaxpayerId
        /// must be 15 to 18 characters.
        /// </summary>
        public TaxAddDto TaxAddDto { get; set; }

        /// <summary>
        /// Optional; when present, all five members are Required.
        /// </summary>
        public TwoTransFeeDto TwoTransFeeDto { get; set; }

    }


    /// <summary>
    /// 网点主表dto
    /// </summary>
    public class BaseOrganizeAddDto
    {
        /// <summary>
        /// 上级网点ID
        /// </summary>
        [Required]
        public long? ParentId { get; set; }

        /// <summary>
        /// 网点编号
        /// </summary>
        [Required(ErrorMessage = "网点编号不能为空")]
        public string Code { get; set; }

        /// <summary>
        /// 网点简称
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 网点名称
        /// </summary>
        [Required(ErrorMessage = "名称不能为空")]
        public string FullName { get; set; }

        /// <summary>
        /// 网点类别
        /// </summary>
        [Required]
        public string CategoryCode { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [Required]
        public string OuterPhone { get; set; }

        /// <summary>
        /// 应急电话
        /// </summary>
        public string InnerPhone { get; set; }

        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        [Required]
        public long? CreateUserId { get; set; }

        /// <summary>
        /// 公司ID
        /// </summary>
        [Required]
        public long? CompanyId { get; set; }

        /// <summary>
        /// 行政区划全称，由省市区组成
        /// </summary>
        [Required]
        public string Area { get; set; }

        /// <summary>
        /// 加盟方式
        /// </summary>
        [Required]
        public string JoiningMethods { get; set; }

        /// <summary>
        /// 县市区id
        /// </summary>
        [Required]
        public long? Districtid { get; set; }

        /// <summary>
        /// 街镇id
        /// </summary>
        public long? StreetId { get; set; }

        /// <summary>
        /// 航空区域
        /// </summary>
        public int Sendair { get; set; }

        /// <summary>
        /// 到件是否累计提成 0-不累计 1-累计
        /// </summary>
        public int CalculateComeFee { get; set; }

        /// <summary>
        /// 发件是否累计提成 0-不累计 1-累计
        /// </summary>
        public int CalculateReceiveFee { get; set; }

        /// <summary>
        /// 统计名字
        /// </summary>
        public string StatisticalName { get; set; }

        /// <summary>
        /// 单票补贴金额
        /// </summary>
        public decimal? BillSubsidy { get; set; }

        /// <summary>
        /// 发件费用
        /// </summary>
        public decimal? SendFee { get; set; }

        /// <summary>
        /// 二级中转费
        /// </summary>
        public decimal? LevelTwoTransferFee { get; set; }

        /// <summary>
        /// 账单结算网点ID
        /// </summary>
        [Required]
        public long? BillBalanceSiteId { get; set; }

        /// <summary>
        /// 二级中转中心编码
        /// </summary>
        public string Leveltwotransfercenter { get; set; }

        /// <summary>
        /// 缺口省
        /// </summary>
        public string ProvinceSite { get; set; }

        /// <summary>
        /// 大区
        /// </summary>
        public string BigArea { get; set; }

        /// <summary>
        /// 店主
        /// </summary>
        [Required]
        public string Master { get; set; }

        /// <summary>
        /// 店主手机
        /// </summary>
        [Required]
        public string MasterMobile { get; set; }

        /// <summary>
        /// 店主QQ
        /// </summary>
        public string MasterQQ { get; set; }

        /// <summary>
        /// 联系人电话（应急电话）
        /// </summary>
        [Required]
        public string EmergencyCall { get; set; }

        /// <summary>
        /// 联系电话(营业电话)
        /// </summary>
        [Required]
        public string BusinessPhone { get; set; }

        /// <summary>
        /// 负责人
        /// </summary>
        [Required]
        public string Manager { get; set; }

        /// <summary>
        /// 负责人电话
        /// </summary>
        public string ManagerMobile { get; set; }

        /// <summary>
        /// 负责人QQ
        /// </summary>
        public string ManagerQQ { get; set; }

        /// <summary>
        /// 计重系数
        /// </summary>
        public long? WeightRatio { get; set; }

        /// <summary>
        /// 成本中心ID
        /// </summary>
        [Required]
        public long? CostCenterId { get; set; }

        /// <summary>
        /// 所属大区ID
        /// </summary>
        [Required]
        public long? FinancialCenterId { get; set; }

        /// <summary>
        /// 是否检查余额，1是0否
        /// </summary>
        public long? IsCheckBalance { get; set; }

        /// <summary>
        /// 签收余额网点ID
        /// </summary>
        [Required]
        public long? SignFirstSiteId { get; set; }

        /// <summary>
        /// 加盟模式
        /// </summary>
        public JoinMode? JoinMode { get; set; }

        /// <summary>
        /// 是否公司
        /// </summary>
        public bool? IsCompany { get; set; }

        /// <summary>
        /// 所属类别
        /// </summary>
        public CategoryIDEnum? CategoryID { get; set; }

        /// <summary>
        /// 是否直属网点
        /// </summary>
        public bool? IsOutlet { get; set; }

        /// <summary>
        /// 是否中心
        /// </summary>
        public bool? IsCenter { get; set; }

        /// <summary>
        ///  否转运中心
        /// </summary>
        public bool? IsTransfer { get; set; }
        /// <summary>
        /// 启用状态
        /// </summary>
        public int? Enabled { get; set; }
    }
    /// <summary>
    /// 网点GIS相关dto
    /// </summary>
    public class OrganizeGisAddDto
    {
        /// <summary>
        /// 网点精度
        /// </summary>
        [Required]
        [Range(-180, 180)]
        public double? Longitude { get; set; }

        /// <summary>
        /// 网点纬度
        /// </summary>
        [Required]
        [Range(-90, 90)]
        public double? Latitude { get; set; }

        /// <summary>
        /// 官网地图是否可显示标志
        /// </summary>
        [Required]
        public bool? WebShowEnable { get; set; }

        /// <summary>
        /// 网点地址（GIS）
        /// </summary>
        [Required]
        public string Address { get; set; }
    }

    /// <summary>
    /// 网点快递业务相关dto
    /// </summary>
    public class OrganizeExpressDto
    {
        /// <summary>
        /// 币种
        /// </summary>
        public string Currency { get; set; }

        /// <summary>
        /// 默认发件地
        /// </summary>
        public string DefaultSendPlace { get; set; }

        /// <summary>
        /// 无代收货款权限 1:无代收权限 0:有代收权限
        /// </summary>
        public bool? AllowToPayment { get; set; }

        /// <summary>
        /// 可派件范围
        /// </summary>
        public string DispatchRange { get; set; }

        /// <summary>
        /// 不可派件范围
        /// </summary>
        public string NotDispatchRange { get; set; }

        /// <summary>
        /// 派件时效
        /// </summary>
        public string DispatchTimeLimit { get; set; }

        /// <summary>
        /// 代收末端网点 1:是
        /// </summary>
        public bool? AllowAgentMoney { get; set; }

        /// <summary>
        /// 派件公约
        /// </summary>
        public string PublicRemark { get; set; }

        /// <summary>
        /// 内部备注
        /// </summary>
        public string PrivateRemark { get; set; }

        /// <summary>
        /// 派件费用描述
        /// </summary>
        public string DispatchMoneyDesc { get; set; }

        /// <summary>
        /// 是否允许充值业务办理
        /// </summary>
        public bool? ScanSelect { get; set; }

        /// <summary>
        /// 可派范围内派件到付费
        /// </summary>
        public decimal? DispatchRangeFee { get; set; }

        /// <summary>
        /// 可派范围外派件到付费
        /// </summary>
        public decimal? DispatchOutrangeFee { get; set; }

        /// <summary>
        /// 代收货款上限
        /// </summary>
        public decimal? AgentMoneyLimited { get; set; }

        /// <summary>
        /// 优先派送
        /// </summary>
        public int? SitePrior { get; set; }

        /// <summary>
        /// 网站名称
        /// </summary>
        public string WebsiteName { get; set; }

        /// <summary>
        /// 官网网店启用状态 暂不使用
        /// </summary>
        public bool? WebEnabled { get; set; }

        /// <summary>
        /// 内派超市外快递范围
        /// </summary>
        public string InternalDispatch { get; set; }

        /// <summary>
        /// 是否为转运中心
        /// </summary>
        public bool? IsTransferCenter { get; set; }

        /// <summary>
        /// 是否开通ERP系统权限
        /// </summary>
        public bool? IsErpOpen { get; set; }

        /// <summary>
        /// 是否接收客户订单 1:是
        /// </summary>
        public bool? IsReceiveOrder { get; set; }

        /// <summary>
        /// 是否接收客户投诉 1:是
        /// </summary>
        public bool? IsReceiveComplain { get; set; }

        /// <summary>
        /// 是否产生二转费，true:是
        /// </summary>
        public bool? IsTransferFee { get; set; }

        /// <summary>
        /// 网点属性 1--自营，2--合作，3--城市代理
        /// </summary>
        public int? SiteProperty { get; set; }

        /// <summary>
        /// 类型（新增） 区
        /// </summary>
        public bool? SiteAreaType { get; set; }

        /// <summary>
        /// 暂时没有使用的字段，不用填
        /// </summary>
        public string CooperationType { get; set; }

        /// <summary>
        /// 国家
        /// </summary>
        public string Country { get; set; }

        /// <summary>
        /// 营业执照上传状态
        /// </summary>
        public string BusinessLicenseStatus { get; set; }

        /// <summary>
        /// 网点业务许可证上传状态
        /// </summary>
        public string BusinessPermissionStatus { get; set; }

        /// <summary>
        /// 出罚款网点ID
        /// </summary>
        public long? FineSiteId { get; set; }

        /// <summary>
        /// 出罚款网点编码
        /// </summary>
        public string FineSiteCode { get; set; }

        /// <summary>
        /// 出罚款网点名称
        /// </summary>
        public string FineSiteName { get; set; }

        /// <summary>
        /// 二派范围
        /// </summary>
        public string TwoDispatchRange { get; set; }

        /// <summary>
        /// 不二派范围
        /// </summary>
        public string NotTwoDispatchRange { get; set; }

        /// <summary>
        /// 营业执照编码
        /// </summary>
        public string BusinessLicenseCode { get; set; }

        /// <summary>
        /// 网点业务许可证编码
        /// </summary>
        public string BusinessPermissionCode { get; set; }
    }


    /// <summary>
    /// 财务平台网点结余费用表 dto
    /// </summary>
    public class DrarelorSignFeeRemainAddDto
    {
        /// <summary>
        /// 中心转账金额（保留金额），元
        /// </summary>
        [Required]
        public decimal? RetainFee { get; set; }

        /// <summary>
        /// 网点电子面单余额，元
        /// </summary>
        public decimal? ElecFeeRemain { get; set; }

        /// <summary>
        /// 结算中心ID
        /// </summary>
        [Required]
        public long? BalaSiteId { get; set; }

        /// <summary>
        /// 网点电子面单余额，元
        /// </summary>
        public decimal GdSiteEleFee { get; set; }

        /// <summary>
        /// 网点纸质面单余额，元
        /// </summary>
        public decimal GdSiteOrdFee { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 结算方式 0手工结算，1签收余额
        /// </summary>
        [Required]
        [Range(0, 2)]
        public int? SuyType { get; set; }

    }


    /// <summary>
    /// 网点税务相关dto
    /// </summary>
    public class TaxAddDto
    {
        /// <summary>
        /// 工商登记公司名称
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength = 1)]
        public string BcRegisterCompany { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        [Required]
        [StringLength(18, MinimumLength = 15)]
        public string TaxpayerId { get; set; }

        /// <summary>
        /// 工商登记地址
        /// </summary>
        [Required]
        [StringLength(100, MinimumLength = 1)]
        public string BcRegisterAdress { get; set; }

        /// <summary>
        /// 工商登记公司电话
        /// </summary>
        [Required]
        [StringLength(20, MinimumLength = 1)]
        public string BcRegisterPhone { get; set; }

        /// <summary>
        /// 开户银行名称
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength = 1)]
        public string BankName { get; set; }

        /// <summary>
        /// 银行账号
        /// </summary>
        [Required]
        [StringLength(30, MinimumLength = 1)]
        public string BankAccount { get; set; }

        /// <summary>
        /// "三证合一",1-是 0-否
        /// </summary>
        [Required]
        [Range(0, 1)]
        public int? IsThreeInOne { get; set; }

        /// <summary>
        /// 0-未知    1-一般纳税人   2-小规模纳税人
        /// </summary>
        [Required]
        [Range(0, 2)]
        public int? Qualification { get; set; }

        /// <summary>
        /// 发票数量
        /// </summary>
        [Required]
        public int? TicketNumber { get; set; }

        /// <summary>
        /// 0-未知    1-增值税专用发票    2-普通发票
        /// </summary>
        [Required]
        [Range(0, 2)]
        public int? TicketType { get; set; }


        /// <summary>
        /// 0-未知    1-低税率纳税企业    -1-高税率纳税企业
        /// </summary>
        [Required]
        [Range(-1, 1)]
        public int? TaxPanType { get; set; }

        /// <summary>
        /// 税务机关
        /// </summary>
        [Required]
        [StringLength(50, MinimumLength = 1)]
        public string TaxBureau { get; set; }

        /// <summary>
        /// 税务负责人
        /// </summary>
        public string TaxAdmin { get; set; }


        /// <summary>
        /// 税务负责人电话
        /// </summary>
        [StringLength(15, MinimumLength = 1)]
        public string TaxAdminPhone { get; set; }

        /// <summary>
        /// 财务负责人
        /// </summary>
        [Required]
        [StringLength(15, MinimumLength = 1)]
        public string FinanceAdmin { get; set; }

        /// <summary>
        /// 财务负责人电话
        /// </summary>
        [Required]
        [StringLength(15, MinimumLength = 1)]
        public string FinanceAdminPhone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        [Required]
        public string Email { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 开票内容前缀名
        /// </summary>
        public string BillingName { get; set; }

        /// <summary>
        /// 收款人
        /// </summary>
        public string SkrName { get; set; }

        /// <summary>
        /// 复核人
        /// </summary>
        public string FhrName { get; set; }
    }


    /// <summary>
    /// 二转费用
    /// </summary>
    public class TwoTransFeeDto
    {
        /// <summary>
        /// 二转距离
        /// </summary>
        [Required]
        public long? DistanceKM { get; set; }

        /// <summary>
        /// 二转费
        /// </summary>
        [Required]
        public decimal? TwoTranFee { get; set; }

        /// <summary>
        /// 优先级排序
        /// </summary>
        [Required]
        public int? Priority { get; set; }

        /// <summary>
        /// 二转网点ID
        /// </summary>
        [Required]
        public long? BalaTwoId { get; set; }

        /// <summary>
        /// 二转中心
        /// </summary>
        [Required]
        public long? TransCenterId { get; set; }
    }


}
