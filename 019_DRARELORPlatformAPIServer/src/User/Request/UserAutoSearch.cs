/*
 * Carries a keyword-based user auto-search for the form gateway, answered as UserAutoResponse, a
 * list of UserAutoResponseItem.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using DRARELOR.Platform.API.Gateway.Gw_AP.Form;
using DRARELOR.Platform.API.Server.Basic.Request;
using DRARELOR.Platform.API.Server.User.Response;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Server.User.Request
{
    public class UserAutoSearch : AbsFormGatewayRequest<UserAutoResponse>
    {
        protected override string ApiName()
        {
            return "autoSearch";
        }

        /// <summary>
        /// Unlike the other user requests, these properties carry no JsonProperty names.
        /// </summary>
        public String Keyword { get; set; }

        public long CompanyId { get; set; }

        /// <summary>
        /// An unset CompanyFilter holds the zero value of CompanyFilterEnum.
        /// </summary>
        public CompanyFilterEnum CompanyFilter { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

    }
}
