/*
 * Updates one parameter row through basic.parameter.update. The row is chosen by table and Id,
 * both required, and every other column field is nullable and optional.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.update"; }

        /// <summary>
        /// 参数表
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }

        /// <summary>
        /// Id is a string key, so Required rejects null, empty and whitespace-only values.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string Id { get; set; }

        public string CategoryCode { get; set; }

        public string ParameterId { get; set; }

        public string ParameterCode { get; set; }

        public string ParameterContent { get; set; }

        public int? Worked { get; set; }

        public int? Enabled { get; set; }

        public int? DeletionStateCode { get; set; }

        public long? SortCode { get; set; }

        public string Description { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Null fails Required, while 0 or any negative id passes Required and then fails Range.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, long.MaxValue, ErrorMessage = "{0}不能为空")]
        public long? ModifiedUserId { get; set; }
    }
}
