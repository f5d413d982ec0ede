/*
 * Sends one log entry per saved bill to a remote logging web API. Each bill becomes a BatchData
 * object that carries the bill code, the current user's id and name, a millisecond timestamp and
 * fixed app, type and result values. The list is serialised to JSON and posted as the form field
 * "data". The caller gets true when the request completes without an exception and false
 * otherwise.
 */
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 推送阿里云日志
    /// </summary>
    public class UploadAliYunBillLogHelper
    {
        /// <summary>
        /// 日志时间前
        /// </summary>
        private static DateTime dateTimeStar = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Local);
        /// <summary>
        /// 推送日志
        /// </summary>
        /// <param name="billList"></param>
        public static bool PushAliYunBillLog(List<DRARELOR_BILLEntityExtend> billList)
        {
            try
            {
                //使用WebClient发送post请求
                WebClient webClient = new WebClient();
                NameValueCollection collection = new NameValueCollection();
                // An empty bill list maps to null, so the field then holds the JSON null literal
                // rather than an empty array. A null list makes Any() throw, which ends in the
                // catch and a false result.
                collection.Add("data", JsonConvert.SerializeObject(BillList2BatchData(billList)));
                // UploadValues sends the collection form-encoded with POST and blocks until the
                // response arrives.
                byte[] responseArray = webClient.UploadValues("http://waybill.example/WayBillWebApi/Api/Bill/PushBillLogListToAliYun", collection);
                string returnValue = Encoding.UTF8.GetString(responseArray);
                // The result depends only on whether the request threw; the response text does not
                // change it.
                return true;
            }
            catch (Exception ex)
            {
                // Every failure here, whether in mapping, serialising or the network call, is
                // reported only as false, with nothing logged.
                return false;
            }
        }
        /// <summary>
        /// 参加数据转成对于的日志数据格式
        /// </summary>
        /// <param name="billList"></param>
        /// <returns></returns>
        private static List<BatchData> BillList2BatchData(List<DRARELOR_BILLEntityExtend> billList)
        {
            if (billList.Any())
            {
                List<BatchData> batchDatas = new List<BatchData>();
                foreach (DRARELOR_BILLEntityExtend item in billList)
                {
                    // Time is the current UTC time minus the 1970 reference field, in whole
                    // milliseconds, written as a string. It and Operation_time are read as each
                    // entry is built, so entries in a long list can carry slightly different
                    // times.
                    batchDatas.Add(new BatchData
                    {
                        /*
                        Time，必须为时间戳自从 1970-01-01 00:00:00 UTC to current time in milliseconds。
                        Company:固定填写字符串字段（公司名称) 
                        Operation_time, 为操作当前时间 
                        Operation_user_id,操作人Id
                        Operation_user，操作人姓名
                        Source_app，来源应用（Client）
                        Destination_app, 目标应用（Base）
                        Dst_ip，服务器的IP
                        Src_ip，客户端的IP
                        Operation_type，操作类型：类型有 Select、Update、Insert、Delete。
                        Operation_result，操作结果（固定：success）
                        Conf_name，保存提交的单号
                        Virtual_ip，虚拟IP（空）
                        Operation_content_new，操作内容（空）
                        Operation_content_old  操作内容（空） */
                        Time = Convert.ToInt64((DateTime.Now.ToUniversalTime() - dateTimeStar).TotalMilliseconds).ToString(),
                        Company = "示例物流有限公司",
                        Operation_time = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat),
                        Operation_user_id = BaseSystemInfo.UserInfo.Id,
                        Operation_user = BaseSystemInfo.UserInfo.NickName,
                        Source_app = "Client",
                        Destination_app = "Base",
                        Dst_ip = "192.168.0.52",
                        Src_ip = "",
                        Operation_type = "Insert",
                        Operation_result = "success",
                        Conf_name = item.BILL_CODE,//运单单号
                        Virtual_ip = "",
                        Operation_content_new = "",
                        Operation_content_old = "",
                    });

                }
                return batchDatas;
            }
            else
            {
                return null;
            }
        }

    }




}
