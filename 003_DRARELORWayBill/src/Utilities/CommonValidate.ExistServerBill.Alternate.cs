/*
 * Asks a remote bill service whether a waybill code exists by sending a GetBillStatus request for
 * that one code and checking the reply. If anything in the first attempt, which uses the address
 * from GetBillUrl, throws, the same request is sent again to a fixed endpoint. A null code, an
 * empty reply, a null parse result or a status other than True all yield false.
 */
namespace DRARELOR.WayBill.Utilities
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using DotNet.Utilities;
    using global::OrderSDK;
    using DRARELOR.WayBill.EnumType;

    public partial class CommonValidate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistServerBill(string billCodeText)
        {
            try
            {
                if (billCodeText == null)
                {
                    return false;
                }
                // The request body wraps the code in a one-element data array and is sent as UTF-8
                // with the bill interface sign.
                string str = OrderRequest.Send(SerializeToJson(new { data = new string[] { billCodeText }, company = "CYVAVIK", sourceCompany = "CYVAVIK", msg_type = "GetBillStatus" }), GetBillUrl(), Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.BillService, "CYVAVIK", null);
                if (string.IsNullOrEmpty(str))
                {
                    return false;
                }
                dynamic obj2 = JsonHelper.DeserializeObject(str);
                if (obj2 != null)
                {
                    // Status is compared as text, so only the exact string True counts; the code
                    // then only has to appear somewhere within the text of data.
                    if (obj2["status"].ToString() == "True")
                    {
                        return obj2["data"].ToString().Contains(billCodeText);
                    }
                    return false;
                }
                return false;
            }
            catch (Exception)
            {
                // Errors from sending, parsing or reading the reply in the first attempt all end
                // up here; an exception from this second send is not caught and reaches the
                // caller.
                if (billCodeText != null)
                {
                    string str = OrderRequest.Send(SerializeToJson(new { data = new string[] { billCodeText }, company = "CYVAVIK", sourceCompany = "CYVAVIK", msg_type = "GetBillStatus" }), "http://203.0.113.10/api_utf8/comInterface", Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.BillService, "CYVAVIK", null);
                    if (!string.IsNullOrEmpty(str))
                    {
                        dynamic obj4 = JsonHelper.DeserializeObject(str);
                        if (obj4 != null)
                        {
                            if (obj4["status"].ToString() == "True")
                            {
                                return obj4["data"].ToString().Contains(billCodeText);
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
        }
    }
}
