/*
 * Sends HTTP requests to a URL and returns the response body as a string. PostData posts
 * form-urlencoded bytes through a fresh instance of this WebClient subclass, logging any exception
 * and returning an empty string. PostXmlData writes the parameters to an HttpWebRequest over
 * HTTP/1.0 and returns the exception message text when any step fails. Get decodes a response as
 * UTF-8 and lets exceptions reach the caller. The static methods share no state; each creates and
 * releases its own request objects.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using DotNet.Utilities;
using Newtonsoft.Json;


namespace DRARELOR.KDGJPrint.Utilities
{
    public class HttpClientHelper : WebClient
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PostData(string strUrl, string strParams, System.Text.Encoding respEncode, System.Text.Encoding reqEncode)
        {
            HttpClientHelper clientHelper = new HttpClientHelper();

            try
            {
                // Sends the current process user's default network credentials with both requests
                // made by this client.
                clientHelper.Credentials = CredentialCache.DefaultCredentials;
                byte[] resultBytes;

                resultBytes = clientHelper.DownloadData(strUrl);

                // The header is added after DownloadData, so only the POST carries it.
                clientHelper.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                byte[] postData = Encoding.ASCII.GetBytes(strParams);

                // The response bytes of the POST replace those of the earlier download and are
                // decoded with respEncode.
                resultBytes = clientHelper.UploadData(strUrl, "POST", postData);

                string response = respEncode.GetString(resultBytes);
                return response;
            }
            catch (Exception ex)
            {
                // The caller cannot tell a failed request from an empty response body.
                LogUtil.WriteException(ex);
                return string.Empty;
            }
            finally
            {
                // Runs on both the success and the exception path, so the client is released
                // either way.
                if (clientHelper != null)
                    clientHelper.Dispose();
            }
        }
        /// <summary>
        /// 通过HttpWebRequest(POST)方式发送数据
        /// </summary>
        /// <param name="reqEncode">请求编码</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string PostXmlData(string strUrl, string strParams, System.Text.Encoding reqEncode, System.Text.Encoding respEncode)
        {
            string respHtml = null;

            try
            {
                HttpWebRequest request = WebRequest.Create(strUrl) as HttpWebRequest;
                bool bolRequest = request != null;

                if (bolRequest)
                {
                    request.Method = "POST";
                    request.KeepAlive = false;
                    request.ContentType = "multipart/form-data";
                    // HTTP/1.0 with KeepAlive off makes each call open and close its own
                    // connection.
                    request.ProtocolVersion = HttpVersion.Version10;

                    // Disposing the writer closes the request stream, which has to happen before
                    // GetResponse sends the request.
                    using (StreamWriter stmWriter = new StreamWriter(request.GetRequestStream(), reqEncode))
                    {
                        stmWriter.Write(strParams);
                        stmWriter.Close();
                    }

                    HttpWebResponse response = request.GetResponse() as HttpWebResponse;

                    if (response != null)
                    {
                        Stream respStream = response.GetResponseStream();

                        if (respStream != null)
                        {
                            StreamReader sr;

                            using (sr = new StreamReader(respStream, respEncode))
                                respHtml = sr.ReadToEnd();

                            respStream.Close();
                        }

                        response.Close();
                    }

                    request.Abort();
                }
            }
            catch (Exception ex)
            {
                // The error text is returned in place of a body, so callers receive it as if the
                // server had sent it.
                respHtml = ex.Message;
            }

            // Stays null when the request is not an HttpWebRequest or there is no response or
            // response stream.
            return respHtml;
        }
        /// <summary>
        /// 通过HttpWebRequest(GET)方式获取数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Get(string url)
        {
            string strReturn;

            System.Net.WebRequest webRequest = WebRequest.Create(url);
            using (System.Net.WebResponse webResponse = webRequest.GetResponse())
            {
                System.IO.Stream postData = webResponse.GetResponseStream();
                bool bolPostData = postData != null;
                StreamReader reader;

                if (bolPostData)
                {
                    // The body is always decoded as UTF-8, whatever charset the server declares.
                    reader = new System.IO.StreamReader(postData, Encoding.GetEncoding("UTF-8"));
                    string strResult = reader.ReadToEnd();
                    reader.Close();

                    strReturn = strResult;
                }
                else
                    strReturn = null;
            }

            return strReturn;
        }
    }
}
