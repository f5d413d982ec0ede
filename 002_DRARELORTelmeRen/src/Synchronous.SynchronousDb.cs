/*
 * Pulls table data from the web service into local password-protected SQLite files, page by page,
 * one table at a time. Each per-table method opens the UserCenter database and reads that table's
 * last sync time from the System parameters. It starts from a fixed default instead when no time
 * is stored or a full reload is asked for, may empty the local table, and then calls the
 * SynchronousTable overloads. The first overload maps a logical database name to a file and
 * connection string. The second posts requests in a loop, writing each returned page in its own
 * transaction until a short page arrives, and SynchronousDb drives the whole sequence.
 */
using System;
using System.Linq;
using System.Text;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 数据库同步。
    /// </summary>
    public partial class Synchronous
    {
        #region public static int SynchronousArea(string downloadUrl = null, bool delete = false)
        /// <summary>
        /// 同步地区。
        /// </summary>
        /// <param name="downloadUrl">下载地址,为空则不下载。</param>
        /// <param name="delete">是否清空。</param>
        /// <returns>数字。</returns>
        public static int SynchronousArea(string downloadUrl = null, bool delete = false)
        {
            // Returns the row count written by SynchronousTable: 0 when the UserCenter file is
            // absent or nothing was downloaded, and -1 when SynchronousTable reports a failed
            // commit.
            int result = 0;
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return result;
            }
            // Holds the stored sync time as text; it stays empty on a full reload, so the default
            // start date is used.
            string lastModifiedOn = string.Empty;
            // 增量更新，最后更新时间
            DateTime? topModifiedOn = new DateTime(2014, 1, 1);
            string tableName = string.Empty;
            // The {StartupPath} token is replaced by the program folder below, giving a connection
            // to the same UserCenter file checked above.
            string dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            dbConnection = dbConnection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            DotNet.Utilities.IDbHelper dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, dbConnection);
            try
            {
                // The parameter manager reads and writes the per-table last sync time in the
                // UserCenter database through this helper.
                DotNet.Business.BaseParameterManager baseParameterManager = new DotNet.Business.BaseParameterManager(dbHelper, DotNet.Utilities.BaseSystemInfo.UserInfo);
                tableName = DotNet.Model.BaseAreaEntity.TableName;
                if (!delete)
                {
                    // 判断是否存在最后同步时间
                    lastModifiedOn = (string)baseParameterManager.GetParameter("System", DotNet.Model.BaseAreaEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastModifiedOn))
                    {
                        // The stored text was written with BaseSystemInfo.DateTimeFormat, so it
                        // parses back here; the loaded value replaces the default start date and
                        // is sent to the server as modifiedOn.
                        topModifiedOn = DateTime.Parse(lastModifiedOn);
                    }
                }
                // Emptying the table goes with the skipped lookup above: with the default start
                // date, the download refills the table from the beginning.
                if (delete)
                {
                    // 如果更新空表，导致last不为空后续数据更新不了
                    dbHelper.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Area rows go from the UserCenter source into the local UserCenter file in pages
                // of 20000, keyed on the area Id; delete is false, so each row is inserted without
                // first removing a row with the same key.
                result = Synchronous.SynchronousTable(downloadUrl, "UserCenter", tableName, new string[] { DotNet.Model.BaseAreaEntity.FieldId }, topModifiedOn, "UserCenter", DotNet.Model.BaseAreaEntity.TableName, 20000, false);
                if (result > 0)
                {
                    // The saved value is the local clock at the end of the run, not the newest
                    // ModifiedOn seen; a run that returns no rows leaves the previous time in
                    // place, so the next run asks from the same point.
                    baseParameterManager.SaveParameter("System", DotNet.Model.BaseAreaEntity.TableName, "Synchronous", DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateTimeFormat));
                }                
            }
            finally
            {
                // The helper is disposed whether the sync succeeds or throws; any exception still
                // reaches the caller.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
            return result;
        }
        #endregion

        #region public static int SynchronousTruck(string downloadUrl = null, bool delete = false)
        /// <summary>
        /// 同步车辆。
        /// </summary>
        /// <param name="downloadUrl">下载地址,为空则不下载。</param>
        /// <param name="delete">是否清空。</param>
        /// <returns>数字。</returns>
        public static int SynchronousTruck(string downloadUrl = null, bool delete = false)
        {
            int result = 0;
            // Only the TruckWeight file gates this method, but the sync time is kept in the
            // UserCenter database, which the helper opened below points at.
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db"))
            {
                return result;
            }
            // 增量更新，最后更新时间
            DateTime? topModifiedOn = new DateTime(2010, 1, 1);
            string dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            dbConnection = dbConnection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            DotNet.Utilities.IDbHelper dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, dbConnection);
            try
            {
                DotNet.Business.BaseParameterManager baseParameterManager = new DotNet.Business.BaseParameterManager(dbHelper, DotNet.Utilities.BaseSystemInfo.UserInfo);
                string tableName = "DRARELOR_TRUCK";
                string lastModifiedOn;
                if (!delete)
                {
                    // The parameter name ends with the current user's CompanyId, so each company
                    // keeps its own last truck sync time in the same parameter table.
                    lastModifiedOn = (string)baseParameterManager.GetParameter("System", "DRARELOR_TRUCK", "Synchronous" + DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(lastModifiedOn))
                    {
                        topModifiedOn = DateTime.Parse(lastModifiedOn);
                    }
                }
                // A full reload empties DRARELOR_TRUCK in the TruckWeight file through a second
                // helper, because the main helper is connected to UserCenter, where the parameters
                // live.
                if (delete)
                {
                    string databaseFile = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
                    dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    dbConnection = dbConnection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
                    DotNet.Utilities.IDbHelper dbHelperDel = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, dbConnection);
                    try
                    {
                        // 如果更新空表，导致last不为空后续数据更新不了
                        dbHelperDel.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                    finally
                    {
                        if (dbHelperDel != null)
                        {
                            dbHelperDel.Dispose();
                        }
                    }
                }
                // Trucks come in pages of 2000 into the TruckWeight file; with delete set, each
                // incoming row first removes the local row with the same Id, so a changed truck
                // replaces its old copy instead of adding a second row.
                result = Synchronous.SynchronousTable(downloadUrl, "ZTM", tableName, new string[] { "Id" }, topModifiedOn, "TruckWeight", "DRARELOR_TRUCK", 2000, true);
                if (result > 0)
                {
                    // Saved under the same company-specific name it was read from, so the next run
                    // for this company picks it up.
                    baseParameterManager.SaveParameter("System", "DRARELOR_TRUCK", "Synchronous" + DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId, DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateTimeFormat));
                }
            }
            finally
            {
               
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
            return result;
        }
        #endregion

        #region public static int SynchronousItemsDrarelorCurrencyTransfer(string downloadUrl = null, bool delete = false)
        /// <summary>
        /// 同步物品。
        /// </summary>
        /// <param name="downloadUrl">下载地址,为空则不下载。</param>
        /// <param name="delete">是否清空。</param>
        /// <returns>数字。</returns>
        public static int SynchronousItemsDrarelorCurrencyTransfer(string downloadUrl = null, bool delete = false)
        {
            // Same flow as SynchronousArea, applied to the currency-transfer table in the
            // UserCenter file.
            int result = 0;
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return result;
            }
            string lastModifiedOn = string.Empty;
            // 增量更新，最后更新时间
            DateTime? topModifiedOn = new DateTime(2014, 1, 1);
            string tableName = string.Empty;
            string dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            dbConnection = dbConnection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            DotNet.Utilities.IDbHelper dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, dbConnection);
            try
            {
                DotNet.Business.BaseParameterManager baseParameterManager = new DotNet.Business.BaseParameterManager(dbHelper, DotNet.Utilities.BaseSystemInfo.UserInfo);
                // One name serves as the source table, the local table and the parameter that
                // stores the sync time.
                tableName = "ItemsDrarelorCurrencyTransfer";
                if (!delete)
                {
                    // 判断是否存在最后同步时间
                    lastModifiedOn = (string)baseParameterManager.GetParameter("System", tableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastModifiedOn))
                    {
                        topModifiedOn = DateTime.Parse(lastModifiedOn);
                    }
                }
                if (delete)
                {
                    // 如果更新空表，导致last不为空后续数据更新不了
                    dbHelper.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Keys on the item-details Id field and uses pages of 20000 with plain inserts, as
                // for areas.
                result = Synchronous.SynchronousTable(downloadUrl, "UserCenter", tableName, new string[] { DotNet.Model.BaseItemDetailsEntity.FieldId }, topModifiedOn, "UserCenter", tableName, 20000, false);
                if (result > 0)
                {
                    baseParameterManager.SaveParameter("System", tableName, "Synchronous", DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateTimeFormat));
                }
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
            return result;
        }
        #endregion

        #region public static int SynchronousWantedBill(string downloadUrl = null, bool delete = false)
        /// <summary>
        /// 同步求单。
        /// </summary>
        /// <param name="downloadUrl">下载地址,为空则不下载。</param>
        /// <param name="delete">是否清空。</param>
        /// <returns>数字。</returns>
        public static int SynchronousWantedBill(string downloadUrl = null, bool delete = false)
        {
            // Follows the truck pattern with per-company sync times and replace-by-Id writes, but
            // targets the UserCenter file and then deletes stale rows.
            int result = 0;
            if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return result;
            }
            // 增量更新，最后更新时间
            DateTime? topModifiedOn = new DateTime(2010, 1, 1);
            string dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            dbConnection = dbConnection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            DotNet.Utilities.IDbHelper dbhelper = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, dbConnection);
            try
            {
                DotNet.Business.BaseParameterManager baseParameterManager = new DotNet.Business.BaseParameterManager(dbhelper, DotNet.Utilities.BaseSystemInfo.UserInfo);
                string tableName = "DRARELOR_WANTED_BILL";
                string lastModifiedOn;
                if (!delete)
                {
                    // As with trucks, the last sync time is kept per CompanyId.
                    lastModifiedOn = (string)baseParameterManager.GetParameter("System", "DRARELOR_WANTED_BILL", "Synchronous" + DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(lastModifiedOn))
                    {
                        topModifiedOn = DateTime.Parse(lastModifiedOn);
                    }
                }
                if (delete)
                {
                    string databaseFile = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
                    dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    dbConnection = dbConnection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
                    DotNet.Utilities.IDbHelper dbHelperDel = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, dbConnection);
                    try
                    {
                        // 如果更新空表，导致last不为空后续数据更新不了
                        dbHelperDel.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                    finally
                    {
                        if (dbHelperDel != null)
                        {
                            dbHelperDel.Dispose();
                        }
                    }
                }
                // Waybill requests come from the ZTM source into UserCenter in pages of 2000, with
                // each row replacing any local row with the same Id.
                result = Synchronous.SynchronousTable(downloadUrl, "ZTM", tableName, new string[] { "Id" }, topModifiedOn, "UserCenter", "DRARELOR_WANTED_BILL", 2000, true);
                if (result > 0)
                {
                    baseParameterManager.SaveParameter("System", "DRARELOR_WANTED_BILL", "Synchronous" + DotNet.Utilities.BaseSystemInfo.UserInfo.CompanyId, DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateTimeFormat));
                }
                // After the download, old requests are purged through a separate helper on the
                // same file; this step runs even when nothing was downloaded.
                string connformalDB = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                connformalDB = connformalDB.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
                DotNet.Utilities.IDbHelper _dbh = DotNet.Utilities.DbHelperFactory.GetHelper(DotNet.Utilities.CurrentDbType.SQLite, connformalDB);
                try
                {
                    // julianday gives days with a fraction, so the difference is the age in days
                    // between CREATE_DATE and the local time cut to the minute; a row created 15.5
                    // days ago yields 15.5 and is deleted, while one created 10 days ago yields 10
                    // and stays.
                    _dbh.ExecuteNonQuery("delete from DRARELOR_WANTED_BILL where (julianday(strftime('%Y-%m-%d %H:%M',datetime('now','localtime')))-julianday(datetime([CREATE_DATE]))) > 15");
                }
                finally
                {
                    if (_dbh != null)
                    {
                        _dbh.Dispose();
                    }
                }
            }
            finally
            {
                if (dbhelper != null)
                {
                    dbhelper.Dispose();
                }
            }
            return result;
        }
        #endregion

        #region public static void SynchronousDb()
        /// <summary>
        /// 同步数据。
        /// </summary>
        public static void SynchronousDb()
        {
            // Does nothing unless sync is switched on and the client is online, and then only when
            // the UserCenter file exists.
            if (!DotNet.Utilities.BaseSystemInfo.Synchronous)
            {
                return;
            }
            if (!DotNet.Utilities.BaseSystemInfo.OnInternet)
            {
                return;
            }
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                try
                {
                    // Built once from WebHost and handed to each table's method.
                    string downloadUrl = DotNet.Utilities.BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable";
                    // Tables are synced in this fixed order; an exception from any step skips the
                    // remaining steps and leaves Synchronized unchanged.
                    Synchronous.SynchronousItems(downloadUrl);
                    Synchronous.SynchronousUser(downloadUrl);
                    Synchronous.SynchronousCustomer(downloadUrl, true);
                    Synchronous.SynchronousGoodsPayment(downloadUrl);
                    // ZTO货款转账表
                    Synchronous.SynchronousItemsDrarelorCurrencyTransfer(downloadUrl);
                    Synchronous.SynchronousPrice(downloadUrl);
                    Synchronous.SynchronousTruck(downloadUrl);
                    Synchronous.SynchronousWantedBill(downloadUrl);
                    Synchronous.SynchronousOrganize(downloadUrl);
                    Synchronous.SynchronousArea(downloadUrl);

                    // 同步成功,完全DB成功
                    DotNet.Utilities.BaseSystemInfo.Synchronized = true;
                }
                catch (Exception ex)
                {
                    // The failure is only written to the exception log, so callers of
                    // SynchronousDb see no error.
                    DotNet.Utilities.FileUtil.WriteException(DotNet.Utilities.BaseSystemInfo.UserInfo, ex);
                }
            }
        }
        #endregion

        #region public static int SynchronousTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, string toDataBase, string toTableName, int topLimit, bool delete = true)
        /// <summary>
        /// 同步表。
        /// </summary>
        /// <param name="downloadUrl">下载地址。</param>
        /// <param name="fromDataBase">来源数据库。</param>
        /// <param name="tableName">来源表。</param>
        /// <param name="primaryKeys">主键。</param>
        /// <param name="modifiedOn">上一次更新时间。</param>
        /// <param name="toDataBase">目标数据库。</param>
        /// <param name="toTableName">目标表。</param>
        /// <param name="topLimit">一次数量。</param>
        /// <param name="delete">删除。</param>
        /// <returns>数字。</returns>
        public static int SynchronousTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, string toDataBase, string toTableName, int topLimit, bool delete = true)
        {
            // Turns a logical database name into a connection string and a file path, then defers
            // to the overload that takes a database type; the target is always SQLite.
            int result = 0;
            DotNet.Utilities.CurrentDbType toDataBaseDbType;
            string connection = string.Empty;
            string databaseFile = string.Empty;
            toDataBaseDbType = DotNet.Utilities.CurrentDbType.SQLite;
            // Only UserCenter, Bill and TruckWeight are mapped, and the name must match exactly,
            // because string.Equals is case-sensitive.
            if (toDataBase.Equals("UserCenter"))
            {
                connection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                connection = connection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
                databaseFile = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            }
            else if (toDataBase.Equals("Bill"))
            {
                databaseFile = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db";
                connection = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                connection = connection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            }
            else if (toDataBase.Equals("TruckWeight"))
            {
                databaseFile = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
                connection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                connection = connection.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
            }
            // Returns 0 without contacting the server when the target file is not present.
            if (!System.IO.File.Exists(databaseFile))
            {
                return result;
            }
            return Synchronous.SynchronousTable(downloadUrl, fromDataBase, tableName, primaryKeys, modifiedOn, toDataBaseDbType, connection, toTableName, topLimit, delete);
        }
        #endregion

        #region public static int SynchronousTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, CurrentDbType toDataBaseDbType, string dbConnection, string toTableName, int topLimit, bool delete = true)
        /// <summary>
        /// 同步表。
        /// </summary>
        /// <param name="downloadUrl">下载地址。</param>
        /// <param name="fromDataBase">来源数据库。</param>
        /// <param name="tableName">来源表。</param>
        /// <param name="primaryKeys">主键。</param>
        /// <param name="modifiedOn">上一次更新时间。</param>
        /// <param name="toDataBaseDbType">目标数据库类型。</param>
        /// <param name="dbConnection">目标数据库连接字符串。</param>
        /// <param name="toTableName">目标表。</param>
        /// <param name="topLimit">一次数量。</param>
        /// <param name="delete">删除。</param>
        /// <returns>数字。</returns>
        public static int SynchronousTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, DotNet.Utilities.CurrentDbType toDataBaseDbType, string dbConnection, string toTableName, int topLimit, bool delete = true)
        {
            // Returns the number of rows inserted across all pages, or -1 after a failed commit.
            int result = 0;
            // A null key list, only blank keys when deleting, or an empty download address returns
            // 0 before any request is sent.
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)) || string.IsNullOrEmpty(downloadUrl))
            {
                return result;
            }
            // A topLimit of 0 falls back to pages of 200.
            if (topLimit == 0)
            {
                topLimit = 200;
            }
            // Starting itemCount at topLimit makes the loop run at least once, and it continues
            // only while the last page was full; with topLimit 2000 and pages of 2000, 2000 and
            // 450 rows, three requests are made and 4450 is returned.
            int itemCount = topLimit;
            System.Data.DataTable latestDataTable = null;
            DotNet.Utilities.IDbHelper dbHelper = null;
            try
            {
            while (itemCount >= topLimit)
            {
                // Each page gets its own helper and transaction, so a failed commit undoes only
                // that page while earlier committed pages stay.
                dbHelper = DotNet.Utilities.DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);
                DotNet.Business.SQLBuilder sqlBuilder = new DotNet.Business.SQLBuilder(dbHelper);
                dbHelper.BeginTransaction();
                // 往服务器端发送请求
                string serviceUrl = string.Empty;
                serviceUrl = downloadUrl;
                System.Net.WebClient webClient = new System.Net.WebClient();
                // The request carries the serialized user, the system code and the security key,
                // along with the source database, both table names, the page size and the current
                // watermark.
                var postParameters = new System.Collections.Specialized.NameValueCollection();
                postParameters.Add("userInfo", DotNet.Utilities.BaseSystemInfo.UserInfo.Serialize());
                postParameters.Add("systemCode", DotNet.Utilities.BaseSystemInfo.SystemCode);
                postParameters.Add("securityKey", DotNet.Utilities.BaseSystemInfo.SecurityKey);
                postParameters.Add("dataBase", fromDataBase);
                postParameters.Add("tableName", tableName);
                postParameters.Add("toTableName", toTableName);
                postParameters.Add("topLimit", topLimit.ToString());
                // modifiedOn must have a value, and every caller in this class passes one; it is
                // formatted with the shared DateTimeFormat, as the stored sync times are.
                postParameters.Add("modifiedOn", modifiedOn.Value.ToString(DotNet.Utilities.BaseSystemInfo.DateTimeFormat));
                // UploadValues posts the fields form-encoded and blocks until the response
                // arrives; a network or HTTP error throws a WebException out of this method.
                byte[] responseArray = webClient.UploadValues(serviceUrl, postParameters);
                string resutString = System.Text.Encoding.UTF8.GetString(responseArray);

                // The body is read as UTF-8 JSON and deserialized straight into a DataTable, whose
                // column names become the insert's column names.
                if (!string.IsNullOrEmpty(resutString))
                {
                    latestDataTable = (System.Data.DataTable)Newtonsoft.Json.JsonConvert.DeserializeObject(resutString, typeof(System.Data.DataTable));
                }
                else
                {
                    latestDataTable = new System.Data.DataTable();
                }
                int m = 0;                
                for (m = 0; m < latestDataTable.Rows.Count; m++)
                {
                    // With delete set, a row matching every non-blank primary key is removed
                    // first, so the insert below acts as a replace.
                    if (delete)
                    {
                        sqlBuilder.BeginDelete(toTableName);
                        for (int i = 0; i < primaryKeys.Length; i++)
                        {
                            string primaryKeyName = primaryKeys[i];
                            if (!string.IsNullOrWhiteSpace(primaryKeyName))
                            {
                                // The key value is compared as text taken from the downloaded row.
                                sqlBuilder.SetWhere(primaryKeyName, latestDataTable.Rows[m][primaryKeyName].ToString());
                            }
                        }
                        sqlBuilder.EndDelete();
                    }
                    // Every downloaded column is inserted under its own name, so the local table
                    // needs a column for each one the server returns.
                    sqlBuilder.BeginInsert(toTableName);
                    for (int i = 0; i < latestDataTable.Columns.Count; i++)
                    {
                        sqlBuilder.SetValue(latestDataTable.Columns[i].ColumnName, latestDataTable.Rows[m][latestDataTable.Columns[i].ColumnName]);
                    }
                    sqlBuilder.EndInsert();

                    // 需要判断是否含有这些字段
                    if (latestDataTable.Columns.Contains(DotNet.Utilities.BaseBusinessLogic.FieldModifiedOn))
                    {
                        // Keeps the newest ModifiedOn seen, so the next page's request starts from
                        // it; for example, rows modified at 10:00 and 10:05 move the watermark to
                        // 10:05. A table without that column keeps the original value.
                        if (DateTime.Parse(latestDataTable.Rows[m][DotNet.Utilities.BaseBusinessLogic.FieldModifiedOn].ToString()) > modifiedOn.Value)
                        {
                            modifiedOn = DateTime.Parse(latestDataTable.Rows[m][DotNet.Utilities.BaseBusinessLogic.FieldModifiedOn].ToString());
                        }
                    }
                    // Counts rows as they are queued in the transaction, before the commit has
                    // succeeded.
                    result++;
                }
                // A page shorter than topLimit ends the loop; a last page that is exactly full
                // causes one more request, which returns fewer rows.
                itemCount = latestDataTable.Rows.Count;
                try
                {
                    dbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // A commit failure is logged and rolled back, and result is set to -1 instead
                    // of the number of rows counted so far.
                    result = -1;
                    itemCount = 0;
                    DotNet.Utilities.FileUtil.WriteException(DotNet.Utilities.BaseSystemInfo.UserInfo, ex);
                    dbHelper.RollbackTransaction();
                }
                finally
                {
                    // Closing and disposing at the end of each round releases the file before the
                    // next page opens a fresh helper.
                    dbHelper.Close();
                    dbHelper.Dispose();
                    dbHelper = null;
                }
            }
            }
            finally
            {
                // A page that stops before its commit releases its helper here, which also drops
                // the open transaction.
                if (dbHelper != null)
                {
                    dbHelper.Close();
                    dbHelper.Dispose();
                }
            }
            // The watermark lives only inside this call; callers store their own end-of-run time
            // instead.
            return result;
        }
        #endregion
    }
}
