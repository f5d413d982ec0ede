/*
 * Checks one bag bill number through basic.parameter.validatebagbill. ParameterEnum is obsolete
 * with error: true, so any code touching it fails to compile. BagBill has no Required check and
 * may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    public class BasicParameterValidateBagBillRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        protected override string ApiName() { return "basic.parameter.validatebagbill"; }

        /// <summary>
        /// 参数表
        /// </summary>
        [Obsolete("移除的条件参数", error: true)]
        public ParameterEnum? ParameterEnum { get; set; }
        /// <summary>
        /// 快件单号
        /// </summary>
        public string BagBill { get; set; }
    }
}
