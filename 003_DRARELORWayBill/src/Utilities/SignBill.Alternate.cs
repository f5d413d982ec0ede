/*
 * Checks whether waybills have been signed for, first through an XML sign-query service and then
 * through a JSON trace-record service. GetHeaderXml and GetCheckSignResult build and post the XML
 * request, whose reply the two IsSignBill overloads parse. When that reply is empty, or is an
 * error without the 无数据 marker, the single-bill overload falls back to IsSignBillForJava, which
 * reads trace rows from GetBillRecord. The batch overload falls back to GetBillRecord only when an
 * exception is thrown, and reports that through its out parameter. Both network helpers retry once
 * against a fixed fallback address when their first attempt throws.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    public static class SignBill
    {
        /// <summary>
        /// Asks the XML service about one bill and returns true, with signStatus set to the
        /// service's status text, when the reply echoes the bill code. Exceptions thrown by
        /// GetCheckSignResult occur outside the try block and reach the caller.
        /// </summary>
        public static bool IsSignBill(string billCode, ref string signStatus)
        {
            string response = GetCheckSignResult(billCode);
            if (!string.IsNullOrEmpty(response))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    // Clearing the resolver stops LoadXml from fetching external DTDs or entities
                    // that the response might reference.
                    doc.XmlResolver = null;
                    doc.LoadXml(response);
                    XmlNode xn = doc.SelectSingleNode("/error/reason");
                    if (xn != null)
                    {
                        // An error whose reason contains 无数据 is answered false at once; any other
                        // error reason is passed on to the trace-record query.
                        if (xn.InnerText.Contains("无数据")) return false;
                        return IsSignBillForJava(billCode, ref signStatus);
                    }
                    xn = doc.SelectSingleNode("/Success/d/p/a");
                    // The reply must echo the requested code in /Success/d/p/a; a missing or
                    // different code counts as not signed.
                    if (xn != null && xn.InnerText == billCode)
                    {
                        xn = doc.SelectSingleNode("/Success/d/p/b");
                        if (xn != null)
                        {
                            // True is returned whatever text the status node holds, so the caller
                            // must read signStatus to learn the actual state.
                            signStatus = xn.InnerText;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    // Any failure while parsing or reading the response is reported as not signed,
                    // and signStatus is left as the caller passed it.
                    return false;
                }
            }
            else
            {
                // An empty or null reply is handled like a service error, and the trace-record
                // query decides.
                return IsSignBillForJava(billCode, ref signStatus);
            }
        }

        /// <summary>
        /// The codes are joined by "|" and sent as one request, e.g. ["A1","B2"] becomes "A1|B2".
        /// Returns a billCode/status table, or null for an empty reply or any error reply.
        /// qianShouState is 0 on those paths and 1 when an exception led to the trace-record
        /// fallback, whose table has the trace columns plus the bill-code column instead.
        /// </summary>
        public static DataTable IsSignBill(List<string> billCodeList, out int qianShouState)
        {
            string sRet = "";
            XmlDocument doc = null;
            try
            {
                #region 调用签收接口
                sRet = GetCheckSignResult(string.Join("|", billCodeList));
                if (!string.IsNullOrEmpty(sRet))
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.LoadXml(sRet);
                    qianShouState = 0;
                    XmlNode xn = doc.SelectSingleNode("/error/reason");
                    if (xn != null)
                    {
                        if (xn.InnerText.Contains("无数据")) return null;
                    }
                    else
                    {
                        DataTable dtSign = new DataTable("netSign");
                        dtSign.Columns.Add("billCode", typeof(string));
                        dtSign.Columns.Add("status", typeof(string));
                        XmlNodeList xnListCode = doc.SelectNodes("/Success/d/p/a");
                        XmlNodeList xnListFlag = doc.SelectNodes("/Success/d/p/b");
                        // Rows pair the nth code node with the nth status node by position, and
                        // the number of status nodes sets the row count.
                        for (int i = 0; i < xnListFlag.Count; i++)
                        {
                            DataRow dr = dtSign.NewRow();
                            dr["billCode"] = xnListCode[i].InnerText.Trim();
                            dr["status"] = xnListFlag[i].InnerText.Trim();
                            dtSign.Rows.Add(dr);
                        }
                        return dtSign;
                    }
                    // Reached only for an error reply whose reason lacks the no-data marker;
                    // unlike the single-bill overload, no trace fallback is tried here.
                    return null;
                    #endregion
                }
                else
                {
                    qianShouState = 0;
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the request, the parse or the row building, switches
                // to the trace-record service and is flagged with 1.
                qianShouState = 1;
                LogUtil.WriteException(ex);
                return GetBillRecord(billCodeList);
            }
        }

        /// <summary>
        /// 构建签收查询请求头
        /// </summary>
        /// <returns></returns>
        private static string GetHeaderXml()
        {
            // The header holds a fixed version, operation type and manufacturer, then the current
            // user's site code, user code, OpenId as key and the MAC address. These values are
            // inserted as they are, without XML escaping, and BaseSystemInfo.UserInfo must be set.
            var sbHead = new StringBuilder("<h><ver>2.0</ver><optype>A021</optype><manufacturer>CYVAVIK</manufacturer>");
            sbHead.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            sbHead.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            sbHead.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);
            sbHead.AppendFormat("<mac>{0}</mac>", MachineInfo.GetMacAddress(true));
            sbHead.Append("</h>");
            return sbHead.ToString();
        }

        /// <summary>
        /// 获取接口返回结果
        /// </summary>
        /// <param name="data">请求数据</param>
        /// <returns></returns>
        private static string GetCheckSignResult(object data)
        {
            string sRet = "";
            try
            {
                string strInnerXml = "<p><a>" + data + "</a></p>";
                // The body puts the character count of the data string in d/h and the data itself
                // in p/a, e.g. "123|4567" gives <h>8</h>.
                string xml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>" + GetHeaderXml() + "<d><h>" + data.ToString().Length + "</h>" + strInnerXml + "</d></root>";
                string url = DrarelorInterfaceUrlUtil.PdaUrl;
                sRet = HttpClientHelper.PostXmlData(url, xml, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception)
            {
                // On any exception in the first attempt, the same document is rebuilt and posted
                // to a fixed fallback gateway; an exception thrown here reaches the caller.
                StringBuilder sbXml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                sbXml.Append(GetHeaderXml());
                sbXml.Append("<d>");
                sbXml.AppendFormat("<h>{0}</h>", data.ToString().Length);
                sbXml.AppendFormat("<p><a>{0}</a></p>", data);
                sbXml.Append("</d></root>");
                sRet = HttpClientHelper.PostXmlData("http://203.0.113.10/gateway", sbXml.ToString(), Encoding.UTF8, Encoding.UTF8);
            }
            return sRet;
        }

        /// <summary>
        /// 是否签收（Java接口查询）
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="signStatus"></param>
        /// <returns></returns>
        public static bool IsSignBillForJava(string billCode, ref string signStatus)
        {
            System.Data.DataTable dtResult = null;
            if (billCode != null)
            {
                // Only the trace rows for this single code are fetched.
                dtResult = SignBill.GetBillRecord(new List<string>() { billCode });
                if (dtResult != null)
                {
                    if (dtResult.Rows.Count > 0)
                    {
                        // signStatus is set to this fixed label as soon as any trace row exists,
                        // even when the result is false because no row has a ScanType of 签收.
                        signStatus = "拍照签收";
                        return dtResult.Rows.Cast<System.Data.DataRow>().Any(row => row["ScanType"].ToString() == "签收");
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取订单流转记录信息
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static DataTable GetBillRecord(List<string> billCode)
        {
            try
            {
                // The codes are sent as a JSON array, e.g. ["A1","B2"], together with the
                // interface sign and the TRACES and CYVAVIK arguments. The reply's data field is
                // itself a JSON string, so it is parsed a second time below.
                dynamic joe = JsonConvert.DeserializeObject(OrderSDK.OrderRequest.Send(JsonConvert.SerializeObject(billCode.ToArray()), DrarelorInterfaceUrlUtil.BillUrl, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, "TRACES", "CYVAVIK", null));
                if (joe != null)
                {
                    // Comparing with "True" matches a JSON boolean true, whose ToString is "True",
                    // as well as the string "True".
                    if (joe["status"].ToString() == "True")
                    {
                        dynamic data = JsonConvert.DeserializeObject(joe["data"].ToString());
                        if (data.Count == 0)
                            return null;
                        DataTable dt = null;
                        if (data.Count > 0)
                        {
                            // Each data entry holds a billCode and a traces array. The first
                            // entry's table receives the rows of every later entry through
                            // ImportRow, so its columns set the shape of the result. Each row gets
                            // its own bill code in the added column.
                            dt = JsonConvert.DeserializeObject<DataTable>(data[0]["traces"].ToString());
                            dt.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, typeof(string));
                            foreach (DataRow row in dt.Rows)
                            {
                                row[DRARELOR_BILLEntity.FieldBILL_CODE] = data[0]["billCode"].ToString();
                            }
                            for (int i = 1; i < data.Count; i++)
                            {
                                DataTable dtRow = JsonConvert.DeserializeObject<DataTable>(data[i]["traces"].ToString());
                                dtRow.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, typeof(string));
                                foreach (DataRow row in dtRow.Rows)
                                {
                                    row[DRARELOR_BILLEntity.FieldBILL_CODE] = data[i]["billCode"].ToString();
                                    dt.ImportRow(row);
                                }
                            }
                        }
                        return dt;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                // Any exception in the primary path repeats the same request against a fixed
                // fallback address, and exceptions raised here are not caught.
                dynamic joe = JsonConvert.DeserializeObject(OrderSDK.OrderRequest.Send(JsonConvert.SerializeObject(billCode.ToArray()), "http://203.0.113.11/api_utf8/comInterface", Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, "TRACES", "CYVAVIK", null));
                if (joe != null)
                {
                    if (joe["status"].ToString() == "True")
                    {
                        dynamic data = JsonConvert.DeserializeObject(joe["data"].ToString());
                        // This path accepts data being null or JSON null; in that case dt stays
                        // null and null is returned.
                        if (data != null && data.ToString() != "null" && !string.IsNullOrEmpty(data.ToString()))
                        {
                            if (data.Count == 0)
                                return null;
                        }
                        DataTable dt = null;
                        if (data != null && data.ToString() != "null" && !string.IsNullOrEmpty(data.ToString()))
                        {
                            if (data.Count > 0)
                            {
                                dt = JsonConvert.DeserializeObject<DataTable>(data[0]["traces"].ToString());
                                dt.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, typeof(string));
                                foreach (DataRow row in dt.Rows)
                                {
                                    row[DRARELOR_BILLEntity.FieldBILL_CODE] = data[0]["billCode"].ToString();
                                }
                                for (int i = 1; i < data.Count; i++)
                                {
                                    DataTable dtRow = JsonConvert.DeserializeObject<DataTable>(data[i]["traces"].ToString());
                                    dtRow.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, typeof(string));
                                    foreach (DataRow row in dtRow.Rows)
                                    {
                                        row[DRARELOR_BILLEntity.FieldBILL_CODE] = data[i]["billCode"].ToString();
                                        dt.ImportRow(row);
                                    }
                                }
                            }
                        }
                        return dt;
                    }
                }
            }
            // Reached when the fallback reply is null or its status is not True.
            return null;
        }
    }
}
