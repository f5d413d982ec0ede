/*
 * Uploads waybill sub-entities to the PDA interface in batches of at most 20 and returns the
 * entities the server acknowledged. Each entity becomes one star-separated key=value record, and
 * the records in a batch are joined with CRLF. UploadBatch wraps that text in an XML envelope
 * whose header is built from the current user and a MAC address, posts it as UTF-8 and inspects
 * the response text. Most remaining members are small wrappers that take object parameters, cast
 * them and call one framework or utility member, so a wrong argument type only fails at run time
 * with InvalidCastException.
 */
using System;
using System.Collections.Generic;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;
using System.Text;
using DRARELOR.WayBill.Model;
using System.Linq;
namespace DrarelorBillUpload
{
        /// <summary>
        /// Stateless: every member is static and shares nothing but the global user info and
        /// interface URL it reads.
        /// </summary>
        internal sealed class BillUploader
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static System.Collections.Generic.List<global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity> UploadBills(System.Collections.Generic.List<global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity> bills)
            {
                // PingUrl is evaluated here, once per call, before any batch is sent.
                string log = string.Format(" OpenId：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>请求Url：{3}<br/>Ping请求Url是否成功{4}<br/>", new object[] { global::DotNet.Utilities.BaseSystemInfo.UserInfo.OpenId, global::DotNet.Utilities.BaseSystemInfo.UserInfo.UserName, System.DateTime.Now, global::DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.PdaUrl, global::DRARELOR.WayBill.Utilities.NetWorkHelper.PingUrl(global::DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.PdaUrl) });
                log += "<br/>上传总记录：<strong>" + bills.Count + "</strong>条运单数据</br>";
                // Receives only the bills of batches whose upload succeeded; if an exception
                // interrupts the loop, it still holds the batches completed before it.
                System.Collections.Generic.List<global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity> uploaded = new System.Collections.Generic.List<global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity>();
                try
                {
                    // The number of 20-item batches, rounded up; for example, 45 bills give
                    // Ceiling(2.25) = 3 batches of 20, 20 and 5.
                    double batchCount = System.Math.Ceiling((double)bills.Count / 20.0);
                    // Counts from 0 to 20 take the single-request branch; zero bills give a
                    // batchCount of 0 and still send one request, with empty record text.
                    if (batchCount > 1.0)
                    {
                        int batchIndex = 0;
                        while ((double)batchIndex < batchCount)
                        {
                            // Skip and Take re-walk the list for each batch; for batchIndex 2 of
                            // 45 bills this yields items 40 to 44.
                            System.Collections.Generic.IEnumerable<global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity> batch = bills.Skip(20 * batchIndex).Take(20);
                            // Materialising the batch once makes the formatted records and the
                            // AddRange below use the same items.
                            global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity[] batchArray = batch as global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity[] ?? batch.ToArray<global::DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity>();
                            System.Collections.Generic.List<string> records = (from bill in batchArray
                                                                              select BillUploader.FormatBillRecord(bill)).ToList<string>();
                            string requestText = string.Join("\r\n", records);
                            string responseText = string.Empty;
                            // A failed batch does not stop the loop; its bills are simply left out
                            // of the returned list.
                            bool success = BillUploader.UploadBatch(requestText, ref responseText);
                            if (success)
                            {
                                uploaded.AddRange(batchArray);
                            }
                            // A copy is incremented so that the log shows a 1-based submission
                            // number without touching the loop counter.
                            int submitNumber = batchIndex;
                            string batchLog = string.Format("第{0}次提交<br/>请求值：{1}<br/>请求结果返回值：{2}<br/>上传是否成功：{3}<br/>---------------------------------------------", new object[] { ++submitNumber, requestText, responseText, success });
                            log += batchLog;
                            batchIndex++;
                        }
                    }
                    else
                    {
                        System.Collections.Generic.List<string> records = (from bill in bills
                                                                          select BillUploader.FormatBillRecord(bill)).ToList<string>();
                        string requestText = string.Join("\r\n", records);
                        string responseText = string.Empty;
                        if (BillUploader.UploadBatch(requestText, ref responseText))
                        {
                            string successLog = string.Format("少于20条{0}次性提交<br/>请求值：{1}<br/>请求结果返回值：{2}<br/>上传是否成功：{3}", new object[] { 1, requestText, responseText, true });
                            log += successLog;
                            // Returns the caller's own list instance, not a copy, when the single
                            // request succeeds.
                            return bills;
                        }
                        string failureLog = string.Format("少于20条{0}次性提交<br/>请求值：{1}<br/>请求结果返回值：{2}<br/>上传是否成功：{3}", new object[] { 1, requestText, responseText, false });
                        log += failureLog;
                        // uploaded is still empty on this path, so a failed single request returns
                        // an empty list.
                        return uploaded;
                    }
                }
                catch (System.Exception ex)
                {
                    // For example, a null BILL_CODE makes FormatBillRecord throw; the remaining
                    // batches are then skipped and only the earlier successful ones are returned.
                    DotNet.Utilities.LogUtil.WriteException(ex);
                    log += ex.Message;
                }
                return uploaded;
            }

            /// <summary>
            /// Builds root, then header, then a d element holding the text length in h and the text
            /// itself in p/a, and posts it. It returns true only when a response arrived and passes
            /// the content check, and it always hands the raw response back through responseText.
            /// </summary>
            private static bool UploadBatch(object requestText, ref string responseText)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                BillUploader.AppendXml(stringBuilder, BillUploader.GetRequestHeader());
                BillUploader.AppendXml(stringBuilder, "<d>");
                // The character count of the record text (UTF-16 units), which the server response
                // must echo back.
                BillUploader.AppendXmlFormat(stringBuilder, "<h>{0}</h>", BillUploader.GetLength(requestText));
                BillUploader.AppendXmlFormat(stringBuilder, "<p><a>{0}</a></p>", requestText);
                BillUploader.AppendXml(stringBuilder, "</d></root>");
                string response = (string)BillUploader.PostXml(stringBuilder.ToString());
                responseText = response;
                // A null response comes only from SendRequest, after it has caught and logged an
                // exception.
                if (response == null)
                {
                    return false;
                }
                // Both checks are ordinal, case-sensitive substring searches anywhere in the
                // response; for a 180-character request the response must contain "Success" and
                // "180". The invariant culture keeps the number free of culture-specific
                // formatting.
                return BillUploader.ContainsText(response, "Success")
                    && BillUploader.ContainsText(response, BillUploader.GetLength(requestText).ToString((System.IFormatProvider)BillUploader.GetInvariantCulture()));
            }

            /// <summary>
            /// Posts the XML to the PDA URL with UTF-8 for request and response, and turns any
            /// exception into a logged error and a null result.
            /// </summary>
            private static string SendRequest(object requestXml)
            {
                try
                {
                    return (string)BillUploader.PostXmlData(BillUploader.GetPdaUrl(), requestXml, BillUploader.GetUtf8Encoding(), BillUploader.GetUtf8Encoding());
                }
                catch (System.Exception ex)
                {
                    DotNet.Utilities.LogUtil.WriteException(ex);
                }
                return null;
            }

            /// <summary>
            /// Writes the h element with fixed version, operation type and manufacturer values,
            /// then the user's company code, user code, OpenId as key, and a MAC address.
            /// </summary>
            private static string BuildRequestHeader()
            {
                object userInfo = BillUploader.GetUserInfo();
                global::System.Text.StringBuilder stringBuilder = new global::System.Text.StringBuilder("<h><ver>2.0</ver><optype>A002</optype><manufacturer>MELNELIX</manufacturer>");
                BillUploader.AppendXmlFormat(stringBuilder, "<u_sitecode>{0}</u_sitecode >", BillUploader.GetCompanyCode(userInfo));
                BillUploader.AppendXmlFormat(stringBuilder, "<u_code>{0}</u_code>", BillUploader.GetUserCode(userInfo));
                BillUploader.AppendXmlFormat(stringBuilder, "<key>{0}</key>", BillUploader.GetOpenId(userInfo));
                // MAC fallback order: the single machine address; else the first entry of the
                // machine's address list; else, if the user record has no MAC, the
                // network-information lookup; otherwise the first entry of the user's stored MAC
                // string.
                string macAddress = (string)BillUploader.ReadMacAddress(true);
                if (BillUploader.IsEmptyText(macAddress))
                {
                    System.Collections.Generic.List<string> macAddressList = global::DotNet.Utilities.MachineInfo.GetMacAddressList();
                    if (macAddressList.Any<string>())
                    {
                        macAddress = macAddressList.First<string>();
                    }
                    else if (BillUploader.IsEmptyText(BillUploader.GetUserMacAddress(userInfo)))
                    {
                        macAddress = (string)BillUploader.GetMacByNetworkInfo();
                    }
                    else
                    {
                        // The stored user MAC value can hold several addresses separated by
                        // semicolons, and only the first is sent.
                        macAddress = ((string[])BillUploader.SplitText(BillUploader.GetUserMacAddress(userInfo), new char[] { ';' })).First<string>();
                    }
                }
                BillUploader.AppendXmlFormat(stringBuilder, "<mac>{0}</mac>", macAddress);
                BillUploader.AppendXml(stringBuilder, "</h>");
                return stringBuilder.ToString();
            }

            /// <summary>
            /// Produces one record as fixed CT, VE, DE, VT and T fields followed by the bill's
            /// trimmed code, sub code, site id and a 14-digit creation timestamp.
            /// </summary>
            private static string FormatBillRecord(object bill)
            {
                if (bill != null)
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>
				{
					"CT=DRARELOR",
					"VE=100",
					"DE=0",
					"VT=1",
					"T=94",
					"S=" + BillUploader.TrimText(BillUploader.GetBillCode(bill)),
					"SC=" + BillUploader.TrimText(BillUploader.GetSubCode(bill)),
					"CI=" + BillUploader.TrimText(BillUploader.GetSiteId(bill).ToString()),
					"CS=" + BillUploader.GetCreateDate(bill).ToString("yyyyMMddHHmmss")
				};
                    // Fields are joined with '*', giving for example
                    // CT=DRARELOR*VE=100*DE=0*VT=1*T=94*S=...*SC=...*CI=...*CS= followed by the
                    // yyyyMMddHHmmss stamp.
                    return (string)BillUploader.JoinText("*", BillUploader.ToStringArray(list));
                }
                // string.Join treats a null element as empty, so a null bill becomes a blank line
                // in the batch text.
                return null;
            }

            internal static object GetRequestHeader()
            {
                return BillUploader.BuildRequestHeader();
            }

            internal static object AppendXml(object builder, object text)
            {
                return ((global::System.Text.StringBuilder)builder).Append((string)text);
            }

            internal static int GetLength(object text)
            {
                // Throws NullReferenceException for null text.
                return ((string)text).Length;
            }

            internal static object AppendXmlFormat(object builder, object format, object arg)
            {
                return ((global::System.Text.StringBuilder)builder).AppendFormat((string)format, arg);
            }

            internal static object PostXml(object requestXml)
            {
                return BillUploader.SendRequest(requestXml);
            }

            internal static bool ContainsText(object text, object value)
            {
                // string.Contains(string) compares ordinally, so "success" in lower case does not
                // match "Success".
                return ((string)text).Contains((string)value);
            }

            internal static object GetInvariantCulture()
            {
                // Used so that the length check does not depend on the thread's current culture.
                return global::System.Globalization.CultureInfo.InvariantCulture;
            }

            internal static object GetPdaUrl()
            {
                return DRARELOR.WayBill.Utilities.DrarelorInterfaceUrlUtil.PdaUrl;
            }

            internal static object GetUtf8Encoding()
            {
                return global::System.Text.Encoding.UTF8;
            }

            internal static object PostXmlData(object url, object data, object requestEncoding, object responseEncoding)
            {
                return DRARELOR.WayBill.Utilities.HttpClientHelper.PostXmlData((string)url, (string)data, (global::System.Text.Encoding)requestEncoding, (global::System.Text.Encoding)responseEncoding);
            }

            internal static object GetUserInfo()
            {
                return global::DotNet.Utilities.BaseSystemInfo.UserInfo;
            }

            internal static object GetCompanyCode(object userInfo)
            {
                return ((DotNet.Utilities.BaseUserInfo)userInfo).CompanyCode;
            }

            internal static object GetUserCode(object userInfo)
            {
                return ((DotNet.Utilities.BaseUserInfo)userInfo).Code;
            }

            internal static object GetOpenId(object userInfo)
            {
                return ((DotNet.Utilities.BaseUserInfo)userInfo).OpenId;
            }

            internal static object ReadMacAddress(bool single)
            {
                return global::DotNet.Utilities.MachineInfo.GetMacAddress(single);
            }

            internal static bool IsEmptyText(object text)
            {
                // Null and empty strings both count as empty.
                return string.IsNullOrEmpty((string)text);
            }

            internal static object GetUserMacAddress(object userInfo)
            {
                return ((DotNet.Utilities.BaseUserInfo)userInfo).MACAddress;
            }

            internal static object SplitText(object text, object separators)
            {
                return ((string)text).Split((char[])separators);
            }

            internal static object GetMacByNetworkInfo()
            {
                return DRARELOR.WayBill.Utilities.NetWorkHelper.GetMacAddressByNetworkInformation();
            }

            internal static object GetBillCode(object bill)
            {
                return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)bill).BILL_CODE;
            }

            internal static object TrimText(object text)
            {
                // A null code makes this throw NullReferenceException, which reaches the catch in
                // UploadBills.
                return ((string)text).Trim();
            }

            internal static object ConcatText(object first, object second)
            {
                return System.String.Concat((string)first, (string)second);
            }

            internal static object GetSubCode(object bill)
            {
                return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)bill).SUB_CODE;
            }

            internal static decimal GetSiteId(object bill)
            {
                // FormatBillRecord formats this decimal with the current culture before trimming
                // it.
                return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)bill).SITE_ID;
            }

            internal static System.DateTime GetCreateDate(object bill)
            {
                return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)bill).CREATE_DATE;
            }

            internal static object ToStringArray(object list)
            {
                return ((System.Collections.Generic.List<string>)list).ToArray();
            }

            internal static object JoinText(object separator, object values)
            {
                return string.Join((string)separator, (string[])values);
            }
    }
}
