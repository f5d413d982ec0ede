/*
 * Sends HTTP GET and POST requests and returns either the raw response text or that text
 * deserialized into T by JsonNetHelper. Every synchronous method gets its request from
 * CreateRequest. For https URLs, CreateRequest sets process-wide ServicePointManager certificate
 * validation and TLS 1.2 before creating the request, and most methods then add caller headers
 * through addHeader. GET overloads that take parameters build a query string: getParamaters turns
 * an object into name/value pairs using a per-type property map cached in requestParamater, and
 * formatPostParameters URL-encodes the pairs and prefixes "?". Multipart uploads write
 * boundary-delimited parts straight into the request stream, from local file paths or from
 * in-memory FileUploadInfo buffers. The synchronous methods rethrow exceptions unchanged, while
 * the async upload wraps them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>
    /// Stateless apart from the requestParamater cache and the global ServicePointManager settings
    /// written by CreateRequest, so its methods can be called from any thread.
    /// </summary>
    public static class HttpWebRequestHelper
    {

        /// <summary>
        /// Cache keyed by the parameter type. Each entry maps a query-string name (the JsonProperty
        /// name if present, otherwise the property name) to its PropertyInfo. It is filled once per
        /// type by getParamaters through GetOrAdd, so reflection runs only on the first call for a
        /// type. The inner dictionaries are only read after they are stored.
        /// </summary>
        private static ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>> requestParamater = new ConcurrentDictionary<Type, Dictionary<string, PropertyInfo>>();

        /// <summary>
        /// An in-memory file for the multipart uploads. ParamsName becomes the form field name,
        /// FileName the filename in Content-Disposition, and Content the part body. Content must be
        /// set before upload, because both upload paths read it directly.
        /// </summary>
        public class FileUploadInfo
        {
            private string name;
            private string paramName;
            private byte[] bytes = null;

            public string FileName
            {
                get
                {
                    return this.name;
                }

                set
                {
                    this.name = value;
                }
            }

            public string ParamsName
            {
                get
                {
                    return this.paramName;
                }

                set
                {
                    this.paramName = value;
                }
            }

            public byte[] Content
            {
                get
                {
                    return this.bytes;
                }

                set
                {
                    this.bytes = value;
                }
            }
        }

        /// <summary>
        /// Serializes parameters to JSON and sends them as a UTF-8 request body, then returns the
        /// response body as text. A null or empty url, or null parameters, returns null without
        /// sending anything. No timeout is set, so the HttpWebRequest defaults apply.
        /// </summary>
        public static string Post(string url, Dictionary<string, string> header, object parameters)
        {
            if (string.IsNullOrEmpty(url) || parameters == null) return null;

            try
            {
                var strJsonParameters = JsonNetHelper.SerializeObject(parameters);
                // ContentLength must count bytes, not characters: {"a":"中"} is 9 characters but 11
                // UTF-8 bytes, because 中 takes 3 bytes.
                byte[] postData = Encoding.UTF8.GetBytes(strJsonParameters);
                HttpWebRequest request = CreateRequest(url);
                addHeader(request, header);
                // The connection is closed after this single exchange instead of being returned to
                // the pool.
                request.KeepAlive = false;
                request.Method = "POST";
                // Set before GetRequestStream, and it must equal the number of bytes written
                // below, or the write fails.
                request.ContentLength = postData.Length;
                request.ContentType = "application/json";

                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(postData, 0, postData.Length);
                    newStream.Close();
                }

                // GetResponse throws WebException for error status codes such as 404 or 500, so
                // callers get an exception rather than the error body.
                using (WebResponse response = request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader sr = new StreamReader(responseStream))
                {
                    // The StreamReader decodes as UTF-8 unless the body starts with a byte-order
                    // mark; the response charset header is not consulted.
                    string results = sr.ReadToEnd();

                    responseStream.Close();
                    sr.Close();
                    response.Close();
                    return results;
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        /// <summary>
        /// Same as the first Post, but timeout (milliseconds) applies both to waiting for the
        /// stream or response (Timeout) and to each read or write on them (ReadWriteTimeout). For
        /// example, 3000 gives up after 3 seconds at either stage.
        /// </summary>
        public static string Post(string url, Dictionary<string, string> header, object parameters,int timeout)
        {
            if (string.IsNullOrEmpty(url) || parameters == null) return null;

            try
            {
                var strJsonParameters = JsonNetHelper.SerializeObject(parameters);
                byte[] postData = Encoding.UTF8.GetBytes(strJsonParameters);
                HttpWebRequest request = CreateRequest(url);
                addHeader(request, header);
                request.KeepAlive = false;
                request.Method = "POST";
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                request.ContentLength = postData.Length;
                request.ContentType = "application/json";

                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(postData, 0, postData.Length);
                    newStream.Close();
                }

                using (WebResponse response = request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader sr = new StreamReader(responseStream))
                {
                    string results = sr.ReadToEnd();

                    responseStream.Close();
                    sr.Close();
                    response.Close();
                    return results;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The body is an already serialized string sent as is, and the reply is deserialized into
        /// T. Null parameters return default(T), but an empty string is still posted with
        /// ContentLength 0. The timeout defaults to 5000 ms.
        /// </summary>
        public static T Post<T>(string url, Dictionary<string, string> header, string parameters, int timeout = 5000)
        {
            if (string.IsNullOrEmpty(url) || parameters == null) return default(T);

            try
            {
                var strJsonParameters = parameters;
                byte[] postData = Encoding.UTF8.GetBytes(strJsonParameters);
                HttpWebRequest request = CreateRequest(url);
                addHeader(request, header);
                request.KeepAlive = false;
                request.Method = "POST";
                request.Timeout = timeout;
                request.ReadWriteTimeout = timeout;
                request.ContentLength = postData.Length;
                request.ContentType = "application/json";

                using (Stream newStream = request.GetRequestStream())
                {
                    newStream.Write(postData, 0, postData.Length);
                    newStream.Close();
                }
                //读取响应
                using (WebResponse response = request.GetResponse())
                using (var httpResponse = (Stream)response.GetResponseStream())
                using (StreamReader sr = new StreamReader(httpResponse))
                {
                    string results = sr.ReadToEnd();

                    httpResponse.Close();
                    sr.Close();

                    // The response itself is released by the enclosing using when this return
                    // leaves the block.
                    return JsonNetHelper.DeserializeObject<T>(results);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 上传本地文件
        /// </summary>
        /// <param name="url">上传地址</param>
        /// <param name="files">参数名>本地文件路径</param>
        /// <param name="data">额外的参数</param>
        public static T PostFormData<T>(string url, Dictionary<string, string> files, NameValueCollection data)
        {
            // The hex form of the current tick count separates the parts. The same string goes
            // into the Content-Type header below, so the server can find the part boundaries.
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            // Every part, whether a text field or a file, begins with "--boundary" plus CRLF.
            byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "\r\n");
            // The closing delimiter "--boundary--" plus CRLF, written once after the last part.
            byte[] newLineBytes = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");

            try
            {
                HttpWebRequest httpWebRequest = CreateRequest(url);
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                // Unlike the JSON methods, the connection is kept alive. The process's default
                // credentials are offered if the server asks for authentication.
                httpWebRequest.KeepAlive = true;
                httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // No ContentLength is set. With the default AllowWriteStreamBuffering, the bytes
                // written here are buffered so the length can be sent when GetResponse is called.
                using (Stream memStream = httpWebRequest.GetRequestStream())
                {
                    var formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
                    if (data != null)
                    {
                        // Each text field is written as boundary line, header, blank line, value,
                        // CRLF. For example, key "id" with value "7" becomes --boundary, then
                        // Content-Disposition: form-data; name="id", an empty line, then 7.
                        foreach (string key in data.Keys)
                        {
                            memStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                            string formitem = string.Format(formdataTemplate, key, data[key]);
                            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                            memStream.Write(formitembytes, 0, formitembytes.Length);
                        }
                    }

                    if (files.IsNotNull())
                    {
                        string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n\r\n";
                        var buffer = new byte[1024];
                        var bytesRead = 0;
                        // Each entry maps a form field name to a local path. Only the file name
                        // part of the path is sent, so C:\scan\a.jpg is sent as a.jpg.
                        foreach (var file in files)
                        {
                            memStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                            string header = string.Format(headerTemplate, file.Key, System.IO.Path.GetFileName(file.Value));
                            byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                            memStream.Write(headerbytes, 0, headerbytes.Length);
                            // The file opens read-only and still allows other readers. A missing
                            // path throws here, after some parts have already been written.
                            using (var fileStream = new System.IO.FileStream(file.Value, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                            {
                                // Copies in chunks of up to 1024 bytes. Read returns 0 only at end
                                // of file, and only bytesRead bytes are written, so a final short
                                // chunk is not padded.
                                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    memStream.Write(buffer, 0, bytesRead);
                                }
                            }
                            // The CRLF ends the file body before the next boundary or the closing
                            // delimiter.
                            byte[] crlfBytes = System.Text.Encoding.ASCII.GetBytes("\r\n");
                            memStream.Write(crlfBytes, 0, crlfBytes.Length);
                        }
                    }
                    // Must come last; the server treats everything after it as outside the form.
                    memStream.Write(newLineBytes, 0, newLineBytes.Length);
                }
                var result = string.Empty;
                // Disposing the request stream above completes the body, so GetResponse can now
                // send it and wait for the reply.
                var response = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var sr = new System.IO.StreamReader(response.GetResponseStream()))
                {
                    result = sr.ReadToEnd();
                }
                response.Close();
                // The reply text is deserialized into T, for example an upload result object.
                return JsonNetHelper.DeserializeObject<T>(result);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 上传参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="files"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T PostFormData<T>(string url, List<FileUploadInfo> files, NameValueCollection data)
        {
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "\r\n");
            byte[] newLineBytes = System.Text.Encoding.ASCII.GetBytes("--" + boundary + "--\r\n");

            try
            {
                HttpWebRequest httpWebRequest = CreateRequest(url);
                httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                httpWebRequest.Method = "POST";
                httpWebRequest.KeepAlive = true;
                httpWebRequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                using (Stream memStream = httpWebRequest.GetRequestStream())
                {
                    var formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}\r\n";
                    if (data != null)
                    {
                        foreach (string key in data.Keys)
                        {
                            memStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                            string formitem = string.Format(formdataTemplate, key, data[key]);
                            byte[] formitembytes = System.Text.Encoding.UTF8.GetBytes(formitem);
                            memStream.Write(formitembytes, 0, formitembytes.Length);
                        }
                    }

                    if (files.IsNotNull())
                    {
                        string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n\r\n";
                        foreach (var file in files)
                        {
                            memStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                            // FileName is used verbatim, with no path stripping, so any directory
                            // in it is sent to the server.
                            string header = string.Format(headerTemplate, file.ParamsName, file.FileName);
                            byte[] headerbytes = System.Text.Encoding.UTF8.GetBytes(header);
                            memStream.Write(headerbytes, 0, headerbytes.Length);
                            // The whole buffer is written in one call; its length is
                            // Content.Length.
                            memStream.Write(file.Content, 0, file.Content.Length);
                            byte[] crlfBytes = System.Text.Encoding.ASCII.GetBytes("\r\n");
                            memStream.Write(crlfBytes, 0, crlfBytes.Length);
                        }
                    }
                    memStream.Write(newLineBytes, 0, newLineBytes.Length);
                }
                var result = string.Empty;
                // Here the response is disposed by using, which also releases the connection if
                // reading throws.
                using (var response = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    using (var sr = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        result = sr.ReadToEnd();
                    }
                }
                return JsonNetHelper.DeserializeObject<T>(result);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// 上传参数
        /// </summary>
        /// <param name="url"></param>
        /// <param name="files"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static async Task<T> PostFormDataAsync<T>(string url, List<FileUploadInfo> files, NameValueCollection data)
        {
            try
            {
                using (var content = new System.Net.Http.MultipartFormDataContent())
                {
                    if (data != null)
                    {
                        foreach (var key in data.Keys)
                        {
                            // NameValueCollection keys enumerate as object, hence ToString. A null
                            // value is sent as an empty string instead of failing.
                            content.Add(new System.Net.Http.StringContent((data[key.ToString()] ?? "").ToString()), key.ToString());
                        }
                    }

                    // False for both a null list and an empty one, so no file parts are added in
                    // either case.
                    if (files?.Count > 0)
                    {
                        foreach (var file in files)
                        {
                            // Every file part is labelled application/octet-stream, whatever its
                            // actual type.
                            var fileContent = new System.Net.Http.ByteArrayContent(file.Content);
                            fileContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
                            content.Add(fileContent, file.ParamsName, file.FileName);
                        }
                    }

                    using (var message = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, url))
                    {
                        message.Content = content;
                        using (var response = await HttpClientFileUploadFactory.GetHttpsClient().SendAsync(message))
                        {
                            // Throws HttpRequestException for any non-2xx status, before the body
                            // is deserialized.
                            response.EnsureSuccessStatusCode();
                            return JsonNetHelper.DeserializeObject<T>(await response.Content.ReadAsStringAsync());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the status check above, is wrapped in a plain Exception
                // whose message carries the original one. Callers looking for a specific type must
                // inspect InnerException.
                throw new Exception("上传接口报错：" + ex.Message, ex);
            }
        }

        /// <summary>
        /// GET with a User-Agent and a timeout that defaults to 5000 ms, deserializing the reply
        /// into T.
        /// </summary>
        public static T Get<T>(string url, string userAgent, Dictionary<string, string> header, int timeout = 5000)
        {
            if (string.IsNullOrEmpty(url)) return default(T);

            try
            {
                HttpWebRequest webrequest = CreateRequest(url);
                webrequest.UserAgent = userAgent;
                addHeader(webrequest, header);
                webrequest.Timeout = timeout;
                webrequest.ReadWriteTimeout = timeout;
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return JsonNetHelper.DeserializeObject<T>(results);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A call with exactly these three arguments binds here, not to the overload with the
        /// optional timeout, because C# prefers a candidate without defaulted parameters; the
        /// HttpWebRequest default timeouts then apply.
        /// </summary>
        public static T Get<T>(string url, string userAgent, Dictionary<string, string> header)
        {
            if (string.IsNullOrEmpty(url)) return default(T);

            try
            {
                HttpWebRequest webrequest = CreateRequest(url);
                webrequest.UserAgent = userAgent;
                addHeader(webrequest, header);

                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return JsonNetHelper.DeserializeObject<T>(results);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same request as the overload above, but it returns the raw body text without
        /// deserializing it.
        /// </summary>
        public static string Get(string url, string userAgent, Dictionary<string, string> header)
        {
            if (string.IsNullOrEmpty(url)) return null;

            try
            {
                HttpWebRequest webrequest = CreateRequest(url);

                webrequest.UserAgent = userAgent;
                addHeader(webrequest, header);
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return results;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The Content-Type header is sent even though a GET has no body; the timeout covers both
        /// connecting and reading.
        /// </summary>
        public static T Get<T>(string url, Dictionary<string, string> header, int timeout = 5000)
        {
            if (string.IsNullOrEmpty(url)) return default(T);

            try
            {
                HttpWebRequest webrequest = CreateRequest(url);
                addHeader(webrequest, header);
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                webrequest.ContentType = "application/json";
                webrequest.Timeout = timeout;
                webrequest.ReadWriteTimeout = timeout;
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return JsonNetHelper.DeserializeObject<T>(results);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public static string Get<T>(string url, Dictionary<string, string> header,T parameters)
        {
            if (string.IsNullOrEmpty(url) || parameters == null) return null;

            try
            {
                //构造http请求的对象  
                string post = string.Format("{0}{1}", url,
                    getParamaters<T>(parameters));

                HttpWebRequest webrequest = CreateRequest(post);
                addHeader(webrequest, header);
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                webrequest.ContentType = "application/json";
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return results;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// T is the response type, and T1 is the parameter object turned into the query string by
        /// getParamaters.
        /// </summary>
        public static T Get<T, T1>(string url, Dictionary<string, string> header, T1 parameters)
        {
            if (string.IsNullOrEmpty(url) || parameters == null) return default(T);

            try
            {
                var parms = getParamaters(parameters);

                HttpWebRequest webrequest = CreateRequest(string.Format("{0}{1}", url, parms));
                addHeader(webrequest, header);
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                webrequest.ContentType = "application/json";
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return JsonNetHelper.DeserializeObject<T>(results);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unlike the object-parameter overloads, a null or empty dictionary is allowed and leaves
        /// the url unchanged.
        /// </summary>
        public static T Get<T>(string url, Dictionary<string, string> header, Dictionary<string, string> parameters)
        {
            if (string.IsNullOrEmpty(url)) return default(T);

            try
            {
                //构造http请求的对象  
                string post = string.Format("{0}{1}", url,
                    formatPostParameters(parameters));

                HttpWebRequest webrequest = CreateRequest(post);

                addHeader(webrequest, header);
                webrequest.KeepAlive = false;
                webrequest.Method = "GET";
                //发送请求并获取相应回应数据  
                var responseStream = webrequest.GetResponse().GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                var results = sr.ReadToEnd();
                responseStream.Close();
                sr.Close();
                return JsonNetHelper.DeserializeObject<T>(results);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Copies each header pair onto the request. WebHeaderCollection throws ArgumentException
        /// for restricted headers such as Content-Type or User-Agent, which must go through the
        /// request properties instead. A null or empty dictionary adds nothing.
        /// </summary>
        private static void addHeader(this HttpWebRequest request, Dictionary<string, string> header)
        {
            if (header != null && header.Count > 0)
            {
                foreach (var item in header)
                {
                    request.Headers.Add(item.Key, item.Value);
                }
            }
        }


        /// <summary>
        /// The property map comes from the static type T1, not the runtime type. A value passed as
        /// a base type or object contributes only that type's public properties. Two properties
        /// that resolve to the same name make Dictionary.Add throw inside the GetOrAdd factory.
        /// </summary>
        private static string getParamaters<T1>(T1 parmaters)
        {
            var properties = requestParamater.GetOrAdd(typeof(T1), type =>
            {
                var list = new Dictionary<string, PropertyInfo>();
                foreach (var parameter in type.GetProperties())
                {
                    var jsonProperty = parameter.GetCustomAttribute<JsonPropertyAttribute>();

                    if (jsonProperty != null)
                    {
                        list.Add(jsonProperty.PropertyName, parameter);
                    }
                    else
                    {
                        list.Add(parameter.Name, parameter);
                    }
                }

                return list;
            });

            var dic = new Dictionary<string, string>();
            // A null argument still fills the cache for T1 but yields no query string.
            if (parmaters == null) return string.Empty;

            foreach (var item in properties)
            {
                // Properties whose value is null are left out, and the rest are converted with
                // ToString. For example, Page=2 under [JsonProperty("page")] plus a null Name
                // gives "?page=2".
                var valObject = item.Value.GetValue(parmaters);
                if (valObject != null)
                {
                    dic.Add(item.Key, valObject.ToString());
                }
            }

            return formatPostParameters(dic);
        }

        /// <summary>
        /// Builds "?k=v&amp;k=v" in dictionary enumeration order, URL-encoding keys and values. For
        /// example, {"q":"a b","n":"1"} gives "?q=a+b&amp;n=1", since UrlEncode writes a space as
        /// "+". Null or empty input returns an empty string.
        /// </summary>
        private static string formatPostParameters(Dictionary<string, string> parameters)
        {
            if (parameters == null || parameters.Count == 0)
                return string.Empty;

            var sb = new StringBuilder();
            foreach (var key in parameters.Keys)
            {
                //Url编码，避免中文产生乱码
                sb.Append(HttpUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(parameters[key]) + "&");
            }

            //去除尾部的"&"符号
            sb.Length -= 1;
            // At this point the trailing "&" has been removed, so the pairs only need the leading
            // "?".
            var post = string.Empty;
            if (sb.Length > 0)
            {
                post = "?" + sb.ToString();
            }
            return post;
        }

        /// <summary>
        /// For an https URL (prefix matched case-insensitively), sets the global
        /// ServicePointManager certificate callback and restricts SecurityProtocol to TLS 1.2,
        /// which affects every later HttpWebRequest connection in the process. It then forces
        /// HTTP/1.0 on that request. A URL with a non-HTTP scheme makes the "as" cast return null.
        /// </summary>
        private static HttpWebRequest CreateRequest(string url)
        {

            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // A new callback is assigned on every https request, replacing any callback set
                // elsewhere in the process.
                ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                request = WebRequest.Create(url) as HttpWebRequest;
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else
            {
                request = WebRequest.Create(url) as HttpWebRequest;
            }
            return request;

        }

        /// <summary>
        /// Returns true only when there are no SslPolicyErrors, so a name mismatch, an untrusted
        /// chain or a missing certificate all fail the handshake.
        /// </summary>
        private static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }
    }

}
