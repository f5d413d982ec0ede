/*
 * Pushes waybill-number notifications and uploads waybill records to two remote interfaces.
 * SendSmsPush first runs ResolveWeChatOpenIds over the push list, then posts the list as JSON and
 * reads back a list of per-item results. UploadInBatches turns each waybill into one '*'-joined
 * line with Getpublicdata and joins the lines with CRLF. UploadOrderCode wraps that text in an XML
 * envelope with the header from GetHeaderXml and posts it through SendPdaRequest.
 * GetRemainingSmsCount separately asks the mobile service how many messages are left for the
 * current user.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Compat.Settings2;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace WayBillSupport
{
    /// <summary>
    /// 单号推送与运单数据上传
    /// </summary>
    internal sealed class WayBillMessaging
    {
        /// <summary>
        /// 回写状态结果
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static bool SendSmsPush(List<SmsPushEntity> list)
        {
            // An empty list is never sent and counts as failure.
            if (list.Any())
            {
                // Entries are changed in place, so the caller's list also carries the WeChat
                // routing afterwards.
                list = ResolveWeChatOpenIds(ref list);
                try
                {
                    var data = OrderSDK.OrderRequest.Send(JsonConvert.SerializeObject(list), DrarelorInterfaceUrlUtil.SmsUrl, System.Text.Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, DRARELOR.WayBill.EnumType.MsgType.SUB, "SAMPLESOURCE", null);
                    // A three-character reply starting with "S" is treated as a failure before any
                    // JSON parsing is tried.
                    if (data.Length == 3 && data.Substring(0, 1) == "S")
                        return false;
                    // The reply holds one result per pushed item.
                    var rlist = JsonConvert.DeserializeObject<List<DisplayOption>>(data);
                    if (rlist.Any())
                    {
                        // This is true only when every returned item reports enabled; one disabled
                        // item makes the whole push fail.
                        return !rlist.Select(p => !p.GetIsEnabled()).ToList().Any(failed => failed);
                    }
                    // An empty result list counts as failure.
                    return false;
                }
                catch (Exception err)
                {
                    // Serialization, transport and parse errors are all logged and reported as
                    // failure rather than rethrown.
                    LogUtil.WriteException(err);
                    return false;
                }

            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 分批上传运单数据(每批20条)
        /// </summary>
        /// <param name="list"></param>
        /// <returns>上传成功的运单</returns>
        public static List<DRARELOR_BILLEntityExtend> UploadInBatches(List<DRARELOR_BILLEntityExtend> list)
        {
            // Only batches the server accepted are collected here, so a failed batch is left out
            // while later batches are still tried.
            List<DRARELOR_BILLEntityExtend> uploaded = new List<DRARELOR_BILLEntityExtend>();
            try
            {
                // For example, 45 records give Math.Ceiling(2.25) = 3 batches of 20, 20 and 5; 20
                // or fewer records, including none, give 1 or 0 and take the single-request
                // branch.
                double batchCount = Math.Ceiling(list.Count / 20d);
                if (batchCount > 1d)
                {
                    for (int i = 0; i < batchCount; i++)
                    {
                        IEnumerable<DRARELOR_BILLEntityExtend> batch = list.Skip(20 * i).Take(20);
                        // This is materialized once so the same records are serialized and, on
                        // success, added to the result.
                        DRARELOR_BILLEntityExtend[] batchArray = batch as DRARELOR_BILLEntityExtend[] ?? batch.ToArray();
                        List<string> lines = batchArray.Select(new Func<DRARELOR_BILLEntityExtend, string>(Getpublicdata)).ToList();
                        string data = string.Join("\r\n", lines);
                        string result = string.Empty;
                        if (UploadOrderCode(data, ref result))
                        {
                            uploaded.AddRange(batchArray);
                        }
                    }
                }
                else
                {
                    // With zero records this still sends a request whose data is an empty string.
                    List<string> lines = list.Select(new Func<DRARELOR_BILLEntityExtend, string>(Getpublicdata)).ToList();
                    string data = string.Join("\r\n", lines);
                    string result = string.Empty;
                    //少于20条一次性提交
                    if (UploadOrderCode(data, ref result))
                    {
                        // On success the caller gets back the very list it passed in, not a copy.
                        return list;
                    }
                    return uploaded;
                }
            }
            catch (Exception err)
            {
                // If an exception occurs mid-loop, the batches already accepted are still
                // returned.
                LogUtil.WriteException(err);
            }
            return uploaded;
        }

        #region 上传运单数据
        /// <summary>
        /// 上传运单数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result">接口返回值</param>
        /// <returns></returns>
        private static bool UploadOrderCode(string data, ref string result)
        {
            // The envelope is root, then header h, then d holding the length in h and the escaped
            // payload in p/a.
            StringBuilder stringBuilder = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
            stringBuilder.Append(GetHeaderXml());
            stringBuilder.Append("<d>");
            // The length is that of the unescaped text, so it can differ from the length of the
            // escaped text actually sent.
            stringBuilder.AppendFormat("<h>{0}</h>", data.Length);
            // SecurityElement.Escape replaces &, <, >, quotes and apostrophes so the line data
            // cannot break the XML.
            stringBuilder.AppendFormat("<p><a>{0}</a></p>", System.Security.SecurityElement.Escape(data));
            stringBuilder.Append("</d></root>");
            string reuslt = SendPdaRequest(stringBuilder.ToString());
            result = reuslt;
            // The reply is checked only by substring search, not by parsing.
            if (!reuslt.Contains("Success"))
            {
                return false;
            }
            // Success also needs the reply to contain the sent length as digits, e.g. a
            // 1234-character payload needs "1234" somewhere in the reply.
            return reuslt.Contains(data.Length.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// 提交到PDA接口
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private static string SendPdaRequest(string xml)
        {
            // The request is encoded and the response decoded as UTF-8.
            return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, xml, Encoding.UTF8, Encoding.UTF8);
        }
        #endregion

        #region"得到头文件"
        /// <summary>
        /// 得到头信息
        /// </summary>
        /// <returns></returns>
        private static string GetHeaderXml()
        {
            // Version, operation type and manufacturer are fixed; the user fields below come from
            // the logged-in user in BaseSystemInfo.
            StringBuilder stringBuilder = new StringBuilder("<h><ver>2.0</ver><optype>A002</optype>" +
                                                          "<manufacturer>LUDAN</manufacturer>");
            stringBuilder.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            stringBuilder.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            stringBuilder.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);
            // The MAC is looked up in this order: the primary adapter, then the first adapter in
            // the list, then the network-information lookup if the user record has no MAC, else
            // the first ';'-separated entry of the user's stored MAC.
            string macAddress = MachineInfo.GetMacAddress(true);
            //如果mac地址为空，从网卡列表或者用户信息中取mac地址
            if (string.IsNullOrEmpty(macAddress))
            {
                var macAddressList = MachineInfo.GetMacAddressList();
                if (macAddressList.Any())
                {
                    macAddress = macAddressList.First();
                }
                else if (string.IsNullOrEmpty(BaseSystemInfo.UserInfo.MACAddress))
                {
                    macAddress = NetWorkHelper.GetMacAddressByNetworkInformation();
                }
                else
                {
                    macAddress = BaseSystemInfo.UserInfo.MACAddress.Split(';').First();
                }
            }

            stringBuilder.AppendFormat("<mac>{0}</mac>", macAddress);
            stringBuilder.Append("</h>");
            return stringBuilder.ToString();
        }
        #endregion

        /// <summary>
        /// 得到application数据
        /// </summary>
        /// <param name="dataline"></param>
        /// <returns></returns>
        private static string Getpublicdata(object dataline)
        {
            // The argument is cast to DRARELOR_BILLEntityExtend and to DRARELOR_BILLEntity, so any
            // other type throws InvalidCastException.
            if (dataline != null)
            {
                // Each field is KEY=value; the fixed ones come first, then sender, receiver and
                // service-type fields, then creator fields. Calling Trim on a null string field
                // throws, which UploadInBatches catches, so the whole upload stops.
                List<string> pp = new List<string>()
                                    {
                                    "CT=DRARELOR",
                                    "VE=100",
                                    "DE=0",
                                    "VT=1",
                                    "T=95",
                                     "S=" + ((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).BILL_CODE.ToString().Trim(),
                                     "FR="+((DRARELOR_BILLEntity)dataline).SEND_MAN.Trim(),
                                     "FN="+((DRARELOR_BILLEntity)dataline).SEND_PHONE.Trim(),
                                     "FWX=",
                                     "FEM=",
                                     "FYX=",
                                     "FI="+((decimal)((DRARELOR_BILLEntity)dataline).SEND_SITE_ID).ToString().Trim(),
                                     "RR="+((DRARELOR_BILLEntity)dataline).RECEIVE_MAN.Trim(),
                                     "RN="+((DRARELOR_BILLEntity)dataline).RECEIVE_PHONE.Trim(),
                                     "RWX=",
                                     "REM=",
                                     "RYX=",
                                     "LJ="+((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).DISP_RECEIVE_TYPE.ToString().Trim(),
                                     "PJ="+((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).DISP_DISPA_TYPE.ToString().Trim(),
                                     "QS="+((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).SEND_SIGN_TYPE.ToString().Trim(),
                                     "LJT="+((((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).BL_DISP_RECEIVE==null)?0:1),
                                     "QST="+((((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).BL_SEND_SIGN==null)?0:1),
                                     "PJT="+((((DRARELOR_BILL_MESSAGEEntity)((DRARELOR_BILLEntityExtend)dataline).DrarelorBillMessage).BL_DISPA_TYPE==null)?0:1),
                                     "RN="+((DRARELOR_BILLEntity)dataline).RECEIVE_PHONE.Trim(),
                                     "CR="+((DRARELOR_BILLEntity)dataline).CREATEUSERNAMEID.ToString().Trim(),
                                     "CI="+((DRARELOR_BILLEntity)dataline).CREATESITEID.ToString().Trim(),
                                     "CS="+((DRARELOR_BILLEntity)dataline).CreateOn.ToString("yyyyMMddHHmmss")
                                    };
                // A record becomes one line such as "CT=DRARELOR*VE=100*...*CS=20240101120000",
                // where CS is CreateOn formatted as yyyyMMddHHmmss.
                return string.Join("*", pp.ToArray());
            }
            else
            {
                // A null entry gives a null line, which string.Join in the caller treats as an
                // empty line.
                return null;
            }
        }

        /// <summary>
        /// 得到剩余短信条数
        /// </summary>
        /// <returns></returns>
        public static int GetRemainingSmsCount()
        {
            // The count stays 0 when there is no user, when the user is skipped, or when the call
            // fails.
            int count = 0;
            try
            {
                var userInfo = BaseSystemInfo.UserInfo;
                if (userInfo != null)
                {
                    // Users whose company name is exactly "上海" are queried only if they are
                    // administrators; a null CompanyName throws here and ends in the catch with 0.
                    if (!userInfo.CompanyName.Equals("上海") || userInfo.IsAdministrator)
                    {
                        count = new DotNetService().MobileService.GetRemainingCount(userInfo, userInfo.CompanyCode, userInfo.Code);
                    }
                }
            }
            catch (Exception err)
            {
                LogUtil.WriteException(err);
                return 0;
            }
            return count;
        }

        #region "上传application接口"
        /// <summary>
        /// 单号推送接口
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<SmsPushEntity> ResolveWeChatOpenIds(ref List<SmsPushEntity> list)
        {
            if (list.Any())
            {
                // Only entries whose SendTo is exactly 11 characters are looked up; all others
                // keep their existing push category and target.
                foreach (SmsPushEntity p in list)
                {
                    if (p.SendTo.Length == 11)
                    {
                        //微信的
                        var result = DrarelorAppHelper.GetWeChatOpenId(p.SendTo);
                        // The entry is switched to WeChat delivery only when the lookup returns a
                        // result marked successful, and the result's Message becomes the push
                        // target.
                        if (result != null && result.Result)
                        {
                            p.pushCategory = "Wechat";
                            p.pushTarget = result.Message;
                        }
                    }
                }
            }
            // The same list instance is returned, the one also reachable through the ref argument.
            return list;
        }
        #endregion
    }
}
