/*
 * Sends a string by HTTP POST and returns the server's reply as text, in two ways. PostData uses a
 * fresh instance of this WebClient subclass to upload the body as ASCII bytes with a
 * form-urlencoded header. PostXmlData builds an HttpWebRequest with HTTP/1.0, no proxy and no
 * keep-alive, and writes the body through a StreamWriter. Both log any exception through LogUtil:
 * PostData then returns an empty string and PostXmlData returns null. Note the encoding parameters
 * come in opposite orders in the two methods.
 */
using System;
using System.Text;
using System.IO;
using System.Net;
using DotNet.Utilities;

namespace DRARELOR.Scan.Utilities
{
    /// <summary>
    /// .net WebClient上传Http请求
    /// </summary>
    public class HttpClientHelper : WebClient
    {
        /// <summary>
        /// 发送Post请求到URL, 读取回传的内容(新方式)
        /// </summary>
        /// <param name="strUrl">URL地址</param>
        /// <param name="strParams">参数流</param>
        /// <param name="respEncode">应答编码</param>
        /// <param name="reqEncode">请求编码</param>
        /// <returns>服务器应答流</returns>
        public string PostData(string strUrl, string strParams, Encoding respEncode, Encoding reqEncode)
        {
            // A new client is created and disposed per call, so the credentials and headers set
            // below never stay on the instance the method is called on.
            using (HttpClientHelper Client = new HttpClientHelper())
            {
                try
                {
                    // Sends the current Windows user's credentials if the server asks for
                    // authentication.
                    Client.Credentials = CredentialCache.DefaultCredentials;
                    // Only the POST below is sent to the URL.
                    byte[] byTemp1;

                    Client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                    string strBuf;
                    string parameters = strParams;
                    // Encoding.ASCII turns each non-ASCII character into '?', so strParams must
                    // already be URL-encoded key=value pairs.
                    byte[] postData = Encoding.ASCII.GetBytes(parameters);
                    byTemp1 = Client.UploadData(strUrl, "POST", postData);
                    // respEncode must match the server's charset, or non-ASCII text in the reply
                    // comes out garbled.
                    strBuf = respEncode.GetString(byTemp1);
                    return strBuf;
                }
                catch (Exception ex)
                {
                    // A non-success HTTP status also throws a WebException here, so a failure
                    // looks the same as an empty reply.
                    LogUtil.WriteException(ex);
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// 发送Post请求到URL, 读取回传的内容(旧方式)
        /// </summary>
        /// <param name="strUrl">URL地址</param>
        /// <param name="strParams">参数流</param>
        /// <param name="reqEncode">请求编码</param>
        /// <param name="respEncode">应答编码</param>
        /// <returns>服务器应答流</returns>
        public string PostXmlData(string strUrl, string strParams, Encoding reqEncode, Encoding respEncode)
        {
            try
            {
                GC.Collect();

                // The "as" cast gives null for non-HTTP schemes, which makes the method return
                // null below.
                var req = WebRequest.Create(strUrl) as HttpWebRequest; //创建读取URL请求对象   
                if (req != null)
                {
                    req.Proxy = null;
                    req.Method = "POST";
                    req.KeepAlive = false;
                    req.ContentType = "multipart/form-data";
                    req.ProtocolVersion = HttpVersion.Version10;
                    // Closing the writer closes the request stream, which has to happen before
                    // GetResponse is called.
                    StreamWriter sw = new StreamWriter(req.GetRequestStream(), reqEncode);
                    sw.Write(strParams);
                    sw.Close();
                    string data = null;
                    // GetResponse throws for 4xx and 5xx statuses; the outer catch then returns
                    // null.
                    var rsp = req.GetResponse() as HttpWebResponse; //创建应答对象  
                    try
                    {
                    if (rsp != null)
                    {
                        Stream resStream = rsp.GetResponseStream(); //返回应答流  
                        if (resStream != null)
                        {
                            StreamReader sr = new StreamReader(resStream, respEncode);
                            data = sr.ReadToEnd();
                            sr.Close();
                            resStream.Close();
                        }
                        if (rsp != null)
                            rsp.Close();
                        // Clearing rsp after closing it stops the finally block from closing it
                        // again; the finally only acts when reading throws.
                        rsp = null;
                    }
                    }
                    finally
                    {
                        if (rsp != null)
                            rsp.Close();
                    }
                    if (req != null)
                    {
                        req.Abort();
                    }
                    req = null;
                    return data;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return null;
            }
        }
    }
}
