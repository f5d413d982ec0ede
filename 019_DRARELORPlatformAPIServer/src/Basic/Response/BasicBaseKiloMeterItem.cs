using System;

namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// ID is a string built by the query for this row; it is not a numeric database key.
    /// </summary>
    public class BasicBaseKiloMeterItem
    {
        /// <summary>
        /// 根据SQL产生的唯一列
        /// </summary>
        public string ID
        {
            get;
            set;
        }

        /// <summary>
        /// 中心地址
        /// </summary>
        public string CenterAdderss
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改人所属部门ID
        /// </summary>
        public string ModifiedSiteID
        {
            get;
            set;
        }

        /// <summary>
        /// 数据来源
        /// </summary>
        public string ModifySource
        {
            get;
            set;
        }

        /// <summary>
        /// 站点地址
        /// </summary>
        public string SiteAdderss
        {
            get;
            set;
        }

        /// <summary>
        /// 中心名称
        /// </summary>
        public string CenterName
        {
            get;
            set;
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string CreateUserName
        {
            get;
            set;
        }

        /// <summary>
        /// 站点名称
        /// </summary>
        public string SiteName
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改人所属部门
        /// </summary>
        public string ModifiedSite
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改人姓名
        /// </summary>
        public string ModifiedUserName
        {
            get;
            set;
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? CreateOn
        {
            get;
            set;
        }

        /// <summary>
        /// 时速
        /// </summary>
        public int? Speed
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }

        /// <summary>
        /// 最后修改时间
        /// </summary>
        public DateTime? ModifiedOn
        {
            get;
            set;
        }

        /// <summary>
        /// 操作人所属站点
        /// </summary>
        public string CreateSite
        {
            get;
            set;
        }

        /// <summary>
        /// 站点编码
        /// </summary>
        public string SiteCode
        {
            get;
            set;
        }

        /// <summary>
        /// 公里数
        /// </summary>
        public int? KiloMeter
        {
            // Distance is a whole number of kilometres stored as int?, so fractions do not
            // survive.
            get;
            set;
        }

        /// <summary>
        /// 添加人中转场
        /// </summary>
        public long? CreateUserNameID
        {
            get;
            set;
        }

        /// <summary>
        /// 添加人站点
        /// </summary>
        public string CreateSiteID
        {
            get;
            set;
        }

        /// <summary>
        /// 修改人中转场
        /// </summary>
        public long? ModifiedUserNameID
        {
            get;
            set;
        }

        /// <summary>
        /// 经营时间
        /// </summary>
        public float? OperationTime
        {
            // This is a float and can lose precision when compared with values given to more
            // decimal places.
            get;
            set;
        }

        /// <summary>
        /// 使用时间
        /// </summary>
        public long? Days
        {
            get;
            set;
        }

        /// <summary>
        /// 使用站点
        /// </summary>
        public string UseSite
        {
            get;
            set;
        }

        /// <summary>
        /// 中心编码
        /// </summary>
        public string CenterCode
        {
            get;
            set;
        }

        /// <summary>
        /// 站点ID
        /// </summary>
        public int? SiteID
        {
            // SiteID is int? here, while other models hold site and organization IDs as long?.
            get;
            set;
        }
    }
}
