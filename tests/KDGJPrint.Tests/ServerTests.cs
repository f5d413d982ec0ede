using System.Collections.Specialized;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace KDGJPrint.Tests
{
    /// <summary>The rules the log-on and the uploads rest on, at the KDGJ web API stand-in.</summary>
    public class ServerTests
    {
        private static JObject Post(string path, NameValueCollection form)
        {
            KdgjStart.StartServer();
            using (var client = new WebClient())
            {
                byte[] answer = client.UploadValues("http://127.0.0.1:" + KdgjStart.Port + "/api/KDGJ/" + path, form);
                return JObject.Parse(Encoding.UTF8.GetString(answer));
            }
        }

        private static string SignIn(string account, string password)
        {
            JObject answer = Post("ZTOKDGJ_Token", new NameValueCollection
            {
                { "username", StubServer.KdgjCipher.Encrypt(account) },
                { "password", StubServer.KdgjCipher.Encrypt(password) },
            });
            return (bool)answer["status"] ? (string)answer["data"]["Toekn"] : null;
        }

        [Fact]
        public void SignInAcceptsOnlyTheNamedUsersWithTheirPassword()
        {
            Assert.NotNull(SignIn("13800138000", "123456"));
            Assert.Null(SignIn("13800138000", "654321"));
            Assert.Null(SignIn("13700000000", "123456"));
        }

        [Fact]
        public void UploadedAddressBookIsPulledBackAndNeedsAToken()
        {
            string data = System.Convert.ToBase64String(Encoding.UTF8.GetBytes("[{\"Realname\":\"王五\",\"Mobile\":\"13600136000\"}]"));
            JObject refused = Post("ZTOKDGJ", new NameValueCollection { { "action", "kdgj.uploadAddressBookState" }, { "token", "nope" }, { "data", data } });
            Assert.False((bool)refused["status"]);

            string token = SignIn("13800138000", "123456");
            Assert.True((bool)Post("ZTOKDGJ", new NameValueCollection { { "action", "kdgj.uploadAddressBookState" }, { "token", token }, { "data", data } })["status"]);
            JObject pulled = Post("ZTOKDGJ", new NameValueCollection { { "action", "kdgj.PullLocalAddressBook" }, { "token", token } });
            Assert.Equal("王五", (string)pulled["data"][0]["Realname"]);
        }
    }
}
