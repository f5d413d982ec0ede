using System;
using System.Collections.Generic;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response.Order;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// This has the same paging shape as BasicBaseListItem&lt;T&gt;, but its Results type is fixed
    /// to ManageOrganize.
    /// </summary>
    public class BasicBaseManageOrganizeItem
    {
        public List<ManageOrganize> Results
        {
            get;
            set;
        }

        public int PageIndex
        {
            get;
            set;
        }

        public int PageSize
        {
            get;
            set;
        }

        public int RecordCount
        {
            get;
            set;
        }
    }

    public class ManageOrganize
    {
        /// <summary>
        /// 编号
        /// </summary>
        public long? Id
        {
            get;
            set;
        }

        /// <summary>
        /// 父级编号
        /// </summary>
        public long? ParentId
        {
            get;
            set;
        }

        /// <summary>
        /// 父级名称
        /// </summary>
        public string ParentName
        {
            get;
            set;
        }

        /// <summary>
        /// 代码
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// 全名
        /// </summary>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// 数据状态
        /// </summary>
        public int? DeletionStateCode
        {
            get;
            set;
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public int? Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime? CreateOn
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人编号
        /// </summary>
        public long? CreateUserId
        {
            get;
            set;
        }

        /// <summary>
        /// 创建人名称
        /// </summary>
        public string CreateBy
        {
            get;
            set;
        }

        /// <summary>
        /// 修改日期
        /// </summary>
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// 省份
        /// </summary>
        public long? ProvinceId
        {
            get;
            set;
        }

        /// <summary>
        /// 城市
        /// </summary>
        public long? CityId
        {
            get;
            set;
        }

        /// <summary>
        /// 区县
        /// </summary>
        public long? Districtid
        {
            get;
            set;
        }

        /// <summary>
        /// 省份
        /// </summary>
        public string Province
        {
            get;
            set;
        }

        /// <summary>
        /// 城市
        /// </summary>
        public string City
        {
            get;
            set;
        }

        /// <summary>
        /// 区县
        /// </summary>
        public string District
        {
            get;
            set;
        }

        /// <summary>
        /// 公司编号
        /// </summary>
        public long? CompanyId
        {
            get;
            set;
        }

        /// <summary>
        /// 公司代码
        /// </summary>
        public string CompanyCode
        {
            get;
            set;
        }

        /// <summary>
        /// 公司全名
        /// </summary>
        public string CompanyName
        {
            get;
            set;
        }

        /// <summary>
        /// 供件范围
        /// </summary>
        public string Area
        {
            get;
            set;
        }

        /// <summary>
        /// 支持反向进港（0：否，1：是）
        /// </summary>
        public long? Sendair
        {
            get;
            set;
        }

        /// <summary>
        /// 取件费结算算法（0：按站；1：按中心；2：取件费结算到区域；3：挂接结算上级；）
        /// </summary>
        public long? CalculateComeFee
        {
            // The meaning of each value 0 to 3 is listed in the existing comment; any other value
            // has no meaning given here.
            get;
            set;
        }

        /// <summary>
        /// 派件费结算算法（0：按站；1：按中心；2：派件费结算到区域；3：挂接结算上级；）
        /// </summary>
        public long? CalculateReceiveFee
        {
            get;
            set;
        }

        /// <summary>
        /// 统计归属名称
        /// </summary>
        public string StatisticalName
        {
            get;
            set;
        }

        /// <summary>
        /// 运单补贴金额
        /// </summary>
        public decimal? BillSubsidy
        {
            // Money fields use decimal, so sums do not pick up binary rounding.
            get;
            set;
        }

        /// <summary>
        /// 本省种转运费
        /// </summary>
        public decimal? SendFee
        {
            get;
            set;
        }

        /// <summary>
        /// 运单结算归属
        /// </summary>
        public string BillBalanceSite
        {
            get;
            set;
        }

        /// <summary>
        /// 二级转运费
        /// </summary>
        public decimal? LevelTwoTransferFee
        {
            get;
            set;
        }

        /// <summary>
        /// 二级转运中心
        /// </summary>
        public string LevelTwoTransferCenter
        {
            get;
            set;
        }

        /// <summary>
        /// 省续件中心
        /// </summary>
        public string ProvinceSite
        {
            get;
            set;
        }

        /// <summary>
        /// 超重计费比例
        /// </summary>
        public long? WeightRatio
        {
            get;
            set;
        }

        /// <summary>
        /// 成本中心ID
        /// </summary>
        public long? CostCenterId
        {
            get;
            set;
        }

        /// <summary>
        /// 成本中心
        /// </summary>
        public string CostCenter
        {
            get;
            set;
        }

        /// <summary>
        /// 财务中心
        /// </summary>
        public string FinancialCenter
        {
            get;
            set;
        }

        /// <summary>
        /// 财务中心ID
        /// </summary>
        public long? FinancialCenterId
        {
            get;
            set;
        }

        /// <summary>
        /// 是否核对余额 （0：否，1：是）
        /// </summary>
        public long? IsCheckBalance
        {
            get;
            set;
        }

        /// <summary>
        /// 合作模式（FW=服务区，HY=航运公司）
        /// </summary>
        public JoinMode? JoinMode
        {
            // This binds to the JoinMode enum. The comment gives FW and HY as the codes, so the
            // enum's JSON mapping decides how the codes map to its members.
            get;
            set;
        }

        /// <summary>
        /// 是否分公司 （0：否，1：是）
        /// </summary>
        public bool? IsCompany
        {
            get;
            set;
        }

        /// <summary>
        /// 类型编码
        /// </summary>
        public CategoryIDEnum? CategoryID
        {
            get;
            set;
        }

        /// <summary>
        /// 是否网点
        /// </summary>
        public bool? IsOutlet
        {
            get;
            set;
        }

        /// <summary>
        /// 是否转运中心
        /// </summary>
        public bool? IsCenter
        {
            get;
            set;
        }

        /// <summary>
        /// 是否中转场
        /// </summary>
        public bool? IsTransfer
        {
            get;
            set;
        }

        /// <summary>
        /// 站点属性编码
        /// </summary>
        public bool? SiteAreaType
        {
            // This is bool? here, although the comment calls it a code.
            get;
            set;
        }


        /// <summary>
        /// 精细化站点编码
        /// </summary>
        public long? FineSiteId
        {
            get;
            set;
        }

        /// <summary>
        /// 精细化站点代码
        /// </summary>
        public string FineSiteCode
        {
            get;
            set;
        }

        /// <summary>
        /// 精细化站点全名
        /// </summary>
        public string FineSiteName
        {
            get;
            set;
        }

    }
}
