/*
 * Sends one signed request to an API gateway and turns the reply into a typed response object. A
 * concrete request supplies its name, content type, auth contract and body fields. Auth must run
 * first, because GatewayUrl and the body builders read AuthContract. Post records the body it is
 * given and the headers, sends them through Request and keeps the raw reply. CreateResponse reads
 * that stored reply, so it only has meaning after Post.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.IO;
using System.Net;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DRARELOR.Platform.API.Gateway
{
    public abstract class AbsApiRequest<T> where T : AbsApiResponse, new()
    {
        /// <summary>
        /// Raw text of the last sent body and reply; CreateResponse copies both onto every response
        /// it builds, including the empty fallback one.
        /// </summary>
        private string _requestBody;
        private Dictionary<string, string> _requestHeader;
        private string _responseBody;

        protected abstract string ApiName();
        protected abstract string ContentType { get; }


        public abstract void Auth(IApiClient client);
        protected abstract IDictionary<string, object> BuilderBodyParameters();
        internal abstract Dictionary<string, string> BuildeHeaderParameters();
        protected virtual int ReqTimeout
        {
            get { return 2000; }
        }
        protected virtual string Method { get { return "POST"; } }
        protected IAuthContract AuthContract { get; set; }
        /// <summary>
        /// Throws NullReferenceException until Auth has set AuthContract.
        /// </summary>
        internal virtual string GatewayUrl
        {
            get { return AuthContract.GatewayUrl; }
        }

        public virtual void Validate()
        {

        }
        internal virtual string GetBodyParameters()
        {
            return GetParametersString(BuilderBodyParameters());
        }

         
        /// <summary>
        /// Chooses JSON when ContentType equals application/json in any letter case; otherwise each
        /// pair is written as-is as key=value&amp;, so a:1 and b:"x" become "a=1&amp;b=x&amp;" with
        /// a trailing ampersand.
        /// </summary>
        private string GetParametersString(IDictionary<string, object> param)
        {
            if (ContentType.ToLower() == "application/json")
            {
                return JsonConvert.SerializeObject(param);
            }
            else
            {
                var sb = new StringBuilder();
                foreach (var key in param)
                {
                    sb.Append(string.Format("{0}={1}&", key.Key, key.Value));
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Builds the response in three passes: plain deserialization into T, then copying fields
        /// out of Data onto matching properties of T, then filling ResultData if it is still empty.
        /// </summary>
        public T CreateResponse()
        {
            T entity;
            try
            {
                entity = JsonConvert.DeserializeObject<T>(this._responseBody);

                // Data is replaced by the top-level key spelled exactly Data, or null when that
                // key is absent, whatever JSON name T maps onto Data.
                var jObject = (JObject)JsonConvert.DeserializeObject(this._responseBody);
                jObject.TryGetValue("Data", out JToken result);
                entity.Data = result;
            }
            catch
            {
                // A null or non-JSON reply, or a top-level value that is not an object, yields an
                // empty T, which still gets the raw bodies and URL below.
                entity = new T();
            }
            entity.RequestBody = _requestBody;
            entity.ResponseBody = _responseBody;
            entity.GatewayUrl = GatewayUrl;
            if (entity.Data != null)
            {
                if (entity.Data is JObject || entity.Data.GetType().IsGenericType)
                {
                    var properties = typeof(T).GetProperties();
                    foreach (PropertyInfo p in properties)
                    {
                        object[] attrs = p.GetCustomAttributes(typeof(JsonPropertyAttribute), false);
                        // Looks up each public property of T under its JsonProperty name, else its
                        // own name; a Data field named status would overwrite Status, for example.
                        string name = attrs.Length > 0 ? ((JsonPropertyAttribute)attrs[0]).PropertyName : p.Name;
                        if (((dynamic)entity.Data)[name] == null)
                        {
                            continue;
                        }
                        var jtoken = ((JObject)entity.Data)[name];
                        object val = null;
                        // Booleans and strings are taken directly; any other token is re-parsed
                        // into the property's type, and an exception there is not caught, so it
                        // leaves CreateResponse.
                        switch (jtoken.Type)
                        {
                            case JTokenType.Boolean:
                                bool.TryParse(jtoken.ToString(), out var b);
                                val = b;
                                break;
                            case JTokenType.String:
                                val = jtoken.ToString();
                                break;
                            default:
                                val = JsonConvert.DeserializeObject(jtoken.ToString(), p.PropertyType);
                                break;
                        }
                        p.SetValue(entity, val, null);
                    }
                }
                // ResultData is found by name, so only types derived from
                // AbsApiResponse<TArrayType> have it; the whole Data text is deserialized into its
                // type unless the walk above already set it.
                var pd = typeof(T).GetProperty("ResultData");
                if (pd != null && pd.GetValue(entity, null) == null)
                {
                    object t = JsonConvert.DeserializeObject(entity.Data.ToString(), pd.PropertyType);
                    pd.SetValue(entity, t, null);
                }
            }
            return entity;
        }

        /// <summary>
        /// Request reads _requestHeader, so headers are built first; if Request throws,
        /// _responseBody keeps its previous value.
        /// </summary>
        internal string Post(string bodyParam, Encoding encoding, int requestTimeout)
        {
            _requestBody = bodyParam;
            _requestHeader = BuildeHeaderParameters();
            return _responseBody=Request(GatewayUrl, bodyParam, Method, encoding, ContentType, requestTimeout);
        }



        private string Request(string url, string postData,
            string method,
            Encoding encoding = null,
            string contentType = null,
            int requestTimeout = 0,
            CookieContainer cookie = null)
        {
            if (encoding == null)
            {
                encoding = Encoding.UTF8;
            }
            HttpWebRequest request = null;
            WebResponse response = null;

            byte[] data = encoding.GetBytes(postData);
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);

                request.Method = method.ToUpper();
                request.ContentType = contentType ?? "application/x-www-form-urlencoded";
                // The encoded byte count, not the character count: with UTF-8 a body of "é" gives
                // 2.
                request.ContentLength = data.Length;
                // Zero or negative falls back to ReqTimeout, 2000 ms unless overridden.
                request.Timeout = requestTimeout > 0 ? requestTimeout : ReqTimeout;
                if (_requestHeader != null)
                {
                    foreach (var header in _requestHeader)
                    {
                        // Content-Type must go through the property because HttpWebRequest rejects
                        // it in the Headers collection; a supplied Content-Type overrides the one
                        // set above.
                        if (string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                            request.ContentType = header.Value;
                        else
                            request.Headers[header.Key] = header.Value;
                    }
                }

                if (cookie != null)
                {
                    request.CookieContainer = cookie;
                }

                // GET sends no body; every other method writes the encoded bytes.
                if (request.Method != "GET")
                {
                    using (Stream writer = request.GetRequestStream())
                    {
                        writer.Write(data, 0, data.Length);
                        writer.Close();
                    }
                }

                // Non-success status codes throw WebException here, uncaught, so they reach the
                // caller of Post.
                response = request.GetResponse();
                using (HttpWebResponse _response = (HttpWebResponse)response)
                {
                    if (cookie != null)
                    {
                        _response.Cookies = cookie.GetCookies(request.RequestUri);
                    }

                    string result;
                    using (Stream reader = _response.GetResponseStream())
                    {
                        using (StreamReader _reader = new StreamReader(reader, encoding))
                        {
                            result = _reader.ReadToEnd();

                            _reader.Close();
                        }
                        reader.Close();
                    }

                    _response.Close();

                    return result;
                }
            }
            finally
            {
                if (response != null) response.Close();
                if (request != null) request.Abort();
            }
        }
    }
    [Serializable]
    public abstract class AbsApiResponse
    {
        public virtual bool Status { get; set; }
        public virtual string StatusCode { get; set; }
        public virtual string StatusMessage { get; set; }
        public virtual string ResponseBody { get; set; }
        public virtual string RequestBody { get; set; }
        public string GatewayUrl { get; internal set; }
        protected internal virtual object Data { get; set; }
    }
    /// <summary>
    /// Adds a typed ResultData that CreateResponse fills from Data by reflection.
    /// </summary>
    [Serializable]
    public abstract class AbsApiResponse<TArrayType> : AbsApiResponse
    {
        /// <summary>
        /// 业务数据
        /// </summary>
        public virtual TArrayType ResultData { get; set; }
    }
}
