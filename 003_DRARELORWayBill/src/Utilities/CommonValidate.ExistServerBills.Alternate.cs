/*
 * Sends a batch of bill codes, with the current user's company name, nickname and open id, to the
 * bill service to learn which codes are already used on the server. The server's answer comes back
 * as a DataTable. The payload is serialized to JSON and sent through OrderRequest.Send. If
 * anything in that attempt throws, the same payload is sent once more to a fixed alternate
 * endpoint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DotNet.Utilities;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model.Class;
using DRARELOR.WayBill.Model.ModelInterface;
using OrderSDK;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        #region ExistServerBill

        /// <summary>
        /// 批量验证单号是否已经在服务器上使用
        /// </summary>
        /// <param name="billCodeList"></param>
        /// <returns></returns>
        public static DataTable ExistServerBill(List<string> billCodeList, out int IsBrokenNetwork)
        {
            try
            {
                string backjson = OrderRequest.Send(JsonConvert.SerializeObject(new
                {
                    billCodeList = billCodeList.ToArray(),
                    company = BaseSystemInfo.UserInfo.CompanyName,
                    name = BaseSystemInfo.UserInfo.NickName,
                    op = BaseSystemInfo.UserInfo.OpenId
                }), DrarelorInterfaceUrlUtil.BillUrl, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, MsgType.BillService, "CYVAVIK", null);
                // A null or empty reply sets the out flag to 1 (broken network); any text sets it
                // to 0, even if that text later fails to parse.
                if (!string.IsNullOrEmpty(backjson))
                {
                    IsBrokenNetwork = 0;
                }
                else
                {
                    IsBrokenNetwork = 1;
                }
                dynamic obj = string.IsNullOrEmpty(backjson) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject(backjson);
                if (obj != null)
                {
                    // Only a status whose string form is exactly "True" is accepted, and then the
                    // data field is read as a JSON table; any other status falls through to return
                    // null.
                    if (obj["status"].ToString() == "True")
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(obj["data"].ToString());
                    }
                }
            }
            catch (System.Exception)
            {
                // After an exception the flag is reset to 0, whatever the alternate call then
                // returns.
                IsBrokenNetwork = 0;
                string backjson2 = OrderRequest.Send(JsonConvert.SerializeObject(new
                {
                    billCodeList = billCodeList.ToArray(),
                    company = BaseSystemInfo.UserInfo.CompanyName,
                    name = BaseSystemInfo.UserInfo.NickName,
                    op = BaseSystemInfo.UserInfo.OpenId
                }), "http://203.0.113.10/drarelor/api_utf8/comInterface", Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, MsgType.BillService, "CYVAVIK", null);
                dynamic obj2 = string.IsNullOrEmpty(backjson2) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject(backjson2);
                if (obj2 != null)
                {
                    if (obj2["status"].ToString() == "True")
                    {
                        return Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(obj2["data"].ToString());
                    }
                }
            }
            // Reached when a reply is empty or its status is not "True".
            return null;
        }
        #endregion
    }
}
