/*
 * Wraps a remote security service. Each public YCH method decrypts the service credentials carried
 * on a UserInfoEntity and builds a sorted map of request fields stamped with the current time. It
 * posts that map through YchClient.send to a path under the configured base address and
 * deserializes the JSON reply into RspData. The caller gets the reply's result as a string, or the
 * exception message on failure, and any parsed reply is forwarded to SendKHXTLog. Report asks a
 * native library for a session id and stores it in BaseSystemInfo.Ati, which YCHLogin and
 * YCHComputeRisk later send as the ati field. The token returned by YCHVerifyToken is the input
 * for sending, checking and confirming a verification code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using Newtonsoft.Json;
using DotNet.Utilities;
using DRARELOR.KDGJBSModel.CS;
using System.Diagnostics;

namespace DRARELOR.KDGJPrint.Utilities.YCH
{
    /// <summary>
    /// All members are static and the class holds no instance state; what it shares between calls
    /// lives in BaseSystemInfo (Token and Ati are written here, Ati and WebApiUrl are read).
    /// </summary>
    public class YchClientHelp
    {
        /// <summary>
        /// 御城河服务地址(设置 YchOseUrl，默认 https://account.ose.aliyun.com/)
        /// </summary>
        private static readonly string OseUrl = System.Configuration.ConfigurationManager.AppSettings["YchOseUrl"] ?? "https://account.ose.aliyun.com/";

         /// <summary>
         /// Native entry point used by Report; it takes the session, app id and action as raw byte
         /// arrays and returns an int status, where 0 is printed as ok and 3 starts MonitorTest.
         /// </summary>
         [System.Runtime.InteropServices.DllImport("HchSafe.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        extern static int SyncReportActionV2(byte[] sessionStr, byte[] appidStr, byte[] paramStr);
        /// <summary>
        /// Native call that writes a session id into the caller's buffer and takes the buffer size
        /// by reference; Report treats a return of 0 as success.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("HchSafe.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        extern static int GetSessionId(byte[] sResult, ref int iSize);
        /// <summary>
        /// Reports a login outcome; loginResult and loginMessage are trimmed before sending, so
        /// both must be non-null or the method returns the exception message instead of a service
        /// result.
        /// </summary>
        public static string YCHLogin(string loginResult, string loginMessage,UserInfoEntity result, string ip)
        {
            
            RspData rspData = null;
            try
            {

               
                string tid = "";


               
                // The token is copied into shared BaseSystemInfo.Token before the shop lookup
                // runs, so any code reading that shared value from here on sees this user's token.
                string token = result.Toekn;

                BaseSystemInfo.Token = token;

                StandardResult<DrarelorShopInfo> rsTtlv = NewOnLineClientHelp.NewOnLineOrdeInfo("TaoBao");

                // Shop names are collected only when the lookup's status is false and its data is
                // non-null; any other combination leaves tid empty.
                if (!rsTtlv.status && rsTtlv.data != null)
                {
                    foreach (DrarelorShopInfo ss in rsTtlv.data)
                    {
                        // Builds a comma-separated list without a leading comma, e.g. shops A then
                        // B give "A", then "A,B".
                        if (tid == "")
                        {
                            tid = tid + ss.ShopName;
                        }
                        else
                        {
                            tid = tid + "," + ss.ShopName;
                        }
                    }
                }

                // With no shop names, tid falls back to the trimmed user name, so the field is
                // never sent empty.
                if (tid == "")
                {
                    tid = tid + result.USERNAME.Trim();
                }
                
                string appKey = result.ychAppkey.Decrypt();
                string secret = result.ychSecret.Decrypt();
                string topAppKey = result.ychtopAppKey.Decrypt();
                string appName = result.ychappName.Decrypt();
                string OSE_URL = OseUrl + "login";
                // Subtracting the epoch converted to local time from local now yields Unix time.
                // The cast applies to TotalSeconds before multiplying, so the value is whole
                // seconds times 1000: 1700000000.7 s becomes 1700000000000, not 1700000000700.
                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                long time = (long)(DateTime.Now - dtStart).TotalSeconds * 1000;
                // The SortedDictionary keeps keys in sorted order whatever the insertion order;
                // Add throws on a duplicate key, so each field name may appear once.
                SortedDictionary<string, string> sortMap = new SortedDictionary<string, string>();
                sortMap.Add("time", time.ToString());
                sortMap.Add("ati", BaseSystemInfo.Ati);
                sortMap.Add("userId", result.USERNAME.Trim());
                sortMap.Add("tid", tid);
                sortMap.Add("userIp", ip);
                sortMap.Add("topAppKey", topAppKey);
                sortMap.Add("appName", appName);
                sortMap.Add("loginResult", loginResult.Trim());
                sortMap.Add("loginMessage", loginMessage.Trim());
                // Only this method trims the decrypted key and secret before building the client;
                // the other methods pass them as decrypted.
                YchClient client = new YchClient(appKey.Trim(), secret.Trim());
                string rec = client.send(OSE_URL, sortMap);
                rspData = JsonConvert.DeserializeObject<RspData>(rec);
                // If the reply deserializes to null, reading result throws, the catch returns the
                // message and nothing is logged because rspData is still null.
                return rspData.result.ToString();
                
            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally {
                // The finally block runs after the return value is chosen, so logging happens on
                // success and also when parsing succeeded but reading result failed.
                if (rspData != null)
                { 
                    string log1 = "_LogD客户等录:" + result.USERNAME + " 登录结果:" + JsonHelper.ToJson(rspData);
                    string log2 = " 安全验证访问" + JsonHelper.ToJson(rspData);
                    SendKHXTLog(log1, log2);
                }
            }
        }

        /// <summary>
        /// Asks the service for a risk score; risk is set to 0 first so the out value is defined
        /// even when the call or parsing fails.
        /// </summary>
        public static string YCHComputeRisk(UserInfoEntity result, string ip, out double risk)
        {
            risk = 0;
             RspData rspData = null;
            try
            {
                string appKey = result.ychAppkey.Decrypt();
                string secret = result.ychSecret.Decrypt();

                string appId = result.ychtopAppKey.Decrypt();
                string appName = result.ychappName.Decrypt();               

                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                long time = (long)(DateTime.Now - dtStart).TotalSeconds * 1000;

                string _OSE_URL = OseUrl + "computeRisk";

                SortedDictionary<string, string> sortMap = new SortedDictionary<string, string>();

                sortMap.Add("time", time.ToString());
                sortMap.Add("ati", BaseSystemInfo.Ati);
                sortMap.Add("userId", result.USERNAME.Trim());
                sortMap.Add("userIp", ip);
                sortMap.Add("appId", appId);
                sortMap.Add("appName", appName);

                YchClient client = new YchClient(appKey, secret);
                string rec = client.send(_OSE_URL, sortMap);

                rspData = JsonConvert.DeserializeObject<RspData>(rec);
                string msg = rspData.result.ToString();             
                // risk is only updated after result has been read successfully, so a reply missing
                // result leaves risk at 0.
                risk = rspData.risk;

                return msg;

            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                if (rspData != null)
                {
                    string log1 = "_LogD客户安全风险验证:" + result.USERNAME + " 安全风险验证信息" + JsonHelper.ToJson(rspData);
                    string log2 = " 安全风险验证信息" + JsonHelper.ToJson(rspData);
                    SendKHXTLog(log1, log2);
                }
            }  
        }


        /// <summary>
        /// Requests a second-step verification token for a session and mobile number; unlike the
        /// login and risk calls, the ati value comes from the caller rather than BaseSystemInfo.
        /// </summary>
        public static string YCHVerifyToken(string session, string mobile, string ati, UserInfoEntity result, string ip, out string token)
        {
             RspData rspData = null;
            // token starts empty so callers receive "" whenever the request, parsing or result
            // read fails.
            token = "";
            try{
               
                string appKey = result.ychAppkey.Decrypt();
                string secret = result.ychSecret.Decrypt();

                string appId = result.ychtopAppKey.Decrypt();
                string appName = result.ychappName.Decrypt();               

                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                long time = (long)(DateTime.Now - dtStart).TotalSeconds * 1000;

                string _OSE_URL = OseUrl + "getVerifyToken";

                SortedDictionary<string, string> sortMap = new SortedDictionary<string, string>();
                sortMap.Add("sessionId", session.Trim());
                sortMap.Add("mobile", mobile.Trim());
                sortMap.Add("time", time.ToString());
                sortMap.Add("ati", ati);
                sortMap.Add("userId", result.USERNAME.Trim());
                sortMap.Add("userIp", ip);
                sortMap.Add("appId", appId);
                sortMap.Add("appName", appName);

                YchClient client = new YchClient(appKey, secret);
                string rec = client.send(_OSE_URL, sortMap);

                rspData = JsonConvert.DeserializeObject<RspData>(rec);
                string msg = rspData.result.ToString();
                token = rspData.token;
                return msg;

            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                if (rspData != null)
                {
                    string log1 = "_LogD客户安全风险验证:" + result.USERNAME + " 获取二次验证令牌" + JsonHelper.ToJson(rspData);
                    string log2 = " 获取二次验证令牌" + JsonHelper.ToJson(rspData);
                    SendKHXTLog(log1, log2);
                }
            }  
        }

        /// <summary>
        /// Asks the service to send a verification code for a token obtained from YCHVerifyToken;
        /// only the token and time are sent.
        /// </summary>
        public static string YCHSendVerifyCode(string token,UserInfoEntity result)
        {
             RspData rspData = null;
            try
            {
                string appKey = result.ychAppkey.Decrypt();
                string secret = result.ychSecret.Decrypt();

                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                long time = (long)(DateTime.Now - dtStart).TotalSeconds * 1000;

                string _OSE_URL = OseUrl + "sendVerifyCode";

                SortedDictionary<string, string> sortMap = new SortedDictionary<string, string>();
                sortMap.Add("token", token);
                sortMap.Add("time", time.ToString());

                YchClient client = new YchClient(appKey, secret);
                string rec = client.send(_OSE_URL, sortMap);

                rspData = JsonConvert.DeserializeObject<RspData>(rec);
                string msg = rspData.result.ToString();
                return msg;

            }
            catch (Exception e)
            {
                return e.Message;
            }
            finally
            {
                if (rspData != null)
                {
                    string log1 = "_LogD客户安全风险验证:" + result.USERNAME + " 发送验证码" + JsonHelper.ToJson(rspData);
                    string log2 = " 发送验证码" + JsonHelper.ToJson(rspData);
                    SendKHXTLog(log1, log2);
                }
            }  
        }

        /// <summary>
        /// Submits the user's captcha for a token; verifyResult is an out value, so each path,
        /// including the catch, must assign it.
        /// </summary>
        public static string YCHCheckVerifyCode(string token, string captcha,UserInfoEntity result, out string verifyResult)
        {
             RspData rspData = null;
            try{
               
                string appKey = result.ychAppkey.Decrypt();
                string secret = result.ychSecret.Decrypt();


                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                long time = (long)(DateTime.Now - dtStart).TotalSeconds * 1000;

                string _OSE_URL = OseUrl + "checkVerifyCode";

                SortedDictionary<string, string> sortMap = new SortedDictionary<string, string>();
                sortMap.Add("token", token);
                sortMap.Add("captcha", captcha.Trim());
                sortMap.Add("time", time.ToString());

                YchClient client = new YchClient(appKey, secret);
                string rec = client.send(_OSE_URL, sortMap);

                rspData = JsonConvert.DeserializeObject<RspData>(rec);
                string msg = rspData.result.ToString();
                verifyResult = rspData.verifyResult;

                return msg;

            }
            catch (Exception e)
            {
                // On failure verifyResult is cleared to "" and the returned string is the
                // exception message, not a service result.
                verifyResult = "";

                return e.Message;
            }
            finally
            {
                if (rspData != null)
                {
                    string log1 = "_LogD客户安全风险验证:" + result.USERNAME + " 检查验证码" + JsonHelper.ToJson(rspData);
                    string log2 = " 检查验证码" + JsonHelper.ToJson(rspData);
                    SendKHXTLog(log1, log2);
                }
            }  
        }



        /// <summary>
        /// Asks whether verification for the token has passed, returning the service result and
        /// copying its verifyResult into the out value.
        /// </summary>
        public static string YCHIsVerifyPassed(string token, UserInfoEntity result, out string verifyResult)
        {
            RspData rspData = null;
            try
            {

                string appKey = result.ychAppkey.Decrypt();
                string secret = result.ychSecret.Decrypt();


                DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                long time = (long)(DateTime.Now - dtStart).TotalSeconds * 1000;

                string _OSE_URL = OseUrl + "isVerifyPassed";

                SortedDictionary<string, string> sortMap = new SortedDictionary<string, string>();
                sortMap.Add("token", token);
                sortMap.Add("time", time.ToString());

                YchClient client = new YchClient(appKey, secret);
                string rec = client.send(_OSE_URL, sortMap);

                rspData = JsonConvert.DeserializeObject<RspData>(rec);
                string msg = rspData.result.ToString();
                verifyResult = rspData.verifyResult;

                return msg;

            }
            catch (Exception e)
            {
                verifyResult = "";

                return e.Message;
            }
            finally
            {
                if (rspData != null)
                {
                    string log1 = "_LogD客户安全风险验证:" + result.USERNAME + " 验证通过" + JsonHelper.ToJson(rspData);
                    string log2 = " 验证通过" + JsonHelper.ToJson(rspData);
                    SendKHXTLog(log1, log2);
                }
            }  
        }

        /// <summary>
        /// Accepts only 11-character strings starting with 1 followed by ten digits, e.g.
        /// "10000000000" passes and "20000000000" fails. .NET's \d also matches non-ASCII Unicode
        /// digits.
        /// </summary>
        public static Boolean checkCellphone(string cellphone)
        {
            if (cellphone == null || cellphone.Length != 11 || string.IsNullOrEmpty(cellphone) )
                return false;
            var pattern =  "^1\\d{10}$";
            Boolean isMatch = System.Text.RegularExpressions.Regex.IsMatch(cellphone, pattern);
            return isMatch;
        }

        /// <summary>
        /// Posts a request/response log pair to the web API. When CommonJudgeState(1860) returns
        /// true, nothing is sent.
        /// </summary>
        public static void SendKHXTLog(string logStrReq, string logStrRes)
        {
            if (DotNet.Common.CommonMethod.CommonJudgeState(1860))
                return;
            string url = "";
            try
            {
                HttpUtil http = new HttpUtil();
                url = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ_KHGJLog";
                // Besides the two log strings, each post carries a time stamp from DateCheck and a
                // fixed version of 1.0.
                IEnumerable<KeyValuePair<string, string>> p = new KeyValuePair<string, string>[] {
                                new KeyValuePair<string,string>("logStrReq",logStrReq), new KeyValuePair<string,string>("logStrRes",logStrRes), new KeyValuePair<string,string>("timeStamp",new DateCheck().GenerateTimeStamp(0).ToString()), new KeyValuePair<string,string>("version","1.0")
                };
                // The reply is not inspected, and the empty catch below swallows any exception, so
                // logging never interrupts the security call that triggered it.
                http.HttpPostStringSync<StandardResult>(url, p.ToList());
            }
            catch
            { }
        }

        /// <summary>
        /// Reports an action to the native library and refreshes BaseSystemInfo.Ati; it runs only
        /// when CommonJudgeState(1864) returns true.
        /// </summary>
        public static void Report(string AppId_,string Action_)
        {
            if (!DotNet.Common.CommonMethod.CommonJudgeState(1864))
                return;
      
            string sessionStr = "sessionid";
            int bufferSize = 256;
            byte[] sessionBytes = new byte[bufferSize];
            int  x = 0;

            try
            {
                // On success the whole 256-byte buffer is decoded as ASCII, so any unused bytes
                // become NUL characters that are stripped afterwards; e.g. a 20-character id
                // followed by zero bytes ends up as those 20 characters.
                if (GetSessionId(sessionBytes, ref bufferSize) == 0)
                {
                    sessionStr = Encoding.ASCII.GetString(sessionBytes);
                }
                else
                {
                    // On failure sessionStr keeps the text sessionid, and the byte array sent to
                    // the native report is rebuilt from that same text.
                    sessionBytes = Encoding.UTF8.GetBytes("sessionid");
                }
                sessionStr = sessionStr.Replace("\0", "");
                byte[] AppIdBytes = Encoding.UTF8.GetBytes(AppId_);
                byte[] ActionBytes = Encoding.UTF8.GetBytes(Action_);


                // In the success case the full buffer, including its trailing zero bytes, is what
                // gets passed as the session.
                x = SyncReportActionV2(sessionBytes, AppIdBytes, ActionBytes);//监控系统

                string str = x == 0 ? "ok" : "error";
                Console.WriteLine(str);
                if (x == 3)
                {
                    MonitorTest(AppId_, Action_);
                }
                // Ati is only set after the native report returns; YCHLogin and YCHComputeRisk
                // read it as their ati field.
                BaseSystemInfo.Ati = sessionStr.Trim();
            }
            catch (Exception e)
            {
                // Any exception, including failure to load or call the native library, clears Ati
                // so later requests send an empty ati.
                BaseSystemInfo.Ati = "";
            }
        }
        
       
        /// <summary>
        /// Starts aliedit.exe with the argument " /S" and blocks the calling thread until that
        /// process exits.
        /// </summary>
        static void MonitorTest(Object time,Object p)
        {            
            try
            {
                // Process.Start can return null when no new process is started, which is why the
                // wait is guarded.
                Process Proc = Process.Start("aliedit.exe"," /S");
                bool isRunning = Proc != null;
                try
                {
                    if (isRunning)
                    {
                        Proc.WaitForExit();
                    }

                }
                catch (SystemException e)
                {

                }
                finally
                {
                    // The process handle is disposed whether or not waiting succeeded.
                    // SystemException from starting or waiting is swallowed by the surrounding
                    // handlers, so Report carries on and still updates Ati.
                    if (Proc != null)
                    {
                        Proc.Dispose();
                    }
                }
            }
            catch (SystemException e)
            {

            }
 
        }
    }

    
}
