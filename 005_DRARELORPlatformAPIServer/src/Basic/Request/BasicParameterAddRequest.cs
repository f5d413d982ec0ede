/*
 * Carries a new parameter for basic.parameter.add: its category, id, code and content, the
 * creating user and optional flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.parameter.add";
        }

        public string Id { get; set; }

        /// <summary>
        /// These four strings must each hold non-whitespace text, and {0} in the message becomes
        /// the property name.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public string CategoryCode { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterId { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterCode { get; set; }

        [Required(ErrorMessage = "{0}不能为空")]
        public string ParameterContent { get; set; }

        public int? Worked { get; set; }

        /// <summary>
        /// Enabled is an int? here, not a bool? as in the organization requests.
        /// </summary>
        public int? Enabled { get; set; }

        public long? SortCode { get; set; }

        public string Descroption { get; set; }

        /// <summary>
        /// Only null is rejected; there is no Range, so 0 passes.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public long? CreateUserId { get; set; }

        public DateTime? CreateOn { get; set; }
    }
}
