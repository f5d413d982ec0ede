/*
 * Keeps the local SQLite databases in step with the central server by removing rows that the
 * server reports as changed, and upgrades the local UserCenter schema. The first DeleteTable
 * overload picks a connection string from a database name and returns 0 when that file is absent.
 * The second overload asks the server for batches of rows by form POST, reads the JSON reply into
 * a DataTable, deletes the matching local rows by primary key and moves a ModifiedOn cursor
 * forward until a short batch arrives. The Upgrade methods each open the UserCenter database, run
 * their DDL in a fixed order and record a new DBVersion value only after every statement has
 * succeeded.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using Newtonsoft.Json;

namespace DRARELOR.TelmeRen
{
    /// <summary>
    /// 同步服务器的数据
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 删除表中已同步来的数据
        /// </summary>
        public static int DeleteTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, string toDataBase, string toTableName, int topLimit, bool delete = true)
        {
            // Stays 0 when no local database file exists. Otherwise the overload below sets it to
            // the number of rows processed, or to -1 after a failed batch.
            int result = 0;
            string dbConnection = string.Empty;
            string localDatabaseFile = string.Empty;
            // All three known database names use SQLite, so this value never changes before the
            // call below.
            CurrentDbType dbType = CurrentDbType.SQLite;
            // The comparison is case-sensitive and exact. Only the three names below set a path
            // and a connection string; for any other name no file is found and the method returns
            // 0.
            if (toDataBase.Equals("UserCenter"))
            {
                // SQLite数据库连接字符串
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                // Puts the executable's folder in place of the token so the connection works
                // wherever the client is installed.
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
                // The file path is kept apart from the connection string and is used only for the
                // existence check. With FailIfMissing=false, SQLite would otherwise create a new
                // empty database on connect instead of failing.
                localDatabaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            }
            else if (toDataBase.Equals("Bill"))
            {
                localDatabaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db";
                // SQLite数据库连接字符串
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }
            else if (toDataBase.Equals("TruckWeight"))
            {
                localDatabaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
                // SQLite数据库连接字符串
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }
            // 本机是否存在数据库
            if (!System.IO.File.Exists(localDatabaseFile))
            {
                // 本机不存在数据库直接退出
                return result;
            }

            // Reached only when the local file exists. All other arguments pass through unchanged.
            return DeleteTable(downloadUrl, fromDataBase, tableName, primaryKeys, modifiedOn, dbType, dbConnection, toTableName, topLimit, delete);
        }

        /// <summary>
        /// 删除表中已同步来的数据
        /// </summary>
        public static int DeleteTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, CurrentDbType toDataBaseDbType, string dbConnection, string toTableName, int topLimit, bool delete = true)
        {
            // Counts every downloaded row handled across all batches, whether or not it was
            // deleted.
            int result = 0;
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                // Without key columns no delete could be built, so the server is never contacted.
                return result;
            }
            if (topLimit == 0)
            {
                // Zero means "use the default batch size". Any other value is used exactly as
                // given.
                topLimit = 200;
            }
            // Seeding rows with topLimit makes the loop below run at least once.
            int rows = topLimit;
            DataTable dataTable = null;
            IDbHelper dbHelper = null;
            // The loop continues only while the previous batch was full. For example, with
            // topLimit 200 and batches of 200, 200 and 57 rows, there are three requests, the loop
            // ends after the third, and result is 457.
            while (rows >= topLimit)
            {
                try
                {
                    // 创建到本地数据库的连接
                    dbHelper = DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);
                    // The builder shares the helper, so its deletes run inside the transaction
                    // that is opened next.
                    SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);
                    // A new connection and transaction are opened for each batch, so a batch is
                    // committed or rolled back as a whole.
                    dbHelper.BeginTransaction();

                    #region 从中心数据库下载表数据
                    // 获取数据下载入口地址
                    if (string.IsNullOrEmpty(downloadUrl))
                    {
                        // Only an empty URL is replaced. Because the parameter is overwritten,
                        // later batches reuse the same endpoint without rebuilding it.
                        downloadUrl = BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable";
                    }
                    // WebClient blocks the calling thread until the server answers.
                    System.Net.WebClient httpWebRequest = new System.Net.WebClient();
                    // 通过表单提交参数
                    NameValueCollection parameter = new NameValueCollection();
                    // The serialized user, system code and security key are sent with every batch
                    // request.
                    parameter.Add("userInfo", BaseSystemInfo.UserInfo.Serialize());
                    parameter.Add("systemCode", BaseSystemInfo.SystemCode);
                    parameter.Add("securityKey", BaseSystemInfo.SecurityKey);
                    // Both the server-side names and the local target table name are sent, so the
                    // reply is requested for that pairing.
                    parameter.Add("dataBase", fromDataBase);
                    parameter.Add("tableName", tableName);
                    parameter.Add("toTableName", toTableName);
                    // The batch size and the modifiedOn cursor together define the request. The
                    // cursor moves forward after each batch, so the next request carries a later
                    // timestamp.
                    parameter.Add("topLimit", topLimit.ToString());
                    // The cursor is formatted with the shared date format. modifiedOn must have a
                    // value here, because Value is read directly.
                    parameter.Add("modifiedOn", modifiedOn.Value.ToString(BaseSystemInfo.DateTimeFormat));
                    // UploadValues sends the collection as a form-encoded POST and returns the raw
                    // response bytes.
                    byte[] data = httpWebRequest.UploadValues(downloadUrl, parameter);
                    // 接收和读取返回值
                    string tableData = Encoding.UTF8.GetString(data);
                    dataTable = new DataTable();
                    if (!string.IsNullOrEmpty(tableData))
                    {
                        // The reply must be a JSON table. Its columns must include every primary
                        // key name and the ModifiedOn field, because both are read by column name
                        // below.
                        dataTable = (DataTable)JsonConvert.DeserializeObject(tableData, typeof(DataTable));
                    }
                    #endregion

                    // 循环删除数据表中已同步来的数据
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // When delete is false, nothing is removed, but each row still advances
                        // the cursor and adds to the count. The loop therefore only walks the
                        // server's change feed.
                        if (delete)
                        {
                            // A separate DELETE on the local table is built for each downloaded
                            // row.
                            sqlBuilder.BeginDelete(toTableName);
                            for (int j = 0; j < primaryKeys.Length; j++)
                            {
                                string key = primaryKeys[j];
                                // Blank entries in primaryKeys add no condition, so a key list
                                // with gaps still works.
                                if (!string.IsNullOrWhiteSpace(key))
                                {
                                    // Each key value is passed as its text form taken from the
                                    // downloaded row.
                                    sqlBuilder.SetWhere(key, dataTable.Rows[i][key].ToString());
                                }
                            }
                            sqlBuilder.EndDelete();
                        }

                        // The largest ModifiedOn in the batch becomes the new cursor. For example,
                        // with a cursor of 08:00 and rows stamped 08:05, 08:02 and 08:09, the
                        // cursor ends at 08:09. A row is only compared and never shortens the
                        // cursor.
                        if (DateTime.Parse(dataTable.Rows[i][BaseBusinessLogic.FieldModifiedOn].ToString()) > modifiedOn.Value)
                        {
                            modifiedOn = DateTime.Parse(dataTable.Rows[i][BaseBusinessLogic.FieldModifiedOn].ToString());
                        }
                        // Counted once per downloaded row, after its delete (if any) has been
                        // issued.
                        result++;
                    }
                    // This batch's size decides whether another request follows: a full batch
                    // means more may be waiting.
                    rows = dataTable.Rows.Count;
                    // Committing each batch on its own means batches already finished stay deleted
                    // if a later one fails.
                    dbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // Any failure replaces the running count with -1. Setting rows to 0 stops the
                    // loop, so the remaining batches are not requested.
                    result = -1;
                    rows = 0;
                    // The exception is written to the log together with the current user before
                    // the batch is rolled back.
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                    dbHelper.RollbackTransaction();
                }
                finally
                {
                    // Runs after both commit and rollback, so each batch's connection is closed
                    // before the next one is opened.
                    dbHelper.Close();
                }
            }
            // This is the total row count, or -1 if any batch failed.
            return result;
        }

        #region public static bool Upgrade20141212()
        /// <summary>
        /// 系统数据库升级20141212
        /// </summary>
        public static bool Upgrade20141212()
        {
            // This upgrade and the three below follow one pattern: build the UserCenter
            // connection, run the DDL, record the version, and return true. Any exception is
            // logged and the method returns false.
            string dbConnection = string.Empty;
            IDbHelper dbHelper = null;

            // SQLite数据库连接字符串
            dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";

            // 在启动目录(即bin)下面建立一个文件夹DataBase，并把数据库ZTO.UserCenter.db拷贝到这个目录下面
            dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);

            // 当数据库的类型发生变化时，这仅需要修改这里的连接字符串即可切换系统数据库
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, dbConnection);
            // Each statement runs on its own and not in a transaction. If a later statement fails,
            // the earlier columns remain even though false is returned.
            try
            {
                // 数据库升级
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'CostCenterId' NUMBER(10); ");
                // Adding a column that already exists raises an error in SQLite. This step should
                // therefore run once, before its version is recorded.
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'FinancialCenterId' NUMBER(10); ");
                // The parameter manager works over the same helper, so the version is written to
                // the database that was just altered.
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // The version is written only after all DDL has succeeded. After a failure, the
                // stored version still names the previous step.
                baseParameterManager.Update("User", "DBVersion", "Synchronous", "5.2014.12.12");
                // Close is called on the success path. Dispose in the finally block also runs when
                // an exception skips this line.
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                // The caller gets only a boolean. The reason for the failure is available only in
                // the exception log.
                return false;
            }
            finally
            {
                // The helper is assigned before the try block, so this check only guards against
                // the factory returning null.
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
        }
        #endregion

        #region public static bool Upgrade20141216()
        /// <summary>
        /// 系统数据库升级20141216
        /// </summary>
        public static bool Upgrade20141216()
        {
            // Same pattern as the previous upgrade, applied to the area table.
            string dbConnection = string.Empty;
            IDbHelper dbHelper = null;

            // SQLite数据库连接字符串
            dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";

            // 在启动目录(即bin)下面建立一个文件夹DataBase，并把数据库ZTO.UserCenter.db拷贝到这个目录下面
            dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);

            // 当数据库的类型发生变化时，这仅需要修改这里的连接字符串即可切换系统数据库
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, dbConnection);
            // This single column is the only schema change. The version is recorded after it
            // succeeds.
            try
            {
                // 数据库升级
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseArea ADD 'PrintMark' nvarchar(50); ");
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // This value replaces the one written by the previous upgrade in the same
                // parameter entry.
                baseParameterManager.Update("User", "DBVersion", "Synchronous", "5.2014.12.16");
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                // A failure leaves the previous version in place.
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// 系统数据库升级20150206
        /// </summary>
        public static bool Upgrade20150206()
        {
            // This step adds two organization columns and creates the customer table used by the
            // next upgrade.
            string dbConnection = string.Empty;
            IDbHelper dbHelper = null;

            // SQLite数据库连接字符串
            dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";

            // 在启动目录(即bin)下面建立一个文件夹DataBase，并把数据库ZTO.UserCenter.db拷贝到这个目录下面
            dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);

            // 当数据库的类型发生变化时，这仅需要修改这里的连接字符串即可切换系统数据库
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, dbConnection);
            // Both ALTERs and the CREATE run in this order. If the table already exists, the
            // CREATE fails after the columns were added, and false is returned.
            try
            {
                // 数据库升级，只增加缺失字段
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'ManageId' NUMBER(10); ");
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'ManageName' nvarchar(50); ");
                // The CREATE has no IF NOT EXISTS clause, and the UNIQUE constraint on
                // CUSTOMER_CODE and SITE_ID limits each site to one customer per code. The
                // Oracle-style type names are accepted because SQLite maps declared types to
                // affinities.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASECUSTOMER] (
                                        [CUSTOMER_CODE] VARCHAR2(20) NOT NULL, 
                                        [CUSTOMER_NAME] VARCHAR2(30) NOT NULL, 
                                        [CUSTOMER_FULL_NAME] VARCHAR2(100), 
                                        [CUSTOMER_BALANCE_MODE] NUMBER(1), 
                                        [CUSTOMER_LINKMAN] VARCHAR2(30), 
                                        [CUSTOMER_MOBILE] VARCHAR2(30) NOT NULL, 
                                        [CUSTOMER_PHONE] VARCHAR2(30), 
                                        [CUSTOMER_FAX] VARCHAR2(30), 
                                        [CUSTOMER_PROVINCE] VARCHAR2(30) NOT NULL, 
                                        [CUSTOMER_PROVINCEID] NUMBER(10) NOT NULL, 
                                        [CUSTOMER_CITY] VARCHAR2(30) NOT NULL, 
                                        [CUSTOMER_CITYID] NUMBER(10) NOT NULL, 
                                        [CUSTOMER_DISTRICT] VARCHAR2(30), 
                                        [CUSTOMER_DISTRICTID] NUMBER(10), 
                                        [CUSTOMER_STREET] VARCHAR2(30), 
                                        [CUSTOMER_STREETID] NUMBER(10), 
                                        [CUSTOMER_ADDRESS] VARCHAR2(300), 
                                        [SITE_ID] NUMBER(10) NOT NULL, 
                                        [SITE_CODE] VARCHAR2(20) NOT NULL, 
                                        [SITE_NAME] VARCHAR2(30) NOT NULL, 
                                        [CUSTOMER_REBATE] NUMBER(10,2), 
                                        [CUSTOMER_PASSWORD] VARCHAR2(50), 
                                        [CUSTOMER_USERNAME] VARCHAR2(50), 
                                        [EMPLOYEE_ID] NUMBER(10), 
                                        [EMPLOYEE_CODE] VARCHAR2(20), 
                                        [EMPLOYEE_NAME] VARCHAR2(30), 
                                        [EMPLOYEE_PHONE] VARCHAR2(20), 
                                        [POST_CODE] VARCHAR2(10), 
                                        [CUSTOMER_ID] VARCHAR2(30), 
                                        [CUSTOMER_EMAIL] VARCHAR2(30), 
                                        [CUSTOMER_QQ] VARCHAR2(30), 
                                        [CUSTOMER_WANGWANG] VARCHAR2(30), 
                                        [CUSTOMER_FROM] NUMBER(1) NOT NULL DEFAULT 0, 
                                        [DESCRIPTION] VARCHAR2(1000), 
                                        [SOURCE_TYPE] VARCHAR2(30), 
                                        [CREATEUSERNAME] VARCHAR2(30) NOT NULL, 
                                        [CREATEBY] VARCHAR2(20) NOT NULL, 
                                        [CREATEUSERID] NUMBER(10) NOT NULL, 
                                        [CREATEON] DATE NOT NULL, 
                                        [MODIFIEDUSERNAME] VARCHAR2(30), 
                                        [MODIFIEDBY] VARCHAR2(20), 
                                        [MODIFIEDUSERID] NUMBER(10), 
                                        [MODIFIEDON] DATE, 
                                        UNIQUE([CUSTOMER_CODE], [SITE_ID]));  ");
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // This version is recorded only after the customer table exists.
                baseParameterManager.Update("User", "DBVersion", "Synchronous", "5.2015.02.06");
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                // The exception is logged and false is returned, so the stored version still names
                // the previous step.
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    dbHelper.Dispose();
                }
            }
        }

        /// <summary>
        /// 系统数据库升级20150308
        /// </summary>
        public static bool Upgrade20150308()
        {
            // This step adds columns to the area and user tables and rebuilds the customer table.
            // It also creates two item tables.
            string dbConnection = string.Empty;
            IDbHelper dbHelper = null;

            // SQLite数据库连接字符串
            dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";

            // 在启动目录(即bin)下面建立一个文件夹DataBase，并把数据库ZTO.UserCenter.db拷贝到这个目录下面
            dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);

            // 当数据库的类型发生变化时，这仅需要修改这里的连接字符串即可切换系统数据库
            dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, dbConnection);
            // The statements run in order in one transaction. A failure partway rolls back the
            // earlier changes.
            try
            {
                dbHelper.BeginTransaction();
                // 数据库升级，只增加缺失字段
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseArea ADD 'DelayDay' NUMBER(10); "); // 营业时效
                dbHelper.ExecuteNonQuery(" ALTER TABLE BaseUser ADD 'DEPARTMENTCODE' VARCHAR2(50); "); // 员工编号
                // DROP TABLE without IF EXISTS fails when BASECUSTOMER is absent. The previous
                // upgrade must therefore have created it, or this method returns false before any
                // table is created.
                dbHelper.ExecuteNonQuery(" DROP TABLE BASECUSTOMER;");
                // The recreated table drops the UNIQUE constraint, adds an ID column and makes
                // MODIFIEDON required with a default. Dropping the table first discards any
                // customer rows already stored locally.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [BASECUSTOMER] 
										([CUSTOMER_CODE] VARCHAR2(20) NOT NULL , 
										[CUSTOMER_NAME] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_FULL_NAME] VARCHAR2(100), 
										[CUSTOMER_BALANCE_MODE] NUMBER(1,0), 
										[CUSTOMER_LINKMAN] VARCHAR2(30), 
										[CUSTOMER_MOBILE] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_PHONE] VARCHAR2(30), 
										[CUSTOMER_FAX] VARCHAR2(30), 
										[CUSTOMER_PROVINCE] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_PROVINCEID] NUMBER(10,0) NOT NULL , 
										[CUSTOMER_CITY] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_CITYID] NUMBER(10,0) NOT NULL , 
										[CUSTOMER_DISTRICT] VARCHAR2(30), 
										[CUSTOMER_DISTRICTID] NUMBER(10,0), 
										[CUSTOMER_STREET] VARCHAR2(30), 
										[CUSTOMER_STREETID] NUMBER(10,0), 
										[CUSTOMER_ADDRESS] VARCHAR2(300), 
										[SITE_ID] NUMBER(10,0) NOT NULL , 
										[SITE_CODE] VARCHAR2(20) NOT NULL , 
										[SITE_NAME] VARCHAR2(30) NOT NULL , 
										[CUSTOMER_REBATE] NUMBER(10,2), 
										[CUSTOMER_PASSWORD] VARCHAR2(50), 
										[CUSTOMER_USERNAME] VARCHAR2(50), 
										[EMPLOYEE_ID] NUMBER(10,0), 
										[EMPLOYEE_CODE] VARCHAR2(20), 
										[EMPLOYEE_NAME] VARCHAR2(30), 
										[EMPLOYEE_PHONE] VARCHAR2(20), 
										[POST_CODE] VARCHAR2(10), 
										[CUSTOMER_ID] VARCHAR2(30), 
										[CUSTOMER_EMAIL] VARCHAR2(30), 
										[CUSTOMER_QQ] VARCHAR2(30), 
										[CUSTOMER_WANGWANG] VARCHAR2(30), 
										[CUSTOMER_FROM] NUMBER(1,0) DEFAULT 0 NOT NULL , 
										[DESCRIPTION] VARCHAR2(1000), 
										[SOURCE_TYPE] VARCHAR2(30), 
										[CREATEUSERNAME] VARCHAR2(30) NOT NULL , 
										[CREATEBY] VARCHAR2(20) NOT NULL , 
										[CREATEUSERID] NUMBER(10,0) NOT NULL , 
										[CREATEON] DATE NOT NULL , 
										[MODIFIEDUSERNAME] VARCHAR2(30), 
										[MODIFIEDBY] VARCHAR2(20), 
										[MODIFIEDUSERID] NUMBER(10,0), 
										[MODIFIEDON] DATE DEFAULT (datetime('now','localtime')) NOT NULL , 
										[ID] NUMBER(10,0)
										); ");
                // Every column in this table is declared INTEGER or CHAR, including the date
                // columns. The types differ from the scan-type table created next.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [ITEMSPROBLEMTYPE] (
										[ID] INTEGER, 
										[PARENTID] CHAR(50), 
										[ITEMCODE] CHAR(3), 
										[ITEMNAME] CHAR(14), 
										[ITEMVALUE] CHAR(10), 
										[ALLOWEDIT] INTEGER, 
										[ALLOWDELETE] INTEGER, 
										[ISPUBLIC] INTEGER, 
										[ENABLED] INTEGER, 
										[DELETIONSTATECODE] INTEGER, 
										[SORTCODE] INTEGER, 
										[DESCRIPTION] CHAR(9), 
										[CREATEON] CHAR(31), 
										[CREATEUSERID] INTEGER, 
										[CREATEBY] CHAR(3), 
										[MODIFIEDON] CHAR(31), 
										[MODIFIEDUSERID] INTEGER, 
										[MODIFIEDBY] CHAR(3)); ");
                // Unlike the table above, this one has NOT NULL flags with defaults of 1 on the
                // permission and enabled fields, and 0 for DELETIONSTATECODE.
                dbHelper.ExecuteNonQuery(@"CREATE TABLE [ITEMSSCANTYPE]
										(
										[ID] NUMBER(10,0) NOT NULL ,
										[PARENTID] NUMBER(10,0),
										[ITEMCODE] VARCHAR2(20 ),
										[ITEMNAME] VARCHAR2(30 ) NOT NULL ,
										[ITEMVALUE] VARCHAR2(20 ),
										[ALLOWEDIT] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[ALLOWDELETE] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[ISPUBLIC] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[ENABLED] NUMBER(1,0) DEFAULT 1 NOT NULL ,
										[DELETIONSTATECODE] NUMBER(1,0) DEFAULT 0,
										[SORTCODE] NUMBER(10,0),
										[DESCRIPTION] VARCHAR2(800 ),
										[CREATEON] DATE,
										[CREATEUSERID] VARCHAR2(50 ),
										[CREATEBY] VARCHAR2(50 ),
										[MODIFIEDON] DATE,
										[MODIFIEDUSERID] VARCHAR2(50 ),
										[MODIFIEDBY] VARCHAR2(50 )
										); ");
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                // This value is written only after the drop, the rebuild and both new tables have
                // all succeeded.
                baseParameterManager.Update("User", "DBVersion", "Synchronous", "5.2015.03.08");
                dbHelper.CommitTransaction();
                dbHelper.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (dbHelper.InTransaction)
                {
                    dbHelper.RollbackTransaction();
                }
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                // The caller receives false and the previous version stays recorded; the changes
                // above are rolled back.
                return false;
            }
            finally
            {
                if (dbHelper != null)
                {
                    // This runs on both paths and releases the connection opened for this upgrade.
                    dbHelper.Dispose();
                }
            }
        }
    }
}
