#region

using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

#endregion

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量新增网点接口请求类
    /// </summary>
    public class BasicOrganizeBatchAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {       
        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // This string names the gateway operation, so changing it points the request at a
            // different service method. Required checks on a nullable property fail only when it
            // is null: Code and FullName must be set, while ContainChildNodes, WeightRatio and
            // IsInnerOrganize must hold a value, though zero passes. Every other field may be left
            // null. Note that SortCode and the rates such as BillSubsidy carry no range check
            // here, so negative values reach the service unless it rejects them.
            return "basic.organize.batchadd";
        }

        #region 属性

          /// <summary>
          /// 组织机构Id（为空则生成Guid自动填充，有值则使用填充的值插入）
          /// </summary>
          public long? Id { get; set; }
          /// <summary>
          /// 父级pid（pid为空生成时，参数传0）
          /// </summary>
          public long? ParentId { get; set; }
          /// <summary>
          /// 编号（不允许重复）
          /// </summary>
          [Required(ErrorMessage = "网点编号不能为空")]
          public string Code { get; set; }
          /// <summary>
          /// 简称
          /// </summary>
          public string ShortName { get; set; }
          /// <summary>
          /// 名称
          /// </summary>
          [Required(ErrorMessage = "名称不能为空")]
          public string FullName { get; set; }
          /// <summary>
          /// 分类码
          /// </summary>
          public string CategoryCode { get; set; }
          /// <summary>
          /// 层级
          /// </summary>
          public long? Layer { get; set; }
          /// <summary>
          /// 外部电话
          /// </summary>
          public string OuterPhone { get; set; }
          /// <summary>
          /// 内部电话
          /// </summary>
          public string InnerPhone { get; set; }
          /// <summary>
          /// 传真
          /// </summary>
          public string Fax { get; set; }
          /// <summary>
          /// 邮编（编码）
          /// </summary>
          public string PostalCode { get; set; }
          /// <summary>
          /// 联系地址
          /// </summary>
          public string Address { get; set; }
          /// <summary>
          /// 网址
          /// </summary>
          public string Web { get; set; }
          /// <summary>
          /// 开户银行
          /// </summary>
          public string Bank { get; set; }
          /// <summary>
          /// 帐户
          /// </summary>
          public string BankAccount { get; set; }
          /// <summary>
          /// 删除码
          /// </summary>
          public int? DeletionStateCode { get; set; }
          /// <summary>
          /// 是否可用
          /// </summary>
          public bool? Enabled { get; set; }
          /// <summary>
          /// 显示码（显示顺序控制，数值从0开始）
          /// </summary>
          public long? SortCode { get; set; }
          /// <summary>
          /// 描述
          /// </summary>
          public string Description { get; set; }
          /// <summary>
          /// 创建时间
          /// </summary>
          public DateTime? CreateOn { get; set; }
          /// <summary>
          /// 创建人
          /// </summary>
          public long? CreateUserId { get; set; }
          /// <summary>
          /// 父节点编号
          /// </summary>
          public string ParentName { get; set; }
          /// <summary>
          /// 所属省
          /// </summary>
          public string Province { get; set; }
          /// <summary>
          /// 所属市
          /// </summary>
          public string City { get; set; }
          /// <summary>
          /// 所属区
          /// </summary>
          public string District { get; set; }
          /// <summary>
          /// 日结公司
          /// </summary>
          public string CompanyName { get; set; }
          /// <summary>
          /// 所属片区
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
          /// 是否包含下属节点
          /// </summary>
          [Required(ErrorMessage = "是否包含下属节点不能为空")]
          public int? ContainChildNodes { get; set; }
          /// <summary>
          /// 名称快速查询
          /// </summary>
          public string QuickQuery { get; set; }
          /// <summary>
          /// 网点全拼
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
          /// 结算公司Id
          /// </summary>
          public long? CompanyId { get; set; }
          /// <summary>
          /// 结算公司编码(不用货币结算网点必须填写)（对应CompanyID）
          /// </summary>
          public string CompanyCode { get; set; }
          /// <summary>
          /// 财务中心Code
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
          /// 省的主键（对应Province）
          /// </summary>
          public long? ProvinceId { get; set; }
          /// <summary>
          /// 市的主键（对应City）
          /// </summary>
          public long? CityId { get; set; }
          /// <summary>
          /// 区的主键（对应District）
          /// </summary>
          public long? Districtid { get; set; }
          /// <summary>
          /// 街道描述
          /// </summary>
          public string Street { get; set; }
          /// <summary>
          /// 街道主键（对应Steet）
          /// </summary>
          public long? StreetId { get; set; }
          /// <summary>
          /// 是否可以自动揽货机下单
          /// </summary>
          public long? Sendair { get; set; }
          /// <summary>
          /// 补充派费类型
          /// </summary>
          public long? CalculateComeFee { get; set; }
          /// <summary>
          /// 补充揽件费类型
          /// </summary>
          public long? CalculateReceiveFee { get; set; }
          /// <summary>
          /// 统计维度名称
          /// </summary>
          public string StatisticalName { get; set; }
          /// <summary>
          /// 单票提成(单票费比例）
          /// </summary>
          public decimal? BillSubsidy { get; set; }
          /// <summary>
          /// 末端下站上交单票派费(单票费比例）
          /// </summary>
          public decimal? SendFee { get; set; }
          /// <summary>
          /// 二级中心提成 (单票费比例）
          /// </summary>
          public decimal? LevelTwoTransferFee { get; set; }
          /// <summary>
          /// 单票费结算网点
          /// </summary>
          public string BillBalanceSite { get; set; }
          /// <summary>
          /// 二级中转中心
          /// </summary>
          public string Leveltwotransfercenter { get; set; }
          /// <summary>
          /// 省级场地
          /// </summary>
          public string ProvinceSite { get; set; }
          /// <summary>
          /// 大区
          /// </summary>
          public string BigArea { get; set; }
          /// <summary>
          /// 主管
          /// </summary>
          public string Master { get; set; }
          /// <summary>
          /// 主管手机
          /// </summary>
          public string MasterMobile { get; set; }
          /// <summary>
          /// 主管QQ
          /// </summary>
          public string MasterQQ { get; set; }
          /// <summary>
          /// 紧急联系号码
          /// </summary>
          public string EmergencyCall { get; set; }
          /// <summary>
          /// 营业电话
          /// </summary>
          public string BusinessPhone { get; set; }
          /// <summary>
          /// 负责人
          /// </summary>
          public string Manager { get; set; }
          /// <summary>
          /// 负责人手机
          /// </summary>
          public string ManagerMobile { get; set; }
          /// <summary>
          /// 负责人QQ
          /// </summary>
          public string ManagerQQ { get; set; }
          /// <summary>
          /// 体积重比率
          /// </summary>
          [Required(ErrorMessage = "体积重比率不能为空")]
          public long? WeightRatio { get; set; }
          /// <summary>
          /// 关联“成本中心”
          /// </summary>
          public long? CostCenterId { get; set; }
          /// <summary>
          /// 关联“财务中心”
          /// </summary>
          public long? FinancialCenterId { get; set; }
          /// <summary>
          /// 关联“HR系统”对应的员工表ID
          /// </summary>
          public long? ManageId { get; set; }
          /// <summary>
          /// 负责人姓名（关联HR系统人员表的数据）
          /// </summary>
          public string ManageName { get; set; }
          /// <summary>
          /// 是否是二级中心或省会中心
          /// </summary>
          public long? IsCheckBalance { get; set; }
          /// <summary>
          /// 是否为内部部门
          /// </summary>
          [Required(ErrorMessage = "{0}不能为空")]
          public int ? IsInnerOrganize { get; set; }
          /// <summary>
          /// 是否是转运中心
          /// </summary>
          public bool? IsDirect { get; set; }
          /// <summary>
          /// 是否为公司(区域中心)
          /// </summary>
          public bool? IsCompany { get; set; }

          /// <summary>
          /// 区域分类ID
          /// </summary>
          public CategoryIDEnum? CategoryID { get; set; }

        #endregion

    }
}
