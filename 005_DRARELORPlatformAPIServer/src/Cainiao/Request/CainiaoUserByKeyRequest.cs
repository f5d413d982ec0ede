/*
 * Carries paging numbers, a free-form Data object and the fields Type, Value, Enabled and
 * Deletionstatecode for a Java gateway request with a plain JavaGatewayResponse reply.
 */
using Newtonsoft.Json;
using System;
using DRARELOR.Platform.API.Gateway.Java;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Cainiao.Request
{
    public class CainiaoUserByKeyRequest : AbsJavaGatewayRequest<JavaGatewayResponse>
    {
        protected override string ApiName()
        {
            return "";
        }

        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int TotalPage { get; set; }

        public object Data { get; set; }

        /// <summary>
        /// Type starts as "01" on each new instance unless a caller sets it.
        /// </summary>
        public string Type { get; set; } = "01";

        public string Value { get; set; }

        public int Enabled { get; set; }

        public int Deletionstatecode { get; set; }

    }
}
