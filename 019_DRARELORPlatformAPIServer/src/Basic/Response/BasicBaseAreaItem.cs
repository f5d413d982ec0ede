using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// Every value type on this item is nullable, so a field missing from the JSON stays null
    /// instead of turning into 0 or false.
    /// </summary>
    public class BasicBaseAreaItem
    {
        /// <summary>
        /// 地区Id
        /// </summary>
        public long? ID
        {
            get;
            set;
        }

        /// <summary>
        /// 父区域Id
        /// </summary>
        public long? ParentID
        {
            get;
            set;
        }

        /// <summary>
        /// 地区代码
        /// </summary>
        public string Code
        {
            get;
            set;
        }

        /// <summary>
        /// 地区名称（全拼）
        /// </summary>
        public string FullName
        {
            get;
            set;
        }

        /// <summary>
        /// 记录状态Code
        /// </summary>
        public long? DeletionStateCode
        {
            get;
            set;
        }

        /// <summary>
        /// 排序码
        /// </summary>
        public long? SortCode
        {
            get;
            set;
        }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description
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
        /// 创建人Id
        /// </summary>
        public long? CreateUserID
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
        /// 最后修改日期
        /// </summary>
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改人Id
        /// </summary>
        public long? ModifiedUserID
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改人名称
        /// </summary>
        public string ModifiedBy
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
        /// 地区
        /// </summary>
        public string District
        {
            get;
            set;
        }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool? Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// 允许修改标识
        /// </summary>
        public long? AllowEdit
        {
            get;
            set;
        }

        /// <summary>
        /// 允许删除标识
        /// </summary>
        public long? AllowDelete
        {
            get;
            set;
        }

        /// <summary>
        /// 是否共用
        /// </summary>
        public long? IsPublic
        {
            get;
            set;
        }

        /// <summary>
        /// 经度
        /// </summary>
        public string Longitude
        {
            get;
            set;
        }

        /// <summary>
        /// 纬度
        /// </summary>
        public string Latitude
        {
            get;
            set;
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostalCode
        {
            get;
            set;
        }

        /// <summary>
        /// 快查码
        /// </summary>
        public string QuickQuery
        {
            get;
            set;
        }

        /// <summary>
        /// 真实省份名称
        /// </summary>
        public string SimpleSpelling
        {
            get;
            set;
        }

        /// <summary>
        /// 地区简称
        /// </summary>
        public string Shortname
        {
            get;
            set;
        }

        /// <summary>
        /// 层级
        /// </summary>
        public long? Layer
        {
            // Layer is a long, while BasicBaseAreaConnectItem carries the area level as an int
            // Level.
            get;
            set;
        }

        /// <summary>
        /// 支持原单转单（实际值等于0:不支持 , 1：支持）
        /// </summary>
        public long? Networkorders
        {
            // This is a long flag; the existing comment defines 0 as unsupported and 1 as
            // supported.
            get;
            set;
        }

        /// <summary>
        /// 管理城市Id
        /// </summary>
        public long? ManageCompanyID
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可以到付（1：是，0或其他：否）
        /// </summary>
        public long? AllowTopay
        {
            // Only 1 means yes. Null, 0 and any other value count as no.
            get;
            set;
        }

        /// <summary>
        /// 最大到付款金额
        /// </summary>
        public long? MaxToPayment
        {
            get;
            set;
        }

        /// <summary>
        /// 是否支持代收货款
        /// </summary>
        public long? AllowGoodsPay
        {
            get;
            set;
        }

        /// <summary>
        /// 代收货款最大值
        /// </summary>
        public long? MaxGoodsPayment
        {
            get;
            set;
        }

        /// <summary>
        /// 是否贵重件（1：是，0或其他：否）
        /// </summary>
        public long? Whole
        {
            // Only 1 means yes, so callers should compare with 1 rather than test for non-zero.
            get;
            set;
        }

        /// <summary>
        /// 可接收（1：揽收、派送、中转派、我揽我派，0或其他：否）
        /// </summary>
        public long? Receive
        {
            // Only 1 enables receiving; 0 and every other value mean no.
            get;
            set;
        }

        /// <summary>
        /// 可发出（1：是，0或其他：否）
        /// </summary>
        public long? Send
        {
            get;
            set;
        }

        /// <summary>
        /// 标志
        /// </summary>
        public string Mark
        {
            get;
            set;
        }

        /// <summary>
        /// 是否出界（1：是，0或其他：否）
        /// </summary>
        public long? OutOfRange
        {
            get;
            set;
        }

        /// <summary>
        /// 管理城市
        /// </summary>
        public string ManageCompany
        {
            get;
            set;
        }

        /// <summary>
        /// 管理城市编码
        /// </summary>
        public string ManageCompanyCode
        {
            get;
            set;
        }

        /// <summary>
        /// 营业状态【0或者null：正常、1：临时关闭、2：永久关闭】
        /// </summary>
        public long? Opening
        {
            // Null and 0 both mean a normal open state, so a null must not be read as closed.
            get;
            set;
        }

        /// <summary>
        /// 打印标识
        /// </summary>
        public string PrintMark
        {
            get;
            set;
        }

        /// <summary>
        /// 默认延误天数
        /// </summary>
        public long? DelayDay
        {
            get;
            set;
        }

        /// <summary>
        /// 运作部统计
        /// </summary>
        public long? Statistics
        {
            get;
            set;
        }
    }
}
