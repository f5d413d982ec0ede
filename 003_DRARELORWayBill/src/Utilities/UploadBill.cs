/*
 * Uploads waybills to a remote XML endpoint and keeps accepted ones in a local SQLite backup
 * database. Upload creates the bill and bill-message tables if they are missing. It turns each
 * bill into a '*'-joined line with PostXmlDataStr and sends batches of up to 20 lines through
 * UploadThreeBill, which wraps them in the GetServiceInfoHead header and posts them via SendXml.
 * Accepted bills are saved locally, and bills in failed batches are stamped with the response
 * text. UploadByThread splits a list across worker threads stored in UploadPictureManager, and
 * each worker adds its results to a shared static list that is handed to FrmEnterBill.Args once
 * every bill has been counted.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using WayBillSync;
using DRARELOR.BillPrint.Rendadex;
using DRARELOR.Scan.Rendadex;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// Instance state (workers, BillCount, BillIndex) belongs to one UploadByThread run, while
    /// DrarelorBillEntityExtends is static and so is shared by every instance.
    /// </summary>
    public class UploadBill
    {
        /// <summary>
        /// Maps "userCode_index" keys to WayBillWorker objects, one per slice started by
        /// UploadByThread; it is emptied and refilled on each UploadByThread call.
        /// </summary>
        public Hashtable UploadPictureManager = new Hashtable();
        /// <summary>
        /// Collects the bills that workers report as uploaded; appends happen under a lock on this
        /// list because several worker threads write to it.
        /// </summary>
        public static List<DRARELOR_BILLEntityExtend> DrarelorBillEntityExtends = new List<DRARELOR_BILLEntityExtend>();

        /// <summary>
        /// Total number of bills passed to the last UploadByThread call; workers compare BillIndex
        /// against it to detect completion.
        /// </summary>
        public int BillCount;
        /// <summary>
        /// Running count of bills that workers have finished, whether or not their upload
        /// succeeded; it is increased under the DrarelorBillEntityExtends lock.
        /// </summary>
        public int BillIndex;

        #region  方法⑤:运单上传接口

        /// <summary> 运单上传接口
        /// </summary> 
        public static List<DRARELOR_BILLEntityExtend> Upload(List<DRARELOR_BILLEntityExtend> list)
        {
            // Both tables are created on demand in the backup database so that the
            // DRARELOR_BILLManager and DRARELOR_BILL_MESSAGEManager writes below have a target;
            // UPLOADSTATE and UPLOADDATE hold the result of a failed upload.
            var sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            if (!DbLogic.Exists(sqLiteHelper, DRARELOR_BILLEntity.TableName))
            {
                sqLiteHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
                                        [BILL_CODE] VARCHAR2(20 ) NOT NULL, 
                                        [LOAD_DEPARTURE] VARCHAR2(100 ), 
                                        [SEND_DATE] DATE NOT NULL, 
                                        [SEND_SITE] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_SITE_ID] NUMBER(10,0 ) NOT NULL, 
                                        [SEND_PROVINCE] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_PROVI_ID] NUMBER(10,0 ) NOT NULL,
                                        [SEND_CITY] VARCHAR2(50 ) NOT NULL, 
                                        [SEND_CITY_ID] NUMBER(10,0 ) NOT NULL,
                                        [SEND_COUNTY] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_COU_ID] NUMBER(10,0 ) NOT NULL,
                                        [SEND_MAN] VARCHAR2(30 ) NOT NULL, 
                                        [SEND_PHONE] VARCHAR2(20 ) NOT NULL, 
                                        [SEND_ADDRESS] VARCHAR2(200 ) NOT NULL, 
                                        [LOAD_DESTINATION] VARCHAR2(100 ) NOT NULL, 
                                        [DISPATCH_DATE] DATE, 
                                        [DISPATCH_SITE] VARCHAR2(30 ), 
                                        [DISPATCH_SITE_ID] NUMBER(10,0), 
                                        [RECEIVE_PROVINCE] VARCHAR2(30 ) NOT NULL, 
                                        [RECEIVE_PROVI_ID] NUMBER(10,0 ) NOT NULL,
                                        [RECEIVE_CITY] VARCHAR2(50 ) NOT NULL, 
                                        [RECEIVE_CITY_ID] NUMBER(10,0 ) NOT NULL,
                                        [RECEIVE_COUNTY] VARCHAR2(30 ) NOT NULL, 
                                        [RECEIVE_COU_ID] NUMBER(10,0 ) NOT NULL,
                                        [RECEIVE_MAN] VARCHAR2(30 ) NOT NULL, 
                                        [RECEIVE_PHONE] VARCHAR2(20 ) NOT NULL, 
                                        [RECEIVE_ADDRESS] VARCHAR2(200 ) NOT NULL, 
                                        [TOPAYMENT] NUMBER(10,2), 
                                        [GOODS_PAYMENT] NUMBER(10,2), 
                                        [GOODS_NAME] VARCHAR2(30 ), 
                                        [CLASS_TYPE] VARCHAR2(30 ), 
                                        [FEE_WEIGHT] NUMBER(10,2) DEFAULT 0, 
                                        [TRAN_FEE] NUMBER(10,2) DEFAULT 0, 
                                        [BL_STORE_PRICE] NUMBER(1,0) DEFAULT 0, 
                                        [STORE_PRICE] NUMBER(10,2) DEFAULT 0, 
                                        [PAYMENT_TYPE] VARCHAR2(30 ) DEFAULT ('现金'), 
                                        [BL_RETURN_BILL] NUMBER(1,0) DEFAULT 0, 
                                        [RETURN_BILL_CODE] VARCHAR2(20 ), 
                                        [BL_RETU_BILL_SIGN] NUMBER(1,0) DEFAULT 0, 
                                        [SIGN_DATE] DATE, 
                                        [BL_SIGN] NUMBER(1,0) DEFAULT 0, 
                                        [TAKE_MAN_CODE] VARCHAR2(20 ), 
                                        [TAKE_MAN] VARCHAR2(30 ), 
                                        [DISP_MAN] VARCHAR2(30 ), 
                                        [DISP_MAN_CODE] VARCHAR2(20 ), 
                                        [BL_MESSAGE] NUMBER(1,0) DEFAULT 0, 
                                        [BL_MECHAT] NUMBER(1,0) DEFAULT 0, 
                                        [BL_EMAIL] NUMBER(1,0) DEFAULT 0, 
                                        [BL_QQ] NUMBER(1,0) DEFAULT 0, 
                                        [BL_BACK] NUMBER(1,0) DEFAULT 0, 
                                        [INER_NUM] NUMBER(8,0) DEFAULT 0,
                                        [ORDER_TYPE] NUMBER(2,0) DEFAULT 1,
                                        [CUSTOMER] VARCHAR2(30 ), 
                                        [REMARK] VARCHAR2(100 ), 
                                        [CREATEUSERNAME] VARCHAR2(30 ) NOT NULL, 
                                        [CREATEUSERNAMEID] NUMBER(10,0 ) NOT NULL,
                                        [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                        [CREATESITEID] NUMBER(10,0 ) NOT NULL,
                                        [CREATEON] DATE NOT NULL, 
                                        [MODIFIEDUSERNAME] VARCHAR2(30), 
                                        [MODIFIEDUSERNAMEID] NUMBER(10,0),
                                        [MODIFIEDSITE] VARCHAR2(30 ), 
                                        [MODIFIEDSITEID] NUMBER(10,0),
                                        [MODIFIEDON] DATE, 
                                        [MODIFYSOURCE] VARCHAR2(30 ),
                                        [UPLOADSTATE]  VARCHAR2(100 ),--上传状态返回值
                                        [UPLOADDATE] DATE, 'ISCOD' INT DEFAULT 0);
                                    ");
            }
            // Message rows are linked to bills only through BILL_CODE, and ID is generated by
            // SQLite.
            if (!DbLogic.Exists(sqLiteHelper, DRARELOR_BILL_MESSAGEEntity.TableName))
            {
                sqLiteHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL_MESSAGE] (
                                            [ID] INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT, 
                                            [BILL_CODE] VARCHAR2(20 ), 
                                            [SEND_SIGN_TYPE] VARCHAR2(20 ) DEFAULT ('0'), 
                                            [DISP_RECEIVE_TYPE] VARCHAR2(20 ) DEFAULT ('0'), 
                                            [DISP_DISPA_TYPE] VARCHAR2(20 ) DEFAULT ('0'), 
                                            [CREATEUSERNAME] VARCHAR2(30 ) NOT NULL, 
                                            [CREATESITE] VARCHAR2(30 ) NOT NULL, 
                                            [CREATEON] DATE NOT NULL, 
                                            [MODIFIEDUSERNAME] VARCHAR2(30 ), 
                                            [MODIFIEDSITE] VARCHAR2(30 ), 
                                            [MODIFIEDON] DATE);
                                        ");
            }

            #region 在线上传多餐单，分批上传


            // Only bills from batches the server accepted are added here, so on partial failure
            // the caller gets back a subset of the input.
            var newlist = new List<DRARELOR_BILLEntityExtend>();
            try
            {

                // Example: 45 bills give Ceiling(2.25) = 3 batches of 20, 20 and 5. Exactly 20
                // bills give 1, so they take the single-batch branch below.
                var count = Math.Ceiling(list.Count / 20.0);
                // The multi-batch branch saves accepted bills once after the loop, while the
                // single-batch branch saves and returns directly.
                if (count > 1)
                {
                    for (var t = 0; t < count; t++)
                    {
                        var subList = list.Skip(20 * t).Take(20);

                        // Skip/Take yields a lazy sequence, so the cast fails and ToArray
                        // materializes the batch once; the array is then reused for serialization,
                        // AddRange and state updates without re-running the query.
                        var array = subList as DRARELOR_BILLEntityExtend[] ?? subList.ToArray();
                        var data = array.Select(Utilities.UploadBill.PostXmlDataStr).ToList();
                        //将集合中每个字符串添加个回车符
                        var val = string.Empty;
                        // Joins the lines with CRLF and no trailing separator, e.g. three bills
                        // give "a\r\nb\r\nc". A one-element list goes to data.First().
                        if (data.Count > 1)
                        {
                            for (var i = 0; i < data.Count; i++)
                            {
                                if (i != data.Count - 1)
                                {
                                    val += data[i] + "\r\n";
                                }
                                else
                                {
                                    val += data[i];
                                }
                            }
                        }
                        else
                        {
                            val = data.First();
                        }
                        var errorMessage = string.Empty;
                        // errorMessage receives the raw server response or an exception message,
                        // whichever UploadThreeBill got.
                        if (UploadThreeBill(val, ref errorMessage))
                        {
                            // Accepted batches are only collected here; they are written to SQLite
                            // after every batch has been tried.
                            newlist.AddRange(array);
                        }
                        else //上传没成功
                        {
                            //先将上传状态更新本地数据库
                            foreach (var p in array)
                            {
                                p.UploadDate = DateTime.Now;
                                p.UploadState = errorMessage;
                            }
                            // Every bill in the batch carries the same error text, so the first
                            // bill's state is passed for all codes.
                            CommonValidate.UpdateLocalBillState(array.Select(p => p.BILL_CODE).ToArray(), array.First().UploadState);
                        }
                    }
                }
                else
                {
                    // An empty input list reaches this branch (count is 0), and data.First() then
                    // throws; the catch below rethrows it to the caller.
                    var data = list.Select(Utilities.UploadBill.PostXmlDataStr).ToList();
                    //将集合中每个字符串添加个回车符
                    var val = string.Empty;
                    if (data.Count > 1)
                    {
                        for (var i = 0; i < data.Count; i++)
                        {
                            if (i != data.Count - 1)
                            {
                                val += data[i] + "\r\n";
                            }
                            else
                            {
                                val += data[i];
                            }
                        }
                    }
                    else
                    {
                        val = data.First();
                    }
                    var errorMessage = string.Empty;
                    if (UploadThreeBill(val, ref errorMessage))
                    {
                        if (list != null && list.Any())
                        {
                            // Each bill row and its attached DrarelorBillMessage are written
                            // through one shared SqLiteHelper, in bill order.
                            var m_SqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
                            //保存到本地数据库的运单、运单消息
                            var m_ZTOBILLManager = new DRARELOR_BILLManager(m_SqLiteHelper);
                            var m_ZTOBILLMESSAGEManager = new DRARELOR_BILL_MESSAGEManager(m_SqLiteHelper);
                            foreach (var entity in list)
                            {
                                m_ZTOBILLManager.Add(entity, false, false);
                                m_ZTOBILLMESSAGEManager.AddBillMessage(entity.DrarelorBillMessage, m_SqLiteHelper); //保存运单消息
                            }
                        }
                        return list;
                    }
                    else //上传没成功
                    {
                        //先将上传状态更新本地数据库
                        foreach (var p in list)
                        {
                            // Stamps the in-memory entities too, so the caller can read the
                            // failure text from them as well as from the local table.
                            p.UploadDate = DateTime.Now;
                            p.UploadState = errorMessage;
                        }
                        CommonValidate.UpdateLocalBillState(list.Select(p => p.BILL_CODE).ToArray(), list.First().UploadState);
                        // On failure of the single batch the returned list is empty.
                        return newlist;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Saves every bill from accepted batches after all batches were sent, so an exception
            // in a later batch leaves earlier accepted batches unsaved locally.
            if (newlist != null && newlist.Any())
            {
                var m_SqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
                //保存到本地数据库的运单、运单消息
                var m_ZTOBILLManager = new DRARELOR_BILLManager(m_SqLiteHelper);
                var m_ZTOBILLMESSAGEManager = new DRARELOR_BILL_MESSAGEManager(m_SqLiteHelper);
                foreach (var entity in newlist)
                {
                    m_ZTOBILLManager.Add(entity, false, false);
                    m_ZTOBILLMESSAGEManager.AddBillMessage(entity.DrarelorBillMessage, m_SqLiteHelper); //保存运单消息
                }
            }
            return newlist;
            #endregion
        }

        /// <summary> 运单上传接口
        /// </summary>
        private static bool UploadThreeBill(object val, ref string errormassage)
        {
            // Returns false for null input without touching errormassage, which then keeps the
            // caller's value.
            if (val != null)
            {
                //执行上传函数
                var responseStr = string.Empty;
                #region 调用webapi上传运单
                // Builds the request envelope: the service header, then a data block whose <h> is
                // the payload length in characters and whose <p><a> holds the XML-escaped payload.
                var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                xml.Append(GetServiceInfoHead());
                xml.Append("<d>");
                // The length is measured before escaping, so it counts the raw characters,
                // including the CRLF separators.
                xml.AppendFormat("<h>{0}</h>", val.ToString().Length);
                xml.AppendFormat("<p><a>{0}</a></p>", System.Security.SecurityElement.Escape(val.ToString()));
                xml.Append("</d></root>");
                // SendXml never throws; on a transport error it returns the exception message,
                // which then fails the "Success" check.
                responseStr = SendXml(xml.ToString());
                #endregion
                // The whole response is kept as the error text so it can be stored as the bills'
                // upload state if the checks below fail.
                errormassage = responseStr;
                if (errormassage == null)
                {
                    return false;
                }
                //解析返回结果
                if (!responseStr.Contains("Success"))
                {
                    return false;
                }
                // Besides "Success", the reply must echo the payload length, e.g. a 1234-character
                // payload needs "1234" somewhere in the response; this is a substring test, so any
                // occurrence of those digits passes.
                return responseStr.Contains(val.ToString().Length.ToString(CultureInfo.InvariantCulture));
            }
            return false;
        }

        /// <summary> 发送XML
        /// </summary>
        private static string SendXml(object val)
        {
            try
            {
                // Posts to the PDA URL with UTF-8 used both for encoding the request and for
                // decoding the reply.
                return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, (string)val, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Turning exceptions into the returned string lets UploadThreeBill treat network
                // errors like a rejected upload.
                return ex.Message;
            }
        }


        /// <summary>
        /// 获取服务站信息
        /// </summary>
        /// <returns></returns>
        private static string GetServiceInfoHead()
        {
            // Fixed protocol fields come first, then the logged-in user's company code, user code
            // and OpenId, then a MAC address.
            var str = new StringBuilder("<h><ver>2.0</ver><optype>A002</optype><manufacturer>MELNELIX</manufacturer>");
            var BaseUser = BaseSystemInfo.UserInfo;

            str.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseUser.CompanyCode);
            str.AppendFormat("<u_code>{0}</u_code>", BaseUser.Code);
            str.AppendFormat("<key>{0}</key>", BaseUser.OpenId);

            // MAC fallbacks in order: GetMacAddress(true); else the first entry of
            // GetMacAddressList; else, if the user has no stored MACAddress, the
            // network-information lookup; otherwise the first ';'-separated part of the stored
            // MACAddress.
            var mac = MachineInfo.GetMacAddress(true);

            if (string.IsNullOrEmpty(mac))
            {
                var macAddr = MachineInfo.GetMacAddressList();

                if (macAddr.Any())
                {
                    mac = macAddr.First();
                }
                else if (string.IsNullOrEmpty(BaseUser.MACAddress))
                {
                    mac = NetWorkHelper.GetMacAddressByNetworkInformation();
                }
                else
                {
                    // A stored MACAddress may list several addresses separated by ';', and only
                    // the first is sent.
                    mac = BaseUser.MACAddress.Split(';').First();
                }
            }
            str.AppendFormat("<mac>{0}</mac>", mac);
            str.Append("</h>");
            return str.ToString();
        }

        /// <summary> 上传运单处理
        /// </summary>
        private static string PostXmlDataStr(Object val)
        {
            if (val != null)
            {
                // Each bill becomes a list of KEY=value fields joined by '*'. Most string fields
                // are trimmed and dates use yyyyMMddHHmmss. A null string field on the entity
                // would throw here, before any request is sent.
                var param = new List<string>
                {
                    "CT=DRARELOR","VE=100","DE=0","VT=1","T=96",
                "S="+((DRARELOR_BILLEntity)val).BILL_CODE.Trim(), "FD="+((DRARELOR_BILLEntity)val).LOAD_DEPARTURE.Trim(),
                "FS="+((DRARELOR_BILLEntity)val).SEND_DATE.ToString("yyyyMMddHHmmss"), "FI="+((DRARELOR_BILLEntity) val).SEND_SITE_ID.ToString().Trim(),
                "FP="+((DRARELOR_BILLEntity) val).SEND_PROVI_ID.ToString().Trim(), "FC="+((DRARELOR_BILLEntity) val).SEND_CITY_ID.ToString().Trim(),
                "FT="+((DRARELOR_BILLEntity) val).SEND_COU_ID.ToString().Trim(), "FR="+((DRARELOR_BILLEntity) val).SEND_MAN.Trim(),
                "FN="+ (((DRARELOR_BILLEntity) val).SEND_PHONE.Trim().Length > 15 ? (((DRARELOR_BILLEntity) val).SEND_PHONE.Trim()).Substring(0, 15) : ((DRARELOR_BILLEntity) val).SEND_PHONE), "FA="+((DRARELOR_BILLEntity) val).SEND_ADDRESS.Trim(),
                "RD="+((DRARELOR_BILLEntity) val).LOAD_DESTINATION.Trim(), "BM="+((DRARELOR_BILLEntity) val).BL_MESSAGE,
                "RP="+((DRARELOR_BILLEntity) val).RECEIVE_PROVI_ID.ToString().Trim(), "RC="+((DRARELOR_BILLEntity) val).RECEIVE_CITY_ID.ToString().Trim(),
                "RT="+((DRARELOR_BILLEntity) val).RECEIVE_COU_ID.ToString().Trim(), "RR="+((DRARELOR_BILLEntity) val).RECEIVE_MAN.Trim(),
                "RN="+(((DRARELOR_BILLEntity) val).RECEIVE_PHONE.Trim().Length > 15 ? ((DRARELOR_BILLEntity) val).RECEIVE_PHONE.Trim().Substring(0,15) : ((DRARELOR_BILLEntity) val).RECEIVE_PHONE), "RA="+((DRARELOR_BILLEntity) val).RECEIVE_ADDRESS.Trim(),
                "DF="+((DRARELOR_BILLEntity) val).TOPAYMENT.ToString().Trim(), "DS="+((DRARELOR_BILLEntity) val).GOODS_PAYMENT.ToString().Trim(),
                "WT="+(((DRARELOR_BILLEntity) val).GOODS_NAME.Trim().Length > 15 ? ((DRARELOR_BILLEntity) val).GOODS_NAME.Trim().Substring(0, 15) :((DRARELOR_BILLEntity) val).GOODS_NAME.Trim()), "FQ="+((DRARELOR_BILLEntity) val).CLASS_TYPE.Trim(),
                "WG="+((DRARELOR_BILLEntity) val).FEE_WEIGHT.ToString().Trim(), "FE="+((DRARELOR_BILLEntity) val).TRAN_FEE.ToString().Trim(),
                "BJ="+((DRARELOR_BILLEntity) val).BL_STORE_PRICE.ToString().Trim(), "BE="+((DRARELOR_BILLEntity) val).STORE_PRICE.ToString().Trim(),
                "FK="+((DRARELOR_BILLEntity) val).PAYMENT_TYPE.Trim(), "HD="+((DRARELOR_BILLEntity) val).BL_RETURN_BILL.ToString().Trim(),
                "HN="+((DRARELOR_BILLEntity) val).RETURN_BILL_CODE.Trim(), "LR="+((DRARELOR_BILLEntity) val).TAKE_MAN_CODE.Trim(),
                "PR="+((DRARELOR_BILLEntity) val).DISP_MAN_CODE.Trim(), "YJ="+((DRARELOR_BILLEntity) val).CUSTOMER.Trim(),
                "BZ="+("".Equals(((DRARELOR_BILLEntity) val).REMARK.Trim()) ? ("来自手动录单，"+DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat)) :("".Equals(((DRARELOR_BILLEntity) val).REMARK.Trim()) ?"物品": ((DRARELOR_BILLEntity) val).REMARK.Trim())),
                "CR="+((DRARELOR_BILLEntity) val).CREATEUSERNAMEID.ToString().Trim(), "CI="+((DRARELOR_BILLEntity) val).CREATESITEID.ToString().Trim(),
                "CS="+((DRARELOR_BILLEntity) val).CreateOn.ToString("yyyyMMddHHmmss"), "IN="+((DRARELOR_BILLEntity) val).INER_NUM.ToString().Trim(),
                "CC="+BaseSystemInfo.UserInfo.Code, "OT="+((DRARELOR_BILLEntity) val).ORDER_TYPE
                };
                // Example: fields "CT=DRARELOR" and "VE=100" start every line as
                // "CT=DRARELOR*VE=100*...", so a '*' inside a field value would add an extra
                // separator.
                return string.Join("*", param.ToArray());
            }
            // A null entry yields a null line, which Upload then includes when it concatenates the
            // lines.
            return null;
        }

        /// <summary>
        /// 将list分割多个批次上传
        /// </summary>
        /// <param name="list"></param>
        public void UploadByThread(IList<DRARELOR_BILLEntityExtend> list)
        {
            // BillIndex is reset so the completion test in the worker compares against this run's
            // total.
            BillCount = list.Count;
            BillIndex = 0;
            // One slice per 20 bills, capped below: more than 5 slices become 3 for under 300
            // bills, 5 for 300 to 999, and 10 for 1000 or more. Example: 120 bills give 6, so they
            // become 3; 100 bills stay at 5.
            var ThreadCount = list.Count > 20 ? Convert.ToInt32(Math.Ceiling(list.Count / (double)20)) : 1;
            if (ThreadCount > 5)
            {
                if (list.Count>=300)
                {
                    ThreadCount = 5;
                    if (list.Count>=1000)
                    {
                        ThreadCount = 10;
                    }
                }
                else
                {
                    ThreadCount = 3;
                }
            }
            // Integer division; each slice takes ItemCount + 1 bills so the remainder is absorbed.
            // Example: 120 bills over 3 threads give ItemCount 40 and slices 0–40, 41–81 and
            // 82–119.
            int ItemCount = list.Count / ThreadCount;

            // Before new slices start, workers left from an earlier call are stopped: sleeping or
            // blocked ones are interrupted, and ones not reported as exactly Running are aborted.
            lock (UploadPictureManager)
            {
                foreach (WayBillWorker thread in UploadPictureManager.Values)
                {
                    // ThreadState is compared for equality, so a state carrying extra flags
                    // matches neither test and the thread is left alone.
                    if (thread.GetWorkerThread().ThreadState == ThreadState.WaitSleepJoin)
                    {
                        thread.GetWorkerThread().Interrupt();
                    }
                    else if (thread.GetWorkerThread().ThreadState != ThreadState.Running)
                    {
                        thread.GetWorkerThread().Abort();
                    }
                }


                // Clearing the table lets ThreadStart create fresh workers under the same
                // "userCode_index" keys.
                UploadPictureManager.Clear();
            }
            // Slice keys run from 1 to ThreadCount, which makes them unique within one call for
            // the same user.
            for (int i = 1; i < ThreadCount + 1; i++)
            {
                List<DRARELOR_BILLEntityExtend> subList;
                if (i == 1)
                {
                    subList = new List<DRARELOR_BILLEntityExtend>(list.Skip((i - 1) * (ItemCount)).Take(ItemCount + 1));
                }
                else
                {
                    // The skip (i-1)*ItemCount + (i-1) equals (i-1)*(ItemCount+1), so slices are
                    // contiguous and each bill lands in exactly one of them.
                    subList = new List<DRARELOR_BILLEntityExtend>(list.Skip((i - 1) * (ItemCount) + (i - 1)).Take(ItemCount + 1));
                }
                // Calls the list-and-key overload, which creates and starts the worker thread.
                ThreadStart((subList), (i).ToString());
            }

        }

        /// <summary>
        /// 批量上传请求
        /// </summary>
        /// <param name="list"></param>
        /// <param name="key"></param>
        private void ThreadStart(List<DRARELOR_BILLEntityExtend> list, string key)
        {
            // Looks the worker up once without a lock, then again inside the lock, so two callers
            // with the same key create only one worker.
            WayBillWorker upThread = UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + key] as WayBillWorker;
            if (upThread == null)
            {
                // This lock is on the UploadBill instance, not on UploadPictureManager, which
                // UploadByThread locks while clearing it.
                lock (this)
                {
                    upThread = UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + key] as WayBillWorker;
                    if (upThread == null)
                    {
                        upThread = new WayBillWorker();
                        UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + key] = upThread;
                        upThread.WayBills = list;
                        upThread.SetStatusMessage(DotNet.Utilities.BaseSystemInfo.UserInfo.Code);

                        // The parameterless-delegate target is the object overload of ThreadStart,
                        // and the worker itself is passed as its argument.
                        upThread.SetWorkerThread(new Thread(ThreadStart) { Priority = ThreadPriority.Normal });
                        upThread.GetWorkerThread().Start(upThread);
                    }
                }

            }

        }

        /// <summary>
        /// 多线程请求
        /// </summary>
        /// <param name="data"></param>
        private void ThreadStart(object data)
        {
            try
            {
                // A non-WayBillWorker argument ends the thread without counting any bills, so
                // BillIndex would then never reach BillCount.
                WayBillWorker upThread = data as WayBillWorker;
                if (upThread == null)
                {
                    return;
                }
                List<DRARELOR_BILLEntityExtend> LIST;
                try
                {
                    // Upload does its own batching of 20 and local saving; only the bills it
                    // accepted come back.
                    LIST = Upload(upThread.WayBills);
                }
                catch (Exception uploadEx)
                {
                    new PictureLogHelper().WriteLog("UploadBillList " + uploadEx);
                    // A failed slice contributes no bills, but its count is still added to
                    // BillIndex below so completion can still be reached.
                    LIST = new List<DRARELOR_BILLEntityExtend>();
                }
                // The lock protects both the shared list and BillIndex, so the increment and the
                // equality test run together on one thread at a time.
                lock (DrarelorBillEntityExtends)
                {
                    DrarelorBillEntityExtends.AddRange(LIST);
                    // Counts every bill in the slice, accepted or not, because completion means
                    // every slice has been processed.
                    BillIndex += upThread.WayBills.Count;
                    // Only the thread whose slice brings BillIndex exactly to BillCount publishes
                    // the result, so it happens once per run.
                    if (BillIndex == BillCount)//如果已处理条数等于上传条数，就返回给调用方
                    {
                        UploadBillEventArgs args = new UploadBillEventArgs();
                        args.Entities = DrarelorBillEntityExtends;
                        args.Finished = true;
                        // The args hold the shared static list itself, not a copy, with Finished
                        // set to true.
                        FrmEnterBill.Args = args;
                    }
                }
            }
            catch (Exception ex)
            {
                new PictureLogHelper().WriteLog("UploadBillList " + ex);
            }
        }
        #endregion
    }
}
