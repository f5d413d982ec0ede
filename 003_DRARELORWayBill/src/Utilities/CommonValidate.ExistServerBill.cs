/*
 * Asks the remote order service whether a waybill number is a sorting parcel and returns true only
 * when the reply's status is true and its data text contains that number. The request carries the
 * number together with the signed-in user's company name, nickname and open id. Any exception in
 * the first attempt starts a second, identical request to a fixed address. An exception in that
 * second attempt is not caught here and reaches the caller.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using OrderSDK;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRARELOR.WayBill.EnumType;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        /// <summary>
        /// 判断是否为分拣件
        /// </summary>
        /// <param name="billCodeText">运单号</param>
        /// <returns></returns>
        public static bool ExistServerBill(string billCodeText)
        {
            bool isExistServerBill = false;
            try
            {
                if (null != billCodeText)
                {
                    // Serializes to a body such as
                    // {"billCodes":["X"],"companyName":...,"nickName":...,"openId":...}. Each of
                    // the three user fields calls GetSystemUserInfo again.
                    string resultBillInfo = OrderRequest.Send(JsonConvert.SerializeObject(new { billCodes = new string[] { billCodeText }, companyName = GetCompanyName(GetSystemUserInfo()), nickName = GetNickName(GetSystemUserInfo()), openId = GetOpenId(GetSystemUserInfo()) }), GetBillUrl(), Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.BillService, "EXAMPLECORP", null);//查询订单接口 MsgType.BillService
                    if (!string.IsNullOrEmpty(resultBillInfo))
                    {
                        dynamic result = JsonConvert.DeserializeObject(resultBillInfo);
                        // A JSON boolean true renders as "True" through ToString. If "status" is
                        // missing, the indexer yields null and ToString throws, which sends
                        // control to the backup request.
                        if (result != null && result["status"].ToString() == "True")
                        {
                            // This is a plain substring test on the data text, so code "123" also
                            // matches data containing "12345".
                            isExistServerBill = result["data"].ToString().Contains(billCodeText);
                        }
                        else
                        {
                            isExistServerBill = false;
                        }
                    }
                    else
                    {
                        isExistServerBill = false;
                    }
                }
                else
                {
                    isExistServerBill = false;
                }
            }
            catch (Exception)
            {
                if (null != billCodeText)
                {
                    // Sends the same body and sign as the first attempt; only the address differs.
                    string resultBillInfo = OrderRequest.Send(JsonConvert.SerializeObject(new { billCodes = new string[] { billCodeText }, companyName = GetCompanyName(GetSystemUserInfo()), nickName = GetNickName(GetSystemUserInfo()), openId = GetOpenId(GetSystemUserInfo()) }), "http://203.0.113.10/drarelor/api_utf8/comInterface", Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.BillService, "EXAMPLECORP", null);//查询订单接口 MsgType.BillService
                    if (!string.IsNullOrEmpty(resultBillInfo))
                    {
                        dynamic result = JsonConvert.DeserializeObject(resultBillInfo);
                        if (result != null && result["status"].ToString() == "True")
                        {
                            isExistServerBill = result["data"].ToString().Contains(billCodeText);//包含就是分拣件
                        }
                        else
                        {
                            isExistServerBill = false;
                        }
                    }
                    else
                    {
                        isExistServerBill = false;
                    }
                }
                else
                {
                    isExistServerBill = false;
                }
            }
            return isExistServerBill;
        }
    }
}
