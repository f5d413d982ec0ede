/*
 * Builds the request for the basic.parameter.update operation, typed to the plain
 * NetGatewayResponse. Only Id and ModifiedUserId carry validation rules. Every other field is a
 * string or nullable, so it stays null when it is left unset.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Dto;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterUpdateRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.update";
        }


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

        public string Descroption { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Range passes null, so Required is what catches a missing value, while Range(1,
        /// Int64.MaxValue) rejects 0 and negatives; {0} in either message is filled with the
        /// property name.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        [Range(1, Int64.MaxValue, ErrorMessage = "{0}不能为空")]
        public long? ModifiedUserId { get; set; }
    }
}
