/*
 * Base for form-encoded gateway requests. The body is built by reflection from the request's own
 * public properties, no extra headers are added, and the contract carries no credentials. Auth
 * ignores the client and sets that contract, whose root followed by ApiName gives GatewayUrl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace DRARELOR.Platform.API.Gateway.Gw_AP.Form
{
    public abstract class AbsFormGatewayRequest<T>: AbsApiRequest<T>
        where T : AbsApiResponse, new()
    {
        protected override string ContentType
        {
            get { return "application/x-www-form-urlencoded"; }
        }

        public override void Auth(IApiClient client)
        {
            AuthContract = new FormGatewayAuthContract();            
        }
        internal override string GatewayUrl
        {
            get
            {
                return this.AuthContract.GatewayUrl + this.ApiName();
            }
        }
        internal override Dictionary<string, string> BuildeHeaderParameters()
        {
            return new Dictionary<string, string>();
        }
        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            // DeclaredOnly keeps just the properties declared on the concrete request class, so
            // properties inherited from a base request class are not sent.
            var properties = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            var requestDictionary = new Dictionary<string, object>();
            if (properties != null && properties.Length > 0)
            {
                foreach (var property in properties)
                {
                    JsonPropertyAttribute attr = property.GetCustomAttributes(typeof(JsonPropertyAttribute), false).FirstOrDefault() as JsonPropertyAttribute;
                    // A JsonProperty name overrides the property name as the form key, so
                    // [JsonProperty("bill_no")] on BillNo sends bill_no.
                    string propertyName = attr != null && attr.PropertyName != null ? attr.PropertyName : property.Name;
                    var propertyValue = property.GetValue(this, null);
                    switch (propertyValue)
                    {
                        case DateTime dateTime:
                            // DateTime values are formatted with the 24-hour yyyy-MM-dd HH:mm:ss
                            // pattern, while other values, nulls included, are added unchanged. If
                            // two properties map to the same key, Add throws.
                            requestDictionary.Add(propertyName, dateTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            break;
                        default:
                            requestDictionary.Add(propertyName, propertyValue);
                            break;
                    }
                }
            }

            return requestDictionary;
        }
    }
}
