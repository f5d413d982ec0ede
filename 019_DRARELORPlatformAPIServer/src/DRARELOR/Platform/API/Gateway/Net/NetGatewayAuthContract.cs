/*
 * Produces the signature fields for the JSON gateway: app ID, a nonce fixed per instance, a
 * timestamp and an MD5 sign over all of them plus the secret. The gateway address comes from
 * configuration, with a fixed fallback if the lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.Platform.API.Gateway.Net
{
    public class NetGatewayAuthContract : IAuthContract
    {
        private readonly string _appNotic;

        public string AppID { get; }
        public string AppSecret { get; }
        public string GatewayUrl { get; }

        public NetGatewayAuthContract(string appID, string appSecret)
            : this(appID, appSecret, Guid.NewGuid().ToString())
        {


        }
        public NetGatewayAuthContract(string appID, string appSecret, string appNotic)
        {
            this.AppID = appID;
            this.AppSecret = appSecret;
            this._appNotic = appNotic;
            try
            {
                this.GatewayUrl = EnvConfigHelper.GetInfoByConfigName("ZhongTai");
            }
            catch (Exception)
            {
                this.GatewayUrl =  "http://apipf.example/gateway";
            }
        }

        public Dictionary<string, object> Create()
        {
            var dict = new Dictionary<string, object>();
            // Seconds from 1970-01-01 08:00 on the local clock, which equals Unix time only when
            // local time is UTC+8; it is refreshed on every Create while the nonce stays the same.
            var timestamp = (int)(DateTime.Now - new DateTime(1970, 1, 1, 8, 0, 0)).TotalSeconds;
            var sign = Md5(string.Format("{0}@{1}@{2}@{3}@DRARELOR.ApiGateway", this.AppID, this.AppSecret, this._appNotic, timestamp));
            dict["AppID"] = this.AppID;
            dict["AppNotic"] = this._appNotic;
            dict["AppSign"] = sign;
            dict["AppTimestamp"] = timestamp.ToString();
            return dict;
        }



        private string Md5(string str)
        {
            byte[] bytedata = System.Text.Encoding.Default.GetBytes(str);
            byte[] hashed;
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                hashed = md5.ComputeHash(bytedata);
            }
            // BitConverter's hyphenated hex becomes 32 lowercase hex characters.
            string shashed = BitConverter.ToString(hashed).Replace("-", "");
            return shashed.ToLower();
        }


    }
}
