/*
 * Deletes, page by page, rows in the local SQLite file that match rows pulled from a sync agent,
 * and upgrades that same file by adding columns and a table. DeleteTablePrice pulls pages of rows
 * for a time span from the agent for a table name and takes the total from the first page. Within
 * one transaction per page, it deletes each pulled row by its primary key columns. Each upgrade
 * method opens its own helper on the file, runs its schema changes and then stores a new DBVersion
 * parameter, returning false if any step throws.
 */
using System;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Business;

namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 增量同步
    /// </summary>
    public partial class Synchronous
    {

        /// <summary>
        /// 删除已同步过的数据
        /// 本地数据库存在的数据
        /// </summary>
        /// <param name="tableName">同步表名</param>
        /// <param name="primaryKeys">主键数组</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="dbConnection">数据库连接字符串</param>
        /// <param name="toTableName">被删除的数据库对象名</param>
        /// <returns></returns>
        public static int DeleteTablePrice(string tableName, string[] primaryKeys, System.DateTime startTime, System.DateTime endTime, string dbConnection, string toTableName, bool delete = true)
        {
            // Returns the number of pulled rows handled, 0 when primaryKeys is null (or only blank
            // when deleting), and -1 once any page has failed.
            int rowCount = 0;
            // failed is kept apart from rowCount because later pages keep adding to rowCount after
            // a failure sets it to -1; only failed decides the return value.
            bool failed = false;

            // Blank keys only matter when deleting, since counting rows needs no WHERE columns;
            // null keys end the method early in both modes.
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                return rowCount;
            }

            var type = DotNet.Utilities.CurrentDbType.SQLite;

            // The helper opens DataBase/DRARELOR.UserCenter.db under the application's startup
            // folder, whatever dbConnection held; the next line swaps the {StartupPath} token for
            // Application.StartupPath.
            dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            long totalRecords = 0;

            int pageIndex = 1;
            // pageSize is a double so totalRecords / pageSize divides in floating point and
            // Math.Ceiling can round up; for example, 1200 records give 2.4, so 3 pages.
            double pageSize = 500d;

            // pageCount starts at 1 so one page is fetched before the total is known. It is
            // recomputed after each pull, so a total of 0 gives 0 pages and the loop stops after
            // that first pass. pageIndex is the 1-based page sent to the agent; page is the
            // 0-based loop counter.
            for (int pageCount = 1, page = 0; page < pageCount; pageIndex++, page++)
            {
                IDbHelper dbHelper = null;
                // Each page gets a new helper and transaction, so a failed page rolls back only
                // its own deletes and pages committed before it stay. GetHelper sits outside the
                // try, so an exception here leaves the method.
                dbHelper = DbHelperFactory.GetHelper(type, dbConnection);
                try
                {
                    SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);
                    dbHelper.BeginTransaction();

                    // The current user's company id and user id are sent with every pull, along
                    // with the time span and page.
                    var synchronous = SynchronousFactory.CreateAgent(tableName);
                    ////获取数据
                    dynamic ret = synchronous.PullData(startTime, endTime, pageIndex, (int)pageSize, new string[] { BaseSystemInfo.UserInfo.CompanyId, BaseSystemInfo.UserInfo.Id });
                    dynamic table = ret.ResultData;

                    // The total is taken from ResultValue on the first page and kept; it is read
                    // again only while it is still 0.
                    if (totalRecords == 0)
                    {
                        totalRecords = Convert.ToInt64(ret.ResultValue);
                    }
                    pageCount = (int)Math.Ceiling(totalRecords / pageSize);

                    // A null page ends the loop. break leaves the try without reaching the commit,
                    // while finally still closes the helper.
                    if (table != null)
                    {
                        dynamic dt = SynchronousClient.ToDataTable(table);
                        for (int rowIndex = 0; rowIndex < dt.Rows.Count; rowIndex++)
                        {
                            if (delete)
                            {
                                // One delete runs per pulled row. Each non-blank key name adds a
                                // condition whose value is that row's same-named column as text;
                                // for example, keys {"Id", ""} give one condition on Id.
                                sqlBuilder.BeginDelete(toTableName);
                                for (int i = 0; i < primaryKeys.Length; i++)
                                {
                                    string primaryKey = primaryKeys[i];
                                    if (!string.IsNullOrWhiteSpace(primaryKey))
                                    {
                                        sqlBuilder.SetWhere(primaryKey, dt.Rows[rowIndex][primaryKey].ToString());
                                    }
                                }
                                sqlBuilder.EndDelete();
                            }
                            // Rows are counted whether or not delete is set, so with delete false
                            // the method only counts the pulled rows.
                            rowCount += 1;
                        }
                    }
                    else
                    {
                        break;
                    }
                    dbHelper.CommitTransaction();
                }
                catch (System.Exception ex)
                {
                    // The error is logged and this page is rolled back, but the loop goes on with
                    // the next page.
                    rowCount = -1;
                    failed = true;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex, null);
                    dbHelper.RollbackTransaction();
                }
                finally
                {
                    // This runs after success, failure or break, so each page's helper is closed
                    // before the next one opens.
                    dbHelper.Close();
                }
            }
            return failed ? -1 : rowCount;
        }


        /// <summary>
        /// 本地数据库升级
        /// </summary>
        public static bool Upgrade20141212()
        {
            var connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            // The using block disposes the helper even when a statement throws.
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                try
                {
                    // The statements run one at a time with no transaction, so if the second ALTER
                    // fails the first column stays and the version is not written. SQLite rejects
                    // adding a column that already exists, so a second run returns false.
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'CostCenterId' NUMBER(10); ");
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'FinancialCenterId' NUMBER(10); ");

                    BaseParameterManager bpm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    // The version is written only after every schema change has succeeded, through
                    // a parameter manager on the same helper.
                    bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2014.12.12");

                    dbHelper.Close();
                    return true;
                }
                catch (System.Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// 本地数据库升级
        /// </summary>
        public static bool Upgrade20141216()
        {
            var connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                try
                {
                    //添加字段
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseArea ADD 'PrintMark' nvarchar(50); ");
                    // This line is reached only when the column was added; a repeat run fails at
                    // the ALTER and leaves the stored version unchanged.
                    BaseParameterManager bpm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2014.12.16");
                    dbHelper.Close();
                    return true;
                }
                catch (System.Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
        /// <summary>
        /// 本地数据库升级,添加字段和表
        /// </summary>
        public static bool Upgrade20150206()
        {
            var connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
            {
                try
                {
                    //添加字段，部门的收派总公司，收派分公司
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'ManageId' NUMBER(10); ");
                    // If this ALTER fails, the ManageId column added just above stays, and the
                    // table below is not created.
                    dbHelper.ExecuteNonQuery(" ALTER TABLE BaseOrganize ADD 'ManageName' nvarchar(50); ");

                    //创建表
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

                    // The CREATE TABLE above has no IF NOT EXISTS, so a second run throws there
                    // and skips this version write. Its UNIQUE pair lets a customer code repeat
                    // across sites but not within one SITE_ID. SQLite accepts the VARCHAR2 and
                    // NUMBER type names and gives them text and numeric affinity.
                    BaseParameterManager bpm = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    bpm.SetParameter("User", "DBVersion", "Synchronous", "5.2015.02.06");
                    dbHelper.Close();
                    return true;
                }
                catch (System.Exception ex)
                {
                    // Any failure is logged and reported as false, and statements that already ran
                    // are not undone.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }
    }
}
