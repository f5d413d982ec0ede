/*
 * Checks a user's permission by calling a configured HTTP endpoint with a signed query string.
 * CheckPermissions sorts its parameters with SortDic, joins them with DicToQuery and takes the
 * seconds since the Unix epoch. It signs the query, the timestamp and a fixed secret with
 * GetSignature. The signature, timestamp and app id travel as headers, and the Value field of the
 * JSON reply becomes the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using Newtonsoft.Json;
using DRARELOR.Platform.API.Utils;

namespace DRARELOR.GatewayAgent
{
    public class UserPermissionAgent
    {
        public static Dictionary<T1, T2> SortDic<T1, T2>(Dictionary<T1, T2> dic)
        {
            // The pairs are ordered by key with the default comparer and added to a new dictionary
            // in that order, which DicToQuery then enumerates.
            var bb = dic.OrderBy(objDic => objDic.Key);
            var aa = new Dictionary<T1, T2>();
            foreach (var kvp in bb)
            {
                aa[kvp.Key] = kvp.Value;
            }
            return aa;
        }

        public static string DicToQuery<T1, T2>(Dictionary<T1, T2> dic)
        {
            string tem = "";
            foreach (KeyValuePair<T1, T2> c in dic)
            {
                tem = tem + string.Format("&{0}={1}", c.Key, c.Value);
            }
            // Each pair adds a leading ampersand, which Substring(1) removes. For example,
            // user_id=u1 and key_name=k sort to key_name=k&user_id=u1. An empty dictionary makes
            // Substring(1) throw ArgumentOutOfRangeException.
            return tem.Substring(1);
        }

        public static string DicToBody<T1, T2>(Dictionary<T1, T2> dic)
        {

            // Serializes the dictionary to a JSON object with Json.NET.
            return JsonConvert.SerializeObject(dic);
        }

        public static string GetSignature(string paramStr)
        {

            Byte[] clearBytes = Encoding.UTF8.GetBytes(paramStr.ToCharArray());
            Byte[] hashedBytes = MD5.Create().ComputeHash(clearBytes);
            // The 16-byte MD5 digest of the UTF-8 bytes is Base64-encoded, which always gives a
            // 24-character string.
            return Convert.ToBase64String(hashedBytes);
        }

        /// <summary>
        /// 查询权限接口
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="permissionCode"></param>
        /// <returns></returns>
        public static bool CheckPermissions(string userId, string permissionCode)
        {
            bool value = false;
            try
            {
                Dictionary<string, object> d = new Dictionary<string, object>() { { "user_id", userId }, { "key_name", permissionCode } };
                // The sorted query string is used twice: it is appended to the URL and it is the
                // first part of the signed text.
                string param = UserPermissionAgent.DicToQuery<string, object>(UserPermissionAgent.SortDic<string, object>(d));

                TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
                // Convert.ToInt64 rounds TotalSeconds to the nearest whole second instead of
                // truncating it.
                string ticket = Convert.ToInt64(ts.TotalSeconds).ToString();

                string url = EnvConfigHelper.GetInfoByConfigName("CheckPermissions") + "?" + param;
                // The signed text is the query, then the timestamp, then the secret, joined with
                // no separators, so both sides must build it in exactly this order.
                string sign = UserPermissionAgent.GetSignature(param + ticket.ToString() + "YOUR_APP_SECRET");

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Headers["X-Sign"] = sign;
                req.Headers["X-Sign-Timestamp"] = ticket.ToString();
                req.Headers["X-App-Id"] = "YOUR_APP_ID";

                // Only the Value property of the JSON reply is read. A reply without that property
                // deserializes to false.
                using (StreamReader reader = new StreamReader(req.GetResponse().GetResponseStream()))
                {
                    value = JsonConvert.DeserializeObject<Resluts>(reader.ReadToEnd()).Value;
                }

            }
            catch (Exception ex)
            {
                // Any failure, including an HTTP error status thrown by GetResponse, is logged by
                // message only and leaves the result false.
                LogUtil.WriteInfo("获取用户句柄权限：" + ex.Message);
            }
            return value;
        }


        /// <summary>
        /// Describes the shape of the permission reply; only its boolean Value is mapped.
        /// </summary>
        public class Resluts
        {
            public Boolean Value { get; set; }
        }
    }
}
