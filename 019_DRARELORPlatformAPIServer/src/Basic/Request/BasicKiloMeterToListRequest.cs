/*
 * Request for the basic.kilometer.tolist gateway API, typed to BasicBaseKiloMeterResponses, taking
 * a province ID plus optional city, site and center codes and paging values. ProvinceID is the
 * only property whose Required check can fail.
 */
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询公里数请求
    /// </summary>
    public class BasicKiloMeterToListRequest
       : AbsNetGatewayRequest<BasicBaseKiloMeterResponses>
    {

        /// <summary>
        /// Returns the fixed API name.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.kilometer.tolist";
        }

        /// <summary>
        /// 省主键ID
        /// </summary>
        [Required(ErrorMessage="省主键ProvinceID不能为空")]
        public string ProvinceID
        {
            // String, so Required rejects null, empty and whitespace-only values.
            get;
            set;
        }

        /// <summary>
        /// 城市主键IDd
        /// </summary>
        public string CityID
        {
            // Optional; no attribute applies.
            get;
            set;
        }

        /// <summary>
        /// 网点编码
        /// </summary>
        public string SiteCode
        {
            // Optional string; BasicKiloMeterAddRequest holds the site code as long?.
            get;
            set;
        }

        /// <summary>
        /// 中心编码
        /// </summary>
        public string CenterCode
        {
            // Optional string, unlike the long? center code of BasicKiloMeterAddRequest.
            get;
            set;
        }

        /// <summary>
        /// 页面数据量
        /// </summary>
        [Required(ErrorMessage="页面数据量PageSize不能为空")]
        public int PageSize
        {
            // An int is never null, so Required always passes; an unset page size stays 0 and is
            // accepted.
            get;
            set;
        }

        /// <summary>
        /// 当前页
        /// </summary>
        [Required(ErrorMessage="当前页面PageIndex不能为空")]
        public int PageIndex
        {
            // Same as PageSize: Required accepts the default 0 because an int cannot be null.
            get;
            set;
        }
    }
}
