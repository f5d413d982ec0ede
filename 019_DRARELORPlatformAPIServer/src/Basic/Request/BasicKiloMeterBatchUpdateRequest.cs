/*
 * Request for the basic.kilometer.batchupdate gateway API, carrying a string ID, center and site
 * names, addresses and codes, speed, kilometres, transit time, days, remarks and audit fields,
 * typed to a plain NetGatewayResponse. Only ID and ModifiedUserNameID carry validation attributes,
 * and every other field is nullable or a string, so a caller may set only the fields it changes.
 * Several fields use other types than the matching fields of the other kilometre requests.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 批量修改日志备份公里数请求
    /// </summary>
    public class BasicKiloMeterBatchUpdateRequest
        : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Constant name, independent of the fields.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.kilometer.batchupdate";
        }

        /// <summary>
        /// 主键id
        /// </summary>
        [Required(ErrorMessage="主键id不能为空")]
        public string ID
        {
            // Required on a string rejects null, empty and whitespace-only values by default.
            get;
            set;
        }

        /// <summary>
        /// 中心地址
        /// </summary>
        public string CenterAdderss
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 修改者站点ID
        /// </summary>
        public string ModifiedSiteID
        {
            // Site ID held as a string here, while SiteID below is an int?.
            get;
            set;
        }

        /// <summary>
        /// 修改来源
        /// </summary>
        public string ModifySource
        {
            // Unvalidated free text.
            get;
            set;
        }

        /// <summary>
        /// 网点地址
        /// </summary>
        public string SiteAdderss
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 中心名称
        /// </summary>
        public string CenterName
        {
            // No validation attribute.
            get;
            set;
        }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        public string CreateUserName
        {
            // Plain string with no length limit.
            get;
            set;
        }

        /// <summary>
        /// 网点名称
        /// </summary>
        public string SiteName
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 修改者站点
        /// </summary>
        public string ModifiedSite
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 速度
        /// </summary>
        public int? Speed
        {
            // Nullable int here, whereas BasicKiloMeterUpdateRequest declares Speed as a string.
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            // Unvalidated free text.
            get;
            set;
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedOn
        {
            // Nullable, so the modification time may be left unset.
            get;
            set;
        }

        /// <summary>
        /// 创建者站点
        /// </summary>
        public string CreateSite
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 网点编号
        /// </summary>
        public string SiteCode
        {
            // String here, while BasicKiloMeterAddRequest uses long? for SiteCode.
            get;
            set;
        }

        /// <summary>
        /// 公里数
        /// </summary>
        public int? KiloMeter
        {
            // Nullable here, unlike the non-nullable int in BasicKiloMeterAddRequest.
            get;
            set;
        }

        /// <summary>
        /// 创建者站点ID
        /// </summary>
        public string CreateSiteID
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 修改人主键ID
        /// </summary>
        [Required(AllowEmptyStrings = false, ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}超出范围")]
        public long? ModifiedUserNameID
        {
            // Null fails Required, and Range then limits the value to at least 1; for example 0 or
            // -3 fail and 5 passes. Int64.MaxValue selects the double overload of RangeAttribute,
            // and {0} in the messages is filled with the display name, here the property name.
            get;
            set;
        }

        /// <summary>
        /// 在途时间
        /// </summary>
        public float? OperationTime
        {
            // A float, unlike the integer Days below.
            get;
            set;
        }

        /// <summary>
        /// 天数
        /// </summary>
        public long? Days
        {
            // Nullable long with no range check.
            get;
            set;
        }

        /// <summary>
        /// 使用网点
        /// </summary>
        public string UseSite
        {
            // Unvalidated string.
            get;
            set;
        }

        /// <summary>
        /// 中心编号
        /// </summary>
        public string CenterCode
        {
            // String here, though BasicKiloMeterAddRequest types CenterCode as long?.
            get;
            set;
        }

        /// <summary>
        /// 网点ID
        /// </summary>
        public int? SiteID
        {
            // Nullable int, unlike the string ModifiedSiteID and CreateSiteID.
            get;
            set;
        }

        /// <summary>
        /// IP
        /// </summary>
        public string IP
        {
            // Plain string with no format check.
            get;
            set;
        }
    }
}
