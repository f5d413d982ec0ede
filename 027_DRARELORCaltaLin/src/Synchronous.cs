/*
 * Brings the SQLite databases under the application's DataBase folder up to date. BeforeLogOn runs
 * schema upgrades chosen by a version string stored in the UserCenter database. Each Synchronous*
 * method refreshes one group of tables by calling SynchronousTable over a window that starts at a
 * stored marker and ends at the current time. The markers live in the UserCenter parameter table
 * and move forward to the window end only when rows changed, and a delete flag wipes the local
 * rows and reloads from a fixed default start. Every method opens and disposes its own IDbHelper,
 * and GetFromService runs SynchronousDb on a background thread when online.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.CaltaLin
{
    /// <summary>
    /// 数据库同步方式取得服务器的数据
    /// </summary>
    public partial class Synchronous
    {
        /// <summary>
        /// 用户登陆前同步前置机和用户数据库
        /// </summary>
        public static void BeforeLogOn()
        {
            // Without the UserCenter file there is nothing to upgrade, so the method returns
            // quietly. Because the check comes first, no connection is opened and the catch block
            // never sees this case.
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";  //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return;
            }

            IDbHelper dbUserCenter = null;
            try
            {
                // The placeholder is replaced with the startup folder, so the database path
                // follows the install location. A path such as C:\App gives a data source of
                // C:\App/DataBase/DRARELOR.UserCenter.db.
                string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
                dbUserCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter);

                // The version marker is a "User"-category parameter in the same database, so the
                // helper built here both reads it and, when it is missing, seeds it.
                BaseParameterManager parameterManager = new BaseParameterManager(dbUserCenter, BaseSystemInfo.UserInfo);
                string DBVersion = string.Empty;
                DBVersion = parameterManager.GetParameter("User", "DBVersion", "Synchronous");
                // A database with no stored version is treated as the baseline version, and that
                // value is written back. The next call then reads it instead of defaulting again,
                // and every upgrade newer than the baseline runs now.
                if (string.IsNullOrEmpty(DBVersion))
                {
                    parameterManager.SetParameter("User", "DBVersion", "Synchronous", "5.2014.9.28");
                    DBVersion = "5.2014.9.28";
                }

                // DBVersion is read once and not reassigned below, so every check compares against
                // the value found at entry and all upgrades newer than it run in this order.
                // System.Version compares each component as an integer, not as text, so 5.1.3
                // sorts below 5.1.12 and leading zeros in a component are ignored. A stored value
                // that Version cannot parse throws, which lands in the catch and skips all later
                // upgrades.
                if (new Version(DBVersion) < new Version("5.2014.12.12"))
                {
                    Upgrade20141212();
                }
                if (new Version(DBVersion) < new Version("5.2014.12.16"))
                {
                    Upgrade20141216();
                }
                if (new Version(DBVersion) < new Version("5.2015.02.06"))
                {
                    Upgrade20150206();
                }
                if (new Version(DBVersion) < new Version("5.2015.03.08"))
                {
                    Upgrade20150308();
                }

                if (new Version(DBVersion) < new Version("5.2015.03.18"))
                {
                    Upgrade20150318();
                }

                if (new Version(DBVersion) < new Version("5.2015.03.23"))
                {
                    Upgrade20150323();
                }

                if (new Version(DBVersion) < new Version("5.2015.04.16"))
                {
                    Upgrade20150416();
                }

                if (new Version(DBVersion) < new Version("5.2015.05.05"))
                {
                    Upgrade20150505();
                }
                if (new Version(DBVersion) < new Version("5.2015.06.01"))
                {
                    Upgrade20150601();
                }
                if (new Version(DBVersion) < new Version("5.2015.06.04"))
                {
                    Upgrade20150604();
                }
                if (new Version(DBVersion) < new Version("5.2015.06.06"))
                {
                    Upgrade20150606();
                }
                if (new Version(DBVersion) < new Version("5.2015.07.06"))
                {
                    Upgrade20150706();
                }
                if (new Version(DBVersion) < new Version("5.2015.07.28"))
                {
                    Upgrade20150728();
                }
                

                if (new Version(DBVersion) < new Version("5.2015.08.20"))
                {
                    Upgrade20150820();
                }


                if (new Version(DBVersion) < new Version("5.2015.09.18"))
                {
                    Upgrade20150918();
                }


                if (new Version(DBVersion) < new Version("5.2015.11.08"))
                {
                    Upgrade20151108();
                }

                if (new Version(DBVersion) < new Version("5.2015.11.24"))
                {
                    Upgrade20151124();
                }


                if (new Version(DBVersion) < new Version("5.2015.12.28"))
                {
                    Upgrade20151228();
                }


                if (new Version(DBVersion) < new Version("5.2016.01.08"))
                {
                    Upgrade20160118();
                }


                if (new Version(DBVersion) < new Version("5.2016.05.27"))
                {
                    Upgrade20160527();
                }


                if (new Version(DBVersion) < new Version("5.2016.09.01"))
                {
                    Upgrade20160901();
                }


                // This upgrade has no version guard, so it runs on every call to BeforeLogOn
                // regardless of the stored version.
                Upgrade20171025();
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so an upgrade error never stops the login
                // flow. Any upgrades after the failing one are skipped until the next call.
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
            }
            finally
            {
                // dbUserCenter stays null if the helper was never created, so the check avoids a
                // NullReferenceException when construction itself failed.
                if (dbUserCenter != null)
                {
                    dbUserCenter.Dispose();
                }
                
            }
        }

        /// <summary>
        /// 服务器同步联网后的即时数据
        /// </summary>
        public static void GetFromService()
        {
            // When offline, nothing starts and the call returns at once. When online, the call
            // also returns at once because the work runs on another thread.
            if (BaseSystemInfo.OnInternet)
            {
                // As a background thread it does not keep the process alive after the main form
                // closes, so a long sync never blocks application exit.
                Thread thread = new Thread(SynchronousDb);
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// 同步数据
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousItems(bool delete = false)
        {
            int result = 0;
            // Returns 0 without touching anything when the UserCenter database is absent.
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);
                string dateValue = string.Empty;
                // This is the fixed default start, used when no marker is stored or when delete is
                // true. A full reload therefore asks for every change since that point.
                DateTime? startTime = new DateTime(2014, 1, 1);
                if (!delete)
                {  //只同步有改变过的
                    dateValue = parameterManager.GetParameter("System", BaseItemDetailsEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(dateValue))
                    {  //取得最后同步的时间
                        startTime = DateTime.Parse(dateValue);
                    }
                }
                // The end time is taken once and shared by every table in this group, and it later
                // becomes the new marker. Rows changed after this instant fall into the next
                // window instead of being missed.
                DateTime endTime = DateTime.Now;

                string tableName = string.Empty;

                //快件类型
                tableName = "ItemsFastType";
                // With delete, each local table is emptied just before it is refilled, so each
                // table is cleared and reloaded one at a time rather than all first.
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // All seven item tables use the same start taken from the BaseItemDetailsEntity
                // marker and pass the UserCenter label. They also pass the BaseUserEntity id field
                // as the key column list and true as the last argument.
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                tableName = "ItemsGoodsType";
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                tableName = "ItemsDrarelorArea";
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                tableName = "ItemsDrarelorClass";
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                tableName = "ItemsProblemType";
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                tableName = "ItemsScanType";
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                tableName = "ItemsDRARELORQuoteFeeType";
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);

                // Only the last table's count is checked here, because result is overwritten by
                // each call. The marker advances only when ItemsDRARELORQuoteFeeType changed, so the
                // earlier tables are pulled again from the same start until that happens.
                if (result > 0)
                {
                    parameterManager.SetParameter("System", BaseItemDetailsEntity.TableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }


                //系统参数表
                dateValue = string.Empty;
                // The parameter tables have their own marker and start from the fixed default
                // again. This keeps the items window from leaking into the parameter window.
                startTime = new DateTime(2014, 1, 1);
                if (!delete)
                {  //只同步有改变过的
                    dateValue = parameterManager.GetParameter("System", BaseParameterEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(dateValue))
                    {  //取得最后同步的时间
                        startTime = DateTime.Parse(dateValue);
                    }
                }
                tableName = "SystemParameter";
                if (delete)
                {
                    // Only rows in the 'System' category are removed, so rows in other categories
                    // of the same table stay in place during a reload.
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName + " WHERE " + BaseParameterEntity.FieldCategoryCode + " = 'System'");
                }
                // Both parameter tables are pulled with the start read from the
                // BaseParameterEntity marker. The SystemParameter result is stored under its own
                // "SystemParameter" key.
                result = SynchronousTable(tableName, new string[] { BaseParameterEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", "SystemParameter", "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }


                tableName = BaseParameterEntity.TableName;
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName + " WHERE " + BaseParameterEntity.FieldCategoryCode + " = 'System'");
                }
                result = SynchronousTable(tableName, new string[] { BaseParameterEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", BaseParameterEntity.TableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            // The return value is the count from the last call only, which is the
            // BaseParameterEntity table, not a total across the method.
            return result;
        }

        /// <summary>
        /// 同步个人数据
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousUser(bool delete = false)
        {
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);
                string dateValue = string.Empty;
                string tableName = string.Empty;
                DateTime? startTime = new DateTime(2014, 1, 1);

                if (!delete)
                {  //只同步有改变过的
                    // The marker code carries the company id, so each company keeps its own
                    // user-sync time. For example, CompanyId 12 gives the code "Synchronous12".
                    dateValue = parameterManager.GetParameter("System", BaseUserEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(dateValue))
                    {  //取得最后同步的时间
                        startTime = DateTime.Parse(dateValue);
                    }
                }
                DateTime endTime = DateTime.Now;

                //用户表
                tableName = BaseUserEntity.TableName;
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Users are pulled for the shared window, and the company-suffixed marker advances
                // to endTime only when at least one row changed.
                result = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", BaseUserEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }

                // Removals listed in BASEUSER_DELETED for the same window are applied only on an
                // incremental run. After a delete-and-reload the table was just rebuilt, so they
                // are skipped.
                if (!delete)
                {
                    DeleteTable("BASEUSER_DELETED", new string[] { BaseUserEntity.FieldId }, startTime.Value, endTime, "UserCenter", BaseUserEntity.TableName, true);

                }
            }

            return result;
        }

        /// <summary>
        /// 同步中速面单
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousGoodsPayment(bool delete = false)
        {
            // Returns 0 unless both the UserCenter database and the Bill database exist. The
            // UserCenter check comes first and the Bill check happens inside the using block,
            // whose return still disposes dbCenter.
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string tableName = string.Empty;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);
                string dateValue = string.Empty;

                //打单机是否有中速面单
                databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db";   //检查数据库文件是否存在
                if (!File.Exists(databaseFile))
                {
                    return result;
                }

                tableName = "BASE_GOODSPAYMENT_SETTING";
                // This table has a later default start than the others, so a first run or a full
                // reload only asks for changes from that point on.
                DateTime? startTime = new DateTime(2015, 6, 1);
                DateTime endTime = DateTime.Now;
                if (!delete)
                {  //只同步有改变过的
                    dateValue = parameterManager.GetParameter("System", tableName, "Synchronous");
                    if (!string.IsNullOrEmpty(dateValue))
                    {  //取得最后同步的时间
                        startTime = DateTime.Parse(dateValue);
                    }
                }
                // The wipe runs against the Bill database through a separate, short-lived helper.
                // The sync marker, however, stays in the UserCenter database through
                // parameterManager.
                if (delete)
                {
                    databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db";
                    connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
                    using (IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
                    {
                        db.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                }
                // The Bill label routes this table to the Bill database. The last argument is the
                // inverse of delete, so a full reload passes false and an incremental run passes
                // true.
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "Bill", delete ? false : true);
                if (result > 0)
                {
                    // The marker is keyed by the table name alone, without a company suffix.
                    parameterManager.SetParameter("System", tableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            return result;
        }

        /// <summary>
        /// 同步已启用快递公司数据
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousCustomer(bool delete = false)
        {
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string dateValue = string.Empty;
            DateTime? startTime = new DateTime(2014, 1, 1);
            DateTime endTime = DateTime.Now;
            string tableName = string.Empty;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);
                tableName = "BASECUSTOMER";
                if (!delete)
                {
                    // The customer marker is stored under the organize table's name with a
                    // company-suffixed code. This keeps it separate from the marker
                    // SynchronousOrganize keeps under the plain "Synchronous" code.
                    dateValue = parameterManager.GetParameter("System", BaseOrganizeEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(dateValue))
                    {
                        startTime = DateTime.Parse(dateValue);
                    }
                }
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Here the delete flag itself is passed as the last argument, so a full reload
                // passes true and an incremental run passes false, the opposite of
                // SynchronousGoodsPayment.
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "UserCenter", delete);

                if (result > 0)
                {
                    parameterManager.SetParameter("System", BaseOrganizeEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }

            }
            return result;
        }

        /// <summary>
        /// 同步价格表
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousPrice(bool delete = false)
        {
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string tableName = string.Empty;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(db, BaseSystemInfo.UserInfo);
                string dateValue = string.Empty;
                DateTime? startTime = new DateTime(2014, 1, 1);
                DateTime endTime = DateTime.Now;

                if (!delete)
                {  //只同步有改变过的
                    dateValue = parameterManager.GetParameter("System", "DRARELOR_QUOTE_PRICE", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(dateValue))
                    {  //取得最后同步的时间
                        startTime = DateTime.Parse(dateValue);
                    }
                }

                if (delete)
                {
                    // On a full reload the price rows and their dependents for the current company
                    // are removed. The SiteId parameter carries the company id, and siteId
                    // supplies the text spliced into each statement where that value is matched.
                    IDbDataParameter[] siteParameters = new IDbDataParameter[] { db.MakeParameter("SiteId", BaseSystemInfo.UserInfo.CompanyId) };
                    // The children go first because AREA_SUB, AREA and EXPRESSION are found
                    // through subqueries on DRARELOR_QUOTE_PRICE. Deleting the price rows earlier
                    // would leave those subqueries empty and strand the dependent rows.
                    string siteId = db.GetParameter("SiteId");
                    //删除子表
                    db.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_AREA_SUB WHERE AREA_ID IN (SELECT ID FROM DRARELOR_QUOTE_AREA WHERE ID IN(SELECT SEND_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteId + ") OR ID IN(SELECT DISP_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteId + "))", siteParameters);
                    //删除子表
                    db.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_AREA WHERE ID IN(SELECT SEND_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteId + ") OR ID IN(SELECT DISP_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteId + ")", siteParameters);

                    db.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_EXPRESSION WHERE QUOTE_ID IN (SELECT ID FROM DRARELOR_QUOTE_PRICE WHERE  SITE_ID=" + siteId + ")", siteParameters);
                    // The price rows are deleted last, once every table that locates its rows
                    // through them has already been cleared.
                    db.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteId, siteParameters);
                }

                tableName = "DRARELOR_QUOTE_PRICE";
                // Prices are pulled into UserCenter using the company-suffixed marker. The marker
                // advances only when rows changed, after which DeleteTable is given
                // DRARELOR_QUOTE_PRICE_DELETED and the target table for the same window.
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", "DRARELOR_QUOTE_PRICE", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }

                DeleteTable("DRARELOR_QUOTE_PRICE_DELETED", new string[] { "Id" }, startTime.Value, endTime, "UserCenter", "DRARELOR_QUOTE_PRICE", true);

                //快速查询表
                dateValue = parameterManager.GetParameter("System", "DRARELOR_QUOTE_EXPRESSION", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                // Each dependent table resets to the default start and then uses its own
                // company-suffixed marker. Unlike the price table, this marker is read whether or
                // not delete is set.
                startTime = new DateTime(2014, 1, 1);
                if (!string.IsNullOrEmpty(dateValue))
                {  //取得最后同步的时间
                    startTime = DateTime.Parse(dateValue);
                }

                tableName = "DRARELOR_QUOTE_EXPRESSION";
                // Same pattern as the price table: sync the window, advance the marker only on
                // change, then pass the matching _DELETED table to DeleteTable with the same start
                // and end.
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", "DRARELOR_QUOTE_EXPRESSION", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
                DeleteTable("DRARELOR_QUOTE_EXPRESSION_DELETED", new string[] { "Id" }, startTime.Value, endTime, "UserCenter", "DRARELOR_QUOTE_EXPRESSION", true);

                // Areas follow expressions, and each table keeps an independent marker. A table
                // with no changes keeps its old start while the others move ahead.
                dateValue = parameterManager.GetParameter("System", "DRARELOR_QUOTE_AREA", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                startTime = new DateTime(2014, 1, 1);
                if (!string.IsNullOrEmpty(dateValue))
                {  //取得最后同步的时间
                    startTime = DateTime.Parse(dateValue);
                }
                tableName = "DRARELOR_QUOTE_AREA";
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", "DRARELOR_QUOTE_AREA", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
                DeleteTable("DRARELOR_QUOTE_AREA_DELETED", new string[] { "Id" }, startTime.Value, endTime, "UserCenter", "DRARELOR_QUOTE_AREA", true);

                dateValue = parameterManager.GetParameter("System", "DRARELOR_QUOTE_AREA_SUB", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                startTime = new DateTime(2014, 1, 1);
                if (!string.IsNullOrEmpty(dateValue))
                {  //取得最后同步的时间
                    startTime = DateTime.Parse(dateValue);
                }
                tableName = "DRARELOR_QUOTE_AREA_SUB";
                // Sub-areas come last. The method returns only this table's count, because result
                // is overwritten by each call.
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "UserCenter", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", "DRARELOR_QUOTE_AREA_SUB", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
                DeleteTable("DRARELOR_QUOTE_AREA_SUB_DELETED", new string[] { "Id" }, startTime.Value, endTime, "UserCenter", "DRARELOR_QUOTE_AREA_SUB", true);
            }
            return result;
        }

        /// <summary>
        /// 同步本部门以及所属的下级部门
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousOrganize(bool delete = false)
        {
            // Organizations use a marker code without a company suffix, so one sync time is shared
            // across companies in this database. The wipe clears the whole table, not only the
            // current company's rows.
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string dateValue = string.Empty;
            DateTime? startTime = new DateTime(2014, 1, 1);
            DateTime endTime = DateTime.Now;
            string tableName = string.Empty;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);

                tableName = BaseOrganizeEntity.TableName;
                if (!delete)
                {
                    dateValue = parameterManager.GetParameter("System", BaseOrganizeEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(dateValue))
                    {
                        startTime = DateTime.Parse(dateValue);
                    }
                }

                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }

                // Unlike most tables here, this one passes false as the last argument, as does
                // SynchronousArea.
                result = SynchronousTable(tableName, new string[] { BaseOrganizeEntity.FieldId }, startTime.Value, endTime, "UserCenter", false);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", BaseOrganizeEntity.TableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }

            return result;
        }

        /// <summary>
        /// 同步区域和该区域所属的下级区域
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousArea(bool delete = false)
        {
            // This mirrors SynchronousOrganize for the area table: it keeps a plain "Synchronous"
            // marker, wipes the whole table on delete and passes false as the last argument.
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string dateValue = string.Empty;
            DateTime? startTime = new DateTime(2014, 1, 1);
            DateTime endTime = DateTime.Now;
            string tableName = string.Empty;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);

                tableName = BaseAreaEntity.TableName;
                if (!delete)
                {
                    dateValue = parameterManager.GetParameter("System", BaseAreaEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(dateValue))
                    {
                        startTime = DateTime.Parse(dateValue);
                    }
                }

                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }

                result = SynchronousTable(tableName, new string[] { BaseAreaEntity.FieldId }, startTime.Value, endTime, "UserCenter", false);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", BaseAreaEntity.TableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            return result;
        }

        /// <summary>
        /// 同步车型信息数据
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousTruck(bool delete = false)
        {
            int result = 0;
            // The guard checks the TruckWeight database, while the marker is read from and written
            // to the UserCenter database opened below. Both files are therefore used, though only
            // TruckWeight is checked for existence.
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }
            string tableName = string.Empty;
            string dateValue = string.Empty;
            // The truck table has an earlier default start than the others, so a first run or a
            // full reload reaches further back.
            DateTime? startTime = new DateTime(2010, 1, 1);
            DateTime endTime = DateTime.Now;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);
                tableName = "DRARELOR_TRUCK";
                if (!delete)
                {
                    dateValue = parameterManager.GetParameter("System", "DRARELOR_TRUCK", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(dateValue))
                    {
                        startTime = DateTime.Parse(dateValue);
                    }
                }

                // The wipe uses its own connection to the TruckWeight database, and that
                // connection is disposed before the sync call below.
                if (delete)
                {
                    databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
                    connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
                    using (IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
                    {
                        db.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                }
                // The TruckWeight label sends the pull to the truck database. The company-suffixed
                // marker advances only when rows changed, so an empty window is retried from the
                // same start next time.
                result = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "TruckWeight", true);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", "DRARELOR_TRUCK", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }

            return result;
        }

        /// <summary>
        /// 同步快件货币转换表
        /// </summary>
        /// <returns>变动的行数</returns>
        public static int SynchronousItemsDrarelorCurrencyTransfer(bool delete = false)
        {
            // The currency-transfer table follows the single-table pattern. It skips when
            // UserCenter is absent, keeps a marker keyed by the table name without a company
            // suffix, and wipes and reloads from the default start on delete.
            int result = 0;
            string databaseFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";   //检查数据库文件是否存在
            if (!File.Exists(databaseFile))
            {
                return result;
            }

            string tableName = string.Empty;
            string dateValue = string.Empty;
            DateTime? startTime = new DateTime(2014, 1, 1);
            DateTime endTime = DateTime.Now;

            string connectionUserCenter = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionUserCenter = connectionUserCenter.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbCenter = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionUserCenter))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(dbCenter, BaseSystemInfo.UserInfo);
                tableName = "ItemsDrarelorCurrencyTransfer";
                if (!delete)
                {
                    dateValue = parameterManager.GetParameter("System", tableName, "Synchronous");
                    if (!string.IsNullOrEmpty(dateValue))
                    {
                        startTime = DateTime.Parse(dateValue);
                    }
                }
                if (delete)
                {
                    dbCenter.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Rows are matched on the BaseItemDetailsEntity id field, and false is passed as
                // the last argument. The marker moves to endTime only when at least one row
                // changed, so a run with no changes widens the next window rather than skipping
                // it.
                result = SynchronousTable(tableName, new string[] { BaseItemDetailsEntity.FieldId }, startTime.Value, endTime, "UserCenter", false);
                if (result > 0)
                {
                    parameterManager.SetParameter("System", tableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            // A stored marker that DateTime.Parse cannot read throws out of this method. No catch
            // exists here, so the caller sees the exception, while the using block still disposes
            // the helper.
            return result;
        }
    }
}
