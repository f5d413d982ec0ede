/*
 * Builds an XML request holding one waybill number and the current user's site code, code, key and
 * a machine address, posts it to the PDA interface URL, and returns the reply as-is.
 * GetInBagBillInfo builds the body and takes its header from CreateUserInfo.
 */
using DotNet.Utilities;
using System.Linq;
using System.Text;

namespace DRARELOR.WayBill.Utilities
{
    public class BillSearchHelper
    {

        /// <summary>
        /// 获取货物信息
        /// </summary>
        /// <returns></returns>
        public static string GetInBagBillInfo(string billCode)
        {
            // Returns null before any request is built or sent, so callers must handle null as
            // well as reply text.
            if (string.IsNullOrEmpty(billCode))
            {
                return null;
            }

            StringBuilder xmlStr = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");

            xmlStr.Append(CreateUserInfo("A020"));

            #region 准备包裹信息
            xmlStr.Append("<d>");
            // h holds the waybill number's character count, e.g. 12 for a twelve-character code.
            xmlStr.AppendFormat("<h>{0}</h>", billCode.Length);
            xmlStr.AppendFormat("<p><a>{0}</a></p>", billCode);
            xmlStr.Append("</d></root>");
            #endregion


            return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, xmlStr.ToString(), System.Text.Encoding.UTF8, System.Text.Encoding.UTF8);

        }

        /// <summary>
        /// 公共用户信息方法
        /// </summary>
        /// <param name="opType"></param>
        /// <returns></returns>
        private static string CreateUserInfo(string opType)
        {
            StringBuilder xmlStr = new StringBuilder("<h><ver>2.0</ver><optype>" + opType + "</optype>");
            xmlStr.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            xmlStr.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            xmlStr.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);

            string macAdd = MachineInfo.GetMacAddress(true);

            // Fallback order: first listed address, then a network lookup if the user's stored
            // address is empty, else the first ;-separated stored entry.
            if (string.IsNullOrEmpty(macAdd))
            {
                var macAddress = MachineInfo.GetMacAddressList();
                if (macAddress.Any())
                {
                    macAdd = macAddress.First();
                }
                else if (string.IsNullOrEmpty(BaseSystemInfo.UserInfo.MACAddress))
                {
                    macAdd = NetWorkHelper.GetMacAddressByNetworkInformation();
                }
                else
                {
                    macAdd = BaseSystemInfo.UserInfo.MACAddress.Split(';').First();
                }
            }
            xmlStr.AppendFormat("<mac>{0}</mac>", macAdd);
            xmlStr.Append("</h>");

            return xmlStr.ToString();
        }

    }
}
