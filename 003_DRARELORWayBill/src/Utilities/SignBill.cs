/*
 * Decides whether waybills have been signed for. One code, or several joined by '|', is wrapped in
 * an XML request carrying a user and machine header. The request is posted to the configured
 * gateway, and to a fixed backup host if that post throws. The single-code check reads the reply's
 * first a/b pair. When the reply is empty, or carries an error reason without the "无数据" marker, it
 * asks GetBillRecord instead. GetBillRecord fetches JSON scan traces and merges them into one
 * DataTable in which every row is tagged with its bill code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using OrderSDK;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    public static class SignBill
    {
        /// <summary>
        /// Returns true and sets signStatus from the gateway only when the reply's first a node
        /// equals billCode. Otherwise it either returns false or defers to IsSignBillForJava, which
        /// can also set signStatus.
        /// </summary>
        public static bool IsSignBill(string billCode, ref string signStatus)
        {
            bool result;
            #region 查询参数信息
            string xmlWithCategoryId = null;           
            // A null or empty reply gives no gateway answer, so the trace service decides the
            // result instead.
            xmlWithCategoryId =  Invoke(billCode);             

            if (string.IsNullOrEmpty(xmlWithCategoryId))
            {
                return IsSignBillForJava(billCode, ref signStatus);
            }
            #endregion

            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlWithCategoryId);
                // An error reply has an error root with a reason child, while a success reply has
                // a Success root, so only one of the two branches below can find its nodes.
                XmlNode resultNode = xmlDoc.SelectSingleNode("/error/reason");
                if (resultNode != null)
                {
                    // A reason containing "无数据" is taken as a final "not signed". Any other reason
                    // falls back to the trace lookup.
                    if (resultNode.InnerText.Contains("无数据"))
                    {
                        result = false;                     
                    }
                    else
                    {
                        result = IsSignBillForJava(billCode, ref signStatus);
                    }
                }
                else
                {
                    // SelectSingleNode takes only the first p entry. For example, a reply whose a
                    // equals billCode and whose b holds some status text sets signStatus to that
                    // text and returns true. If a differs or b is missing, the result is false.
                    XmlNode idNode = xmlDoc.SelectSingleNode("/Success/d/p/a");
                    XmlNode stateNode = xmlDoc.SelectSingleNode("/Success/d/p/b");
                    if (stateNode != null && idNode != null && idNode.InnerText == billCode)
                    {
                        signStatus = stateNode.InnerText;
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from loading the XML or from the fallback lands here, and the
                // method reports false with signStatus left as the caller passed it.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Queries all codes in one request and returns a billCode/status table built from the
        /// gateway reply. qianShouState is 0 when the gateway path produced the result. It is 1
        /// when an exception switched to the trace service, whose table has ScanType and bill-code
        /// columns instead.
        /// </summary>
        public static DataTable IsSignBill(List<string> billCodeList, out int qianShouState)
        {
            DataTable result;
            try
            {
                // The codes travel in a single a element, so a list holding A1 and B2 is sent as
                // "A1|B2".
                string xmlWithCategoryId = Invoke(string.Join("|", billCodeList));
                if (string.IsNullOrEmpty(xmlWithCategoryId))
                {
                    qianShouState = 0;
                    result = null;
                }
                else
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(xmlWithCategoryId);
                    qianShouState = 0;
                    XmlNode resultNode = xmlDoc.SelectSingleNode("/error/reason");
                    // An error reply yields null here rather than a fallback, unlike the
                    // single-code method.
                    if (resultNode != null)
                    {
                        result = null;
                    }
                    else
                    {
                        DataTable retDt = new DataTable("netSign");
                        retDt.Columns.Add("billCode", Type.GetType("System.String"));
                        retDt.Columns.Add("status", Type.GetType("System.String"));
                        // Rows are paired by position: the loop counts b nodes and reads the a
                        // node with the same index. Each p entry therefore needs both an a and a b
                        // for codes and statuses to line up.
                        XmlNodeList idNode = xmlDoc.SelectNodes("/Success/d/p/a");
                        XmlNodeList stateNode = xmlDoc.SelectNodes("/Success/d/p/b");
                        for (int i = 0; i < stateNode.Count; i++)
                        {
                            DataRow drOne = retDt.NewRow();
                            drOne["billCode"] = idNode[i].InnerText.Trim();
                            drOne["status"] = stateNode[i].InnerText.Trim();
                            retDt.Rows.Add(drOne);
                        }
                        result = retDt;
                    }
                }
            }
            catch (Exception e)
            {
                // Tells the caller that the returned table holds trace rows, not billCode/status
                // pairs.
                qianShouState = 1;
                DotNet.Utilities.LogUtil.WriteException(e);
                GetBillRecord(billCodeList);
                return GetBillRecord(billCodeList);
            }
            return result;
        }

        /// <summary>
        /// Builds the request body and posts it to the configured PDA URL. Only if that throws is
        /// the same body rebuilt and posted to the fixed backup host. An exception from the backup
        /// post propagates to the caller.
        /// </summary>
        private static string Invoke(string billCodes)
        {
            string result;
            try
            {
                StringBuilder str = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                str.Append(GetSignNosParts());
                str.Append("<d>");
                // h is the character length of the joined string, not the number of codes. For
                // example, two ten-character codes joined by '|' give 21.
                str.AppendFormat("<h>{0}</h>", billCodes.Length);
                str.AppendFormat("<p><a>{0}</a></p>", billCodes);
                str.Append("</d></root>");
                result = RequestXmlDataJava(DrarelorInterfaceUrlUtil.PdaUrl, str.ToString(), Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception)
            {
                StringBuilder stringBuilder = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                stringBuilder.Append(GetSignNosParts());
                stringBuilder.Append("<d>");
                stringBuilder.AppendFormat("<h>{0}</h>", billCodes.Length);
                stringBuilder.AppendFormat("<p><a>{0}</a></p>", billCodes);
                stringBuilder.Append("</d></root>");
                result = RequestXmlDataJava("http://203.0.113.10/sign/gateway", stringBuilder.ToString(), Encoding.UTF8, Encoding.UTF8);
            }
            return result;
        }

        /// <summary>
        /// Builds the request header from fixed version, operation type and manufacturer values,
        /// followed by the logged-in user's company code, user code, OpenId as the key, and this
        /// machine's MAC address. It reads BaseSystemInfo.UserInfo, so the user information has to
        /// be populated before any query is sent.
        /// </summary>
        private static string GetSignNosParts()
        {
            StringBuilder sb = new StringBuilder("<h><ver>2.0</ver><optype>A021</optype><manufacturer>EXAMPLESOFT</manufacturer>");
            sb.AppendFormat("<u_sitecode>{0}</u_sitecode >", DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyCode);
            sb.AppendFormat("<u_code>{0}</u_code>", DotNet.Utilities.BaseSystemInfo.UserInfo.Code);
            sb.AppendFormat("<key>{0}</key>", DotNet.Utilities.BaseSystemInfo.UserInfo.OpenId);
            sb.AppendFormat("<mac>{0}</mac>", DotNet.Utilities.MachineInfo.GetMacAddress(true));
            sb.Append("</h>");
            return sb.ToString();
        }

        #region 签收接口[获取数据--JAVA]
        /// <summary>
        /// 签收接口[Java]
        /// </summary>
        /// <param name="billCode">运单编号</param>
        /// <param name="signStatus">签收状态</param>
        /// <returns>是否已签收</returns>
        public static bool IsSignBillForJava(string billCode, ref string signStatus)
        {
            // A null code returns false without contacting the trace service.
            if (billCode == null)
            {
                return false;
            }
            // Reuses the list-based trace lookup with a one-element list.
            DataTable dtRecord = GetBillRecord(new List<string> { billCode });
            if (dtRecord == null || dtRecord.Rows.Count <= 0)
            {
                return false;
            }
            // signStatus is set whenever traces exist, even if no row turns out to be a sign-off
            // scan and the method returns false.
            signStatus = "拍照签收";
            // Counts as signed when any trace row has ScanType "签收".
            return dtRecord.Rows.Cast<DataRow>().Any(row => row["ScanType"].ToString() == "签收");
        }
        #endregion

        #region 获取寄件、签收数据[Java共用方法]
        /// <summary>
        /// 获取运单相关记录
        /// </summary>
        /// <param name="billCode">运单号</param>
        /// <returns></returns>
        public static DataTable GetBillRecord(List<string> billCode)
        {
            try
            {
                // Posts the codes as a JSON array. The reply's data field is itself a JSON string
                // holding an array of objects, each with billCode and a traces array.
                dynamic result = JsonConvert.DeserializeObject(OrderSDK.OrderRequest.Send(JsonConvert.SerializeObject(billCode.ToArray()), DrarelorInterfaceUrlUtil.BillUrl, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, "TRACES", "EXAMPLESOFT", null));
                if (result != null)
                {
                    // status is compared as text, and Json.NET renders a boolean true as "True".
                    if (result["status"].ToString() == "True")
                    {
                        dynamic objInfo = JsonConvert.DeserializeObject(result["data"].ToString());
                        if (objInfo.Count <= 0)
                        {
                            return null;
                        }
                        // The first entry's traces form the base table. The bill-code column is
                        // added after deserialising so every row can be stamped with its waybill
                        // number.
                        DataTable dtReturn = JsonConvert.DeserializeObject<DataTable>(objInfo[0]["traces"].ToString());
                        dtReturn.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, Type.GetType("System.String"));
                        foreach (DataRow dr in dtReturn.Rows)
                        {
                            dr[DRARELOR_BILLEntity.FieldBILL_CODE] = objInfo[0]["billCode"].ToString();
                        }
                        // Later entries are loaded, tagged and copied in with ImportRow so all
                        // codes end up in one table. For example, two codes with 3 and 2 traces
                        // give 5 rows.
                        for (int i = 1; i < objInfo.Count; i++)
                        {
                            //合并
                            DataTable dtOne = JsonConvert.DeserializeObject<DataTable>(objInfo[i]["traces"].ToString());
                            dtOne.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, Type.GetType("System.String"));
                            foreach (DataRow dr in dtOne.Rows)
                            {
                                dr[DRARELOR_BILLEntity.FieldBILL_CODE] = objInfo[i]["billCode"].ToString();
                            }

                            foreach (DataRow Row in dtOne.Rows)
                            {
                                dtReturn.ImportRow(Row);
                            }
                        }
                        return dtReturn;
                    }
                }
            }
            catch (Exception)
            {
                // If the primary request or its parsing throws, the same request is sent to a
                // fixed backup host. An exception from this call is not caught here.
                dynamic result = JsonConvert.DeserializeObject(OrderSDK.OrderRequest.Send(JsonConvert.SerializeObject(billCode.ToArray()), "http://203.0.113.20/api_utf8/comInterface",
                    Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, "TRACES", "EXAMPLESOFT", null));

                if (result != null)
                {
                    if (result["status"].ToString() == "True")
                    {
                        dynamic objInfo = JsonConvert.DeserializeObject(result["data"].ToString());

                        if ((object)objInfo != null)
                        {
                            if (objInfo.Count == 0)
                            {
                                return null;
                            }
                        }

                        DataTable dtReturn = null;
                        if ((object)objInfo != null)
                        {
                            if (objInfo.Count > 0)
                            {
                                // Builds and merges rows the same way as the primary path.
                                dtReturn =
                                    JsonConvert.DeserializeObject<DataTable>(objInfo[0]["traces"].ToString());
                                dtReturn.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE,
                                    Type.GetType("System.String"));
                                foreach (DataRow dr in dtReturn.Rows)
                                {
                                    dr[DRARELOR_BILLEntity.FieldBILL_CODE] = objInfo[0]["billCode"].ToString();
                                }

                                for (int i = 1; i < objInfo.Count; i++)
                                {
                                    //合并
                                    DataTable dtOne = JsonConvert.DeserializeObject<DataTable>(objInfo[i]["traces"].ToString());
                                    dtOne.Columns.Add(DRARELOR_BILLEntity.FieldBILL_CODE, Type.GetType("System.String"));
                                    foreach (DataRow dr in dtOne.Rows)
                                    {
                                        dr[DRARELOR_BILLEntity.FieldBILL_CODE] = objInfo[i]["billCode"].ToString();
                                    }

                                    foreach (DataRow Row in dtOne.Rows)
                                    {
                                        dtReturn.ImportRow(Row);
                                    }
                                }
                            }
                        }
                        return dtReturn;
                    }
                }
            }

            // Reached when the reply is null or status is not true, so the caller sees no records.
            return null;
        }
        #endregion
        /// <summary>
        /// Lets both gateway hosts share one posting call, passing both encodings unchanged to
        /// HttpClientHelper.PostXmlData.
        /// </summary>
        private static string RequestXmlDataJava(string reqUrl, string xml, System.Text.Encoding encoding, System.Text.Encoding postEncoding)
        {
            return HttpClientHelper.PostXmlData(reqUrl, xml, encoding, postEncoding);
        }
    }
}
