/*
 * Uploads waybills to the PDA interface and keeps the accepted ones in a local SQLite backup.
 * Upload works on one list: it creates the backup tables if they are missing, cuts the list into
 * batches of 20 and builds one star-delimited record per bill with ConvertToMessage. It wraps each
 * batch in an XML envelope with GetHeader and posts it; IsSuccess judges the reply. UploadByThread
 * splits a large list across up to ten worker threads, and each thread runs Upload on its own
 * slice. Results collect in the shared static list, and the BillIndex/BillCount counters decide
 * when FrmEnterBill.Args gets the finished event.
 */
using System.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DotNet.Utilities;
using DotNet.Business;
using System.Text;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 类名：运单上传
    /// 功能：通过多线程进行运单信息的上传
    /// </summary>
    public class UploadBill
    {
        /// <summary>
        /// Maps the key "user code_thread index" to the WayBillBatchWorker that owns that slice's
        /// thread, so ClearThreads can find every running worker again.
        /// </summary>
        public Hashtable UploadPictureManager = new Hashtable();

        /// <summary>
        /// Shared by every instance and every worker thread; each thread appends the bills its
        /// Upload call accepted, and the finished event hands over this whole list.
        /// </summary>
        public static List<DRARELOR_BILLEntityExtend> DrarelorBillEntityExtends;

        /// <summary>
        /// Total number of bills given to the last UploadByThread call; the thread whose count
        /// brings BillIndex up to this value raises the finished event.
        /// </summary>
        public int BillCount;

        /// <summary>
        /// Running count of bills that worker threads have finished, whether accepted or rejected,
        /// reset to zero at the start of each UploadByThread call.
        /// </summary>
        public int BillIndex;

        #region 上传方法

        /// <summary>
        /// 上传方法
        /// </summary>
        /// <param name="list">需要上传的列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<DRARELOR_BILLEntityExtend> Upload(List<DRARELOR_BILLEntityExtend> list)
        {
            // 确保运单备份数据库表结构已创建
            List<DRARELOR_BILLEntityExtend> result = new List<DRARELOR_BILLEntityExtend>();

            // Any exception in table creation, message building or posting leaves through the
            // rethrow below, so the caller gets no partial result.
            try
            {
                // The backup tables must exist before billManager and billMessageManager insert
                // accepted bills further down.
                var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
                if (!DbLogic.Exists(sqliteHelper, DRARELOR_BILLEntity.TableName))
                {
                    // 创建运单主表
                    sqliteHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL] (
                                        [BILL_CODE] VARCHAR2(20 ) NOT NULL, 
                                        [LOAD_DEPARTURE] VARCHAR2(100 ), 
                                        [SEND_GUID] VARCHAR2(50 ),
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
                                        [RECEIVE_GUID] VARCHAR2(50 ),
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
                // The message table has its own autoincrement ID, so one bill code may appear in
                // several rows.
                if (!DbLogic.Exists(sqliteHelper, DRARELOR_BILL_MESSAGEEntity.TableName))
                {
                    //创建运单消息记录表
                    sqliteHelper.ExecuteNonQuery(@"CREATE TABLE [DRARELOR_BILL_MESSAGE] (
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
                // Rounds up to whole batches of 20, for example 45 bills give Math.Ceiling(2.25) =
                // 3 batches of 20, 20 and 5; 20 or fewer stay one batch.
                int pageCount = list.Count > 20 ? Convert.ToInt32(Math.Ceiling((decimal)list.Count / 20)) : 1;
                // With several batches, accepted bills gather in result and are saved after the
                // loop; a single batch is saved and returned directly in the else branch.
                if (pageCount > 1)
                {
                    for (int i = 0; i < pageCount; i++)
                    {
                        // Batch i covers positions 20*i to 20*i+19; Skip/Take is lazy, so Select
                        // and AddRange each enumerate it again from the unchanged list.
                        IEnumerable<DRARELOR_BILLEntityExtend> Codelist = list.Skip(20 * i).Take(20);

                        #region 构造XML消息

                        // Builds one delimited record per bill; the records are then joined with
                        // CR LF, the same result as string.Join("\r\n", postXml).
                        var postXml = Codelist.Select(ConvertToMessage).ToList();

                        string xmlValue = string.Empty;
                        if (postXml.Count > 1)
                        {
                            for (int index = 0; index < postXml.Count; index++)
                            {
                                if (index != postXml.Count - 1)
                                {
                                    xmlValue += postXml[index] + "\r\n";
                                }
                                else
                                {
                                    xmlValue += postXml[index];
                                }
                            }
                        }
                        else
                        {
                            // A single record goes out without a trailing line break, which keeps
                            // the length check in IsSuccess matched to the exact text sent.
                            xmlValue = postXml.First();
                        }

                        var returnVal = string.Empty;
                        #endregion


                        // returnVal receives the raw reply, or an exception message from PostXml,
                        // so a rejection can store that text as the bill's upload state.
                        if (IsSuccess(xmlValue, ref returnVal))
                        {
                            // Only accepted batches are added to result, and only result is
                            // written to the backup database after the loop.
                            result.AddRange(Codelist);
                        }
                        else
                        {
                            // The reply text is stamped as upload state with the current time, and
                            // the first bill's state stands for the whole group in the single
                            // update call below.
                            foreach (var s in Codelist)
                            {
                                s.UploadDate = DateTime.Now;
                                s.UploadState = returnVal;
                            }

                            // Passes the bill codes and the shared state text to
                            // CommonValidate.UpdateLocalBillState.
                            CommonValidate.UpdateLocalBillState(Codelist.Select(s => s.BILL_CODE).ToArray(), Codelist.First().UploadState);
                        }
                    }
                }
                else //没达到20条记录的时候
                {

                    #region 构造xml消息

                    // Same record building and CR LF joining as the batched branch, done once for
                    // the whole list of 20 or fewer bills.
                    var postXml = list.Select(ConvertToMessage).ToList();

                    string xmlValue = string.Empty;
                    if (postXml.Count > 1)
                    {
                        for (int index = 0; index < postXml.Count; index++)
                        {
                            if (index != postXml.Count - 1)
                            {
                                xmlValue += postXml[index] + "\r\n";
                            }
                            else
                            {
                                xmlValue += postXml[index];
                            }
                        }
                    }
                    else
                    {
                        // An empty input has no first record, so First throws here and the catch
                        // rethrows it to the caller.
                        xmlValue = postXml.First();
                    }

                    var returnVal = string.Empty;

                    #endregion


                    // On success every bill goes into the backup main table, and its
                    // DrarelorBillMessage goes into the message table through the same SQLite
                    // helper.
                    if (IsSuccess(xmlValue, ref returnVal))
                    {
                        if (list != null && list.Any())
                        {
                            var sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
                            var billManager = new DRARELOR_BILLManager(sqLiteHelper);
                            var billMessageManager = new DRARELOR_BILL_MESSAGEManager(sqLiteHelper);
                            foreach (var m in list)
                            {
                                //运单主表信息
                                billManager.Add(m, false, false);
                                //插入子表
                                billMessageManager.AddBillMessage(m.DrarelorBillMessage, sqLiteHelper);
                            }
                        }
                        // Returns the whole input, because in this branch one accepted request
                        // means every bill in it was accepted.
                        return list;
                    }

                    // On rejection each bill keeps the reply text and the current time.
                    foreach (var s in list)
                    {
                        s.UploadDate = DateTime.Now;
                        s.UploadState = returnVal;
                    }

                    CommonValidate.UpdateLocalBillState(list.Select(s => s.BILL_CODE).ToArray(), list.First().UploadState);
                    // result is still empty here, so a rejected small upload returns no accepted
                    // bills.
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Rethrows to the caller; when called from UploadBillListThread, the exception is
                // logged there instead of reaching the UI.
                throw ex;
            }

            // Reached only from the multi-batch branch, since the single-batch branch always
            // returns inside the try.
            if (result != null && result.Any())
            {
                var sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
                var billManager = new DRARELOR_BILLManager(sqLiteHelper);
                var billMessageManager = new DRARELOR_BILL_MESSAGEManager(sqLiteHelper);
                foreach (var m in result)
                {
                    //运单主表信息
                    billManager.Add(m, false, false);
                    //插入子表
                    billMessageManager.AddBillMessage(m.DrarelorBillMessage, sqLiteHelper);
                }
            }
            // Holds the bills of every accepted batch in their original order; bills of rejected
            // batches are left out.
            return result;
        }

        /// <summary>
        /// 检测接口返回信息
        /// </summary>
        /// <param name="xmlValue"></param>
        /// <param name="returnVal"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsSuccess(Object xmlValue, ref string returnVal)
        {
            // The envelope is root > header h > d, where d carries the record length in h and the
            // records themselves in p/a.
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
            xml.Append(GetHeader());
            xml.Append("<d>");
            // The length is the character count of the joined records; the reply must echo this
            // number for the batch to count as accepted.
            xml.AppendFormat("<h>{0}</h>", xmlValue.ToString().Length);
            // The records are placed into the element as escaped text inside the a element.
            xml.AppendFormat("<p><a>{0}</a></p>", System.Security.SecurityElement.Escape((string)xmlValue));
            xml.Append("</d></root>");
            // PostXml never throws, because on a transport failure it returns the exception
            // message in place of a reply.
            var returnParm = PostXml(xml.ToString());

            //返回信息
            returnVal = returnParm;

            if (returnVal != null)
            {
                // Needs both the word Success and the sent length; for example, a 1234-character
                // payload needs "1234" somewhere in the reply, so an exception message usually
                // fails this check.
                if (returnParm.Contains("Success") && returnParm.Contains(xmlValue.ToString().Length.ToString(CultureInfo.InvariantCulture)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 封装Http请求的发送
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string PostXml(string xml)
        {
            try
            {
                // Posts to DrarelorInterfaceUrlUtil.PdaUrl and reads the reply, both encoded as
                // UTF-8.
                return HttpClientHelper.PostXmlData(DrarelorInterfaceUrlUtil.PdaUrl, xml, Encoding.UTF8, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                // Turning exceptions into return text lets IsSuccess store the error message as
                // the bill's upload state.
                return ex.Message;
            }
        }

        /// <summary>
        /// 获取请求头信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetHeader()
        {
            // Version, operation type and manufacturer are fixed values; the logged-in user's
            // company code, user code and OpenId identify the sender.
            var head = new StringBuilder("<h><ver>2.0</ver><optype>A002</optype><manufacturer>LUDAN</manufacturer>");
            head.AppendFormat("<u_sitecode>{0}</u_sitecode >", BaseSystemInfo.UserInfo.CompanyCode);
            head.AppendFormat("<u_code>{0}</u_code>", BaseSystemInfo.UserInfo.Code);
            //获取注册时商品巴枪中的Key
            head.AppendFormat("<key>{0}</key>", BaseSystemInfo.UserInfo.OpenId);

            // The MAC address is tried in order: MachineInfo.GetMacAddress(true), then the first
            // entry of GetMacAddressList, then the first semicolon-separated entry of the user's
            // stored MACAddress, then NetWorkHelper.
            string macAddress = DotNet.Utilities.MachineInfo.GetMacAddress(true);
            if (string.IsNullOrEmpty(macAddress))
            {
                var listMacAddress = DotNet.Utilities.MachineInfo.GetMacAddressList();
                if (listMacAddress.Any())
                {
                    macAddress = listMacAddress.First();
                }
                else if (!string.IsNullOrEmpty(BaseSystemInfo.UserInfo.MACAddress))
                {
                    // A stored value such as "A;B" yields only A.
                    macAddress = BaseSystemInfo.UserInfo.MACAddress.Split(';').First();
                }
                else
                {
                    macAddress = (string)NetWorkHelper.GetMacAddressByNetworkInformation();
                }
            }

            // The mac element is written even when every source came back empty.
            head.AppendFormat("<mac>{0}</mac>", macAddress);
            head.Append("</h>");
            return head.ToString();
        }

        /// <summary>
        /// 转换上传生成的消息
        /// </summary>
        /// <param name="bill">需要上传的运单</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ConvertToMessage(object bill)
        {
            // A null bill gives a null record; string concatenation during joining treats it as an
            // empty string.
            if (bill != null)
            {
                // Every string field used below must be non-null, because each one is trimmed.
                var p = (DRARELOR_BILLEntity)bill;
                // Each entry is KEY=value; phone numbers longer than 15 characters and goods names
                // longer than 15 after trimming are cut to their first 15 characters. Dates are
                // 14-digit yyyyMMddHHmmss values, and an empty remark is replaced by the
                // manual-entry text plus the current time in BaseSystemInfo.DateTimeFormat.
                var list = new List<string>()
                {
                    "CT=DRARELOR",
                    "VE=100",
                    "DE=0",
                    "VT=1",
                    "T=96",
                    "S=" + p.BILL_CODE.Trim(),
                    "FD=" + p.LOAD_DEPARTURE.Trim(),
                    "FS=" + p.SEND_DATE.ToString("yyyyMMddHHmmss"),
                    "FI=" + p.SEND_SITE_ID.ToString().Trim(),
                    "FP=" + p.SEND_PROVI_ID.ToString().Trim(),
                    "FC=" + p.SEND_CITY_ID.ToString().Trim(),
                    "FT=" + p.SEND_COU_ID.ToString().Trim(),
                    "FR=" + p.SEND_MAN.Trim(),
                    "FN=" + (p.SEND_PHONE.Length > 15 ? p.SEND_PHONE.Trim().Substring(0, Math.Min(15, p.SEND_PHONE.Trim().Length)) : p.SEND_PHONE),
                    "FA=" + p.SEND_ADDRESS.Trim(),
                    "RD=" + p.LOAD_DESTINATION.Trim(),
                    "BM=" + p.BL_MESSAGE,
                    "RP=" + p.RECEIVE_PROVI_ID.ToString().Trim(),
                    "RC=" + p.RECEIVE_CITY_ID.ToString().Trim(),
                    "RT=" + p.RECEIVE_COU_ID.ToString().Trim(),
                    "RR=" + p.RECEIVE_MAN.Trim(),
                    "RN=" + (p.RECEIVE_PHONE.Length > 15 ? p.RECEIVE_PHONE.Trim().Substring(0, Math.Min(15, p.RECEIVE_PHONE.Trim().Length)) : p.RECEIVE_PHONE),
                    "RA=" + p.RECEIVE_ADDRESS.Trim(),
                    "DF=" + p.TOPAYMENT.ToString().Trim(),
                    "DS=" + p.GOODS_PAYMENT.ToString().Trim(),
                    "WT=" + (p.GOODS_NAME.Trim().Length > 15 ? p.GOODS_NAME.Trim().Substring(0, 15) : p.GOODS_NAME.Trim()),  //物品类型增加字符长度判断
                    "FQ=" + p.CLASS_TYPE.Trim(),
                    "WG=" + p.FEE_WEIGHT.ToString().Trim(),
                    "FE=" + p.TRAN_FEE.ToString().Trim(),
                    "BJ=" + p.BL_STORE_PRICE.ToString().Trim(),
                    "BE=" + p.STORE_PRICE.ToString().Trim(),
                    "FK=" + p.PAYMENT_TYPE.Trim(),
                    "HD=" + p.BL_RETURN_BILL.ToString().Trim(),
                    "HN=" + p.RETURN_BILL_CODE.Trim(),
                    "LR=" + p.TAKE_MAN_CODE.Trim(),
                    "PR=" + p.DISP_MAN_CODE.Trim(),
                    "YJ=" + p.CUSTOMER.Trim(),
                    "BZ=" + (string.IsNullOrEmpty(p.REMARK.Trim()) ? "来自手动录单，" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat) : string.IsNullOrEmpty(p.REMARK.Trim()) ? "物品" : p.REMARK.Trim()),
                    "CR=" + p.CREATEUSERNAMEID.ToString().Trim(),
                    "CI=" + p.CREATESITEID.ToString().Trim(),
                    "CS=" + p.CreateOn.ToString("yyyyMMddHHmmss"),
                    "IN=" + p.INER_NUM.ToString().Trim(),
                    "CC=" + BaseSystemInfo.UserInfo.Code,
                    "OT=" + p.ORDER_TYPE
                };
                // Fields are joined with "*", so a "*" inside any value would shift the fields
                // that follow it.
                return string.Join("*", list.ToArray());
            }
            return null;
        }
        #endregion

        #region 多线程上传
        /// <summary>
        /// 以线程的形式来进行运单的上传
        /// </summary>
        /// <param name="list"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UploadByThread(IList<DRARELOR_BILLEntityExtend> list)
        {
            // The counters are reset before the threads start; each thread adds its slice size to
            // BillIndex when its Upload call returns.
            BillCount = list.Count;
            BillIndex = 0;

            // The thread count follows the list size: up to 100 bills gives ceil(count/20), so 1
            // to 5 threads; 101-299 gives 3; 300-999 gives 5; 1000 or more gives 10.
            int pageCount = list.Count > 20 ? Convert.ToInt32(Math.Ceiling((decimal)list.Count / 20)) : 1;
            if (pageCount > 5)
            {
                if (list.Count >= 300)
                {
                    pageCount = 5;
                    if (list.Count >= 1000)
                    {
                        pageCount = 10;
                    }
                }
                else
                {
                    pageCount = 3;
                }
            }

            // Each slice takes page+1 bills starting at (j-1)*(page+1), and the last slice takes
            // what remains. For example, 250 bills with 3 threads give page 83 and slices 0-83,
            // 84-167 and 168-249.
            var page = list.Count / pageCount;
            // Old workers are stopped and the table is emptied first, so UploadBillList finds no
            // existing worker under the reused keys and always starts a new thread.
            ClearThreads();
            for (int j = 1; j < pageCount + 1; j++)
            {
                List<DRARELOR_BILLEntityExtend> items;
                if (j == 1)
                {
                    // For j equal to 1 the start index is 0, the same value the general formula in
                    // the else branch gives.
                    items = new List<DRARELOR_BILLEntityExtend>(list.Skip((j - 1) * page).Take(page + 1));
                }
                else
                {
                    items = new List<DRARELOR_BILLEntityExtend>(list.Skip((j - 1) * page + j - 1).Take(page + 1));
                }

                // 上传运单
                UploadBillList(items, j.ToString());
            }
        }

        /// <summary>
        /// 上传运单
        /// </summary>
        /// <param name="list"></param>
        /// <param name="threadIdx"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadBillList(List<DRARELOR_BILLEntityExtend> list, string threadIdx)
        {
            // A slice starts only if no worker is registered yet under "user code_threadIdx";
            // otherwise the call does nothing.
            WayBillProcessing.WayBillBatchWorker item = UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + threadIdx] as WayBillProcessing.WayBillBatchWorker;
            if (item == null)
            {
                // The key is checked again inside the lock, so two callers cannot both create and
                // start a worker for the same key.
                lock (this)
                {
                    item = UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + threadIdx] as WayBillProcessing.WayBillBatchWorker;
                    if (item == null)
                    {
                        // 创建上传线程
                        item = new WayBillProcessing.WayBillBatchWorker();
                        // The worker is registered before its thread starts, so ClearThreads can
                        // reach it even while it is still running.
                        UploadPictureManager[DotNet.Utilities.BaseSystemInfo.UserInfo.Code + "_" + threadIdx] = item;
                        item.BatchItems = list;
                        item.SetLabel(DotNet.Utilities.BaseSystemInfo.UserInfo.Code);
                        // The thread runs UploadBillListThread and receives its own worker as the
                        // parameter, which carries the slice in BatchItems.
                        item.SetWorker(new Thread(new ParameterizedThreadStart(this.UploadBillListThread))
                        {
                            Priority = ThreadPriority.Normal
                        });
                        item.GetWorker().Start(item);
                    }
                }
            }
        }

        /// <summary>
        /// 上传运单
        /// </summary>
        /// <param name="threadItem"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UploadBillListThread(object threadItem)
        {
            // Runs on a worker thread; every exception is caught and logged here, so a failed
            // slice never stops the other threads.
            List<DRARELOR_BILLEntityExtend> result = null;
            try
            {
                WayBillProcessing.WayBillBatchWorker item = threadItem as WayBillProcessing.WayBillBatchWorker;
                if (item != null)
                {
                    // Upload posts this slice in batches of 20 and returns only the accepted
                    // bills.
                    try
                    {
                        result = UploadBill.Upload(item.BatchItems);
                    }
                    catch (Exception uploadEx)
                    {
                        new PictureLogHelper().WriteLog("UploadBillList " + uploadEx);
                        result = new List<DRARELOR_BILLEntityExtend>();
                    }
                    lock (UploadBill.DrarelorBillEntityExtends)
                    {
                        UploadBill.DrarelorBillEntityExtends.AddRange(result);
                    }
                    // The whole slice is counted, rejected bills included, so BillIndex reaches
                    // BillCount once every slice has returned; a slice whose upload throws is logged
                    // and counted too.
                    var doneCount = Interlocked.Add(ref BillIndex, item.BatchItems.Count);

                    //上传完成置标志，刷新页面
                    if (doneCount == BillCount)
                    {
                        // The finished event carries the shared static list of accepted bills and
                        // is handed to the form through the static FrmEnterBill.Args.
                        var args = new UploadBillEventArgs()
                        {
                            Entities = UploadBill.DrarelorBillEntityExtends
                        };
                        args.Finished = true;
                        FrmEnterBill.Args = args;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text goes to the log file with the UploadBillList prefix.
                new PictureLogHelper().WriteLog("UploadBillList " + ex);
            }
        }

        /// <summary>
        /// 停止并清除上传线程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearThreads()
        {
            // Threads that are running or waiting are interrupted first; Abort is then called on
            // every worker thread, including ones that have already finished.
            if (UploadPictureManager.Count > 0)
            {
                foreach (WayBillProcessing.WayBillBatchWorker item in UploadPictureManager.Values)
                {
                    if (item.GetWorker().ThreadState == ThreadState.WaitSleepJoin || item.GetWorker().ThreadState == ThreadState.Running)
                    {
                        item.GetWorker().Interrupt();
                    }

                    item.GetWorker().Abort();
                }

                // Emptying the table lets the next round register new workers under the same "user
                // code_index" keys.
                UploadPictureManager.Clear();
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static UploadBill()
        {
            // Created once per process; the list is filled by every worker thread of every
            // instance.
            DrarelorBillEntityExtends = new List<DRARELOR_BILLEntityExtend>();
        }
    }
}
