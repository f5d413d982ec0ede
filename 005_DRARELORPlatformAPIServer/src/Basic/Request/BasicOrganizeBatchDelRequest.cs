/*
 * Carries the organization Id and acting UserID for basic.organize.batchdelete, plus an optional
 * IP.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicOrganizeBatchDelRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName()
        {
            return "basic.organize.batchdelete";
        }

        /// <summary>
        /// Required never fails on a non-nullable long, so an unset Id reaches validation as 0 and
        /// the Range minimum of 1 rejects it.
        /// </summary>
        [Required(ErrorMessage = "组织机构主键不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long Id { get; set; }

        [Required(ErrorMessage = "用户ID不能为空")]
	[Range(1, long.MaxValue, ErrorMessage = "{0}超出范围")]
        public long UserID { get; set; }

        public string IP { get; set; }
    }
}
