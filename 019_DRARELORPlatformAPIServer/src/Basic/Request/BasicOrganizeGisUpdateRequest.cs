#region

using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

#endregion
namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 编辑网点地址信息接口请求类
    /// </summary>
    public class BasicOrganizeGisUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
       

        /// <summary>
        /// 接口名称
        /// </summary>
        /// <returns></returns>
        protected override string ApiName()
        {
            // This names the map position edit. Longitude and latitude may be null, which skips
            // the range check; a value outside -180 to 180 or -90 to 90 fails. ID is a plain long
            // with no Range check, so zero passes, but ModifiedUserID must be at least 1.
            return "basic.organizegis.update";
        }

        #region 属性

        /// <summary>
        /// 网点Id
        /// </summary>
        [Required]
        public long ID { get; set; }
        /// <summary>
        /// 操作人Id
        /// </summary>
        [Required]
        [Range(1, long.MaxValue)]
        public long ModifiedUserID { get; set; }
        /// <summary>
        /// 经度范围（-180~180）
        /// </summary>
        [Range(-180, 180)]
        public double? Longitude { get; set; }
        /// <summary>
        /// 纬度范围（-90~90）
        /// </summary>
        [Range(-90, 90)]
        public double? Latitude { get; set; }
        /// <summary>
        /// 是否显示在网点查询
        /// </summary>
        public bool? WebShowEnable { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
        #endregion

    }
}
