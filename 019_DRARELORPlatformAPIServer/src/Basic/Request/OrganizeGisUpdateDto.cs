/*
 * Holds the optional map data of an organization update, all nullable so any part can be left out.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// Range bounds are inclusive and skip null, so a longitude of 180 passes, 180.5 fails, and a
    /// missing latitude is not checked.
    /// </summary>
    public class OrganizeGisUpdateDto
    {
        /// <summary>
        /// 经度
        /// </summary>
        [Range(-180, 180)]
        public double? Longitude { get; set; }

        /// <summary>
        /// 纬度
        /// </summary>
        [Range(-90, 90)]
        public double? Latitude { get; set; }

        /// <summary>
        /// 站点对应Gis中是否显示
        /// </summary>
        public bool? WebShowEnable { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string Address { get; set; }
    }
}
