/*
 * Checks the stored login token against the web API and, once the token is judged expired, sets a
 * static flag so later checks do nothing. GetNewTokenTime runs under a lock and returns at once if
 * the flag is already set. It sets the flag when the token is empty, when the API reports a failed
 * status, or when any exception occurs, and only the failed-status case runs the caller's
 * callback. ExpireTokenApi builds the signed query and sends a synchronous GET.
 */
using DRARELOR.KDGJUtil;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities
{
    public class TimerTokenHelper
    {
        /// <summary>
        /// Nothing here resets this flag, so after the first expiry every later GetNewTokenTime
        /// call returns immediately.
        /// </summary>
        public static bool IsTokenOverdue = false;
        /// <summary>
        /// 定时获取新的access_token
        /// </summary>
        private static object lockObj = new object();
        public static void GetNewTokenTime(Action action)
        {
            try
            {
                // Concurrent calls test and set IsTokenOverdue one at a time, so only one of them
                // handles the first expiry.
                lock (lockObj)
                {
                    if (TimerTokenHelper.IsTokenOverdue)
                    {
                        return;
                    }
                    HttpUtil httpUtil;
                    string token;
                    httpUtil = new HttpUtil();
                    token = BaseSystemInfo.Token;
                    // An empty token marks the session expired without calling the API and without
                    // running the callback.
                    if (string.IsNullOrEmpty(token))
                    {
                        XtraMessageBox.Show("登录信息过期，请退出重新操作，谢谢", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        TimerTokenHelper.IsTokenOverdue = true;
                        return;
                    }
                    StandardResult standardResult = ExpireTokenApi(ref httpUtil, token);
                    if (!standardResult.status)
                    {
                        XtraMessageBox.Show("登录信息过期，请退出重新操作，谢谢", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        TimerTokenHelper.IsTokenOverdue = true;
                        // The callback runs inside the lock, after the flag is already set.
                        action();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the request or from the callback also marks the session
                // expired, with its message appended.
                XtraMessageBox.Show("登录信息过期，请退出重新操作，谢谢" + ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                TimerTokenHelper.IsTokenOverdue = true;
            }
        }

        private static StandardResult ExpireTokenApi(ref HttpUtil hu, object token)
        {
            string url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ_ExpireToken";
            // The data field carries the Base64-decoded token, and the sign is computed over the
            // Base64-encoded token.
            var paras = new KeyValuePair<string, string>[]{
                        new KeyValuePair<string, string>("action","kdgj.expireToken"),
                        new KeyValuePair<string, string>("token",BaseSystemInfo.Token),
                        new KeyValuePair<string, string>("data",SecretUtil.DecodeBase64("UTF8", BaseSystemInfo.Token)),
                        new KeyValuePair<string, string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()),
                        new KeyValuePair<string, string>("sign",BaseSystemInfo.TokenDataSign(SecretUtil.EncodeBase64("UTF-8", BaseSystemInfo.Token))),
                        new KeyValuePair<string, string>("version","1.0")
                    };

            var resultApi = hu.HttpGetStringSync<StandardResult>(url, paras.ToList());

            if (!resultApi.status)
            {
                XtraMessageBox.Show("登录信息过期，请退出重新操作，谢谢", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Because hu is passed by ref, this also clears the caller's variable.
            hu = null;
            return resultApi;
        }
    }
}
