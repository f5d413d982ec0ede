/*
 * Sends request bodies to web services by POST and returns the reply as text, and fetches pages by
 * GET as UTF-8 text. Each static method builds its own request, so calls share no state and need
 * no set order. PostData uses a WebClient, logs any failure and returns an empty string. The two
 * XML posts use HttpWebRequest over HTTP 1.0 without keep-alive and return the exception message
 * in place of the reply. Get lets its exceptions reach the caller.
 */
using System;
using System.Text;
using System.Net;
using System.Runtime.CompilerServices;
using System.IO;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    public class HttpClientHelper : WebClient
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string PostData(string strUrl, string strParams, Encoding respEncode, Encoding reqEncode)
        {
            // Each call creates its own instance, and the using block disposes it on both success
            // and failure.
            using (HttpClientHelper webClient = new HttpClientHelper())
            {
                try
                {
                    // Sends the current Windows user's credentials to any server that asks for
                    // them.
                    webClient.Credentials = CredentialCache.DefaultCredentials;

                    // The header must be set before UploadData so that the server reads the body
                    // as form fields.
                    webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                    string s = strParams;
                    // The body is always ASCII-encoded, so strParams must already be URL-encoded
                    // text; for example, "a=1&b=x%20y" becomes 11 bytes.
                    Byte[] requestBytes = Encoding.ASCII.GetBytes(s);
                    //上传请求，同时接收返回数据
                    byte[] responseData = webClient.UploadData(strUrl, "POST", requestBytes);
                    return respEncode.GetString(responseData);
                }
                catch (Exception ex)
                {
                    // Network errors and HTTP error statuses both end here, so callers see an
                    // empty string and cannot tell a failure from an empty reply.
                    LogUtil.WriteException(ex);
                    return string.Empty;
                }
            }
        }
        #region 请求xml服务

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string PostXmlData(string strUrl, string strParams, Encoding reqEncode, Encoding respEncode)
        {
            string strRet = null;
            try
            {
                // Create picks the handler by URI scheme; a non-HTTP scheme yields a request that
                // is not an HttpWebRequest, so null is returned.
                HttpWebRequest req = WebRequest.Create(strUrl) as HttpWebRequest;
                if (req == null)
                {
                    return strRet;
                }
                // HTTP 1.0 with keep-alive off makes each call open and close its own connection.
                req.ProtocolVersion = HttpVersion.Version10;

                req.Method = "POST";
                req.KeepAlive = false;
                req.ContentType = "multipart/form-data";
                // The body is written and the stream closed before GetResponse, since the request
                // must be fully sent first.
                using (StreamWriter writer = new StreamWriter(req.GetRequestStream(), reqEncode))
                {
                    writer.Write(strParams);
                    writer.Close();
                }
                Stream wr = null;
                // GetResponse throws WebException for error status codes, so those replies go to
                // the catch block instead of being read.
                HttpWebResponse response = req.GetResponse() as HttpWebResponse;
                if (response != null)
                {
                    wr = response.GetResponseStream();
                }
                if (wr != null)
                {
                    using (StreamReader reader = new StreamReader(wr, respEncode))
                    {
                        strRet = reader.ReadToEnd();
                        reader.Close();
                    }
                }
                if (wr != null)
                {
                    wr.Close();
                }
                // Closing the response and aborting the request release the connection.
                if (response != null) response.Close();
                if (req != null) req.Abort();
            }
            catch (Exception ex)
            {
                // The exception text is returned as if it were the reply, so callers must inspect
                // the content to detect a failure.
                strRet = ex.Message;
            }
            return strRet;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string PostXmlDataNew(string strUrl, string strParams, Encoding reqEncode, Encoding respEncode)
        {
            // st stays null when no response stream is obtained, so strRet is null in that case.
            String st = null;
            string strRet = null;
            try
            {
                HttpWebRequest req = WebRequest.Create(strUrl) as HttpWebRequest;
                if (req == null)
                {
                    return st;
                }
                req.ProtocolVersion = HttpVersion.Version10;

                req.Method = "POST";
                req.KeepAlive = false;
                // Unlike PostXmlData, this method declares the body as text/xml.
                req.ContentType = "text/xml";
                StreamWriter writer = new StreamWriter(req.GetRequestStream(), reqEncode);
                writer.Write(strParams);
                writer.Close();
                Stream wr = null;
                HttpWebResponse response = req.GetResponse() as HttpWebResponse;
                if (response != null)
                {
                    wr = response.GetResponseStream();
                }
                if (wr != null)
                {
                    StreamReader reader = new StreamReader(wr, respEncode);
                    st = reader.ReadToEnd();
                    reader.Close();
                    wr.Close();
                }
                if (response != null) response.Close();
                req.Abort();                      //添加req.abort和wr.close提高性能以及释放tcp/ip资源
                strRet = st;
            }
            catch (Exception ex)
            {
                strRet = ex.Message;
            }
            return strRet;
        }

        #endregion 请求xml服务

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Get(string url)
        {
            Stream stream;
            // Nothing here catches exceptions, so URI errors, network errors and error status
            // codes are thrown to the caller.
            using (WebResponse webResponse = WebRequest.Create(url).GetResponse())
            {
                stream = webResponse.GetResponseStream();

                if (stream != null)
                {
                    // The reply is always decoded as UTF-8, whatever charset the server declares.
                    StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                    string strRet = reader.ReadToEnd();
                    reader.Close();
                    return strRet;
                }
                return null;
            }
        }
    }
}
