/*
 * Splits a list of big-goods records into batches of at most 20 and uploads each batch to the PDA
 * URL. UploadBigGoods drives the flow. BuildGoodsData turns each record into one "*"-joined
 * KEY=VALUE line, and the lines of a batch are joined with CRLF. UploadXml wraps the text with the
 * header from BuildHeader and a length field, sends it through PostXml and judges the reply. Only
 * records from accepted batches are returned. Header values are read from the shared
 * BaseSystemInfo.UserInfo at each upload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

using DotNet.Utilities;

using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill.BillPrintServices
{
    /// <summary>
    /// Stateless: all members are static and share no fields.
    /// </summary>
    internal sealed class BigGoodsUploader
    {
		#region 大的货物数据封装成小段

        /// <summary>
        /// 大的货物数据封装成小段
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public static List<DrarelorBigGoodsEntity> UploadBigGoods(List<DrarelorBigGoodsEntity> list)
        {
            // Collects records from accepted batches. If an exception is logged, whatever is here
            // so far is returned, including batches accepted before the failure.
            List<DrarelorBigGoodsEntity> listUploadBills = new List<DrarelorBigGoodsEntity>();
            try
            {
                // Number of 20-record batches. For example, 45 records give Ceiling(2.25) = 3
                // batches of 20, 20 and 5. Exactly 20 records give 1, and an empty list gives 0;
                // both take the single-upload branch below.
                var maxPage = Math.Ceiling(list.Count / 20.00);
                if (maxPage > 1)
                {
                    for (int i = 0; i < maxPage; i++)
                    {
                        // Batch i covers records 20*i through 20*i+19; the last batch may be
                        // shorter.
                        var itemResult = list.Skip(20 * i).Take(20);
                        DrarelorBigGoodsEntity[] toArray = itemResult.ToArray();
                        List<string> xmls = toArray.Select(item => BuildGoodsData(item)).ToList();

                        string xml = string.Empty;
                        //拼接
                        if (xmls.Count > 1)
                        {
                            // Lines are separated by CRLF with none after the last, so the length
                            // sent with the batch covers exactly the joined text.
                            for (int j = 0; j < xmls.Count(); j++)
                            {
                                //如果是最后一个不拼接\r\n
                                if (j != xmls.Count() - 1)
                                {
                                    xml += string.Format("{0}{1}", xmls[j], "\r\n");
                                }
                                else
                                {
                                    xml += xmls[j];
                                }

                            }
                        }
                        else
                        {
                            xml = xmls.First();
                        }

                        string mssage = string.Empty;
                        // The reply text placed in mssage is not used afterwards; only the boolean
                        // decides whether the batch counts.
                        var result = UploadXml(xml, ref mssage);
                        if (result)
                        {
                            // A rejected batch is skipped and the loop moves on to the next one,
                            // so the result can contain gaps.
                            listUploadBills.AddRange(toArray);
                        }
                    }
                }
                else
                {
                    // Single-batch path for up to 20 records: either the whole input list is
                    // returned or an empty one.
                    List<string> xmls = list.Select(BuildGoodsData).ToList();

                    string xml = string.Empty;
                    //拼接
                    if (xmls.Count > 1)
                    {
                        for (int j = 0; j < xmls.Count(); j++)
                        {
                            //如果是最后一个不拼接\r\n
                            if (j != xmls.Count() - 1)
                            {
                                xml += string.Format("{0}{1}", xmls[j], "\r\n");
                            }
                            else
                            {
                                xml += xmls[j];
                            }

                        }
                    }
                    else
                    {
                        // With an empty list, First() throws; the catch below logs it and an empty
                        // list is returned.
                        xml = xmls.First();
                    }

                    string mssage = string.Empty;
                    var result = UploadXml(xml, ref mssage);
                    if (result)
                    {
                        return list;
                    }
                    return listUploadBills;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while formatting a record, stops further
                // batches.
                LogUtil.WriteException(ex);
            }
            return listUploadBills;
        }

        #endregion

        #region 上传数据并解析返回内容

        /// <summary>
        /// 上传数据并解析返回内容
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UploadXml(string xml, ref string message)
        {
            // The root element holds the header block and a d block. Inside d, h carries the
            // payload's character count and p/a carries the payload itself, inserted as raw text.
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
            sb.Append(BuildHeader());
            sb.Append("<d>");
            sb.AppendFormat("<h>{0}</h>", xml.Length);
            sb.AppendFormat("<p><a>{0}</a></p>", xml);
            sb.Append("</d></root>");
            string response = PostXml(sb.ToString());
            message = response;
            // A null reply (PostXml caught an error) or a reply without "Success" fails the batch.
            if (string.IsNullOrEmpty(response) || !response.Contains("Success"))
            {
                return false;
            }
            // The reply must also contain the payload's character count as invariant-culture
            // digits. For example, a 1234-character payload requires "1234" to appear somewhere in
            // the reply.
            return response.Contains(xml.Length.ToString(CultureInfo.InvariantCulture));
        }

        #endregion

        #region 提交xml数据

        /// <summary>
        /// 提交xml数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string PostXml(string xml)
        {
            try
            {
                // Request and response are both encoded as UTF-8.
                return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, xml, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Errors are logged and turned into null, so UploadXml reports failure instead of
                // throwing.
                LogUtil.WriteException(ex);
            }
            return null;
        }

        #endregion

        #region 封装请求头

        /// <summary>
        /// 封装请求头（含mac地址）
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildHeader()
        {
            StringBuilder sb = new StringBuilder("<h><ver>2.0</ver><optype>A002</optype><manufacturer>LUDAN</manufacturer>");
            sb.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            sb.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            sb.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);
            // Lookup order: GetMacAddress(true) first. If that is empty, the first entry of
            // GetMacAddressList. If the list is empty, the first ';'-separated part of the stored
            // user MAC. Otherwise NetWorkHelper. Whatever the last step returns is written, even
            // if empty.
            string xmlMAC = MachineInfo.GetMacAddress(true);
            if (string.IsNullOrEmpty(xmlMAC))
            {
                var macList = MachineInfo.GetMacAddressList();
                if (macList.Any())
                {
                    xmlMAC = macList.First();
                }
                else if (!string.IsNullOrEmpty(BaseSystemInfo.UserInfo.MACAddress))
                {
                    xmlMAC = BaseSystemInfo.UserInfo.MACAddress.Split(new char[] { ';' }).First();
                }
                else
                {
                    xmlMAC = NetWorkHelper.GetMacAddressByNetworkInformation();
                }
            }
            sb.AppendFormat("<mac>{0}</mac>", xmlMAC);
            sb.Append("</h>");
            return sb.ToString();
        }

        #endregion

        #region 大货信息封装xml

        /// <summary>
        /// 大货信息封装xml
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildGoodsData(DrarelorBigGoodsEntity entity)
        {
            // A null entity yields null instead of a line.
            if (entity == null)
            {
                return null;
            }
            // Fixed fields come first, then values from the entity. The two dates use
            // yyyyMMddHHmmss, and the other numbers use their default ToString. BZ appends a fixed
            // text and the current time in BaseSystemInfo.DateTimeFormat to the remark.
            List<string> list = new List<string>
            {
                "CT=DRARELOR",
                "VE=100",
                "DE=0",
                "VT=1",
                "T=92",
                "S=" + entity.BillCode.Trim(),
                "FS=" + entity.SendDate.ToString("yyyyMMddHHmmss"),
                "FI=" + entity.SendId.ToString().Trim(),
                "WG=" + entity.Weight.ToString().Trim(),
                "IN=" + entity.GoodsNum.ToString().Trim(),
                "CS=" + entity.CreateOn.ToString("yyyyMMddHHmmss"),
                string.Concat("BL=", entity.Length),
                string.Concat("BB=", entity.Breadth),
                string.Concat("BH=", entity.Height),
                string.Concat("JWG=", entity.WeightFee),
                string.Concat("PP=", entity.DispProvId),
                string.Concat("PC=", entity.DispCityId),
                string.Concat("PT=", entity.DispCounId),
                "RA=" + entity.LoadAddr,
                string.Concat("CI=", entity.CreateUserId),
                "BZ=" + entity.Remark + "来自中天大货录单" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat),
                string.Concat("BF=", entity.CenteFee)
            };
            // Fields are joined with "*" in list order, which fixes each field's position within
            // the line.
            return string.Join("*", list.ToArray());
        }

        #endregion

    }
}
