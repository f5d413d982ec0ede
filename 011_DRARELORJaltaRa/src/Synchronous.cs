/*
 * Keeps local SQLite copies of reference data in step with a remote source, and runs database
 * upgrades before login. Most Synchronous* methods follow one pattern: return 0 if a local
 * database file is absent, open a helper on the UserCenter database, read a stored last-sync time,
 * optionally empty the local table, pull rows changed between that time and now, and store now as
 * the new time only when rows came back. BeforeLogOn reads a stored database version, runs each
 * upgrade whose threshold is above it, and then runs a fixed list of upgrades unconditionally.
 * GetFromService starts the remote pull on a background thread, and only when the application is
 * online.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {
        #region public static void BeforeLogOn()登录前的系统升级
        /// <summary>
        /// 登录前的系统升级
        /// </summary>
        public static void BeforeLogOn()
        {
            // The upgrade pass needs the UserCenter database. On a machine without it, the method
            // returns before opening anything, so no upgrade runs and nothing is logged.
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return;
            }
            // Declared outside the try so the finally block can dispose it when the manager or an
            // upgrade throws. If GetHelper itself fails, it stays null, which the null check in
            // finally allows for.
            IDbHelper dbHelperUser = null;
            try
            {
                // The {StartupPath} token is replaced by the application folder, so the file is
                // found next to the executable whatever the working directory is.
                // FailIfMissing=false lets SQLite create an empty file instead of failing, and the
                // File.Exists check above keeps that from happening here.
                string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
                dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString);
                // The manager reads and writes named values in this same UserCenter database. Here
                // it holds the stored DBVersion, and in the methods below it holds each table's
                // last-sync time.
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                string version = string.Empty;
                // 程序数据库版本号
                version = manager.GetParameter("User", "DBVersion", "Synchronous");
                // A missing or empty version is treated as the baseline. It is written back and
                // then used for the checks below, so on this first pass every gated upgrade with a
                // higher threshold runs.
                if (string.IsNullOrEmpty(version))
                {
                    manager.SetParameter("User", "DBVersion", "Synchronous", "5.2014.9.28");
                    version = "5.2014.9.28";
                }
                // Every check compares against the version read at the start, so one call can run
                // several upgrades, in ascending threshold order. new Version compares numerically
                // part by part, so "02" equals 2. A stored value it cannot parse throws, and the
                // catch below logs it and skips all remaining upgrades.
                if (new Version(version) < new Version("5.2014.12.12"))
                {
                    Synchronous.Upgrade20141212();
                }
                if (new Version(version) < new Version("5.2014.12.16"))
                {
                    Synchronous.Upgrade20141216();
                }
                if (new Version(version) < new Version("5.2015.02.06"))
                {
                    Synchronous.Upgrade20150206();
                }
                if (new Version(version) < new Version("5.2015.03.08"))
                {
                    Synchronous.Upgrade20150308();
                }
                if (new Version(version) < new Version("5.2015.03.18"))
                {
                    Synchronous.Upgrade20150318();
                }
                if (new Version(version) < new Version("5.2015.03.23"))
                {
                    Synchronous.Upgrade20150323();
                }
                if (new Version(version) < new Version("5.2015.04.16"))
                {
                    Synchronous.Upgrade20150416();
                }
                if (new Version(version) < new Version("5.2015.05.05"))
                {
                    Synchronous.Upgrade20150505();
                }
                if (new Version(version) < new Version("5.2015.06.01"))
                {
                    Synchronous.Upgrade20150601();
                }
                if (new Version(version) < new Version("5.2015.06.04"))
                {
                    Synchronous.Upgrade20150604();
                }
                if (new Version(version) < new Version("5.2015.06.06"))
                {
                    Synchronous.Upgrade20150606();
                }
                if (new Version(version) < new Version("5.2015.07.06"))
                {
                    Synchronous.Upgrade20150706();
                }
                if (new Version(version) < new Version("5.2015.07.28"))
                {
                    Synchronous.Upgrade20150728();
                }
                if (new Version(version) < new Version("5.2015.08.20"))
                {
                    Synchronous.Upgrade20150820();
                }
                if (new Version(version) < new Version("5.2015.09.18"))
                {
                    Synchronous.Upgrade20150918();
                }
                if (new Version(version) < new Version("5.2015.11.08"))
                {
                    Synchronous.Upgrade20151108();
                }
                if (new Version(version) < new Version("5.2015.11.24"))
                {
                    Synchronous.Upgrade20151124();
                }
                if (new Version(version) < new Version("5.2015.12.28"))
                {
                    Synchronous.Upgrade20151228();
                }
                // Each gate is independent. Adding a new gated upgrade means adding another
                // comparison in ascending position, so that older upgrades still run before newer
                // ones.
                if (new Version(version) < new Version("5.2016.01.08"))
                {
                    Synchronous.Upgrade20160118();
                }
                if (new Version(version) < new Version("5.2016.05.27"))
                {
                    Synchronous.Upgrade20160527();
                }
                if (new Version(version) < new Version("5.2016.09.01"))
                {
                    Synchronous.Upgrade20160901();
                }
                // From here on, the upgrades run on every call whatever the stored version is, in
                // the order listed. Any change to one of them must keep it harmless to repeat at
                // every login.
                Synchronous.Upgrade20171025();
                Synchronous.Upgrade20180913();
                Synchronous.Upgrade20181204();
                Synchronous.Upgrade20181031();
                Synchronous.Upgrade20181112();
                Synchronous.Upgrade20190226();
                Synchronous.Upgrade20190329();
                Synchronous.Upgrade20190409();
                Synchronous.Upgrade20190410();
                Synchronous.Upgrade20190415();
            }
            catch (Exception ex)
            {
                // An exception from opening the database, reading the version or any upgrade is
                // written to the exception log and swallowed, so login goes on. Upgrades after the
                // one that failed are not tried in this call.
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex, null);
            }
            finally
            {
                // Disposal runs on success and on failure alike.
                if (dbHelperUser != null)
                {
                    dbHelperUser.Dispose();
                }
            }
        }
        #endregion
        /// <summary>
        /// Returns at once with no result or completion signal. When BaseSystemInfo.OnInternet is
        /// false, it does nothing at all.
        /// </summary>
        public static void GetFromService()
        {
            // 从远程服务器进行同步
            if (BaseSystemInfo.OnInternet)
            {
                System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(SynchronousDb));
                // A background thread does not keep the process alive, so closing the application
                // can end a pull part way through.
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Pulls the dictionary tables and then the parameter tables into the UserCenter database.
        /// The value it returns is the row count of its last pull, not a total. With delete set,
        /// each local table is emptied first and the stored times are ignored, so every pull starts
        /// from the default time.
        /// </summary>
        public static int SynchronousItems(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            // With no UserCenter file, it returns 0 without syncing anything.
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            // The using block disposes the helper even when a pull or a DateTime.Parse throws.
            // Nothing in this method catches those exceptions, so they reach the caller.
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                string lastTime = string.Empty;
                // fromTime is nullable but is given a value on every path, so the .Value reads
                // below cannot throw. This default is used when no time was stored or when delete
                // forces a full reload.
                DateTime? fromTime = new DateTime(2014, 01, 01);
                if (!delete)
                {
                    lastTime = manager.GetParameter("System", BaseItemDetailsEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        // DateTime.Parse uses the current culture, while the stored text was
                        // written with BaseSystemInfo.DateTimeFormat. Text it cannot parse throws
                        // FormatException.
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                //同步数据库
                DateTime now = DateTime.Now;
                string tableName = string.Empty;
                tableName = "ItemsFastType";
                // The local rows are cleared before the pull, so the table holds only what this
                // pull brings back.
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // All seven dictionary tables share the one fromTime read from the
                // BaseItemDetailsEntity key, use the same now as the upper bound, and pass
                // BaseUserEntity.FieldId as the key column.
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);

                tableName = "ItemsGoodsType";
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);

                tableName = "ItemsDrarelorArea";
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);

                tableName = "ItemsDrarelorClass";
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);

                tableName = "ItemsProblemType";
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);

                tableName = "ItemsScanType";
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);

                tableName = "ItemsDRARELORQuoteFeeType";
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);
                // records holds only the count from the most recent SynchronousTable call, which
                // here is the fee-type table. The shared dictionary time therefore advances only
                // when that table returned rows. Rows pulled for the six earlier tables alone
                // leave it where it was.
                if (records > 0)
                {
                    // Storing the same now that bounded every pull makes the next run's window
                    // begin where this one ended.
                    manager.SetParameter("System", BaseItemDetailsEntity.TableName, "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                // Resets the start for the parameter tables, so a time parsed for the dictionary
                // tables does not carry over to them.
                fromTime = new DateTime(2014, 01, 01);
                if (!delete)
                {
                    // This time is read under BaseParameterEntity.TableName and is used for both
                    // parameter pulls that follow.
                    lastTime = manager.GetParameter("System", BaseParameterEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                tableName = "SystemParameter";
                if (delete)
                {
                    // Only rows whose category code is 'System' are removed. Rows of other
                    // categories stay in the table.
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName + " WHERE " + BaseParameterEntity.FieldCategoryCode + " = 'System'");
                }
                // The records value from the dictionary pulls is overwritten here. From this point
                // it reflects only the parameter pulls.
                records = SynchronousTable(tableName, new string[] { BaseParameterEntity.FieldId }, fromTime.Value, now, "UserCenter", true);
                if (records > 0)
                {
                    // A successful SystemParameter pull is saved under the "SystemParameter" key,
                    // but the start time for both parameter pulls was read from the
                    // BaseParameterEntity key above.
                    manager.SetParameter("System", "SystemParameter", "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                tableName = BaseParameterEntity.TableName;
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName + " WHERE " + BaseParameterEntity.FieldCategoryCode + " = 'System'");
                }
                // Uses the same fromTime and now as the SystemParameter pull. The
                // BaseParameterEntity key read above therefore advances only through this pull's
                // count.
                records = SynchronousTable(tableName, new string[] { BaseParameterEntity.FieldId }, fromTime.Value, now, "UserCenter", true);
                if (records > 0)
                {
                    manager.SetParameter("System", BaseParameterEntity.TableName, "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            // Returns the count of the final parameter pull only.
            return records;
        }
        #region public static int SynchronousUser(bool delete = false)
        /// <summary>
        /// Pulls the user table into UserCenter, then applies remote deletions over the same time
        /// window. It returns the pull's row count.
        /// </summary>
        public static int SynchronousUser(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                string lastTime = string.Empty;
                string tableName = string.Empty;
                // This default applies when no company time was stored or when delete is set.
                DateTime? fromTime = new DateTime(2014, 01, 01);
                if (!delete)
                {
                    // The parameter code appends CompanyId, so each company keeps its own user
                    // sync time. For CompanyId "12", the code is "Synchronous12".
                    lastTime = manager.GetParameter("System", BaseUserEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                // now is taken after the stored time is read. It serves as both the pull's upper
                // bound and the value saved below.
                DateTime now = DateTime.Now;
                tableName = BaseUserEntity.TableName;
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // With delete set, the empty table is refilled from the default start, so the
                // result is a full reload for this company key.
                records = SynchronousTable(tableName, new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", true);
                if (records > 0)
                {
                    // The time is written back under the same company-suffixed code it was read
                    // from, so the next run continues this company's window.
                    manager.SetParameter("System", BaseUserEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                // The removal pass runs only on incremental pulls. With delete set, the table has
                // just been emptied and refilled. When it runs, it does so whether or not the pull
                // returned rows.
                if (!delete)
                {
                    // BASEUSER_DELETED is read over the same fromTime-to-now window, and the
                    // matching ids are removed from BaseUserEntity.TableName.
                    DeleteTable("BASEUSER_DELETED", new string[] { BaseUserEntity.FieldId }, fromTime.Value, now, "UserCenter", BaseUserEntity.TableName, true);
                }
            }
            #endregion
            // The count returned does not include rows removed by the deletion pass.
            return records;
        }
        #endregion
        #region public static int SynchronousGoodsPayment(bool delete = false)
        /// <summary>
        /// Pulls the goods-payment settings into the Bill database, while its last-sync time is
        /// kept in the UserCenter parameters.
        /// </summary>
        public static int SynchronousGoodsPayment(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string tableName = string.Empty;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                string lastTime = string.Empty;
                // A second file check covers the Bill database, which holds the target table.
                // Returning from inside the using block still disposes the UserCenter helper.
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db"))
                {
                    return records;
                }
                tableName = "BASE_GOODSPAYMENT_SETTING";
                // This table has its own default start, later than the one the UserCenter tables
                // use.
                DateTime? fromTime = new DateTime(2015, 06, 01);
                DateTime now = DateTime.Now;
                if (!delete)
                {
                    lastTime = manager.GetParameter("System", tableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                // The stored time is skipped when delete is set, so the reload starts from the
                // default above.
                if (delete)
                {
                    // The wipe opens a separate helper on the Bill database, because the table
                    // lives there rather than in UserCenter. That helper is disposed before the
                    // pull begins.
                    string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
                    using (IDbHelper dbHelperUP = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
                    {
                        // 删除之前下载过的数据
                        dbHelperUP.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                }
                // "Bill" names the target database. The last argument is the negation of delete,
                // where most other calls pass a constant.
                records = SynchronousTable(tableName, new string[] { "Id" }, fromTime.Value, now, "Bill", !delete);
                if (records > 0)
                {
                    // The time is stored without a company suffix, so it is shared across
                    // companies on this machine.
                    manager.SetParameter("System", tableName, "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            // Returns 0 when either database file is missing, otherwise the pull's count.
            return records;
        }
        #endregion
        #region public static int SynchronousCustomer(bool delete = false)
        /// <summary>
        /// Pulls the customer table into UserCenter and returns the pull's row count.
        /// </summary>
        public static int SynchronousCustomer(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string lastTime = string.Empty;
            // Default start for the first pull, or for a reload when delete is set.
            DateTime? fromTime = new DateTime(2014, 01, 01);
            DateTime now = DateTime.Now;
            string tableName = string.Empty;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                tableName = "BASECUSTOMER";
                if (!delete)
                {
                    // The time is stored under the BaseOrganizeEntity table name with the company
                    // suffix, not under "BASECUSTOMER". That code differs from
                    // SynchronousOrganize's unsuffixed one for the same table name.
                    lastTime = manager.GetParameter("System", BaseOrganizeEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Passes delete itself as the last argument, unlike the constants used by the
                // other UserCenter pulls.
                records = SynchronousTable(tableName, new string[] { "Id" }, fromTime.Value, now, "UserCenter", delete);
                if (records > 0)
                {
                    // Writes the customer time back to the same company-suffixed organize key it
                    // read.
                    manager.SetParameter("System", BaseOrganizeEntity.TableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            // Returns 0 when UserCenter is missing, otherwise the customer pull's count.
            return records;
        }
        #endregion
        #region public static int SynchronousPrice(bool delete = false)
        /// <summary>
        /// 同步运费
        /// </summary>
        /// <param name="delete"></param>
        /// <returns></returns>
        public static int SynchronousPrice(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            // Pulls four freight-price tables in the order main, formula, area, sub-area. Each has
            // its own stored time and its own removal pass, and the method returns the sub-area
            // count.
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string lastTime = string.Empty;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                DateTime? fromTime = new DateTime(2014, 01, 01);
                DateTime now = DateTime.Now;
                // Freight prices are cleared only for the current site. The order matters:
                // sub-areas and areas are found through DRARELOR_QUOTE_MAIN. So DRARELOR_QUOTE_MAIN
                // rows must be deleted last, or the earlier subqueries would match nothing.
                if (delete)
                {
                    // The site value comes from the UserCenter helper and is written into each SQL
                    // text. A UseSiteId parameter object built from CompanyId is also passed with
                    // each statement.
                    string useSiteId = dbHelperUser.GetParameter("UseSiteId");
                    // Sub-areas are found through the area ids that this site's main rows hold in
                    // SENDAREAID or DISPAREAID.
                    dbHelperUser.ExecuteNonQuery(@"DELETE FROM DRARELOR_QUOTE_SUBAREA WHERE AREAID IN
                        (SELECT ID FROM DRARELOR_QUOTE_AREAS WHERE ID IN
                        (SELECT SENDAREAID FROM DRARELOR_QUOTE_MAIN WHERE USESITEID=" + useSiteId + @") 
                        OR ID IN(SELECT DISPAREAID FROM DRARELOR_QUOTE_MAIN WHERE USESITEID=" + useSiteId + "))",
                        new IDbDataParameter[] { dbHelperUser.MakeParameter("UseSiteId", BaseSystemInfo.UserInfo.CompanyId) });
                    // Areas are matched through the same two main-row columns, and the main rows
                    // are still present at this step.
                    dbHelperUser.ExecuteNonQuery(@"DELETE FROM DRARELOR_QUOTE_AREAS WHERE ID IN(SELECT SENDAREAID FROM DRARELOR_QUOTE_MAIN
                        WHERE USESITEID=" + useSiteId + ") OR ID IN(SELECT DISPAREAID FROM DRARELOR_QUOTE_MAIN WHERE USESITEID=" + useSiteId + ")",
                        new IDbDataParameter[] { dbHelperUser.MakeParameter("UseSiteId", BaseSystemInfo.UserInfo.CompanyId) });
                    // Formulas are matched by QUOTEID against this site's main-row ids.
                    dbHelperUser.ExecuteNonQuery(@"DELETE FROM DRARELOR_QUOTE_FORMULA WHERE QUOTEID IN 
                        (SELECT ID FROM DRARELOR_QUOTE_MAIN WHERE USESITEID=" + useSiteId + ")",
                        new IDbDataParameter[] { dbHelperUser.MakeParameter("UseSiteId", BaseSystemInfo.UserInfo.CompanyId) });
                    // The main rows go last, once every dependent delete above has used them.
                    dbHelperUser.ExecuteNonQuery(@"DELETE FROM DRARELOR_QUOTE_MAIN WHERE USESITEID=" + useSiteId,
                        new IDbDataParameter[] { dbHelperUser.MakeParameter("UseSiteId", BaseSystemInfo.UserInfo.CompanyId) });
                }

                // 同步运价
                if (!delete)
                {
                    // Each price table reads its own stored time. When delete is set, the main,
                    // formula, area and sub-area pulls all start from the default time.
                    lastTime = manager.GetParameter("System", "DRARELOR_QUOTE_PRICE", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                // SynchronousPriceTable takes no database name, unlike SynchronousTable, and each
                // of the four calls passes true as the last argument.
                records = SynchronousPriceTable("DRARELOR_QUOTE_MAIN", new string[] { "Id" }, fromTime.Value, now,true);
                if (records > 0)
                {
                    manager.SetParameter("System", "DRARELOR_QUOTE_PRICE", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                // The removal pass for the main table runs after its pull, over the same window,
                // whether or not any rows came back.
                DeleteTablePrice("DRARELOR_QUOTE_MAIN_DELETE", new string[] { "Id" }, fromTime.Value, now, "UserCenter", "DRARELOR_QUOTE_MAIN", true);

                // 运价公式
                lastTime = manager.GetParameter("System", "DRARELOR_QUOTE_EXPRESSION", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                // Each later price table resets to the default start and then takes its own stored
                // time unless delete is set. The GetParameter call above runs even when delete is
                // set, so the test combines both conditions.
                fromTime = new DateTime(2014, 01, 01);
                if (!delete && !string.IsNullOrEmpty(lastTime))
                {
                    fromTime = DateTime.Parse(lastTime);
                }
                records = SynchronousPriceTable("DRARELOR_QUOTE_FORMULA", new string[] { "Id" }, fromTime.Value, now, true);
                if (records > 0)
                {
                    manager.SetParameter("System", "DRARELOR_QUOTE_EXPRESSION", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                DeleteTablePrice("DRARELOR_QUOTE_FORMULA_DELETE", new string[] { "Id" }, fromTime.Value, now, "UserCenter", "DRARELOR_QUOTE_FORMULA", true);

                // 行政区域
                lastTime = manager.GetParameter("System", "DRARELOR_QUOTE_AREA", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                fromTime = new DateTime(2014, 01, 01);
                if (!delete && !string.IsNullOrEmpty(lastTime))
                {
                    fromTime = DateTime.Parse(lastTime);
                }
                records = SynchronousPriceTable("DRARELOR_QUOTE_AREAS", new string[] { "Id" }, fromTime.Value, now, true);
                if (records > 0)
                {
                    manager.SetParameter("System", "DRARELOR_QUOTE_AREA", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
                DeleteTablePrice("DRARELOR_QUOTE_AREAS_DELETE", new string[] { "Id" }, fromTime.Value, now, "UserCenter", "DRARELOR_QUOTE_AREAS", true);

                // The sub-area time has its own key, separate from the area key, so the two tables
                // can advance independently.
                lastTime = manager.GetParameter("System", "DRARELOR_QUOTE_AREA_SUB", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                fromTime = new DateTime(2014, 01, 01);
                if (!delete && !string.IsNullOrEmpty(lastTime))
                {
                    fromTime = DateTime.Parse(lastTime);
                }
                // For sub-areas, removal runs before the pull, not after it, and rows are matched
                // on the itemId and areaId pair rather than on Id.
                DeleteTablePrice("DRARELOR_QUOTE_SUBAREA_DELETE", new string[] { "itemId", "areaId" }, fromTime.Value, now, "UserCenter", "DRARELOR_QUOTE_SUBAREA", true);
                records = SynchronousPriceTable("DRARELOR_QUOTE_SUBAREA", new string[] { "Id" }, fromTime.Value, now, true);
                // The sub-area time is advanced on the sub-area pull's own count.
                if (records > 0)
                {
                    manager.SetParameter("System", "DRARELOR_QUOTE_AREA_SUB", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            // Only the sub-area count is returned. Counts from the main, formula and area pulls
            // are not included.
            return records;
        }
        #endregion
        #region public static int SynchronousOrganize(bool delete = false)
        /// <summary>
        /// Pulls the organize table into UserCenter and returns the pull's row count.
        /// </summary>
        public static int SynchronousOrganize(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string lastTime = string.Empty;
            // Default start for this table, earlier than most other methods use.
            DateTime? fromTime = new DateTime(2013, 09, 28);
            string tableName = string.Empty;
            DateTime now = DateTime.Now;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                tableName = BaseOrganizeEntity.TableName;
                if (!delete)
                {
                    // The key has no company suffix, so all companies on this machine share one
                    // organize sync time.
                    lastTime = manager.GetParameter("System", BaseOrganizeEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Passes false as the last argument, where the dictionary pulls pass true.
                records = SynchronousTable(tableName, new string[] { BaseOrganizeEntity.FieldId }, fromTime.Value, now, "UserCenter", false);
                if (records > 0)
                {
                    manager.SetParameter("System", BaseOrganizeEntity.TableName, "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            return records;
        }
        #endregion


        #region public static int SynchronousArea(bool delete = false) 同步行政地区
        /// <summary>
        /// Pulls the area table into UserCenter with the same read, optional wipe, pull and save
        /// steps as SynchronousOrganize.
        /// </summary>
        public static int SynchronousArea(bool delete = false)
        {
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string lastTime = string.Empty;
            // Used when no area time was stored or when delete forces a reload.
            DateTime? fromTime = new DateTime(2014, 01, 01);
            string tableName = string.Empty;
            DateTime now = DateTime.Now;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                tableName = BaseAreaEntity.TableName;
                if (!delete)
                {
                    lastTime = manager.GetParameter("System", BaseAreaEntity.TableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Key column BaseAreaEntity.FieldId and false as the last argument. The shared
                // time advances only when rows came back.
                records = SynchronousTable(tableName, new string[] { BaseAreaEntity.FieldId }, fromTime.Value, now, "UserCenter", false);
                if (records > 0)
                {
                    manager.SetParameter("System", BaseAreaEntity.TableName, "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            return records;
        }
        #endregion

        #region 上海称重货车 public static int SynchronousTruck(bool delete = false) 同步本地货车
        /// <summary>
        /// 同步本地货车
        /// </summary>
        /// <param name="delete"></param>
        /// <returns></returns>
        public static int SynchronousTruck(bool delete = false )
        {
            // Pulls the truck table into the TruckWeight database, while the last-sync time stays
            // in UserCenter.
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            // The existence check is on the TruckWeight database, while the helper below opens
            // UserCenter to read and write the stored time.
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string lastTime = string.Empty;
            string tableName = string.Empty;
            // This table's default start is earlier than those of the other methods.
            DateTime? fromTime = new DateTime(2010, 01, 01);
            DateTime now = DateTime.Now;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            // UserCenter is opened even though the rows go to TruckWeight, because the sync time
            // lives in its parameters.
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                tableName = "DRARELOR_TRUCK";
                if (!delete)
                {
                    lastTime = manager.GetParameter("System", tableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                if (delete)
                {
                    // The wipe uses its own TruckWeight helper, disposed before the pull begins.
                    string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
                    using (IDbHelper dbHelperUp = DbHelperFactory.GetHelper(CurrentDbType.SQLite, connectionString))
                    {
                        // 删除之前下载过的数据
                        dbHelperUp.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                }
                // "TruckWeight" names the target database for the pull.
                records = SynchronousTable(tableName, new string[] { "Id" }, fromTime.Value, now, "TruckWeight", true);
                if (records > 0)
                {
                    // The time is saved under the company-suffixed code, so each company has its
                    // own truck window.
                    manager.SetParameter("System", tableName, "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            return records;
        }
        #endregion

        #region public static int SynchronousItemsDrarelorCurrencyTransfer(bool delete = false) 币种
        /// <summary>
        /// 同步币种
        /// </summary>
        /// <param name="delete"></param>
        /// <returns></returns>
        public static int SynchronousItemsDrarelorCurrencyTransfer(bool delete = false)
        {
            // Pulls the currency-transfer dictionary into UserCenter and returns the pull's row
            // count.
            int records = 0;
            #region 要加载的单据来源于UserCenter数据库
            string userDbFile = Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
            if (!File.Exists(userDbFile))
            {
                return records;
            }
            string lastTime = string.Empty;
            DateTime? fromTime = new DateTime(2014, 01, 01);
            DateTime now = DateTime.Now;
            string tableName = string.Empty;
            string userConnectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            userConnectionString = userConnectionString.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper dbHelperUser = DbHelperFactory.GetHelper(CurrentDbType.SQLite, userConnectionString))
            {
                BaseParameterManager manager = new BaseParameterManager(dbHelperUser, BaseSystemInfo.UserInfo);
                // This table has its own unsuffixed key, separate from the one that
                // SynchronousItems' dictionary tables share.
                tableName = "ItemsDrarelorCurrencyTransfer";
                if (!delete)
                {
                    lastTime = manager.GetParameter("System", tableName, "Synchronous");
                    if (!string.IsNullOrEmpty(lastTime))
                    {
                        fromTime = DateTime.Parse(lastTime);
                    }
                }
                if (delete)
                {
                    dbHelperUser.ExecuteNonQuery("DELETE FROM " + tableName);
                }
                // Uses BaseItemDetailsEntity.FieldId as the key column and false as the last
                // argument.
                records = SynchronousTable(tableName, new string[] { BaseItemDetailsEntity.FieldId }, fromTime.Value, now, "UserCenter", false);
                if (records > 0)
                {
                    // The time advances only when rows came back, so an empty pull retries the
                    // same window next time.
                    manager.SetParameter("System", tableName, "Synchronous", now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            #endregion
            // Returns 0 when UserCenter is missing, otherwise the pull's count.
            return records;
        }
        #endregion
    }
}
