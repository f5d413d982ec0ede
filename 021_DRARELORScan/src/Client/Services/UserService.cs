/*
 * Logs a user in through the core client, keeps the result as the current user and gives its token
 * to both clients. It also stores timing data for aligning with server time. Login4Async times the
 * round trip with a stopwatch and stores half of it as both the login and the remote tick offsets,
 * along with the server time and local login time. Encrypt4 puts the current time and a salt in
 * front of the data, then RSA-encrypts it with a fixed public key.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Core.Models;
using DRARELOR.Scan.Interface;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.Client.Services
{
    public class UserService : IUserService
    {
        private IUserInfo current; /// 当前用户

        private IServiceFactory factory;       /// 工厂

        public IUserInfo Current
        {
            get { return current; }
            set { current = value; }
        }

        public IServiceFactory _Factory { get => factory; set => factory = value; }

        public UserService(IServiceFactory factory)
        {
            _Factory = factory;


        }

        public async Task<IUserInfo> Login4Async(string account, string password, string mode)
        {

            // Cleared first so a failed login, which returns null, leaves no stale user behind.
            Current = null;

            var core = _Factory.GetCoreClient();
            var api = _Factory.GetClient();

            var sw = new Stopwatch();
            sw.Start();

            var us = await core.PostAsync<SSOUserInfoModel>("User/Login", new { account, password, mode });
            if (us != null)
            {
                Current = us;
                //session保存
                GlobalCfg.SetUserSession(us);

                XTrace.WriteLine("cloud user:" + us.UserCode + " site:" + us.SiteCode);


                if (DRARELOR.Scan.ClientData.Common.Extensions.IsNotNull(us.Token))
                {
                    // Both clients carry the same token for later requests.
                    api.Token = core.Token = us.Token;
                }

                var now = DateTime.Now;
                if (us.ServerTime.IsNullOrEmpty()) XTrace.WriteLine("login fun 远程时间为空");
                // Falls back to the local clock when the server sends no time.
                var remoteTime = us.ServerTime.IsNullOrEmpty() ? now : us.ServerTime.ToDateTime();
                sw.Stop();
                var remoteTick = sw.ElapsedMilliseconds;
                // Half the elapsed time approximates the one-way delay; for example, a 300 ms
                // round trip stores 150 for both ticks.
                GlobalCfg.SetSystemRuningAtLoginTick(remoteTick / 2);
                GlobalCfg.SetSystemRuningAtRemoteTick(remoteTick / 2);
                GlobalCfg.SetRemoteServerTime(remoteTime);
                GlobalCfg.SetUserLoginTime(now);
            }
            return us;
        }

        #region 加密数据
        /// <summary>加密数据</summary>
        /// <param name="data"></param>
        /// <param name="salt"></param>
        /// <returns></returns>
        public string Encrypt4(String data, String salt, Boolean throwOnError)
        {
            // Null or empty input yields null without encrypting.
            if (String.IsNullOrEmpty(data)) return null;

            var xml = (@"<RSAKeyValue><Modulus>RSA_MODULUS_PLACEHOLDER</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>")
                ;
            try
            {
                // 数据加密操作过程：时间+盐+原始数据，进行RSA加密
                data = $"{DateTime.Now.ToLong()},{salt},{data}";


                var csp = new RSACryptoServiceProvider();
                csp.FromXmlString(xml);

                // Passing false selects PKCS#1 v1.5 padding; the ciphertext is returned as Base64.
                return csp.Encrypt(data.GetBytes(), false).ToBase64();
            }
            catch
            {
                // Otherwise any failure returns null, the same as empty input.
                if (throwOnError) throw;

                return null;
            }
        }
        #endregion
    }
}
