using System;
using DRARELOR.Platform.API.Utils;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Server.Basic.Response;
using DRARELOR.Platform.API.Server.Basic.Request;

namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    /// <summary>
    /// Full organisation record. Almost every value type is nullable, so missing JSON keys stay
    /// null instead of defaulting to 0 or false. Flag fields encode states as integers as listed in
    /// their summaries, and the two check flags are inverted, with 0 meaning yes. Money fields are
    /// double and keep decimals. Changing any property type affects deserialisation of every
    /// organisation lookup response.
    /// </summary>
    public class OrganizeItem
    {
        /// <summary>
        /// Id号
        /// </summary>
        public Nullable<Int64> Id { get; set; }
        /// <summary>
        /// 上级Id号
        /// </summary>
        public Nullable<Int64> ParentId { get; set; }
        /// <summary>
        /// 编号
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }
        /// <summary>
        /// 全称
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 分类编号
        /// </summary>
        public string CategoryCode { get; set; }
        /// <summary>
        /// 层次号
        /// </summary>
        public Nullable<Int64> Layer { get; set; }
        /// <summary>
        /// 外线号码
        /// </summary>
        public string OuterPhone { get; set; }
        /// <summary>
        /// 内线号码
        /// </summary>
        public string InnerPhone { get; set; }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax { get; set; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalCode { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 网络地址
        /// </summary>
        public string Web { get; set; }
        /// <summary>
        /// 银行开户行
        /// </summary>
        public string Bank { get; set; }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BankAccount { get; set; }
        /// <summary>
        /// 删除状态
        /// </summary>
        public Nullable<Int64> DeletionStateCode { get; set; }
        /// <summary>
        /// 是否有效
        /// </summary>
        public Nullable<Boolean> Enabled { get; set; }
        /// <summary>
        /// 排序号
        /// </summary>
        public Nullable<Int64> SortCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public Nullable<DateTime> CreateOn { get; set; }
        /// <summary>
        /// 创建人Id号
        /// </summary>
        public Nullable<Int64> CreateUserId { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy { get; set; }
        /// <summary>
        /// 修改时间
        /// </summary>
        [JsonConverter(typeof(TimestampConverter))]
        public Nullable<DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// 修改人Id号
        /// </summary>
        public Nullable<Int64> ModifiedUserId { get; set; }
        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy { get; set; }
        /// <summary>
        /// 上级机构名称
        /// </summary>
        public string ParentName { get; set; }
        /// <summary>
        /// 机构所在省市
        /// </summary>
        public string Province { get; set; }
        /// <summary>
        /// 机构所在市
        /// </summary>
        public string City { get; set; }
        /// <summary>
        /// 机构所在区县
        /// </summary>
        public string District { get; set; }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 费用归属区域(Area新增)
        /// </summary>
        public string Area { get; set; }
        /// <summary>
        /// 成本中心
        /// </summary>
        public string CostCenter { get; set; }
        /// <summary>
        /// 加盟方式
        /// </summary>
        public string JoiningMethods { get; set; }
        /// <summary>
        /// 包含下级按钮
        /// </summary>
        public Nullable<Int64> ContainChildNodes { get; set; }
        /// <summary>
        /// 快速查询
        /// </summary>
        public string QuickQuery { get; set; }
        /// <summary>
        /// 简拼
        /// </summary>
        public string SimpleSpelling { get; set; }
        /// <summary>
        /// 标准名称
        /// </summary>
        public string StandardName { get; set; }
        /// <summary>
        /// 标准编码
        /// </summary>
        public string StandardCode { get; set; }
        /// <summary>
        /// 公司Id
        /// </summary>
        public Nullable<Int64> CompanyId { get; set; }
        /// <summary>
        /// 公司代码
        /// </summary>
        public string CompanyCode { get; set; }
        /// <summary>
        /// 费用归属区域
        /// </summary>
        public string FinancialCenter { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude { get; set; }
        /// <summary>
        /// 省份Id
        /// </summary>
        public Nullable<Int64> ProvinceId { get; set; }
        /// <summary>
        /// 城市Id
        /// </summary>
        public Nullable<Int64> CityId { get; set; }
        /// <summary>
        /// 区县ID
        /// </summary>
        public Nullable<Int64> Districtid { get; set; }
        /// <summary>
        /// 街道
        /// </summary>
        public string Street { get; set; }
        /// <summary>
        /// 街道Id
        /// </summary>
        public Nullable<Int64> StreetId { get; set; }
        /// <summary>
        /// 空运标记 0.标记不清楚，1.省公司，2.片区始发中心，3.始发中心，4.片区枢纽，5.枢纽
        /// </summary>
        public Nullable<Int64> Sendair { get; set; }
        /// <summary>
        /// 加盟商中转 0.不计算，1.计算(加盟商所在网点标识，只有加盟商才会应用)
        /// </summary>
        public Nullable<Int64> CalculateComeFee { get; set; }
        /// <summary>
        /// 目的营业部中转<加盟营业部目的地中转费>(计算方式与加盟商个提CalculateFee相同)
        /// </summary>
        public Nullable<Int64> CalculateReceiveFee { get; set; }
        /// <summary>
        /// 统计名称
        /// </summary>
        public string StatisticalName { get; set; }
        /// <summary>
        /// 加盟商运单补贴费-修改为[last]，小数
        /// </summary>
        public Nullable<double> BillSubsidy { get; set; }
        /// <summary>
        /// 目的运费-修改为[last]，小数
        /// </summary>
        public Nullable<double> SendFee { get; set; }
        /// <summary>
        /// 二级中转费-修改为[last]，小数
        /// </summary>
        public Nullable<double> LevelTwoTransferFee { get; set; }
        /// <summary>
        /// 财务结算组织
        /// </summary>
        public string BillBalanceSite { get; set; }
        /// <summary>
        /// 二级城市中转中心
        /// </summary>
        public string Leveltwotransfercenter { get; set; }
        /// <summary>
        /// 省内结算机构
        /// </summary>
        public string ProvinceSite { get; set; }
        /// <summary>
        /// 财务大区
        /// </summary>
        public string BigArea { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string Master { get; set; }
        /// <summary>
        /// 负责人手机
        /// </summary>
        public string MasterMobile { get; set; }
        /// <summary>
        /// 负责人qq
        /// </summary>
        public string MasterQQ { get; set; }
        /// <summary>
        /// 应急电话
        /// </summary>
        public string EmergencyCall { get; set; }
        /// <summary>
        /// 业务电话
        /// </summary>
        public string BusinessPhone { get; set; }
        /// <summary>
        /// 分拨经理
        /// </summary>
        public string Manager { get; set; }
        /// <summary>
        /// 分拨经理电话
        /// </summary>
        public string ManagerMobile { get; set; }
        /// <summary>
        /// 分拨经理QQ
        /// </summary>
        public string ManagerQQ { get; set; }
        /// <summary>
        /// 权重比例，转向到枢纽的权重
        /// </summary>
        public Nullable<Int64> WeightRatio { get; set; }
        /// <summary>
        /// 成本中心ID
        /// </summary>
        public Nullable<Int64> CostCenterId { get; set; }
        /// <summary>
        /// 费用归属网点ID
        /// </summary>
        public Nullable<Int64> FinancialCenterId { get; set; }
        /// <summary>
        /// 经理ID
        /// </summary>
        public Nullable<Int64> ManageId { get; set; }
        /// <summary>
        /// 经理名称
        /// </summary>
        public string ManageName { get; set; }
        /// <summary>
        /// 是否对帐 0：对帐 1：不对帐
        /// </summary>
        public Nullable<Int64> IsCheckBalance { get; set; }
        /// <summary>
        /// 是否内部部门 0：内部部门 1：非内部部门
        /// </summary>
        public Nullable<Int64> IsInnerOrganize { get; set; }
        /// <summary>
        /// These enum and bool flags are nullable, so an absent key stays null rather than taking
        /// the first enum value or false.
        /// </summary>
        public Nullable<JoinMode> JoinMode { get; set; }
        public Nullable<Boolean> IsCompany { get; set; }
        public Nullable<CategoryIDEnum> CategoryID { get; set; }
        public Nullable<Boolean> IsOutlet { get; set; }
        public Nullable<Boolean> IsCenter { get; set; }
        public Nullable<Boolean> IsTransfer { get; set; }
    }
}
