using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.Model;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.AttachUpload
{
    /// <summary>
    /// 扫描数据上传到PDA接口（PdaUrl）：&lt;root&gt;&lt;h&gt;…&lt;optype&gt;表名&lt;/optype&gt;…&lt;/h&gt;&lt;d&gt;&lt;h&gt;长度&lt;/h&gt;&lt;p&gt;&lt;a&gt;每行一条 字段=值*字段=值&lt;/a&gt;&lt;/p&gt;&lt;/d&gt;&lt;/root&gt;，
    /// 返回上传成功的数据；接口拒收的单号及原因放在 failed 中（无拒收时为 null）
    /// </summary>
    public static class UploadData
    {
        public static List<DRARELOR_SCAN_BALANCECOMEEntity> UploadBalanceCome(List<DRARELOR_SCAN_BALANCECOMEEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "BALANCECOME", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_SITEFEEEntity> UploadSiteFeeScan(List<DRARELOR_SCAN_SITEFEEEntity> list, string url, string macAddress, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "SITEFEE", e => e.BILL_CODE, macAddress, out failed);
        }

        public static List<DRARELOR_SCAN_HASEERECEntity> UploadHaseeRecScan(List<DRARELOR_SCAN_HASEERECEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "HASEEREC", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_HASEECOMEEntity> UpShenZhouCome(List<DRARELOR_SCAN_HASEECOMEEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "HASEECOME", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        /// <summary>
        /// 有线巴枪扫描（到件、收件、发件、派件、集包、问题件、留仓件）和退件扫描：optype 同表名后缀
        /// </summary>
        public static List<DRARELOR_SCAN_COMEEntity> UploadScanCome(List<DRARELOR_SCAN_COMEEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "COME", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_RECEntity> UploadScanRec(List<DRARELOR_SCAN_RECEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "REC", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_SENDEntity> UploadScanSend(List<DRARELOR_SCAN_SENDEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "SEND", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_DISPEntity> UploadScanDisp(List<DRARELOR_SCAN_DISPEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "DISP", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_BAGEntity> UploadScanBag(List<DRARELOR_SCAN_BAGEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "BAG", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_PROBLEMEntity> UploadScanProblem(List<DRARELOR_SCAN_PROBLEMEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "PROBLEM", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_REMAINEntity> UploadScanRemain(List<DRARELOR_SCAN_REMAINEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "REMAIN", e => e.BILL_CODE, MachineInfo.GetMacAddress(true), out failed);
        }

        public static List<DRARELOR_SCAN_RETURNEntity> UploadScanReturn(List<DRARELOR_SCAN_RETURNEntity> list, string url, out Dictionary<string, string> failed)
        {
            return Upload(list, url, "RETURN", e => e.BillCode, MachineInfo.GetMacAddress(true), out failed);
        }

        private static List<T> Upload<T>(List<T> list, string url, string opType, Func<T, string> billCode, string macAddress, out Dictionary<string, string> failed)
        {
            failed = null;
            var uploaded = new List<T>();
            if (list == null || list.Count == 0)
            {
                return uploaded;
            }
            var a = new StringBuilder();
            foreach (T entity in list)
            {
                a.Append(ToRecord(entity)).Append("\r\n");
            }
            BaseUserInfo userInfo = BaseSystemInfo.UserInfo ?? new BaseUserInfo();
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
            xml.AppendFormat("<h><ver>2.0</ver><optype>{0}</optype><u_sitecode>{1}</u_sitecode><u_code>{2}</u_code><key>{3}</key><mac>{4}</mac></h>",
                opType, Escape(userInfo.CompanyCode), Escape(userInfo.Code), Escape(userInfo.OpenId), Escape(macAddress));
            xml.AppendFormat("<d><h>{0}</h><p><a>{1}</a></p></d></root>", a.Length.ToString(CultureInfo.InvariantCulture), Escape(a.ToString()));

            string reply;
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                reply = client.UploadString(url, "POST", xml.ToString());
            }
            if (reply == null || !reply.Contains("<result>Success</result>"))
            {
                throw new BusinessException("扫描数据上传失败：" + reply);
            }
            foreach (Match m in Regex.Matches(reply, "<e><s>(.*?)</s><m>(.*?)</m></e>", RegexOptions.Singleline))
            {
                if (failed == null)
                {
                    failed = new Dictionary<string, string>();
                }
                failed[m.Groups[1].Value] = m.Groups[2].Value;
            }
            foreach (T entity in list)
            {
                if (failed == null || !failed.ContainsKey(billCode(entity) ?? string.Empty))
                {
                    uploaded.Add(entity);
                }
            }
            return uploaded;
        }

        /// <summary>
        /// 一条扫描数据：字段=值，以 * 分隔（值中的 * 和换行换成空格）
        /// </summary>
        private static string ToRecord(object entity)
        {
            var fields = new List<string>();
            foreach (PropertyInfo p in entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || p.GetIndexParameters().Length > 0 || p.DeclaringType != entity.GetType())
                {
                    continue;
                }
                object value = p.GetValue(entity, null);
                string text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(value, CultureInfo.InvariantCulture);
                fields.Add(p.Name + "=" + Regex.Replace(text ?? string.Empty, @"[\*\r\n]", " "));
            }
            return string.Join("*", fields);
        }

        private static string Escape(string text)
        {
            return System.Security.SecurityElement.Escape(text ?? string.Empty);
        }
    }
}
