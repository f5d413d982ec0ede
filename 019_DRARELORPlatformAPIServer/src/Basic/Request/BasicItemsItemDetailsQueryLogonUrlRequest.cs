/*
 * Request for the basic.items.querylogonurl gateway API, sending one ItemsCode string and typed to
 * BasicItemsItemDetailsQueryLogonUrlResponse. ItemsCode is declared as System.String, the same
 * type as string.
 */
using System;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server.Basic.Response;

namespace DRARELOR.Platform.API.Server.Basic.Request
{
    /// <summary>
    /// 查询登录地址请求
    /// </summary>
    public class BasicItemsItemDetailsQueryLogonUrlRequest
       : AbsNetGatewayRequest<BasicItemsItemDetailsQueryLogonUrlResponse>
    {

        /// <summary>
        /// 登录账户密码地址
        /// </summary>
        public String ItemsCode { get; set; }

        /// <summary>
        /// Fixed API name, returned regardless of ItemsCode.
        /// </summary>
        protected override string ApiName()
        {
            return "basic.items.querylogonurl";
        }
    }
}
