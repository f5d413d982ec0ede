/*
 * Sends a batch of waybills to a remote sort service and returns a list of records for the caller
 * to show. Upload first creates the two backup SQLite tables if they are missing. It then maps
 * each entity through GetArrayElementMethod into an anonymous record of trimmed strings and
 * formatted dates. Batches of more than 20 are cut into pages of 20, each uploaded as a batch of
 * its own, while 20 or fewer are posted as one JSON request with the operator's codes and a MAC
 * address found through a chain of fallbacks. Any records in the returned list are first written
 * to both backup tables.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DotNet.Model;
using System.Collections;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// Holds no per-call state: the only field is the endpoint and both methods are static, so
    /// calls share nothing but BaseSystemInfo.UserInfo.
    /// </summary>
    public class UploadBillNew
    { 
        #region 批量上传运单
        /// <summary>
        /// Endpoint for the single-request upload; read only by the Send call in Upload.
        /// </summary>
        static string urlAddr = "http://api.example/api_utf8/SortService";
         
        /// <summary>
        /// Returns the errlist built here, after saving its entries to the backup database. An
        /// exception from table creation propagates directly, and one from mapping or sending is
        /// rethrown by the catch, so on failure nothing is returned and the backup step is skipped.
        /// </summary>
        public static List<DRARELOR_BILLEntityExtend> Upload(List<DRARELOR_BILLEntityExtend> list)
        {
            #region 上传数据组装
            // Both CREATE TABLE checks run before any mapping or sending, so the backup writes at
            // the end of Upload find their tables on a fresh database.
            var sqLiteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
            // Creates the waybill table only when it is absent; an existing table is left
            // untouched, so columns added to this statement never reach a database created
            // earlier.
            if (!DbLogic.Exists(sqLiteHelper, DRARELOR_BILLEntity.TableName))
            {
                // Holds the full entity, including flag columns that default to 0 and the upload
                // state and date, which are not part of the uploaded record.
                sqLiteHelper.ExecuteNonQuery(String.Format(@"CREATE TABLE [DRARELOR_BILL] (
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
                                    "));
            }
            // Message table keyed by an autoincrement ID rather than BILL_CODE, so one bill code
            // may have several rows; it too is created only when missing.
            if (!DbLogic.Exists(sqLiteHelper, DRARELOR_BILL_MESSAGEEntity.TableName))
            {
                sqLiteHelper.ExecuteNonQuery(String.Format(@"CREATE TABLE [DRARELOR_BILL_MESSAGE] (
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
                                        "));
            }
            // Result list; Upload returns it unchanged after the backup block has stored each of
            // its entries.
            var errlist = new List<DRARELOR_BILLEntityExtend>();
            try
            {
                // Pages of 20, rounded up: 45 waybills give 45 / 20 = 2.25, so 3 pages. Exactly 20
                // give 1 and an empty list gives 0, and both of those take the single-request
                // branch.
                var listCount = Math.Ceiling(list.Count / 20d);
                if (listCount > 1)
                {
                    for (int i = 0; i < listCount; i++)
                    {
                        // Page i covers items 20*i to 20*i+19; with 45 items, page 2 skips 40 and
                        // Take yields only the last 5.
                        IEnumerable<DRARELOR_BILLEntityExtend> pageList = list.Skip(20 * i).Take(20);
                        List<object> array = (from item in pageList
                                              select GetArrayElementMethod(item)).ToList();
                        // Joins the page's records with CRLF between them and none after the last,
                        // so three records become first\r\nsecond\r\nthird. String concatenation
                        // uses each anonymous record's ToString, which lists its properties in
                        // braces.
                        string postDate = string.Empty;   //json数组拼装
                        if (array.Count > 1)
                        {
                            for (int j = 0; j < array.Count; j++)
                            {
                                if (j != (array.Count - 1))
                                {
                                    postDate += array[j] + "\r\n";
                                }
                                else
                                {
                                    postDate += array[j];
                                }
                            }
                        }
                        else
                        {
                            // A page with a single record, such as the last page of 41 items, uses
                            // that record's text alone. First never sees an empty page, because
                            // every page index stays below the rounded-up count.
                            postDate = array.First().ToString();
                        }
                        // The page is posted as a batch of 20 or fewer, as the single request below.
                        Upload(pageList.ToList());
                    }
                }
                else
                {
                    //获取对应的Array数组
                    List<object> array = (from a in list
                                          select GetArrayElementMethod(a)).ToList();
                    // MAC fallback order: the helper's preferred address, then the first address
                    // in the machine's list, then the address stored on the logged-in user, and
                    // only when that is empty a lookup through network information.
                    string strMac = MachineInfo.GetMacAddress(true);
                    if (string.IsNullOrEmpty(strMac))
                    {
                        List<string> macList = MachineInfo.GetMacAddressList();
                        if (macList.Any())
                        {
                            strMac = macList.First();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(BaseSystemInfo.UserInfo.MACAddress))
                            {
                                strMac = NetWorkHelper.GetMacAddressByNetworkInformation();
                            }
                            else
                            {
                                // The stored value can hold several addresses separated by
                                // semicolons; only the first is kept, so "A;B" yields "A".
                                strMac = BaseSystemInfo.UserInfo.MACAddress.Split(';').First();
                            }

                        }
                    }

                    // Serializes the whole list as dataList in one JSON object, together with the
                    // company code, user code, OpenId as key and the chosen MAC, and posts it as
                    // UTF-8 to urlAddr. A null returned by GetArrayElementMethod is serialized as
                    // a JSON null entry.
                    OrderSDK.OrderRequest.Send(Newtonsoft.Json.JsonConvert.SerializeObject(new
                    {
                        u_sitecode = BaseSystemInfo.UserInfo.CompanyCode,
                        u_code = BaseSystemInfo.UserInfo.Code,
                        key = BaseSystemInfo.UserInfo.OpenId,
                        mac = strMac,
                        dataList = array,

                    }), urlAddr, Encoding.UTF8, true, "YOUR_PRIVATE_KEY", "BATCH_WAYBILL", "drarelor", null);
                }
            }
            catch (Exception ex)
            {
                // Rethrows whatever paging, mapping or sending raised, so the caller never
                // receives a partly built result.
                throw ex;
            }
            #endregion
            #region 如果有外单，则返回外单进行展示提示
            // Each record to be returned is saved locally first: the waybill row, then its
            // DrarelorBillMessage row.
            if (errlist != null && errlist.Any())
            {
                //导到本地数据库,插入两个表，
                SqLiteHelper sqLiteHelperBackUp = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBackUpSqliteConnection);
                // Both managers share one helper, so a record's waybill row and message row go
                // through the same backup connection.
                DRARELOR_BILLManager sqLiteBackUpBllServer = new DRARELOR_BILLManager(sqLiteHelperBackUp);
                DRARELOR_BILL_MESSAGEManager messageBackup = new DRARELOR_BILL_MESSAGEManager(sqLiteHelperBackUp);
                foreach (var model in errlist)
                {
                    sqLiteBackUpBllServer.Add(model, false, false);
                    messageBackup.AddBillMessage(model.DrarelorBillMessage, sqLiteHelperBackUp);
                }
            }
            #endregion
            return errlist;
        }


        /// <summary>
        /// Maps one waybill to an anonymous object whose values are all strings, so the JSON
        /// serializer emits every field, including numbers and flags, as a quoted string. The
        /// property order of the returned object sets the field order in the posted JSON.
        /// </summary>
        private static object GetArrayElementMethod(object obj)
        {
            if (obj != null)
            {
                // Each field below casts obj again, but every cast reads this same entity.
                var ent = ((DRARELOR_BILLEntity)obj);
                //快递单号
                object BILL_CODE = ent.BILL_CODE.ToString().Trim();
                object LOAD_DEPARTURE = ((DRARELOR_BILLEntity)obj).LOAD_DEPARTURE.Trim();
                // The quoted slashes are written literally whatever the current culture's date
                // separator, so SEND_DATE and CreateOn always use "/" between year, month and day.
                var SEND_DATE = ((DRARELOR_BILLEntity)obj).SEND_DATE.ToString("yyyy'/'MM'/'dd HH:mm:ss");
                object SEND_SITE_ID = ((DRARELOR_BILLEntity)obj).SEND_SITE_ID.ToString().Trim();
                object SEND_PROVI_ID = ((DRARELOR_BILLEntity)obj).SEND_PROVI_ID.ToString().Trim();
                object SEND_CITY_ID = ((DRARELOR_BILLEntity)obj).SEND_CITY_ID.ToString().Trim();
                object SEND_COU_ID = ((DRARELOR_BILLEntity)obj).SEND_COU_ID.ToString().Trim();
                object SEND_MAN = ((DRARELOR_BILLEntity)obj).SEND_MAN.Trim();
                // The 15-character limit is checked on the untrimmed length. A 17-character value
                // is trimmed and then cut to its first 15 characters, while a value of 15 or fewer
                // is sent as it is, untrimmed.
                object SEND_PHONE = ((DRARELOR_BILLEntity)obj).SEND_PHONE.Length > 15 ? ((DRARELOR_BILLEntity)obj).SEND_PHONE.Trim().Substring(0, Math.Min(15, ((DRARELOR_BILLEntity)obj).SEND_PHONE.Trim().Length)) : ((DRARELOR_BILLEntity)obj).SEND_PHONE;
                object SEND_ADDRESS = ((DRARELOR_BILLEntity)obj).SEND_ADDRESS.Trim();
                object LOAD_DESTINATION = ((DRARELOR_BILLEntity)obj).LOAD_DESTINATION.Trim();
                object BL_MESSAGE = ((DRARELOR_BILLEntity)obj).BL_MESSAGE.ToString().Trim();
                object RECEIVE_PROVI_ID = ((DRARELOR_BILLEntity)obj).RECEIVE_PROVI_ID.ToString().Trim();
                object RECEIVE_CITY_ID = ((DRARELOR_BILLEntity)obj).RECEIVE_CITY_ID.ToString().Trim();
                object RECEIVE_COU_ID = ((DRARELOR_BILLEntity)obj).RECEIVE_COU_ID.ToString().Trim();
                object RECEIVE_MAN = ((DRARELOR_BILLEntity)obj).RECEIVE_MAN.Trim();
                object RECEIVE_PHONE = ((DRARELOR_BILLEntity)obj).RECEIVE_PHONE.Length > 15 ? ((DRARELOR_BILLEntity)obj).RECEIVE_PHONE.Trim().Substring(0, Math.Min(15, ((DRARELOR_BILLEntity)obj).RECEIVE_PHONE.Trim().Length)) : ((DRARELOR_BILLEntity)obj).RECEIVE_PHONE;
                object RECEIVE_ADDRESS = ((DRARELOR_BILLEntity)obj).RECEIVE_ADDRESS.Trim();
                object TOPAYMENT = ((DRARELOR_BILLEntity)obj).TOPAYMENT.ToString().Trim();
                object GOODS_PAYMENT = ((DRARELOR_BILLEntity)obj).GOODS_PAYMENT.ToString().Trim();
                // The goods name is trimmed before the length check, so a 16-character name with a
                // trailing space becomes 15 characters and is kept whole. A longer name is cut to
                // its first 15.
                object GOODS_NAME = ((DRARELOR_BILLEntity)obj).GOODS_NAME.Trim().Length > 15 ? ((DRARELOR_BILLEntity)obj).GOODS_NAME.Trim().Substring(0, 15) : ((DRARELOR_BILLEntity)obj).GOODS_NAME.Trim();
                object CLASS_TYPE = ((DRARELOR_BILLEntity)obj).CLASS_TYPE.Trim();
                object FEE_WEIGHT = ((DRARELOR_BILLEntity)obj).FEE_WEIGHT.ToString().Trim();
                object TRAN_FEE = ((DRARELOR_BILLEntity)obj).TRAN_FEE.ToString().Trim();
                object BL_STORE_PRICE = ((DRARELOR_BILLEntity)obj).BL_STORE_PRICE.ToString().Trim();
                object STORE_PRICE = ((DRARELOR_BILLEntity)obj).STORE_PRICE.ToString().Trim();
                object PAYMENT_TYPE = ((DRARELOR_BILLEntity)obj).PAYMENT_TYPE.Trim();
                object BL_RETURN_BILL = ((DRARELOR_BILLEntity)obj).BL_RETURN_BILL.ToString().Trim();
                object RETURN_BILL_CODE = ((DRARELOR_BILLEntity)obj).RETURN_BILL_CODE.Trim();
                object TAKE_MAN_CODE = ((DRARELOR_BILLEntity)obj).TAKE_MAN_CODE.Trim();
                object DISP_MAN_CODE = ((DRARELOR_BILLEntity)obj).DISP_MAN_CODE.Trim();
                object CUSTOMER = ((DRARELOR_BILLEntity)obj).CUSTOMER.Trim();
                // A blank or whitespace-only remark is replaced by a fixed prefix plus the current
                // time in BaseSystemInfo.DateTimeFormat, so every uploaded record carries a
                // non-empty REMARK.
                object REMARK = string.IsNullOrEmpty(((DRARELOR_BILLEntity)obj).REMARK.Trim()) ? "来自手动录单，" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat) :
                    ((DRARELOR_BILLEntity)obj).REMARK.Trim();
                object CREATEUSERNAMEID = ((DRARELOR_BILLEntity)obj).CREATEUSERNAMEID.ToString().Trim();
                object CREATESITEID = ((DRARELOR_BILLEntity)obj).CREATESITEID.ToString().Trim();
                var CreateOn = ((DRARELOR_BILLEntity)obj).CreateOn.ToString("yyyy'/'MM'/'dd HH:mm:ss");
                object INER_NUM = ((DRARELOR_BILLEntity)obj).INER_NUM.ToString().Trim();
                object userinfocode = BaseSystemInfo.UserInfo;
                // Writes the operator's code back onto the caller's entity as well as into the
                // record, so after Upload each mapped waybill in the input list carries the
                // current user's code.
                var e = (string)((BaseUserInfo)userinfocode).Code; ((DRARELOR_BILLEntity)obj).UserInfo_Code = e;
                // ORDER_TYPE is converted without Trim, and SEND_GUID and RECEIVE_GUID are passed
                // through as they are, unlike the trimmed fields above.
                return new
                {
                    BILL_CODE = (string)BILL_CODE,
                    LOAD_DEPARTURE = (string)LOAD_DEPARTURE,
                    SEND_DATE = SEND_DATE,
                    SEND_SITE_ID = (string)SEND_SITE_ID,
                    SEND_PROVI_ID = (string)SEND_PROVI_ID,
                    SEND_CITY_ID = (string)SEND_CITY_ID,
                    SEND_COU_ID = (string)SEND_COU_ID,
                    SEND_MAN = (string)SEND_MAN,
                    SEND_PHONE = (string)SEND_PHONE,
                    SEND_ADDRESS = (string)SEND_ADDRESS,
                    LOAD_DESTINATION = (string)LOAD_DESTINATION,
                    BL_MESSAGE = (string)BL_MESSAGE,
                    RECEIVE_PROVI_ID = (string)RECEIVE_PROVI_ID,
                    RECEIVE_CITY_ID = (string)RECEIVE_CITY_ID,
                    RECEIVE_COU_ID = (string)RECEIVE_COU_ID,
                    RECEIVE_MAN = (string)RECEIVE_MAN,
                    RECEIVE_PHONE = (string)RECEIVE_PHONE,
                    RECEIVE_ADDRESS = (string)RECEIVE_ADDRESS,
                    TOPAYMENT = (string)TOPAYMENT,
                    GOODS_PAYMENT = (string)GOODS_PAYMENT,
                    GOODS_NAME = (string)GOODS_NAME,
                    CLASS_TYPE = (string)CLASS_TYPE,
                    FEE_WEIGHT = (string)FEE_WEIGHT,
                    TRAN_FEE = (string)TRAN_FEE,
                    BL_STORE_PRICE = (string)BL_STORE_PRICE,
                    STORE_PRICE = (string)STORE_PRICE,
                    PAYMENT_TYPE = (string)PAYMENT_TYPE,
                    BL_RETURN_BILL = (string)BL_RETURN_BILL,
                    RETURN_BILL_CODE = (string)RETURN_BILL_CODE,
                    TAKE_MAN_CODE = (string)TAKE_MAN_CODE,
                    DISP_MAN_CODE = (string)DISP_MAN_CODE,
                    CUSTOMER = (string)CUSTOMER,
                    REMARK = (string)REMARK,
                    CREATEUSERNAMEID = (string)CREATEUSERNAMEID,
                    CREATESITEID = (string)CREATESITEID,
                    CreateOn = CreateOn,
                    INER_NUM = (string)INER_NUM,
                    UserInfo_Code = e,
                    ORDER_TYPE = ((DRARELOR_BILLEntity)obj).ORDER_TYPE.ToString(),
                    SEND_GUID = ((DRARELOR_BILLEntity)obj).SEND_GUID,
                    RECEIVE_GUID = ((DRARELOR_BILLEntity)obj).RECEIVE_GUID
                };
            }

            // Only a null input reaches here; the null is kept as an entry in the mapped list
            // rather than being dropped.
            return null;
        }
        #endregion
    }
 
}
