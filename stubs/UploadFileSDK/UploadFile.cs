// Stand-in for the cloud file store's UploadFileSDK.UploadFile, written from this code's calls: posts the base64 file
// with its type and the application's id/secret as form fields to the store's URL and returns the store's JSON answer
// ({status, message, result:{group, fileName, url}}).
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace UploadFileSDK
{
    public static class UploadFile
    {
        public static string UploadString(string url, string fileType, string isThumbnail, string appId, string appSecret, string base64String)
        {
            using (var client = new WebClient())
            {
                var values = new NameValueCollection
                {
                    { "fileType", fileType },
                    { "thumbnail", isThumbnail },
                    { "appId", appId },
                    { "appSecret", appSecret },
                    { "file", base64String }
                };
                return Encoding.UTF8.GetString(client.UploadValues(url, values));
            }
        }
    }
}
