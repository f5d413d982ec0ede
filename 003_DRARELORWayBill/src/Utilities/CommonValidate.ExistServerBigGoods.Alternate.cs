/*
 * Two static helpers call remote HTTP services and turn every failure into a default value.
 * ExistServerBigGoods posts a bill code with the sender credentials from appsettings and reports
 * whether the service echoes it back. If that attempt throws, it retries once against a fixed
 * endpoint. GetProvince posts an empty form and deserializes the JSON reply into area entities, or
 * returns an empty list if anything throws.
 */
using DotNet.Model;
using OrderSDK;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DRARELOR.WayBill.EnumType;
using static DRARELOR.WayBill.Utilities.appsettings;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        /// <summary>
        /// 大件状态查询
        /// </summary>
        /// <returns></returns>
        public static bool ExistServerBigGoods(string billCode)
        {
            // The outer try covers building, sending and parsing the request, so any exception
            // here falls through to the fallback attempt in the catch.
            try
            {
                // A null code returns false at once without sending anything.
                if (billCode == null)
                    return false;
                // The payload is a one-element data array holding the code, plus the sender
                // credentials and message type.
                var jsonData = SerializeToJson(new
                {
                    data = new[] { billCode },
                    sender = Sender_Code,
                    msg_type = MsgType.SubBillService,
                    password = Sender_PassWord
                });
                string res = OrderRequest.Send(jsonData, GetBillUrl(), Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.SubBillService, "DEMOCLIENT", null);
                dynamic result = res.FromJson<dynamic>();
                // The result is true only when the status text is "True" and the data text
                // contains the code as a substring, so code 123 would also match data containing
                // 1234.
                return result != null && result["status"].ToString() == "True" && result["data"].ToString().Contains(billCode);
            }
            catch (Exception)
            {
                // The fallback repeats the same request against a fixed address instead of
                // GetBillUrl(), and any exception it throws is ignored.
                try
                {
                if (billCode != null)
                {
                    var jsonData = SerializeToJson(new
                    {
                        data = new[] { billCode },
                        sender = Sender_Code,
                        msg_type = MsgType.SubBillService,
                        password = Sender_PassWord
                    });
                    //生产环境url
                    string res = OrderRequest.Send(jsonData, "http://203.0.113.10/drarelor/api_utf8/comInterface", Encoding.UTF8, true, GetBillInterfaceSign(), MsgType.SubBillService, "DEMOCLIENT", null);
                    dynamic result = res.FromJson<dynamic>();
                    return result != null && result["status"].ToString() == "True" && result["data"].ToString().Contains(billCode);
                }
                }
                catch (Exception)
                {
                }
            }

            // This line is reached only when the fallback attempt also throws.
            return false;
        }
        /// <summary>
        /// 获取省
        /// </summary>
        public static List<BaseAreaEntity> GetProvince()
        {
            try
            {
                // The using block disposes the WebClient once the response bytes have been read.
                using (WebClient wc = new WebClient())
                {
                // UploadValues sends a POST with no form fields, and the query string picks the
                // function.
                NameValueCollection data = new NameValueCollection();
                //提交
                byte[] responseData = wc.UploadValues("http://usercenter.example/UserCenterV42/AreaService.ashx?Function=GetProvinceList", data);
                //获取响应结果
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<BaseAreaEntity>>(Encoding.UTF8.GetString(responseData));
                }
            }
            catch (Exception)
            {
                // Any network or deserialization exception gives an empty list.
                return new List<BaseAreaEntity>();
            }
        }
    }
}
