/*
 * Asks the waybill service which of the given waybill numbers it already holds, sending the codes
 * with the logged-in user's company, nickname and openId as one JSON body. A reply whose status
 * reads True has its data field parsed into a DataTable. Any exception in the first attempt sends
 * the same body to a fixed second address, and that reply is parsed the same way. Callers get null
 * when neither reply carries a True status.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Common;
using OrderSDK;
using Newtonsoft.Json;
using DRARELOR.WayBill.EnumType;


namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {

       
        /// <summary>
        /// 获得线上数据
        /// </summary>
        /// <param name="billCodeList">运单号List</param>
        /// <param name="IsBrokenNetwork">网络是否通畅 0-网络通畅 1-网络不通畅</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable ExistServerBill(List<string> billCodeList,out int IsBrokenNetwork)
        {
            IsBrokenNetwork = 0;
            try
            {
                // The anonymous object's property names become the JSON keys the service reads.
                var requstData = new
                    {
                        billCodes = billCodeList.ToArray(),
                        companyName = BaseSystemInfo.UserInfo.CompanyName,
                        nickName = BaseSystemInfo.UserInfo.NickName,
                        openId = BaseSystemInfo.UserInfo.OpenId
                    };                          
                string strResult = OrderRequest.Send(JsonConvert.SerializeObject(requstData), DrarelorInterfaceUrlUtil.BillUrl, Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, MsgType.BillService, applicationKey: "YOUR_APPLICATION_KEY");                
                // An empty reply is the only sign of an unreachable network here, so any non-empty
                // text, even an error body, counts as reachable.
                if (string.IsNullOrEmpty(strResult))
                {
                    //为true网络不通
                    IsBrokenNetwork = 1;
                }
                else
                {
                    //为false网络通畅
                    IsBrokenNetwork = 0;
                }
                dynamic res = JsonConvert.DeserializeObject(strResult);
                // The status is compared as text, so only the exact string True passes; anything
                // else falls through to the null return.
                if (res != null && res["status"].ToString() == "True")
                {     
                     return (DataTable)JsonConvert.DeserializeObject(res["data"].ToString(),typeof(DataTable));
                }
                 
            }
            catch (Exception ex)
            {
                // The flag keeps what the first attempt set; it reads reachable only when the
                // exception came before the first send.
                try
                {
                string strResult = OrderRequest.Send(JsonConvert.SerializeObject(new
                {
                    billCodes = billCodeList.ToArray(),
                    companyName = BaseSystemInfo.UserInfo.CompanyName,
                    nickName = BaseSystemInfo.UserInfo.NickName,
                    openId = BaseSystemInfo.UserInfo.OpenId
                }), "http://203.0.113.10/api_utf8/comInterface", Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign,  MsgType.BillService, applicationKey: "YOUR_APPLICATION_KEY");              
               
                dynamic res = JsonConvert.DeserializeObject(strResult);
                if (res != null && res["status"].ToString() == "True")
                {     
                     DataTable dataTable = (DataTable)JsonConvert.DeserializeObject(res["data"].ToString(),typeof(DataTable));       
                     return dataTable;
                }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }
    }
}
