/*
 * Runs a request object through validation, authentication, body building and posting, and turns
 * failures into typed responses. ConnectApiAsync wraps the synchronous ConnectApi in a task, and
 * GetIP is a separate helper.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DRARELOR.Platform.API.Gateway;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Configuration;

namespace DRARELOR.Platform.API
{
    public class DrarelorApiClient : IApiClient
    {
        static internal EumApiGatewayType ApiGatewayType;
        /// <summary>
        /// These are get-only, so only the two-argument constructor sets them; the parameterless
        /// one leaves both null.
        /// </summary>
        public string AppID { get; }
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
            try
            {
                request.Validate();
            }
            catch (DrarelorParamException pex)
            {
                // Only DrarelorParamException becomes a response, carrying its own code and message.
                // Any other exception from Validate reaches the caller.
                T tmp = new T();
                tmp.StatusCode = pex.StatusCode;
                tmp.Status = false;
                tmp.StatusMessage = pex.StatusMessage;
                tmp.ResponseBody = pex.Message;

                return tmp;
            }
            // Auth and GetBodyParameters sit outside the try below, so an exception from either
            // reaches the caller rather than becoming a response.
            request.Auth(this);


            var body = request.GetBodyParameters();

            try
            {
                request.Post(body, Encoding.UTF8, requestTimeout);

                // Any exception from Post or CreateResponse becomes a response with StatusCode
                // "500", Status false, and the exception message in both text fields.
                return request.CreateResponse();
            }
            catch (Exception ex)
            {
                T tmp = new T();
                tmp.StatusCode = "500";
                tmp.Status = false;
                tmp.StatusMessage = ex.Message;
                tmp.ResponseBody = ex.Message;

                return tmp;
            }
            
        }

        public Task<T> ConnectApiAsync<T>(AbsApiRequest<T> request, int requestTimeout = 0) where T : AbsApiResponse, new()
        {
            // Runs the synchronous ConnectApi on a new task, so exceptions that ConnectApi lets
            // through fault the returned task instead of being thrown here.
            return Task.Factory.StartNew(() =>
           {
               return ConnectApi<T>(request,requestTimeout);
           });
        }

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
