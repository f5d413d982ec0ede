/*
 * Carries one new parameter row for basic.parameter.add. ParameterEnum selects the parameter table
 * the row goes into, and Id is left unvalidated.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterAddRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.add"; }

        /// <summary>
        /// 参数表
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public ParameterEnum? ParameterEnum { get; set; }

        public string Id { get; set; }

        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only values, so each of the four
        /// key text fields below must hold visible text.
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

        public int? Enabled { get; set; }
       
        public long? SortCode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Only presence is checked, so an id of 0 or a negative id passes here, unlike the
        /// Range-checked user ids of the update and delete requests.
        /// </summary>
        [Required(ErrorMessage = "{0}不能为空")]
        public long? CreateUserId { get; set; }
        
        public DateTime? CreateOn { get; set; }
    }
}
