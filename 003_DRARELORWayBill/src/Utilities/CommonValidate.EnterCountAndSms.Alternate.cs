/*
 * Static helpers for the waybill client, backed by a local SQLite database, the process-wide
 * HttpRuntime cache and remote HTTP calls. One group writes and reads the daily intake log that
 * feeds a per-site report, and another checks goods names and order types against the local item
 * tables or loads them into a combo box. GetArea flattens the province, city and district tree
 * into one cached table. The SMS check-state helpers either replace or extend the
 * DRARELOR_SITE_CK_STATE rows inside a transaction. The remaining calls fetch waybill image lists
 * and single images over the network; each failure is logged and turned into null or false instead
 * of being thrown.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.IService;
using DotNet.Model;
using DotNet.Utilities;
using DevExpress.XtraEditors;
using DotNet.WinForm;
using System.Data;
using DRARELOR.WayBill.Model;
using NPOI.HSSF.UserModel;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Business;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Caching;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace DRARELOR.WayBill.Utilities
{
    public partial class CommonValidate
    {
        /// <summary>
        /// 插入日进件统计表
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InsertEnterCount(DRARELOR_ENTER_BILL_LOGEntity enterBillLogEntity)
        {
            // Stays false unless Add reports a positive value, so both a zero result and a caught
            // exception reach the caller as the same false.
            bool returnFlag = false;
            // The helper is disposed when the using block ends, after the insert and any exception
            // handling have finished.
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                DRARELOR_ENTER_BILL_LOGManager billEnterManage = new DRARELOR_ENTER_BILL_LOGManager(dbHelper);
                try
                {
                    // Add's return value is converted to an int, and any value above zero counts
                    // as a successful insert.
                    if (Convert.ToInt32(billEnterManage.Add(enterBillLogEntity, true, true)) > 0)
                    {
                        returnFlag = true;
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so callers only ever see the boolean.
                    LogUtil.WriteException(ex);
                    returnFlag = false;
                }
            }
            return returnFlag;
        }
        /// <summary>
        /// 检验是否载入过当日数据
        /// </summary>
        /// <param name="date">检索日期</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Exsit(DateTime? date)
        {
            // A null date means today, taken from the local clock.
            if (!date.HasValue)
            {
                date = DateTime.Now;
            }
            // Month and day are zero-padded to match strftime's two-digit output: month 3 becomes
            // '03' and day 15 stays '15', while the year is used unpadded. Rows of every site are
            // counted, because the query has no site filter.
            string sql = string.Format("SELECT COUNT(1) FROM {0} WHERE strftime('%Y',ENTER_DATE)='{1}' AND strftime('%m',ENTER_DATE)='{2}' AND strftime('%d',ENTER_DATE)='{3}';", DRARELOR_ENTER_BILL_LOGEntity.TableName ,date.Value.Year,(date.Value.Month < 10 ? "0" + date.Value.Month : date.Value.Month.ToString()),(date.Value.Day < 10 ? "0" + date.Value.Day : date.Value.Day.ToString()));
            // Any count above zero means at least one log row exists for that calendar day.
            return Convert.ToInt32(DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection).ExecuteScalar(sql)) > 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable InitEnterReportData(string startDate, string enbDate)
        {
            try
            {
                var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
                // Rows are limited to the current station code, and ENTER_DATE is compared with a
                // BETWEEN range that includes both ends, one row per distinct ENTER_DATE.
                string sql = string.Format("SELECT ENTER_COUNT AS BillCount , [ENTER_DATE] AS EnterTime from DRARELOR_ENTER_BILL_LOG WHERE CREATESITE ={0} AND ENTER_DATE BETWEEN {1} AND {2} GROUP BY ENTER_DATE", sqliteHelper.GetParameter("CREATESITE"), sqliteHelper.GetParameter("STARTDATE"), sqliteHelper.GetParameter("ENDDATE"));
                // The end bound is parsed, moved one day later and reformatted with DateFormat, so
                // rows dated on the end day itself, including values with a time part, still fall
                // inside the range.
                return sqliteHelper.ExecuteDataTable(sql, new IDbDataParameter[] { sqliteHelper.MakeParameter("CREATESITE", BaseSystemInfo.SiteInfo.StationCode), sqliteHelper.MakeParameter("STARTDATE", startDate), sqliteHelper.MakeParameter("ENDDATE", enbDate.ToDateTime().AddDays(1).ToString(BaseSystemInfo.DateFormat)) });
            }
            catch (Exception ex)
            {
                // Any failure is logged and the method falls through to return null, so callers
                // must check for null before binding the result.
                LogUtil.WriteException(ex);
            }
            return null;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindDataToCmb(BaseControl control)
        {
            // A control that is not a ComboBoxEdit is ignored without any error.
            var combox = control as ComboBoxEdit;
            if (combox == null) return;
            using (var dbhelp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                // Only the item-name column is read, ordered by sort code, so the combo box shows
                // names in sort-code order.
                var dt = dbhelp.ExecuteDataTable(string.Format("SELECT {2} FROM {0} ORDER BY {1}", ITEMSGOODSTYPEEntity.TableName, ITEMSGOODSTYPEEntity.FieldSortCode, ITEMSGOODSTYPEEntity.FieldITEMNAME));
                // Both branches clear the existing items, so an empty table leaves the combo box
                // empty instead of keeping an older list.
                if (dt.Rows.Count > 0)
                {
                    combox.Properties.Items.Clear();
                    foreach (DataRow item in dt.Rows)
                    {
                        combox.Properties.Items.Add(item[ITEMSGOODSTYPEEntity.FieldITEMNAME]);
                    }
                }
                else combox.Properties.Items.Clear();
            }
        }
        /// <summary>
        /// 检验物品名称
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Goods_NameRule(string GOODS_NAME)
        {
            // Null or empty names are rejected before any database work.
            if (string.IsNullOrEmpty(GOODS_NAME)) return false;
            using (var dbhelp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    // The name is passed as a bound parameter, and it is valid only if at least
                    // one row matches it exactly. Any query error is caught and treated as
                    // invalid.
                    if (dbhelp.ExecuteDataTable(string.Format("SELECT {2} FROM {0} where {3} = {4} ORDER BY {1}", ITEMSGOODSTYPEEntity.TableName, ITEMSGOODSTYPEEntity.FieldSortCode, ITEMSGOODSTYPEEntity.FieldITEMNAME, ITEMSGOODSTYPEEntity.FieldITEMNAME, dbhelp.GetParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME)), new IDbDataParameter[] { dbhelp.MakeParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME, GOODS_NAME) }).Rows.Count > 0)
                    {
                        return true;
                    }
                    else return false;
                }
                catch (Exception) { return false; }
            }
        }
        /// <summary>
        /// 检验订单类型
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool orderTypeRule(string orderType)
        {
            if (string.IsNullOrEmpty(orderType)) return false;
            using (var dbhelp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    // Runs the same exact-match check as Goods_NameRule but against the order-type
                    // table, and returns false on an empty value, no match or any error.
                    if (dbhelp.ExecuteDataTable(string.Format("SELECT {2} FROM {0} where {3} = {4} ORDER BY {1}", ITEMSORDERTYPEEntity.TableName, ITEMSORDERTYPEEntity.FieldSortCode, ITEMSGOODSTYPEEntity.FieldITEMNAME, ITEMSGOODSTYPEEntity.FieldITEMNAME, dbhelp.GetParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME)), new IDbDataParameter[] { dbhelp.MakeParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME, orderType) }).Rows.Count > 0)
                    {
                        return true;
                    }
                    else return false;
                }
                catch (Exception) { return false; }
            }
        }
        /// <summary>
        /// 筛选订单对应的编码
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static string orderTypeCode(string orderTypeName)
        {
            using (var dbhelp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    // Reads the code column for the given name, and when several rows match, the
                    // first one in sort-code order is used.
                    var dt = dbhelp.ExecuteDataTable(string.Format("SELECT {2} FROM {0} where {3} = {4} ORDER BY {1}", ITEMSORDERTYPEEntity.TableName, ITEMSORDERTYPEEntity.FieldSortCode, ITEMSGOODSTYPEEntity.FieldITEMCODE, ITEMSGOODSTYPEEntity.FieldITEMNAME, dbhelp.GetParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME)), new IDbDataParameter[] { dbhelp.MakeParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME, orderTypeName) });
                    // "1" is returned both when no row matches and, in the catch block, when the
                    // query fails, so callers cannot tell a real code of "1" from a fallback.
                    return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "1";
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return "1";
                }
            }
        }
        /// <summary>
        /// 获取区域城市列表
        /// </summary>
        /// <param name="isGetId">是否同时获取区域编号</param>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetArea(bool isGetId = false)
        {
            // HttpRuntime.Cache is shared across the whole process, so the built table is reused
            // by every caller, WinForms code included.
            var webCache = HttpRuntime.Cache;
            // Tables with and without the Id column are cached under separate keys, so a call
            // asking for ids always gets a table that has them.
            var cacheKey = isGetId ? "AreaDtWithId" : "AreaDt";
            // The table is rebuilt only when the key is absent, which happens on first use or
            // after the one-day expiry.
            if (webCache[cacheKey] == null)
            {
                var dtCitys = new DataTable();
                dtCitys.Columns.Add(BaseAreaEntity.FieldFullName, Type.GetType("System.String"));
                dtCitys.Columns.Add(BaseAreaEntity.FieldSimpleSpelling, Type.GetType("System.String"));
                dtCitys.Columns.Add(BaseAreaEntity.FieldAllowGoodsPay, Type.GetType("System.String"));
                if (isGetId)
                {
                    dtCitys.Columns.Add(BaseAreaEntity.FieldId, Type.GetType("System.String"));
                }
                // Only third-level entries become rows, so a province or city with no children
                // adds nothing to the table.
                foreach (BaseAreaEntity areaEntityProvince in BaseAreaManager.GetProvinceByCache())
                {
                    foreach (BaseAreaEntity areaEntityCity in BaseAreaManager.GetListByParentByCache(areaEntityProvince.Id, false))
                    {
                        foreach (BaseAreaEntity areaEntity in BaseAreaManager.GetListByParentByCache(areaEntityCity.Id, false))
                        {
                            var cityRow = dtCitys.NewRow();
                            // Full names are joined by level, so province P, city C and district D
                            // give the single value "P-C-D".
                            cityRow[BaseAreaEntity.FieldFullName] = areaEntityProvince.FullName + "-" + areaEntityCity.FullName + "-" + areaEntity.FullName;
                            cityRow[BaseAreaEntity.FieldSimpleSpelling] = areaEntity.SimpleSpelling;
                            // The AllowGoodsPay flags of the three levels are joined in the same
                            // province-city-district order, so callers must split on "-" to read
                            // the flag of one level.
                            cityRow[BaseAreaEntity.FieldAllowGoodsPay] = areaEntityProvince.AllowGoodsPay + "-" + areaEntityCity.AllowGoodsPay + "-" + areaEntity.AllowGoodsPay;
                            // Ids follow the same three-part pattern, and this column exists only
                            // in the table cached under the id-bearing key.
                            if (isGetId) cityRow[BaseAreaEntity.FieldId] = areaEntityProvince.Id + "-" + areaEntityCity.Id + "-" + areaEntity.Id;
                            dtCitys.Rows.Add(cityRow);
                        }
                    }
                }
                // Removing first ensures the Insert stores this new table even if another entry
                // appeared under the key in the meantime.
                webCache.Remove(cacheKey);
                // Absolute expiry one day ahead with NotRemovable priority, so the table is not
                // evicted under memory pressure and lives until the expiry passes.
                webCache.Insert(cacheKey, dtCitys, null, DateTime.Now.AddDays(1), Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
                return dtCitys;
            }
            // The same DataTable instance is handed to every caller, so changing its rows changes
            // what later callers receive.
            return webCache[cacheKey] as DataTable;
        }
        /// <summary>
        /// 获取运单图片
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetBillByConditionsWithLock(int pageCount1, DateTime beginTime1, DateTime endTime1, bool islock = false)
        {
            try
            {
                // Sends the time window, page count and site credentials as a GETPic message and
                // deserialises the reply into a DataTable.
                var dt = HttpHelper.GetResponse<DataTable>(new { START_TIME = beginTime1.ToString(BaseSystemInfo.DateTimeFormat), END_TIME = endTime1.ToString(BaseSystemInfo.DateTimeFormat), SITE_CODE = BaseSystemInfo.SiteInfo.SiteCode, COMPANY_ID = BaseSystemInfo.SiteInfo.PartnerID, PAGE_COUNT = pageCount1, USER_ID = BaseSystemInfo.SiteInfo.UserId, PARTNER_ID = BaseSystemInfo.SiteInfo.PartnerID, KEY = BaseSystemInfo.SiteInfo.SecretKey }, MsgType.GETPic);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The four reply columns are renamed to upper-case names. If a column is
                    // missing, Columns[...] yields null, and the resulting exception is caught and
                    // returns null.
                    dt.Columns["billCode"].ColumnName = "BILL_CODE";
                    dt.Columns["rn"].ColumnName = "RN";
                    dt.Columns["url"].ColumnName = "URL";
                    dt.Columns["showUrl"].ColumnName = "SHOWURL";
                }
                else
                    dt = null;
                // A null or empty reply has already been turned into null, so callers only see
                // null or a table with rows.
                return dt;
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                return null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsExsitSmsState()
        {
            // Counts rows of every site, not only the current one.
            return Convert.ToInt64(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection).ExecuteScalar("SELECT COUNT(1) AS RecourdCount FROM DRARELOR_SITE_CK_STATE")) > 0;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static DataTable GetSmsState()
        {
            var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
            // Only rows whose SITE_CODE equals SiteInfo.StationCode are returned. The setters
            // write UserInfo.CompanyCode, so their rows are found here only when the two values
            // are equal.
            var sql = string.Format("SELECT CK_NAME,CK_CHECKED FROM DRARELOR_SITE_CK_STATE WHERE SITE_CODE={0}", sqliteHelper.GetParameter("SITE_CODE"));
            var dt = sqliteHelper.ExecuteDataTable(sql, new IDbDataParameter[] { sqliteHelper.MakeParameter("SITE_CODE", BaseSystemInfo.SiteInfo.StationCode) });
            return dt;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetSmsDefaultValue(List<Dictionary<string, bool>> smsCkDictionary)
        {
            // An empty list returns false, but a null list throws here, outside the try block.
            if (smsCkDictionary.Count == 0) return false;
            using (var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    // Every row in the table is deleted, whatever its site, before the new rows
                    // are inserted by the same batched command.
                    string sql = "DELETE FROM DRARELOR_SITE_CK_STATE;";
                    var dbParameters = new List<IDbDataParameter>();
                    foreach (var ckDictionary in smsCkDictionary)
                    {
                        foreach (var value in ckDictionary)
                        {
                            // The index is the parameter count before this entry and grows by
                            // three per key, giving names like SITE_CODE0, SITE_CODE3 and
                            // SITE_CODE6, so each INSERT has unique parameter names.
                            var index = dbParameters.Count;
                            // The SITE_CODE parameter fills both SITE_CODE and CREATESITE. The
                            // checked flag is written as the literal '1' or '0', and the date is
                            // formatted with DateFormat.
                            sql += string.Format("INSERT INTO DRARELOR_SITE_CK_STATE(SITE_CODE,CK_NAME,CK_CHECKED,CREATEUSERNAME,CREATESITE,CREATEON) values ({0},{1},'{2}',{3},{0},'{4}');", sqliteHelper.GetParameter("SITE_CODE" + index), sqliteHelper.GetParameter("CK_NAME" + index), value.Value ? 1 : 0, sqliteHelper.GetParameter("CREATEUSERNAME" + index), DateTime.Now.ToString(BaseSystemInfo.DateFormat));
                            dbParameters.Add(sqliteHelper.MakeParameter("SITE_CODE" + index, BaseSystemInfo.UserInfo.CompanyCode));
                            dbParameters.Add(sqliteHelper.MakeParameter("CK_NAME" + index, value.Key));
                            dbParameters.Add(sqliteHelper.MakeParameter("CREATEUSERNAME" + index, BaseSystemInfo.UserInfo.UserName));
                        }
                    }
                    // The delete and all inserts run as one statement batch inside one
                    // transaction, so the old rows come back if the batch is rolled back.
                    sqliteHelper.BeginTransaction();
                    // Any positive affected-row count commits the batch, and a zero count rolls it
                    // back and returns false.
                    if (sqliteHelper.ExecuteNonQuery(sql, dbParameters.ToArray()) > 0)
                    {
                        sqliteHelper.CommitTransaction();
                        return true;
                    }
                    sqliteHelper.RollbackTransaction();
                    return false;
                }
                catch (Exception ex)
                {
                    // Rolls back whatever part of the batch ran before the exception, then logs
                    // it.
                    sqliteHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddSmsDefaultValue(List<Dictionary<string, bool>> smsCkDictionary)
        {
            if (smsCkDictionary.Count == 0) return false;
            using (var sqliteHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
            {
                try
                {
                    // Unlike SetSmsDefaultValue, no delete comes first, so existing rows stay and
                    // an existing CK_NAME can end up stored twice.
                    string sql = string.Empty;
                    var dbParameters = new List<IDbDataParameter>();
                    foreach (var ckDictionary in smsCkDictionary)
                    {
                        foreach (var value in ckDictionary)
                        {
                            var index = dbParameters.Count;
                            sql += string.Format("INSERT INTO DRARELOR_SITE_CK_STATE(SITE_CODE,CK_NAME,CK_CHECKED,CREATEUSERNAME,CREATESITE,CREATEON) values ({0},{1},'{2}',{3},{0},'{4}');", sqliteHelper.GetParameter("SITE_CODE" + index), sqliteHelper.GetParameter("CK_NAME" + index), value.Value ? 1 : 0, sqliteHelper.GetParameter("CREATEUSERNAME" + index), DateTime.Now.ToString(BaseSystemInfo.DateFormat));
                            dbParameters.Add(sqliteHelper.MakeParameter("SITE_CODE" + index, BaseSystemInfo.UserInfo.CompanyCode));
                            dbParameters.Add(sqliteHelper.MakeParameter("CK_NAME" + index, value.Key));
                            dbParameters.Add(sqliteHelper.MakeParameter("CREATEUSERNAME" + index, BaseSystemInfo.UserInfo.UserName));
                        }
                    }
                    sqliteHelper.BeginTransaction();
                    // Commits when any row was inserted, and otherwise rolls back and returns
                    // false.
                    if (sqliteHelper.ExecuteNonQuery(sql, dbParameters.ToArray()) > 0)
                    {
                        sqliteHelper.CommitTransaction();
                        return true;
                    }
                    sqliteHelper.RollbackTransaction();
                    return false;
                }
                catch (Exception ex)
                {
                    sqliteHelper.RollbackTransaction();
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// 获取运单图片
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static Image GetPictureFromWeb(string ipUrl, string imageUrl, string billCode, ref string imgUrl)
        {
            try
            {
                #region 获取图片
                string data = "", data_digest = "";
                // GetImgUrlData fills data and data_digest through its ref parameters from the
                // company, site, bill number, image URL and a new request id.
                JavaInterface.GetImgUrlData(new { COMPANY_ID = BaseSystemInfo.SiteInfo.PartnerID, SITE_CODE = BaseSystemInfo.SiteInfo.StationCode, LOGICAL_NO = billCode, URL = imageUrl, KEY = BaseSystemInfo.SiteInfo.SecretKey, REQUEST_ID = Guid.NewGuid().ToString("N") }, ref data, ref data_digest);
                // The full request URL is handed back through imgUrl even if the download below
                // fails.
                imgUrl = ipUrl + "?data=" + data + "&data_digest=" + data_digest + "&company_id=YOUR_COMPANY_ID&msg_type=";
                Stream stream = null;
                // The image is copied into a memory stream so the web response can be closed;
                // Image.FromStream needs that memory stream kept open while the image is in use.
                using (var response = System.Net.WebRequest.Create(imgUrl).GetResponse())
                {
                    // A missing response stream gives null without creating an image.
                    stream = response.GetResponseStream();
                    if (stream == null)
                    {
                        return null;
                    }
                    var memoryStream = new MemoryStream();
                    stream.CopyTo(memoryStream);
                    // The memory stream is rewound after the copy so that FromStream reads the
                    // image from its first byte.
                    memoryStream.Position = 0;
                    return System.Drawing.Image.FromStream(memoryStream);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Request and image-decoding errors are logged, and null is returned instead of
                // throwing.
                LogUtil.WriteException(ex);
                return null;
            }
        }
    }
}
