/*
 * Builds an HTTP request to a gateway, sends it, and turns the reply into a typed response object.
 * A derived class supplies the API name, content type, body and header dictionaries. It must also
 * set AuthContract in Auth before GatewayUrl, Post or CreateResponse are used, because all three
 * read it. Post stores the request and reply text in instance fields. CreateResponse then
 * deserializes that text into T, copies matching Data entries onto T's own properties, and fills a
 * ResultData property when T declares one. Because the text is kept in fields, one instance only
 * remembers its last exchange.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DRARELOR.Platform.API.Gateway
{
    /// <summary>
    /// 网关Api请求对象
    /// </summary>
    /// <typeparam name="T">请求对应的响应类型</typeparam>
    public abstract class AbsApiRequest<T> where T : AbsApiResponse, new()
    {
        /// <summary>
        /// 接口认证器
        /// </summary>
        protected IAuthContract AuthContract { get; set; }
        /// <summary>
        /// 网关地址
        /// </summary>
        internal string GatewayUrl { get { return AuthContract.GatewayUrl; } }

        /// <summary>
        /// 请求超时时间，单位毫秒
        /// </summary>
        protected virtual int ReqTimeout { get { return 2000; } }

        /// <summary>
        /// 获取Api名称
        /// </summary>
        /// <returns></returns>
        protected abstract string ApiName();

        /// <summary>
        /// Derived classes assign AuthContract here from the client's credentials; the gateway URL
        /// and any auth fields in the body come from it, so this has to run before a request is
        /// built or posted.
        /// </summary>
        public abstract void Auth(IApiClient client);

        /// <summary>
        /// 请求方式
        /// </summary>
        protected virtual string Method { get { return "POST"; } }

        /// <summary>
        /// 请求类型
        /// </summary>
        protected abstract string ContentType { get; }

        /// <summary>
        /// 请求验证
        /// </summary>
        public virtual void Validate() { }

        /// <summary>
        /// 构建请求Body的参数
        /// </summary>
        /// <returns></returns>
        protected abstract IDictionary<string, object> BuilderBodyParameters();

        /// <summary>
        /// 构建请求Header的参数
        /// </summary>
        /// <returns></returns>
        protected abstract IDictionary<string, object> BuildeHeaderParameters();

        /// <summary>
        /// 获取请求Body参数
        /// </summary>
        /// <returns></returns>
        internal string GetBodyParameters()
        {
            return GetParametersString(BuilderBodyParameters());
        }

        /// <summary>
        /// 获取请求Header参数
        /// </summary>
        /// <returns></returns>
        public string GetHeaderParameters()
        {
            return GetParametersString(BuildeHeaderParameters());
        }

        /// <summary>
        /// In JSON mode the dictionary is serialized whole; an empty one gives "{}". Otherwise each
        /// pair is written as key=value followed by "&amp;", using the value's default string form.
        /// So {a:1, b:"x"} gives "a=1&amp;b=x&amp;", and an empty dictionary gives an empty string.
        /// </summary>
        private string GetParametersString(IDictionary<string, object> param)
        {
            if (ContentType.ToLower() == "application/json")
                return JsonConvert.SerializeObject(param);
            var pStr = new StringBuilder();
            foreach (var p in param)
            {
                pStr.Append(string.Format("{0}={1}&", p.Key, p.Value));
            }
            return pStr.ToString();
        }

        /// <summary>
        /// 本次请求的RequestBody
        /// </summary>
        private string _requestBody;
        /// <summary>
        /// 本次请求返回的ResponseBody
        /// </summary>
        private string _responseBody;

        /// <summary>
        /// Meant to run after Post, since it reads the request and reply text that Post stored.
        /// </summary>
        public T CreateResponse()
        {
            T response;
            try
            {
                response = JsonConvert.DeserializeObject<T>(_responseBody);
            }
            catch
            {
                // A reply that is not valid JSON, including an exception message returned by Post,
                // still yields an object carrying the raw bodies.
                response = new T();
            }
            response.RequestBody = _requestBody;
            response.ResponseBody = _responseBody;
            response.GatewayUrl = GatewayUrl;
            // 给Data中的属性属值
            if (response.Data != null)
            {
                // Only properties declared on T itself are visited, not the inherited Status or
                // Data. Each is looked up in Data by its JsonProperty name, or by its own name
                // when it has no such attribute. For example, a declared ResultValue with Data
                // {"ResultValue":"ok"} is set to "ok".
                if (response.Data is JObject || response.Data.GetType().IsGenericType)
                {
                    foreach (var prop in typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
                    {
                        var attribute = prop.GetCustomAttributes(typeof(JsonPropertyAttribute), false);
                        var key = attribute.Length > 0 ? ((JsonPropertyAttribute)attribute[0]).PropertyName : prop.Name;
                        if (response.Data[key] != null)
                        {
                            prop.SetValue(response, response.Data[key].Value, null);
                        }
                    }
                }
                // ResultData is found by name, so it is filled for either generic response base;
                // Data's JSON text is deserialized again into that property's type, such as T[]
                // for a multi-result response.
                var prop1 = typeof(T).GetProperty("ResultData");
                if (prop1 != null)
                { 
                    var obj = JsonConvert.DeserializeObject(response.Data.ToString(), prop1.PropertyType);
                    prop1.SetValue(response, obj, null);
                }
            }
            return response;
        }

        /// <summary>
        /// 请求接口
        /// </summary>
        /// <param name="bodyParam">请求参数</param>
        /// <param name="encoding">编码格式</param>
        /// <returns></returns>
        internal string Post(string bodyParam, Encoding encoding, int requestTimeout)
        {
            // The request text is recorded before sending, and the assignment in the return stores
            // the reply, so CreateResponse can attach both.
            _requestBody = bodyParam;
            return _responseBody = Post(AuthContract.GatewayUrl, bodyParam, encoding, requestTimeout);
        }

        private string Post(string url, string postData, Encoding encoding, int requestTimeout)
        {
            // The same encoding turns the body into bytes and decodes the reply.
            if (encoding == null)
                encoding = Encoding.UTF8;
            byte[] data = encoding.GetBytes(postData);
            var req = (HttpWebRequest)WebRequest.Create(url);
            StreamReader reader = null;
            try
            {
                req.Method = this.Method;
                req.ContentType = this.ContentType;
                req.ContentLength = data.Length;
                // A timeout of zero or less falls back to ReqTimeout, which is 2000 ms unless
                // overridden.
                req.Timeout = requestTimeout > 0 ? requestTimeout : ReqTimeout;

                // 写入请求参数
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }

                // 请求服务端
                reader = new StreamReader(req.GetResponse().GetResponseStream(), encoding);
                var result = reader.ReadToEnd();
                return result;
            }
            catch (Exception ex)
            {
                // On any failure the exception message is returned in place of the reply body, so
                // callers see it as ResponseBody.
                return ex.Message;
            }
            finally
            {
                // Runs on success and failure alike, ending the request and closing the reply
                // reader once it exists.
                req.Abort();
                if (reader != null)
                    reader.Close();
            }
        }
    }
}
