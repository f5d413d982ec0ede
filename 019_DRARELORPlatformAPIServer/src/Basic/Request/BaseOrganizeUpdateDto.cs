using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Base organisation fields for an update; null members are meant to be left out of the change.
    /// </summary>
    public class BaseOrganizeUpdateDto
    {
        #region 核心属性
        /// <summary>
        /// 部门主键
        /// </summary>
        [Required(ErrorMessage = "网点Id不能为空")]
        public long? Id { get; set; }

        /// <summary>
        /// 上级机构
        /// </summary>
        public long? ParentId { get; set; }

        /// <summary>
        /// 网点机构类别
        /// </summary>
        public string CategoryCode { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string ShortName { get; set; }

        /// <summary>
        /// 外线电话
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
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 修改人Id
        /// </summary>
        [Required(ErrorMessage ="{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserId { get; set; }

        /// <summary>
        /// 修改公司Id
        /// </summary>
        public long? CompanyId { get; set; }

        /// <summary>
        /// 区域——所属区域
        /// </summary>
        public string Area { get; set; }


        /// <summary>
        /// 加盟方式
        /// </summary>
        public string JoiningMethods { get; set; }

        /// <summary>
        /// 所属地区
        /// </summary>
        public long? DistrictId { get; set; }

        /// <summary>
        /// 所属街道
        /// </summary>
        public long? StreetId { get; set; }

        /// <summary>
        /// 起始航空
        /// </summary>
        public long? Sendair { get; set; }

        /// <summary>
        /// 来件费用归属
        /// </summary>
        public long? CalculateComeFee { get; set; }


        /// <summary>
        /// 二次中转核算机构
        /// </summary>
        public long? CalculateReceiveFee { get; set; }


        /// <summary>
        /// 汇总机构
        /// </summary>
        public string StatisticalName { get; set; }

        /// <summary>
        /// 面单经销补差
        /// </summary>
        public decimal? BillSubsidy { get; set; }

        /// <summary>
        /// 发件费用中转提成
        /// </summary>
        public decimal? SendFee
        {
            // A plain auto-property; the expanded braces hold no extra logic.
            get;
            set;
        }

        /// <summary>
        /// 二级中转费
        /// </summary>
        public decimal? LevelTwoTransferFee
        {
            // A plain auto-property, like SendFee.
            get;
            set;
        }

        /// <summary>
        /// 结算地
        /// </summary>
        public string BillBalanceSite { get; set; }

        /// <summary>
        /// 二级中转ID
        /// </summary>
        public string Leveltwotransfercenter { get; set; }


        /// <summary>
        /// 省部
        /// </summary>
        public string ProvinceSite { get; set; }

        /// <summary>
        /// 大区
        /// </summary>
        public string BigArea { get; set; }

        /// <summary>
        /// 负责人
        /// </summary>
        public string Master { get; set; }

        /// <summary>
        /// 负责人电话
        /// </summary>
        public string MasterMobile { get; set; }

        /// <summary>
        /// 紧急联系电话
        /// </summary>
        public string EmergencyCall { get; set; }

        /// <summary>
        /// 业务咨询电话
        /// </summary>
        public string BusinessPhone { get; set; }

        /// <summary>
        /// 网点经理
        /// </summary>
        public string Manager { get; set; }

        /// <summary>
        /// 网点经理电话
        /// </summary>
        public string ManagerMobile { get; set; }

        /// <summary>
        /// 进出比
        /// </summary>
        public long? WeightRatio { get; set; }

        /// <summary>
        /// 管理费核算中心
        /// </summary>
        public long? CostCenterId { get; set; }

        /// <summary>
        /// 票折核算中心
        /// </summary>
        public long? FinancialCenterId { get; set; }

        /// <summary>
        /// 是否需核算
        /// </summary>
        public long? IsCheckBalance { get; set; }

        /// <summary>
        /// 机构加盟方式
        /// </summary>
        public JoinMode? JoinMode { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        public bool? IsCompany { get; set; }

        /// <summary>
        /// 网点状态类型
        /// </summary>
        public  CategoryIDEnum? CategoryID { get; set; }

        /// <summary>
        /// 是否网点
        /// </summary>
        public bool? IsOutlet { get; set; }

        /// <summary>
        /// 正式枢纽
        /// </summary>
        public bool? IsCenter { get; set; }

        /// <summary>
        /// 干线
        /// </summary>
        public bool? IsTransfer { get; set; }

        #endregion
    }
}
