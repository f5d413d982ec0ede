using System;
using System.Text;
using System.Net;
using DotNet.Utilities;
using System.IO;

namespace DRARELOR.WayBill.Utilities
{
    public class HttpClientHelper:WebClient
    {
        public static string PostData(string strUrl, string strParams, Encoding respEncode, Encoding reqEncode)
       
         {
            HttpClientHelper webClient = null;
            try
            {
                webClient = new HttpClientHelper();
                webClient.Credentials = CredentialCache.DefaultCredentials;

                webClient.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                //构造要POST的数据
                string postString = strParams;
                // Parameters must already be URL-encoded ASCII. Encoding.ASCII turns any other
                // character into '?'.
                byte[] postBytes = Encoding.ASCII.GetBytes(postString);
                //转换字节数组

                byte[] soapByte = webClient.UploadData(strUrl, "POST", postBytes);
                return respEncode.GetString(soapByte);
              }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                // On any failure the exception is logged and an empty string is returned, so
                // callers cannot tell a failure from an empty reply.
                return string.Empty;
            }
            finally
            {
                if (webClient != null)
                {
                    webClient.Dispose();
                }
            }

        }


        public static string PostXmlData(string strUrl, string strParams, Encoding reqEncode, Encoding respEncode)
        {
            string result = null;
            HttpWebResponse hwr = null;
            Stream s = null;
            HttpWebRequest request = null;

            try
            {
                request = WebRequest.Create(strUrl) as HttpWebRequest;
                if (request == null)
                {
                    // WebRequest.Create gives a non-HTTP request for other schemes, so the result
                    // here is null.
                    return result;
                }
                request.Method = "POST";
                request.ContentType = "multipart/form-data";
                // HTTP 1.0 with KeepAlive off closes the connection after each call instead of
                // reusing it.
                request.ProtocolVersion = System.Net.HttpVersion.Version10;
                
                request.KeepAlive = false;

                StreamWriter sw = new StreamWriter(request.GetRequestStream(), reqEncode);
                sw.Write(strParams);
                // Closing the writer flushes and finishes the request body. It must happen before
                // GetResponse.
                sw.Close();

                hwr = request.GetResponse() as HttpWebResponse;

                if (hwr != null)
                {
                    s = (System.IO.Stream)(hwr.GetResponseStream());
                    if (s != null)
                    {
                        StreamReader sr = new StreamReader(s, respEncode);
                        result = sr.ReadToEnd();
                        sr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                // Failures come back as the exception message in place of the reply text, so
                // callers get a string either way.
                result = e.Message;                
            }
            finally
            {
                if (hwr != null)
                {
                    hwr.Close();
                }
                if (s != null)
                {
                    s.Close();
                }
                if (request != null)
                {
                    // Abort releases anything the request still holds, even when the response was
                    // read.
                    request.Abort();
                }
            }

            return result;
        }

        public static string Get(string url)
        {
            System.IO.Stream stream = null;
            string retString = "";
            try
            {
                // This method has no catch, so network and HTTP errors propagate to the caller.
                WebRequest request = WebRequest.Create(url);
                WebResponse response = request.GetResponse();
                stream = response.GetResponseStream();
                if (stream == null)
                {
                    // Returns null here, unlike the empty string it starts with.
                    return null;
                }
                StreamReader reader = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
                retString = reader.ReadToEnd();
                reader.Close();
                return retString;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
    }
}
