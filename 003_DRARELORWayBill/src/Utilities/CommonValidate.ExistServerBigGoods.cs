/*
 * Asks the order service whether one sub-waybill code is listed as oversized, and returns true
 * only when the reply's status reads True and its data text contains that code. The request
 * carries the current user's company name, nickname and open ID and is sent through OrderSDK as a
 * SubBillService message. If anything in the first attempt throws, the same request is sent once
 * more to a fixed address instead of GetBillUrl().
 */
using System;
using System.Linq;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.EnumType;
using DRARELOR;
using System.Runtime.CompilerServices;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 通用验证
    /// </summary>
    public partial class CommonValidate
    {

        /// <summary>
        /// 验证该服务串号是否存在超大件
        /// </summary>
        /// <param name="billCode">服务器单号</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistServerBigGoods(string billCode)
        {
            // Stays false unless a successful reply names the code.
            var result=false;

            try
            {
                // A null code sends no request and gives false.
                if (billCode == null)
                {
                    return result;
                }

                // GetSystemUserInfo() is called once per field, so all three user values come from
                // separate calls.
                dynamic obj = DeserializeJsonObject(OrderSDK.OrderRequest.Send(SerializeToJson(new { billCodes = new string[] { billCode }, companyName = GetCompanyName(GetSystemUserInfo()), nickName = GetNickName(GetSystemUserInfo()), openId = GetOpenId(GetSystemUserInfo()) }), GetBillUrl(), GetUtf8Encoding(), true, GetBillInterfaceSign(), MsgType.SubBillService, "CYVAVIK", null));

                if (obj != null)
                {
                    // The check compares the text of status with "True" exactly, so any other
                    // value means not oversized.
                    if (obj["status"].ToString() == "True")
                    {
                        // This is a substring test on the text of data, not a lookup in a parsed
                        // list.
                        result = obj["data"].ToString().Contains(billCode);
                    }
                    else
                    result = false;
                }
                else
                {
                    result = false;
                }
                return result;
            }
            catch (Exception)
            {
                if (billCode == null)
                {
                    return false;
                }

                // The retry has its own try block, so an exception here gives false.
                try
                {
                dynamic obj1 = DeserializeJsonObject(OrderSDK.OrderRequest.Send(SerializeToJson(new { billCodes = new string[] { billCode }, companyName = GetCompanyName(GetSystemUserInfo()), nickName = GetNickName(GetSystemUserInfo()), openId = GetOpenId(GetSystemUserInfo()) }), "http://203.0.113.10/drarelor/api_utf8/comInterface", GetUtf8Encoding(), true, GetBillInterfaceSign(), MsgType.SubBillService, "CYVAVIK", null));

                if (obj1 != null)
                {
                    if (obj1["status"].ToString() == "True")
                    {
                        result = obj1["data"].ToString().Contains(billCode);
                    }
                    else
                    result = false;
                }
                else
                {
                    result = false;
                }
                return result;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
