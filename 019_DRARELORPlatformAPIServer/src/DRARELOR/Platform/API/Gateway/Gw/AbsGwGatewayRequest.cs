/*
 * Base for JSON requests to the signed gateway, where T is the response type. Auth builds the
 * contract from the client's AppID and AppSecret. That contract supplies both the gateway root
 * that GatewayUrl prefixes to ApiName and the credentials the headers use, so Auth must run before
 * GatewayUrl or BuildeHeaderParameters is read. The body is the whole request object serialized to
 * JSON. The headers carry the app ID, a millisecond timestamp and a lowercase SHA-1 signature over
 * the body, app ID, secret and that same timestamp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace DRARELOR.Platform.API.Gateway.Gw
{
    /// <summary>
    /// 快递之星API
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class AbsGwGatewayRequest<T>: AbsApiRequest<T>
        where T : AbsApiResponse, new()
    {
        protected override string ContentType
        {
            get { return "application/json"; }
        }

        public override void Auth(IApiClient client)
        {
            AuthContract = new GwGatewayAuthContract(client.AppID, client.AppSecret);           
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
            // The timestamp is taken once, so the signed string and the timestampmillis header
            // carry the same value.
            var timestamp = ConvertTimestamp();
            var req = GetBodyParameters();

            //处理内容中只有一个键值对的情况
            var values = (JObject)JsonConvert.DeserializeObject(req);
            // When the body object has exactly one property, only the signature input is unwrapped
            // to that property's value: {"code":"A1"} signs as A1, and {"ids":[1,2]} signs as
            // ["1","2"] because every element is quoted. Other value types, and bodies with more
            // properties, sign the full JSON.
            if (values.Count == 1)
            {
                switch (values.First.First.Type)
                {
                    //当Value为字符串时，直接取其值
                    case JTokenType.String:
                        req = values.First.First.ToString();
                        break;
                    //当Value为数组时，为数组设置其格式特性
                    case JTokenType.Array:
                        req = "[\"" + String.Join("\",\"", values.First.First.Values().Select(value => value.ToString())) + "\"]";
                        break;
                    default:
                        break;
                }
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("Method", "POST");
            dic.Add("Content-Type", "application/json;charset=UTF-8");
            dic.Add("appid", this.AuthContract.AppID);
            // The signed text is req=<req>&appId=<id>&appKey=<secret>&timestampmillis=<ts>, hashed
            // as UTF-8 and lowercased to 40 hex characters.
            dic.Add("secretkey", SHA1("req=" + req + "&appId=" + this.AuthContract.AppID + "&appKey=" + this.AuthContract.AppSecret + "&timestampmillis=" + timestamp).ToLower());
            dic.Add("timestampmillis", timestamp);
            return dic;
            
        }
        /// <summary>
        /// 当前时间转换为时间戳
        /// </summary>
        /// <returns></returns>
        private string ConvertTimestamp()
        {
            // Milliseconds since 1970-01-01 UTC, taken from the UTC clock and rounded to a whole
            // number. A value such as 1700000000000.6 is sent as "1700000000001".
            double val = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

            return Math.Round(val, 0).ToString();
        }
        /// <summary>
        /// 签名
        /// </summary>
        /// <param name="content"></param>
        private string SHA1(string content)
        {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            try
            {
                SHA1 sha1 = new SHA1CryptoServiceProvider();
                byte[] bytes_in = encode.GetBytes(content);
                byte[] bytes_out = sha1.ComputeHash(bytes_in);
                sha1.Dispose();
                // BitConverter writes uppercase byte pairs joined by dashes, such as 3A-F0-..., so
                // removing the dashes leaves 40 hex characters for the 20-byte hash.
                var result = BitConverter.ToString(bytes_out);
                result = result.Replace("-", "");
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("SHA1加密出错：" + ex.Message);
            }
        }
        internal override string GetBodyParameters()
        {           
            return JsonConvert.SerializeObject(this);
        }
        protected override IDictionary<string, object> BuilderBodyParameters()
        {
            var body = new Dictionary<string, object>();

            return body;
        }
        protected virtual string BuilderDataJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
