/*
 * Uploads big-goods records to the PDA endpoint and returns the records that the server confirmed.
 * Each record becomes a line of '*'-separated KEY=value pairs. The lines of one batch are joined
 * with CRLF and wrapped in an XML envelope, whose header carries the current user's codes, key and
 * a MAC address. Lists that need more than one batch of 20 are sent chunk by chunk, so a rejected
 * chunk drops only its own records and later chunks are still tried. A post counts as accepted
 * only when the reply contains both "Success" and the payload's character length.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace BigGoodsUpload
{
    /// <summary>
    /// 大货数据上传PDA帮助类
    /// </summary>
    internal sealed class BigGoodsUploader
    {
        /// <summary>
        /// 批量添加报表数据，分批上传至服务端（每批20条数据）
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<DrarelorBigGoodsEntity> PushBigGoodsReportList(List<DrarelorBigGoodsEntity> list)
        {
            // Collects the confirmed records. It is also what the caller gets when an exception
            // escapes, so it may hold the batches that succeeded before the failure.
            var ReturnValue = new List<DrarelorBigGoodsEntity>();
            try
            {
                //计算批量数
                var pageCount = Math.Ceiling((decimal)list.Count / 20);
                if (pageCount > 1)//当总条数大于1批上传时
                {
                    for (int i = 0; i < pageCount; i++)
                    {
                        // Skip/Take slices out the i-th chunk; the last chunk may be shorter than
                        // 20.
                        var PageList = list.Skip(20 * i).Take(20);
                        // Materialised once, so serialising and adding to the result both use the
                        // same array rather than re-running the query.
                        var BatchList = PageList.ToArray();
                        //上传数据
                        var DataList = BatchList.Select(BillCodeToXMl).ToList();
                        var xmlStr = string.Empty;
                        // Puts CRLF between lines and none after the last, e.g. A, B, C become
                        // "A\r\nB\r\nC"; a single line is used as it is.
                        if (DataList.Count > 1)
                        {
                            for (int j = 0; j < DataList.Count; j++)
                            {
                                if (j != (DataList.Count - 1))
                                {
                                    xmlStr = xmlStr + DataList[j] + "\r\n";
                                }
                                else
                                {
                                    xmlStr += DataList[j];
                                }
                            }
                        }
                        else
                        {
                            xmlStr = DataList.First();
                        }
                        //得到返回值
                        string PostResult = string.Empty;
                        // Only a confirmed batch is added to the result; a rejected one is not
                        // retried, and the loop moves on to the next chunk.
                        if (XmlPostPDA(xmlStr, ref PostResult))
                        {
                            ReturnValue.AddRange(BatchList);
                        }
                    }
                }
                else//不进行批量处理
                {
                    // Zero to 20 records go up in one post. With an empty list, DataList.First()
                    // below throws, the catch handles it, and the empty result is returned.
                    var DataList = list.Select(BillCodeToXMl).ToList();
                    var xmlStr = string.Empty;
                    if (DataList.Count > 1)
                    {
                        for (int j = 0; j < DataList.Count; j++)
                        {
                            if (j != (DataList.Count - 1))
                            {
                                xmlStr = xmlStr + DataList[j] + "\r\n";
                            }
                            else
                            {
                                xmlStr += DataList[j];
                            }
                        }
                    }
                    else
                    {
                        xmlStr = DataList.First();
                    }
                    //得到返回值
                    string PostResult = string.Empty;
                    if (XmlPostPDA(xmlStr, ref PostResult))
                    {
                        // All-or-nothing here: the caller gets either the whole input list or the
                        // empty list.
                        return list;
                    }
                    else
                    {
                        return ReturnValue;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller only sees the records
                // accepted before it occurred.
                LogUtil.WriteException(ex);
            }
            return ReturnValue;
        }

        /// <summary>
        /// xml上传至PDA
        /// </summary>
        /// <param name="xmlStr"></param>
        /// <param name="PostResult"></param>
        /// <returns></returns>
        private static bool XmlPostPDA(string xmlStr, ref string PostResult)
        {
            // The envelope holds the header element, then a d element. Its h child carries the
            // payload's character count, and its p/a child carries the payload itself.
            StringBuilder postXml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
            postXml.Append(HeaderXml());
            postXml.Append("<d>");
            postXml.AppendFormat("<h>{0}</h>", xmlStr.Length);
            postXml.AppendFormat("<p><a>{0}</a></p>", xmlStr);
            postXml.Append("</d></root>");
            var _PostResult = PostPdaXml(postXml.ToString());
            PostResult = _PostResult;

            // A null reply, produced when the post threw, counts as failure. Both checks are
            // substring tests on the whole reply: a 1234-character payload needs "Success" and
            // "1234" somewhere in the response. The invariant culture keeps the length digits
            // independent of regional settings.
            if (_PostResult != null && _PostResult.Contains("Success"))
            {
                if (_PostResult.Contains(xmlStr.Length.ToString(System.Globalization.CultureInfo.InvariantCulture)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 提交至PDA接口
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        private static string PostPdaXml(string xml)
        {
            try
            {
                // Posts to the configured PDA URL, with UTF-8 given for both encoding arguments.
                return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, xml, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into null, which XmlPostPDA treats as a
                // failed upload.
                LogUtil.WriteException(ex);
                return null;
            }
        }

        /// <summary>
        /// 上传头部信息
        /// </summary>
        /// <returns></returns>
        private static string HeaderXml()
        {
            // The user fields are read from the logged-in user info on every call.
            StringBuilder header = new StringBuilder("<h><ver>2.0</ver><optype>A002</optype><manufacturer>LUDAN</manufacturer>");
            header.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            header.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            header.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);
            // The MAC address comes from the first of these that applies. First the primary
            // lookup, then the first entry of the machine's address list. Only if that list is
            // empty, the stored user MAC, or the network-information lookup when the stored value
            // is empty. The stored value may hold several addresses separated by ';', and only the
            // first is used.
            string macAddress = MachineInfo.GetMacAddress(true);
            if (string.IsNullOrEmpty(macAddress))
            {
                List<string> macAddressList = MachineInfo.GetMacAddressList();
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
                    macAddress = BaseSystemInfo.UserInfo.MACAddress.Split(new char[] { ';' }).First();
                }
            }
            header.AppendFormat("<mac>{0}</mac>", macAddress);
            header.Append("</h>");

            return header.ToString();
        }

        /// <summary>
        /// 对象转Xml
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static string BillCodeToXMl(DrarelorBigGoodsEntity item)
        {
            // Despite the method name, the result is not XML. It is KEY=value pairs in the fixed
            // order below, joined by '*'. Both dates use the yyyyMMddHHmmss format, and a null
            // item yields null.
            if (item != null)
            {
                List<string> re = new List<string>()
                    {
                        "CT=DRARELOR",
                        "VE=100",
                        "DE=0",
                        "VT=1",
                        "T=92",
                        "S="+item.BillCode.Trim(),
                        "FS="+item.SendDate.ToString("yyyyMMddHHmmss"),
                        "FI="+item.SendId.ToString().Trim() ,
                        "WG="+item.Weight.ToString().Trim() ,
                        "IN="+item.GoodsNum.ToString().Trim() ,
                        "CS="+item.CreateOn.ToString("yyyyMMddHHmmss") ,
                        "BL="+item.Length.ToString(),
                        "BB="+item.Breadth.ToString(),
                        "BH="+item.Height.ToString(),
                        "JWG="+item.WeightFee.ToString(),
                        "PP="+item.DispProvId.ToString(),
                        "PC="+item.DispCityId.ToString(),
                        "PT="+item.DispCounId.ToString(),
                        "RA="+item.LoadAddr,
                        "CI="+item.CreateUserId.ToString() ,
                    "BZ=" + item.Remark + "来自示例大货录单" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat),
                        "BF="+item.CenteFee.ToString()
                    };
                // The BZ pair appends a fixed text and the current time to the remark, so
                // serialising the same record twice gives different strings.
                return String.Join("*", re.ToArray());
            }
            else
                return null;
        }
    }
}
