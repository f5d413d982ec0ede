/*
 * Queries bill rules through basic.parameter.querybillrule with no usable filters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterQueryBillRuleRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.querybillrule"; }

        /// <summary>
        /// error: true turns any read or write of ParameterEnum into a compile error, so no caller
        /// can set this filter.
        /// </summary>
        [Obsolete("移除的查询条件参数", error: true)]
        public ParameterEnum? ParameterEnum { get; set; }
    }
}
