/*
 * Sends form-encoded POST or query-string GET requests through HttpWebRequest and returns the
 * whole response body as one string. Both methods are static and share no state. Each call builds
 * one request, reads the response to its end, then closes the reader and the response before
 * returning.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using Color = System.Drawing.Color;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DRARELOR.WayBill.Business
{
    public class BillPrintUtilities
    {
        /// <summary>
        /// 通过POST请求获得数据
        /// </summary>
        /// <param name="Url">地址</param>
        /// <param name="postDataStr">参数</param>
        /// <returns></returns>
        public static string HttpPost(string Url, string postDataStr)
        {
            // Nothing here catches exceptions, so failures from WebRequest.Create, the request
            // stream or GetResponse propagate to the caller.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // The declared length has to equal the bytes actually sent; the ASCII writer below
            // turns each character into one byte.
            request.ContentLength = postDataStr.Length;
            StreamWriter writer = new StreamWriter(request.GetRequestStream(), Encoding.ASCII);
            writer.Write(postDataStr);
            writer.Flush();
            writer.Close();
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            string encoding = response.ContentEncoding;
            // When the response names no content encoding, the body is decoded as UTF-8; otherwise
            // the header value is passed to Encoding.GetEncoding as a charset name.
            if (encoding == null || encoding.Length < 1)
            {
                encoding = "UTF-8"; //默认编码  
            }

            StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.GetEncoding(encoding));
            string retString = reader.ReadToEnd();
            reader.Close();
            response.Close();
            return retString;
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="postDataStr"></param>
        /// <returns></returns>
        public static string HttpGet(string Url, string postDataStr)
        {
            // An empty postDataStr gives the bare Url, and any other value is appended after a '?'
            // (Url "a" with "id=5" gives "a?id=5"); a null postDataStr is not equal to "", so it
            // gives Url followed by a lone '?'.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url + (postDataStr == "" ? "" : "?") + postDataStr);
            request.Method = "GET";
            request.ContentType = "textml;charset=UTF-8";

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream myResponseStream = response.GetResponseStream();
            // The body here is always decoded as UTF-8, while HttpPost takes the charset from the
            // response.
            StreamReader myStreamReader = new StreamReader(myResponseStream, Encoding.UTF8);
            string retString = myStreamReader.ReadToEnd();
            myStreamReader.Close();
            myResponseStream.Close();

            return retString;
        }
    }
}
