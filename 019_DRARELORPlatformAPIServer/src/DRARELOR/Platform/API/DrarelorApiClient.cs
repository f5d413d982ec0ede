/*
 * Runs an API request through a fixed pipeline and turns validation and transport errors into
 * failed response objects instead of throwing. ConnectApi validates the request, passes this
 * client to request.Auth, builds the body, posts it as UTF-8 and asks the request for its typed
 * response. GetIP is a separate helper that picks a local IPv4 address.
 */
using DRARELOR.Platform.API.Configuration;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Utils;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DRARELOR.Platform.API
{
    public class DrarelorApiClient:IApiClient
    {
        static internal EumApiGatewayType ApiGatewayType;

        /// <summary>
        /// 应用编号
        /// </summary>
        public string AppID { get; }

        /// <summary>
        /// 应用编码
        /// </summary>
        public string AppSecret { get; }

        public DrarelorApiClient(string appID, string appSecret)
        {
            this.AppID = appID;
            this.AppSecret = appSecret;
        }

        public DrarelorApiClient()
        {
        }

        public T ConnectApi<T>(AbsApiRequest<T> request, int requestTimeout = 0) where T : AbsApiResponse, new()
        {
            //校验参数是否正确
            try
            {
                request.Validate();
            }
            catch (DrarelorParamException ex)
            {
                T result_err = new T();
                result_err.StatusCode = ex.StatusCode;
                result_err.Status = false;
                result_err.StatusMessage = ex.StatusMessage;
                result_err.ResponseBody = ex.Message;
                return result_err;
            }

            // Auth and GetBodyParameters sit outside both try blocks, so exceptions they throw
            // reach the caller.
            request.Auth(this);
            string body = request.GetBodyParameters();

            try
            {
                request.Post(body, Encoding.UTF8, requestTimeout);
                return request.CreateResponse();
            }
            catch (Exception ex)
            {
                // Any exception from posting or building the response becomes a failed T with
                // status code "500" and the message in both StatusMessage and ResponseBody.
                T result_err = new T();
                result_err.StatusCode = "500";
                result_err.Status = false;
                result_err.StatusMessage = ex.Message;
                result_err.ResponseBody = ex.Message;
                return result_err;
            }
        }

        /// <summary>
        /// Returns the last IPv4 address in the host's DNS entry in list order; IPv6 entries are
        /// skipped, and if none is IPv4 the loopback default stays.
        /// </summary>
        public static string GetIP()
        {
            string IP = "127.0.0.1";
            foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    IP = ip.ToString();
                }
            return IP;
        }
    }
}
