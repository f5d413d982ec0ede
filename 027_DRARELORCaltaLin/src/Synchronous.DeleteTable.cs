/*
 * Keeps local SQLite stores in step with a central service and upgrades the user-center schema.
 * The string-based DeleteTable maps a store name to a database file under the application startup
 * folder and returns 0 when that file is absent. Otherwise it hands on to the overload, which
 * counts central records, pulls them page by page and deletes matching local rows, one connection
 * and transaction per page. Each upgrade method opens the user-center database, applies schema
 * changes and records a version parameter. Each upgrade method logs and returns false when any
 * statement throws.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Utilities;
using System.IO;
using DotNet.Business;

namespace DRARELOR.CaltaLin
{
    public partial class Synchronous
    {
        /// <summary>
        /// 删除本地数据
        /// </summary>
        /// <param name="tableName">接口类型</param>
        /// <param name="primaryKeys">本地表主键</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>处理的记录数，-1：失败</returns>
        public static int DeleteTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, string toDataBase, string toTableName,bool delete=true)
        {
            // Stays 0 on the early return, so an unknown store or a missing file reads the same as
            // a run that handled no records.
            int flag = 0;

            string dbConnection = string.Empty, filePath = string.Empty;
            // Every store recognised below is a SQLite file, so the type is fixed and only the
            // connection string and file path vary with toDataBase.
            CurrentDbType toDataBaseDbType = CurrentDbType.SQLite;
            // Matching is exact and case-sensitive. Any other name leaves filePath empty, which
            // File.Exists reports as absent, so the method returns 0 without calling the central
            // service. A null toDataBase throws here.
            if (toDataBase.Equals("UserCenter"))
            {
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                // The placeholder is swapped for the startup folder so the provider gets an
                // absolute path; the existence check uses a separately built backslash path into
                // the same folder.
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
                filePath = Application.StartupPath + @"\DataBase\DRARELOR.UserCenter.db";
            }
            else if (toDataBase.Equals("Bill"))
            {
                filePath = Application.StartupPath + @"\DataBase\DRARELOR.Bill.db";
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }
            else if (toDataBase.Equals("TruckWeight"))
            {
                filePath = Application.StartupPath + @"\DataBase\DRARELOR.TruckWeight.db";
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            // 判定本地数据库是否存在
            if (!File.Exists(filePath))
            {
                // Returning here skips the central count and pull entirely, so nothing is fetched
                // for a store that is not present locally.
                return flag;
            }

            // delete is passed through, so delete=false still pulls and counts every page without
            // removing rows.
            return DeleteTable(tableName, primaryKeys, startTime, endTime, toDataBaseDbType, dbConnection, toTableName, delete); 
        }

        /// <summary>
        /// Deletes local rows that match records pulled from the central service between startTime
        /// and endTime, 500 at a time. Returns the number of records handled, or -1 when any
        /// page failed.
        /// </summary>
        public static int DeleteTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, CurrentDbType toDataBaseDbType, string dbConnection, string toTableName,bool delete=true)
        {
            int flag = 0;
            // Kept apart from flag because flag keeps counting upward from -1 on pages after a
            // failure; this value alone decides what is returned.
            bool failed = false;

            // Null keys, or only blank keys when deleting, return 0 before any call to the
            // central service is made.
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                return flag;
            }

            // The count call gets the table name with underscores removed, while the pull uses
            // tableName unchanged. Both are scoped to the logged-in user's company and id. The id
            // goes through Convert.ToInt64, so a non-numeric id throws here, outside the per-page
            // try/catch.
            int recordCount = new DRARELOR.GatewayAgent.Synchrounous.SynchrounousAgent().GetCount(tableName.Replace("_", ""), startTime, endTime, BaseSystemInfo.UserInfo.CompanyId, Convert.ToInt64(BaseSystemInfo.UserInfo.Id));
            int pageIndex = 1;
            double size = 500d;
            // Example: 1201 records gives 1201/500 = 2.402, rounded up to 3 pages. 0 records gives
            // 0 pages, and the method returns 0 with no pull made.
            int pageCount = (int)Math.Ceiling(recordCount / size);

            // page only bounds the loop; pageIndex, starting at 1, is the page number the service
            // is asked for.
            for (int page = 0; page < pageCount; page++)
            {
                // A fresh helper per page means a failed page rolls back only its own deletes,
                // while pages committed earlier stay deleted.
                IDbHelper toDbHelper = DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);
                try
                {

                    // 删除本地数据            
                    SQLBuilder deleteBuilderSync = new SQLBuilder(toDbHelper);

                    // The transaction opens before the pull, so a pull that throws goes through
                    // the same rollback as a failed delete.
                    toDbHelper.BeginTransaction();

                    // 分页获取中心数据
                    dynamic result = SynchronousFactory.CreateAgent(tableName).PullData(startTime, endTime, pageIndex, (int)size, new string[] { BaseSystemInfo.UserInfo.CompanyId, BaseSystemInfo.UserInfo.Id });
                    // A page with no data ends the run. break skips the commit and the pageIndex
                    // step, though finally still closes the helper, and the rows counted so far
                    // are returned.
                    if (result.ResultData != null)
                    {
                        var tempDataTable = SynchronousClient.ToDataTable(result.ResultData);
                        for (int i = 0; i < tempDataTable.Rows.Count; i++)
                        {
                            // With delete false nothing is written, yet each row is still counted,
                            // so the result is the number of central records seen.
                            if (delete)
                            {
                                // One DELETE is built per central row, filtered on each non-blank
                                // key column. A key missing from the pulled table throws on the
                                // column lookup and fails the page.
                                deleteBuilderSync.BeginDelete(toTableName);
                                foreach (var key in primaryKeys)
                                {
                                    if (!string.IsNullOrWhiteSpace(key))
                                    {
                                        // The key value is passed as its ToString text, whatever
                                        // the column's type.
                                        deleteBuilderSync.SetWhere(key, tempDataTable.Rows[i][key].ToString());
                                    }
                                }
                                deleteBuilderSync.EndDelete();
                            }
                            // Counts rows pulled, not rows deleted: a central row with no local
                            // match still adds one.
                            flag++;
                        }
                    }
                    else
                    {
                        break;
                    }

                    // Commits this page's deletes before the next page is pulled.
                    toDbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // A failed page marks the whole run as failed; later pages still run, but -1
                    // is returned at the end.
                    flag = -1;
                    failed = true;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                    // Rollback follows logging and undoes any deletes already issued on this page.
                    toDbHelper.RollbackTransaction();
                }
                finally
                {
                    // Runs after commit, rollback or break alike, so no page leaves its connection
                    // open.
                    toDbHelper.Close();
                }

                pageIndex++;
            }

            // Example: page 1 fails, setting flag to -1, and page 2 then counts 500 rows, leaving
            // flag at 499; failed makes the result -1 regardless.
            return failed ? -1 : flag;
        }

        #region 升级脚本

        /// <summary>
        ///  升级脚本20141212功能
        ///  1、增加全中心的成本中心、财务中心字段
        /// </summary>
        public static bool Upgrade20141212()
        {
            // Same user-center database that DeleteTable uses, but with no existence check first.
            // With FailIfMissing=false the SQLite provider creates a missing file, and the ALTER
            // below then fails on the absent table.
            string strConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection))
            {
                try
                {
                    // 增加全中心的成本中心、财务中心字段
                    dbHelper.ExecuteNonQuery(@" ALTER TABLE BaseOrganize ADD 'CostCenterId' NUMBER(10); ");
                    dbHelper.ExecuteNonQuery(@" ALTER TABLE BaseOrganize ADD 'FinancialCenterId' NUMBER(10); ");

                    // 更新成功版本升级最后版本为：20141212
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    // Written only after every schema statement has succeeded, under category User
                    // and code DBVersion.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2014.12.12");

                    dbHelper.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Failure is logged and reported as false; schema changes already applied are
                    // not undone.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        ///  升级脚本20141216功能
        ///  1、增加区域的镖头标识  
        /// </summary>
        public static bool Upgrade20141216()
        {
            string strConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection))
            {
                try
                {
                    // 增加区域的镖头标识
                    dbHelper.ExecuteNonQuery(@" ALTER TABLE BaseArea ADD 'PrintMark' nvarchar(50); ");

                    // 更新成功版本升级最后版本为：20141216
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    // Stored only when the column was added in this call.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2014.12.16");

                    dbHelper.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        /// <summary>
        ///  升级脚本20150206
        ///  1、增加主管字段。
        ///  2、增加客户信息
        /// </summary>
        public static bool Upgrade20150206()
        {
            string strConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            strConnection = strConnection.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strConnection))
            {
                try
                {
                    // 增加主管字段
                    dbHelper.ExecuteNonQuery(@" ALTER TABLE BaseOrganize ADD 'ManageId' NUMBER(10); ");
                    dbHelper.ExecuteNonQuery(@" ALTER TABLE BaseOrganize ADD 'ManageName' nvarchar(50); ");
                   
                    // 增加客户信息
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

                    // 更新成功版本升级最后版本为：20150206
                    BaseParameterManager parameterManager = new BaseParameterManager(dbHelper, BaseSystemInfo.UserInfo);
                    // Reached only when both ALTERs and the CREATE TABLE succeeded.
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2015.02.06");

                    dbHelper.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    // Returns false whichever of the three statements failed; the caller cannot
                    // tell how far the upgrade got.
                    LogUtil.WriteException(ex);
                    return false;
                }
            }
        }

        #endregion
    }
}
