/*
 * Sends HTTP POST requests and returns the reply body as a string. PostData uses a per-call
 * WebClient subclass with a form-encoded body. PostXmlData builds an HttpWebRequest by hand over
 * HTTP/1.0 without keep-alive. Neither method throws: on failure each logs the exception message
 * through LogHelper and returns a fallback, an empty string for PostData and null for PostXmlData.
 */
#region 命名空间引用
using System;
using System.Text;
using System.Net;
using System.IO;
#endregion

namespace DRARELOR.ReceiptEntry.Utilities
{
    /// <summary>
    /// Deriving from WebClient lets PostData create its own instance in a using block, so each call
    /// gets a fresh client that is disposed when the call ends.
    /// </summary>
    public class HttpClientHelper : WebClient
    {
        /// <summary>
        /// 以POST方式请求Url得到返回X信息
        /// </summary>
        /// <param name="strUrl">请求Url</param>
        /// <param name="strParams">请求参数</param>
        /// <returns>String</returns>
        public static string PostData(string strUrl, string strParams, Encoding respEncode, Encoding reqEncode)
        {
            using (HttpClientHelper httpWeb = new HttpClientHelper())
            {
                try
                {
                    //采取POST方式必须加的Header 
                    httpWeb.Credentials = CredentialCache.DefaultCredentials;
                    httpWeb.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                    string parms = strParams;
                    // strParams is encoded as ASCII, which turns each non-ASCII character into
                    // '?'. The reply bytes are later decoded with respEncode.
                    byte[] postData = Encoding.ASCII.GetBytes(parms);
                    //respEncode“下级主机”接受数据编码格式；
                    //reqEncode，请求网址编码类型
                    byte[] responseData = httpWeb.UploadData(strUrl, "POST", postData);//得到返回字符流 
                    return respEncode.GetString(responseData);
                }
                catch (Exception e)
                {
                    LogHelper logHelper = new LogHelper();
                    logHelper.WriteLog(e.Message);
                    // Any failure ends here with an empty string. This includes a non-success HTTP
                    // status, which UploadData raises as a WebException.
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// 拍照签收XML字符请求发送
        /// </summary>
        /// <param name="strUrl">请求的URL</param>
        /// <param name="strParams">请求POST的数据</param> 
        /// <param name="reqEncode">请求数据编码</param> 
        /// <param name="respEncode">返回数据编码</param>
        /// <returns>HTTP服务端返回值</returns>
        public static string PostXmlData(string strUrl, string strParams, Encoding reqEncode, Encoding respEncode)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(strUrl) as HttpWebRequest;
                string soap = null;
                // WebRequest.Create makes a non-HTTP request for schemes such as file or ftp. The
                // as-cast then gives null, and the method returns null without sending anything.
                if (request != null)
                {
                    request.Method = "POST";
                    request.KeepAlive = false;
                    request.ContentType = "multipart/form-data";
                    request.ProtocolVersion = HttpVersion.Version10;

                    // The body is written as raw text in reqEncode. Disposing the writer closes
                    // the request stream, which has to happen before GetResponse is called.
                    using (var writer = new StreamWriter(request.GetRequestStream(), reqEncode))
                    {
                        writer.Write(strParams);
                        writer.Close();
                    }

                    // GetResponse throws a WebException for error statuses. Those replies
                    // therefore reach the catch and return null instead of a body.
                    using (var response = request.GetResponse() as HttpWebResponse)
                    {
                        if (response != null)
                        {
                            Stream stream = response.GetResponseStream();
                            if (stream != null)
                            {
                                using (var reader = new StreamReader(stream, respEncode))
                                {
                                    soap = reader.ReadToEnd();
                                    reader.Close();
                                    stream.Close();
                                }
                            }
                        }
                    }
                }
                return soap;
            }
            catch (Exception e)
            {
                LogHelper logHelper = new LogHelper();
                logHelper.WriteLog(e.Message);
                return null;
            }
        }   
    }
}
