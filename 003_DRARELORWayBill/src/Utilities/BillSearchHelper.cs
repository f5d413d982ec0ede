using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 面单查询接口
    /// </summary>
    public class BillSearchHelper
    {
        /// <summary>
        /// 在包信息
        /// </summary>
        public static string GetInBagBillInfo(string billCode)
        {
            // Null or empty label numbers return null without building a request or calling the
            // service, so callers must handle a null reply.
            if (string.IsNullOrEmpty(billCode))
            {
                return null;
            }

            StringBuilder sb = new StringBuilder(@"<?xml version=""1.0"" encoding=""utf-8"" ?><root>");
            // The request opens with a header whose operation type is A020; the body follows
            // inside <d>.
            sb.Append(BillSearchHelper.GetHandshakeXml("A020"));
            sb.Append("<d>");
            // The <h> element under <d> carries the label number's character count, e.g. a
            // 12-character number gives <h>12</h>.
            sb.AppendFormat("<h>{0}</h>", billCode.Length);
            sb.AppendFormat("<p><a>{0}</a></p>", billCode);
            sb.Append("</d></root>");
            return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, sb.ToString(), Encoding.UTF8, Encoding.UTF8);

        }
        /// <summary>
        /// 开启认证头
        /// </summary>
        static string GetHandshakeXml(object opType)
        {
            StringBuilder sb = new StringBuilder(@"<h><ver>2.0</ver><optype>" + opType + "</optype>");
            sb.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            sb.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            sb.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);
            // The machine address is tried in order: primary address, first of the address list,
            // first ';'-separated entry of the stored user address, then network interface lookup.
            string mac = MachineInfo.GetMacAddress(true);
            if (string.IsNullOrEmpty(mac))
            {
                List<string> list = DotNet.Utilities.MachineInfo.GetMacAddressList();
                if (!list.Any())
                {
                    if (!string.IsNullOrEmpty(BaseSystemInfo.UserInfo.MACAddress))
                    {
                        mac = BaseSystemInfo.UserInfo.MACAddress.Split(';').First();
                    }
                    else
                    {
                        mac = NetWorkHelper.GetMacAddressByNetworkInformation();
                    }
                }

                else
                {
                    mac = list.First();
                }
            }

            // The last lookup can still leave mac empty, producing an empty <mac> element.
            sb.AppendFormat("<mac>{0}</mac>", mac);
            sb.Append("</h>");
            return sb.ToString();
        }
    }
}
