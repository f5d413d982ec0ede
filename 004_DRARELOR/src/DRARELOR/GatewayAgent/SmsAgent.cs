/*
 * Wraps the SMS gateway calls. Each method fills the matching request object from its arguments,
 * sends it through a new DrarelorApiClient with the GatewayAccount credentials and returns the
 * typed response unchanged. Optional flags are copied only when the nullable argument has a value
 * (or, in GetSendLog, only when it is true); otherwise the request keeps its own default.
 * GetSendLog also signs its request. It puts the fields in a SortedDictionary, joins the values
 * with "|" in key order, and MD5-hashes the result into a lowercase Sign.
 */
using System;
using DRARELOR.Platform.API;
using DRARELOR.Platform.API.Gateway.Net;
using DRARELOR.Platform.API.Server;
using DRARELOR.Platform.API.Server.Sms.Request;
using DRARELOR.Platform.API.Server.CyvaVik.Request;
using System.Security.Cryptography;
using DotNet.Utilities;
using System.Collections.Generic;
using DRARELOR.Platform.API.Server.Sms.Response;

namespace DRARELOR.GatewayAgent
{
    public class SmsAgent
    {
        /// <summary>
        /// 获取免费验证码的次数
        /// </summary>
        /// <param name="mobile">电话号码</param>
        public NetGatewayResponse GetVeriCodeCount(string mobile)
        {
            // Only the mobile number is sent. The count comes back inside the generic
            // NetGatewayResponse.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(new SmsVericodeGetvericountRequest() { Mobile = mobile });

            return result;
        }

        /// <summary>
        /// 发送验证码到手机上
        /// </summary>
        /// <param name="mobile">电话号码</param>
        /// <param name="systemName">系统名称</param>
        public NetGatewayResponse SendVeriCode(string mobile, string systemName)
        {
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(new SmsVericodeSendvericodeRequest { Mobile = mobile });

            return result;
        }

        /// <summary>
        /// 验证是否正确的验证码
        /// </summary>
        /// <param name="mobile">手机号</param>
        /// <param name="veriCode">验证码</param>
        public NetGatewayResponse ValidateVeriCode(string mobile, string veriCode, string systemCode)
        {
            // Convert.ToInt32 drops leading zeros, so "012345" is sent as 12345. Null becomes 0.
            // Non-numeric text throws FormatException, and a value beyond the int range throws
            // OverflowException, both before any request is made.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(new SmsVericodeValvericodeRequest
                {
                    Mobile = mobile,
                    VeriCode = Convert.ToInt32(veriCode),
                });

            return result;
        }

        /// <summary>
        /// 查询短信发送流水
        /// </summary>
        /// <param name="systemCode">系统代码</param>
        /// <param name="mobileOrBillCode">手机号或者电子面单号</param>
        /// <param name="siteCode">网点代码</param>
        /// <param name="accountCode">账户代码</param>
        /// <param name="isLongMsg">是否长短信</param>
        /// <param name="isNotNormal">是否非正常状态</param>
        /// <param name="startDate">发送开始时间</param>
        /// <param name="endDate">发送结束时间</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="pageIndex">页码</param>
        public SmsQuerySendLogResponse GetSendLog(string systemCode, string mobileOrBillCode, string siteCode, string accountCode,
            bool? isLongMsg, bool? isNotNormal, DateTime startDate, DateTime endDate, int pageSize, int pageIndex)
        {
            // The plain fields are copied directly. The two optional flags are set below, and Sign
            // is added after the dictionary is built.
            var request = new ZtSmsQuerySendlogRequest()
            {
                MobileOrBillCode = mobileOrBillCode,
                SystemCode = systemCode,
                SiteCode = siteCode,
                AccountCode = accountCode,
                StartDate = startDate,
                EndDate = endDate,
                PageSize = pageSize,
                PageIndex = pageIndex,
            };

            // Only an explicit true sets a flag. Null and false are treated the same and leave the
            // request's default value.
            if (isLongMsg == true)
            {
                request.IsLongMsg = true;
            }
            if (isNotNormal == true)
            {
                request.IsNotNormal = true;
            }


            // The key is used only inside the signature. It is not assigned to any request field
            // here.
            string key = "YOUR_SIGN_KEY";
            // SortedDictionary orders the keys with the default string comparer, giving
            // AccountCode, EndDate, IsLongMsg, IsNotNormal, Key, MobileOrBillCode, PageIndex,
            // PageSize, SiteCode, StartDate, SystemCode. The values are joined in that order.
            // Dates are formatted as yyyyMMddHHmmss so the signed text does not depend on culture.
            // A duplicate key here would throw ArgumentException.
            var dic = new SortedDictionary<string, object>()
            {
                { "MobileOrBillCode",mobileOrBillCode},
                {"SystemCode",systemCode},
                {"SiteCode",siteCode},
                { "AccountCode",accountCode},
                {"IsLongMsg",request.IsLongMsg},
                {"IsNotNormal",request.IsNotNormal},
                {"StartDate", startDate.ToString("yyyyMMddHHmmss")},
                {"EndDate", endDate.ToString("yyyyMMddHHmmss") },
                {"PageIndex",pageIndex},
                {"PageSize",pageSize},
                 {"Key" ,key  }
            };
            
            // string.Join writes a null value as an empty segment, so "a|b||c" keeps its position.
            // The digest is lowercased whatever case SecretUtil.md5 returns.
            request.Sign = SecretUtil.md5(string.Join("|", dic.Values)).ToLower();

            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey).ConnectApi<SmsQuerySendLogResponse>(request);

            return result;
        }

        /// <summary>
        /// 根据手机号码发送短信
        /// </summary>
        /// <param name="mobile">手机号</param>
        /// <param name="msg">短信内容</param>
        /// <param name="customerName">收件人姓名</param>
        /// <param name="openId">用户openid</param>
        /// <param name="systemCode">系统名称</param>
        /// <param name="isHotLine">是否是客服回访</param>
        /// <param name="isConfidentital">是否保密</param>
        /// <param name="billCode">面单号</param>
        /// <returns>返回值</returns>
        public NetGatewayResponse SendDrarelor(string mobile, string msg, string customerName, string openId, string systemCode, bool? isHotLine, bool? isConfidentital, string billCode = null)
        {
            // Mobile, Message, CustomerName and OpenId are always set. The optional values are
            // added below.
            var smsSendDrarelorRequest = new SmsSendDrarelorRequest()
            {
                Mobile = mobile,
                Message = msg,
                CustomerName = customerName,
                OpenId = openId,
            };

            // Both null and empty billCode leave BillCode unset.
            if (!string.IsNullOrEmpty(billCode))
            {
                smsSendDrarelorRequest.BillCode = billCode;
            }

            // HasValue is checked instead of true, so an explicit false is sent, unlike the flags
            // in GetSendLog.
            if (isHotLine.HasValue)
            {
                smsSendDrarelorRequest.IsHotline = isHotLine.Value;
            }

            if (isConfidentital.HasValue)
            {
                smsSendDrarelorRequest.IsConfidential = isConfidentital.Value;
            }

            var apiClient = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            var result = apiClient.ConnectApi<NetGatewayResponse>(smsSendDrarelorRequest);

            return result;
        }


        /// <summary>
        /// 查询短信账户的余额
        /// </summary>
        /// <param name="userCode">用户名,可以是站点代码，客户代码。默认值就是''</param>
        /// <returns>返回账户余额的值</returns>
        public NetGatewayResponse GetAccountRemainning(string userCode)
        {
            // 查询账户余额
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<NetGatewayResponse>(new SmsAccountRemainingRequest() { UserCode = userCode });

            // The balance is not parsed here. The caller reads it from the generic response.
            return result;
        }

        /// <summary>
        /// 根据快件单号获取手机号码
        /// </summary>
        /// <param name="billCode">快件单号</param>
        /// <param name="siteCode">网点编码</param>
        /// <returns>返回值</returns>
        public SmsMobileBillcodeResponse GetMobileByBillCode(string billCode, string siteCode)
        {
            // Both bill code and site code go into the request. The mobile number comes back in
            // SmsMobileBillcodeResponse.
            var result = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey)
                .ConnectApi<SmsMobileBillcodeResponse>(new SmsMobileBillcodeRequest { BillCode = billCode, SiteCode = siteCode });

            return result;
        }

        /// <summary>
        /// 根据面单号(快递单号)发送短信
        /// </summary>
        /// <param name="msg">短信内容</param>
        /// <param name="customerName">收件人姓名</param>
        /// <param name="openId">用户openid</param>
        /// <param name="billCode">面单号(快递单号)</param>
        /// <param name="systemCode">系统名称</param>
        /// <param name="isHotLine">是否是客服回访</param>
        /// <param name="isConfidentital">是否保密</param>
        /// <returns>返回值</returns>
        public NetGatewayResponse SendBillCode(string msg, string customerName, string openId, string billCode, string systemCode, bool? isHotLine, bool? isConfidentital)
        {
            // Unlike SendDrarelor, BillCode is always assigned here, even when null or empty.
            var smsSendBillCodeRequest = new SmsSendBillCodeRequest()
            {
                Message = msg,
                CustomerName = customerName,
                OpenId = openId,
                BillCode = billCode
            };

            // Same HasValue rule as SendDrarelor: an explicit false is sent and null leaves the
            // default.
            if (isHotLine.HasValue)
            {
                smsSendBillCodeRequest.IsHotline = isHotLine.Value;
            }
            if (isConfidentital.HasValue)
            {
                smsSendBillCodeRequest.IsConfidential = isConfidentital.Value;
            }

            var apiClient = new DrarelorApiClient(GatewayAccount.AppId, GatewayAccount.AppKey);
            var result = apiClient.ConnectApi<NetGatewayResponse>(smsSendBillCodeRequest);

            return result;
        }

    }
}
