/*
 * Encodes each waybill record as one star-separated line and joins the lines into a payload. The
 * payload is wrapped in an XML envelope whose header carries the current user's site code, user
 * code, key and a MAC address, and is posted to the configured PDA URL. UploadBills splits more
 * than twenty records into batches of twenty and sends each batch through UploadInfoV. UploadInfoV
 * treats a batch as accepted only when the reply contains "Success" and the payload's character
 * count. Posting errors become a null reply, so a failed batch is skipped and does not stop the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DotNet.Utilities;
using System.Collections;
using System.Net.NetworkInformation;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json.Linq;
using DRARELOR.WayBill.Utilities;

namespace WayBillUpload
{
    internal sealed partial class BillUploader
    {
        /// <summary>
        /// Returns a new list holding only the records whose batch the service confirmed, in input
        /// order, and never modifies the input. With 45 records, Ceiling(45/20) is 3, giving
        /// batches of 20, 20 and 5. With 20 or fewer records, one request carries them all and, on
        /// success, the list passed in is returned itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl
        (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<DRARELOR_BILL_SUBEntity>
        UploadBills(List<DRARELOR_BILL_SUBEntity> list)
        {
            // Builds an HTML-formatted trace of user, time, URL and ping result, then each request
            // and reply; the PDA URL is pinged once per call, before any upload.
            string fdesc = string.
            Format(" OpenId：{0}<br/>用户名：{1}<br/>请求时间：{2}<br/>请求Url：{3}<br/>Ping请求Url是否成功{4}<br/>",
            BaseSystemInfo.UserInfo.OpenId
            , BaseSystemInfo.UserInfo.UserName,
            DateTime.Now,
            DrarelorInterfaceUrlUtil.PdaUrl,
            NetWorkHelper.PingUrl(DrarelorInterfaceUrlUtil.PdaUrl))
            ;
            fdesc += "<br/>上传总记录：<strong>" + list.Count + "</strong>条运单数据</br>";
            List<DRARELOR_BILL_SUBEntity> list2 = new List<DRARELOR_BILL_SUBEntity>();
            try
            {
                // The cast to double keeps the division from truncating: 21 records give 1.05,
                // which rounds up to 2 batches. temp is 1 for 1 to 20 records and 0 for an empty
                // list, and both cases fall through to the single request below.
                double temp = Math.Ceiling((double)list.Count / 20);
                if (temp > 1)
                {
                    for (int i = 0; i < temp; i++)
                    {
                        IEnumerable<DRARELOR_BILL_SUBEntity> array;
                        {
                            // Batch i covers indexes 20*i to 20*i+19, and Take stops early on the
                            // last, shorter batch.
                            array = (from p in list.Skip(20 * i).Take(20)
                                     select p);
                        }
                        // Materializes the batch once, so the records that are encoded are exactly
                        // the ones added to the result on success.
                        DRARELOR_BILL_SUBEntity[] array2 = (((object)array
                         as DRARELOR_BILL_SUBEntity[])) ?? ((array).ToArray());
                        List<string> list3 = (from p in array2
                                              select GetCode(p)).ToList();
                        // Each record becomes one line, and CRLF separates the records inside the
                        // single payload.
                        string requestString = string.Join("\r\n", list3);
                        string value = string.Empty;
                        // A false result drops this whole batch from the result, but the loop
                        // still tries the remaining batches.
                        bool flag = UploadInfoV(requestString, out value);
                        if (flag)
                        {
                            list2.AddRange(array2);
                        }
                        fdesc += string.Format("第{0}次提交<br/>请求值：{1}<br/>请求结果返回值：{2}<br/>上传是否成功：{3}<br/>---------------------------------------------", i + 1, requestString, value, flag);
                    }
                    return list2;
                }
                // Reached for 0 to 20 records; an empty list sends an empty payload with length 0.
                List<string> list4 = (from p in list
                                      select GetCode(p)).ToList();
                string requestString2 = string.Join("\r\n", list4);
                string value2 = string.Empty;
                if (UploadInfoV(requestString2, out value2))
                {
                    fdesc += string.Format("少于20条{0}次性提交<br/>请求值：{1}<br/>请求结果返回值：{2}<br/>上传是否成功：{3}", 1, requestString2, value2,
                    true);
                    return list;
                }
                fdesc = fdesc + string.Format("少于20条{0}次性提交<br/>请求值：{1}<br/>请求结果返回值：{2}<br/>上传是否成功：{3}", 1, requestString2, value2, false);
                return list2;
            }
            catch (Exception value3)
            {
                // A thrown error, such as a null code reaching Trim in GetCode, ends all further
                // uploads, but records from batches already confirmed are still returned.
                LogUtil.WriteException(value3);
                fdesc += value3.Message;
            }
            return list2;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetCode(DRARELOR_BILL_SUBEntity z)
        {
            // A null record yields null, which string.Join writes as an empty line.
            if (z != null)
            {
                // Fixed protocol fields come first, followed by the trimmed bill code, trimmed sub
                // code, site id and a 14-digit creation timestamp, each as a KEY=value pair.
                List<string> list = new List<string>
                {
                    "CT=DRARELOR",
                    "VE=100",
                    "DE=0",
                    "VT=1",
                    "T=94",
                    ("S=" + (z.BILL_CODE.Trim())),
                    ("SC=" + (z.SUB_CODE.Trim())),
                    ("CI=" + (z.SITE_ID.ToString())),
                    ("CS=" + (z.CREATE_DATE.ToString("yyyyMMddHHmmss")))
                };
                // Fields are separated by '*', so a record reads
                // CT=...*VE=100*...*S=code*SC=subcode*CI=site*CS=timestamp.
                return string.Join("*", list.ToArray());
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions
        .NoInlining)]
        private static bool UploadInfoV(string a, out string b)
        {
            // Assembles root, then the device header from SendInfo, then d with h holding the
            // payload's character count and p/a holding the payload text.
            System.Text.StringBuilder xmlParam = new System.Text.StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
            AppendXml(xmlParam, GetXmlHeader());
            AppendXml(xmlParam, "<d>");
            // The count sent here is the same number the reply must echo in the final check.
            AppendXmlFormat(xmlParam, "<h>{0}</h>", GetLength(a));
            AppendXmlFormat(xmlParam, "<p><a>{0}</a></p>", a);
            AppendXml(xmlParam, "</d></root>");
            // SendRequest returns null whenever posting failed, because AutoUploadV swallows the
            // exception.
            string text = (string)SendRequest(xmlParam.ToString());
            b = text;
            // Success needs both the word Success (ordinal, case-sensitive) and the decimal length
            // echoed back: for a 312-character payload, the reply must also contain "312".
            if (text == null || !StringContains(text, "Success"))
            {
                return false;
            }
            // Invariant culture makes the number's text the same whatever the machine's regional
            // settings are.
            return StringContains(text, GetLength(a).ToString((IFormatProvider)GetInvariantCulture()));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions
        .NoInlining)]
        private static string AutoUploadV(object temp)
        {
            // Any exception from posting is swallowed and reported as a null reply, so callers
            // judge success from the reply alone.
            try
            {
                return (string)PostXml
                (GetPdaUrl(), temp, GetUtf8Encoding(), GetUtf8Encoding());
            }
            catch (Exception)
            {
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions
        .NoInlining)]
        private static string SendInfo()
        {
            // Version, operation type and manufacturer are fixed, while the user fields are read
            // from BaseSystemInfo.UserInfo on every call.
            System.Text.StringBuilder w = new System.Text.StringBuilder
             ("<h><ver>2.0</ver><optype>A002</optype><manufacturer>MELNELIX</manufacturer>");
            AppendXmlFormat(w, "<u_sitecode>{0}</u_sitecode >", GetCompanyCode(GetCurrentUser()));
            AppendXmlFormat(w, "<u_code>{0}</u_code>", GetUserCode(GetCurrentUser()));
            AppendXmlFormat(w, "<key>{0}</key>", GetOpenId(GetCurrentUser()));
            // The MAC fallback order is GetMacAddress(true), then the first entry of MachineInfo's
            // list, then the user's stored MAC if it is set, and otherwise the network-interface
            // lookup.
            string mAddress = (string)GetMacAddress(true);
            if (IsNullOrEmpty(mAddress))
            {
                List<string> macAddressList = MachineInfo.GetMacAddressList();
                if (macAddressList.Any())
                {
                    mAddress = System.Linq.Enumerable
                     .First(macAddressList);
                }
                else if (IsNullOrEmpty(GetUserMacAddress(GetCurrentUser())))
                {
                    mAddress = (string)GetMacByNetworkInterface();
                }
                else
                {
                    // The stored value may hold several addresses separated by ';', and only the
                    // first is sent; splitting a non-empty string always yields at least one
                    // element, so First cannot fail here.
                    mAddress = System.Linq.Enumerable.First
                    ((string[])SplitString(GetUserMacAddress(GetCurrentUser()), new[] { ';' }));
                }
            }
            // A null address is written as an empty element, because AppendFormat renders a null
            // argument as empty text.
            AppendXmlFormat(w, "<mac>{0}</mac>", mAddress);
            AppendXml(w, "</h>");
            return w.ToString();
        }

        [System.Runtime.CompilerServices.MethodImpl
        (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BillUploader()
        {
            // Runs the bootstrapper entry before InitializeInstance receives this instance.
            InitializeComponents();
            InitializeInstance(this);
        }

        [System.Runtime.CompilerServices.MethodImpl
        (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BillUploader()
        {
            // The runtime runs this once, before the first static member is used, so
            // EnsureInstalled has already run when UploadBills starts.
            InitializeStatics();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetXmlHeader()
        {
            // Builds a fresh header on every call, so changes to the user or MAC between batches
            // are picked up.
            return SendInfo();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object AppendXml
            (object a, object b)
        {
            // Like the helpers below, it takes object and casts, so passing the wrong type throws
            // InvalidCastException; it returns the same builder, which allows chaining.
            return ((System.Text.StringBuilder)a)
                .Append((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static int GetLength(object a)
        {
            // Counts UTF-16 characters, not encoded bytes, and a null argument throws
            // NullReferenceException.
            return ((string)a).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object AppendXmlFormat(object a, object b, object c)
        {
            // Fills the {0} placeholder of format b with c.
            return ((System.Text.StringBuilder)a).AppendFormat((string)b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object SendRequest(object a)
        {
            return AutoUploadV(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static bool StringContains(object a, object b)
        {
            // Performs an ordinal, case-sensitive match, and a null a throws.
            return ((string)a).Contains((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetInvariantCulture()
        {
            return System.Globalization
            .CultureInfo.InvariantCulture
            ;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetPdaUrl()
        {
            // The URL is read on every call, so a change to the configured URL applies to the next
            // batch.
            return DrarelorInterfaceUrlUtil.PdaUrl;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            // AutoUploadV uses UTF-8 for both the request and the response encoding.
            return System.Text.Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object PostXml(object a,
            object b, object c, object d)
        {
            // The arguments are the URL, the XML body and the two encodings, in the order
            // AutoUploadV passes them.
            return HttpClientHelper.PostXmlData(
            (string)a, (string)b, (System.Text.Encoding)c,
            (System.Text.Encoding)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetCurrentUser()
        {
            return BaseSystemInfo.UserInfo;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetCompanyCode(object a)
        {
            // Reads from the user object returned by GetCurrentUser, and a null user throws
            // NullReferenceException.
            return ((DotNet.Utilities.BaseUserInfo)a).CompanyCode;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetUserCode(object a)
        {
            return ((DotNet.Utilities.BaseUserInfo)a).Code;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetOpenId(object a)
        {
            return ((DotNet.Utilities.BaseUserInfo)a).OpenId;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetMacAddress(bool a)
        {
            return MachineInfo.GetMacAddress(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetUserMacAddress(object a)
        {
            // This is the stored MAC list that SendInfo splits on ';'.
            return ((DotNet.Utilities.BaseUserInfo)a).MACAddress;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object SplitString(object a, object b)
        {
            // Splits on every character in b and keeps empty entries.
            return ((string)a).Split((char[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetMacByNetworkInterface()
        {
            return NetWorkHelper.GetMacAddressByNetworkInformation();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetBillCode(object a)
        {
            // Like the accessors below it, it casts to DRARELOR_BILL_SUBEntity and throws for any
            // other type.
            return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)a).BILL_CODE;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object TrimString(object a)
        {
            return ((string)a).Trim();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object a, object b)
        {
            return string.Concat((string)a, (string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object GetSubCode(object a)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)a).SUB_CODE;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static decimal GetSiteId(object a)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)a).SITE_ID;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static DateTime GetCreateDate(object a)
        {
            return ((DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity)a).CREATE_DATE;
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object ListToArray(object a)
        {
            return ((System.Collections.Generic.List<string>)a).ToArray();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object a, object b)
        {
            // string.Join writes null elements as empty text.
            return string.Join((string)a, (string[])b);
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static void InitializeComponents()
        {
            AppBootstrapper.Bootstrapper.Initialize();
        }

        [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            // Called only from the static constructor, so it runs once per application domain.
            Bootstrap.EmbeddedAssemblyLoader.EnsureInstalled();
        }
    }
}
