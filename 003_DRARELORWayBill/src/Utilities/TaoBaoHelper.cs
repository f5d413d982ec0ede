/*
 * Fetches one electronic waybill from a remote bill service and turns it into a printable entity.
 * GetTaoBao finds a local IPv4 address and sends it as a key-value pair. It also sends a JSON body
 * with the tracking number and the signed-in user's details, then checks the reply's status and
 * loads its data array into a DataTable. GetTaoBaoByBillCode calls it with a single code and
 * copies the first row's columns into TAB_TAOBAO_BILLEntity, filling empty addresses with fixed
 * text. Every failure becomes a null result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.Net.Sockets;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using Newtonsoft.Json;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 淘宝电子面单帮助类
    /// </summary>
    public class TaoBaoHelper
    {
        /// <summary>
        /// Static, so it is shared by all callers and kept between calls; if a later lookup finds
        /// no IPv4 address, the previous value is sent again.
        /// </summary>
        private static string IPADDR;
        /// <summary>
        /// 调起接口获得数据
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static DataTable GetTaoBao(string[] billCode)
        {
            dynamic response;
            DataTable dt = null;
            //调起淘宝电子面单接口返回淘宝面单数据
            try
            {
                // A DNS failure here is caught below, so the lookup returns null.
                IPHostEntry IpEntry = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());//获取本机所有IP地址的方法
                // The loop never breaks, so the last IPv4 entry wins: for a list of IPv6, IPv4 A,
                // IPv4 B, the value sent is B.
                for (int i = 0; i < IpEntry.AddressList.Length; i++)
                {
                    if (IpEntry.AddressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        IPADDR = IpEntry.AddressList[i].ToString();
                    }
                }
                //调用服务端微服务接口需使用此方法
                //先把参数转成Json
                var billInfo = new
                {
                    billCode = billCode[0],
                    companyName = DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyName,
                    openId = DotNet.Utilities.BaseSystemInfo.UserInfo.OpenId,
                    nickName = DotNet.Utilities.BaseSystemInfo.UserInfo.NickName
                };
                //传送数据集到服务端
                List<KeyValuePair<string, string>> listKeyValue = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>("IPADDR",IPADDR)
                };
                // Only billCode[0] is sent; an empty array throws IndexOutOfRangeException, which
                // the catch turns into null.
                response = OrderSDK.OrderRequest.Send(JsonConvert.SerializeObject(billInfo), DrarelorInterfaceUrlUtil.BillUrl, System.Text.Encoding.UTF8, true, DrarelorInterfaceUrlUtil.BillInterfaceSign, EnumType.MsgType.GET, "APP_CODE_PLACEHOLDER", listKeyValue);
                // From here on, response is the parsed JSON object, read by property name.
                response = JsonConvert.DeserializeObject(response);
                if (response == null)
                {
                    return null;
                }
                //如果未返回成功状态则返回空
                if (response["status"].ToString() != "True")
                {
                    // Any status other than a JSON boolean true, whose ToString is "True", ends
                    // here; a missing status throws instead, and the catch turns that into null as
                    // well.
                    return null;
                }
                //转换整理数据提供给打印
                dt = Newtonsoft.Json.JsonConvert.DeserializeObject<DataTable>(response["data"].ToString());
                // Columns come from the property names of the data array's objects, and an empty
                // array means no waybill was found.
                if (dt.Rows.Count <= 0)
                {
                    return null;
                }
                //如果返回的数据比单号多，则去掉多余的数据
                if (dt.Rows.Count > 1)
                {
                    for (int TempNumber = dt.Rows.Count - 1; TempNumber >= 1; TempNumber--)
                    {
                        dt.Rows.RemoveAt(TempNumber);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                // The exception is only logged, so callers must treat null as the single failure
                // signal.
                LogUtil.WriteException(ex);
            }

            return null;
        }
        public TaoBaoHelper()
        {
        }
        /// <summary>
        /// 根据运货单号查询电子面单的基本信息
        /// </summary>
        /// <param name="billCode">运单号</param>
        /// <returns>返回基本信息明细</returns>
        public TAB_TAOBAO_BILLEntity GetTaoBaoByBillCode(string billCode)
        {
            // Builds the entity from the first row only, whatever GetTaoBao leaves in the table.
            DataTable dt = null;
            //淘宝接口数据对象
            TAB_TAOBAO_BILLEntity taoBaoEntity = new TAB_TAOBAO_BILLEntity();
            #region 封装淘宝基本信息
            //1封装运单数据
            //获取淘宝数据
            dt = GetTaoBao(new string[] { billCode });

            if (dt != null && dt.Rows.Count > 0)
            {
                taoBaoEntity = new TAB_TAOBAO_BILLEntity();
                // Column names must match the service's JSON properties exactly; a missing column
                // throws ArgumentException, which this method does not catch.
                taoBaoEntity.BILL_CODE = dt.Rows[0]["billCode"].ToString();//运单号
                taoBaoEntity.NAME = dt.Rows[0]["sendName"].ToString();//名称
                taoBaoEntity.PROV = dt.Rows[0]["sendProv"].ToString();
                taoBaoEntity.CITY = dt.Rows[0]["sendCity"].ToString();
                taoBaoEntity.COUNTY = dt.Rows[0]["sendCounty"].ToString();
                taoBaoEntity.ADDRESS = dt.Rows[0]["sendAddress"].ToString();
                taoBaoEntity.PHONE = dt.Rows[0]["sendPhone"].ToString();
                taoBaoEntity.MOBILE = dt.Rows[0]["sendMobile"].ToString();
                taoBaoEntity.SEND_NAME = dt.Rows[0]["recName"].ToString();//发货人
                taoBaoEntity.SEND_MOBILE = dt.Rows[0]["recMobile"].ToString();//发货手机
                taoBaoEntity.SEND_PHONE = dt.Rows[0]["recPhone"].ToString();//发货电话
                taoBaoEntity.SEND_PROV = dt.Rows[0]["recProv"].ToString();//发货省
                taoBaoEntity.SEND_CITY = dt.Rows[0]["recCity"].ToString();//发货市
                taoBaoEntity.SEND_COUNTY = dt.Rows[0]["recCounty"].ToString();//发货县
                taoBaoEntity.SEND_ADDRESS = dt.Rows[0]["recAddress"].ToString();//地址
                taoBaoEntity.TYPE = dt.Rows[0]["type"].ToString();//产品类型
                taoBaoEntity.GOODS_VALUE = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dt.Rows[0]["collectSum"]);//代收货款金额
                //寄件地址为空时候标记为其他地址
                if (String.IsNullOrEmpty(taoBaoEntity.ADDRESS))
                    taoBaoEntity.ADDRESS = "收件其他地址";
                //收件地址为空的时候标记为其他地址
                if (String.IsNullOrEmpty(taoBaoEntity.SEND_ADDRESS))
                    taoBaoEntity.SEND_ADDRESS = "寄件其他地址";

                // Both address fields get fixed fallback text when null or empty, so neither is
                // returned blank.
                return taoBaoEntity;
            }

            // Reached whenever the lookup produced no rows or returned null for any reason.
            return null;
            #endregion
        }

    }
}
