/*
 * Pulls tables from a central service into local SQLite databases, with one public method per data
 * area: goods payment settings, customers, freight quotes with their expression and zone tables,
 * and organisations. Each method opens the UserCenter database and reads the last successful sync
 * time, which is stored as a parameter, or falls back to a fixed early date. It can clear the
 * local rows first, then hands the table to SynchronousTable and stores the current time only when
 * that call returns a positive count. The quote method also passes each live table with its
 * _DELETED counterpart to DeleteTable. Every helper it opens is disposed in a finally block, so
 * exceptions propagate after cleanup.
 */
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Data;
using System.IO;
using System.Web;
using DRARELOR.WayBill;

namespace DRARELOR.TelmeRen
{
    public partial class Synchronous
    {

        /// <summary>
        /// 同步货品
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SynchronousGoodsPayment(string downloadUrl = null, bool delete = false)
        {
            int returnValue = 0;
            // The {StartupPath} token is replaced by the application folder, so the database is
            // looked up under DataBase beside the executable.
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", FileManage.StartupPath);
            // FailIfMissing=false lets SQLite create an empty file on open, so this existence
            // check is what stops a run against a database that is not there; the method then
            // reports 0.
            if (!System.IO.File.Exists(FileManage.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return returnValue;
            }
            //同步数据开始时间
            DateTime? startTime = new DateTime(2015, 6, 1);
            // The same name serves as the source table, the target table in the Bill database, and
            // the parameter code under which the sync time is kept.
            string sourceTableName = "BASE_GOODSPAYMENT_SETTING";
            // The UserCenter helper here only holds the sync-time parameter; the data itself lands
            // in the Bill database.
            IDbHelper dbHelperUC = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString);
            try
            {
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelperUC, GlobalVariavle.CurrentUserInfo);
                // Checked inside the try so the UserCenter helper opened above is still disposed
                // when the method returns 0 here.
                if (!System.IO.File.Exists(FileManage.StartupPath + "\\DataBase\\DRARELOR.Bill.db"))
                {
                    return returnValue;
                }

                // On an incremental run the stored time replaces the fixed start date; when
                // nothing is stored yet the fixed date is kept, so the first run pulls everything
                // from that date on.
                if (!delete)
                {
                    //加载最后一次同步时间
                    string syncTime = baseParameterManager.GetParameterValue("System", sourceTableName, "Synchronous");
                    if (!string.IsNullOrEmpty(syncTime))
                    {
                        // The value was written with BaseSystemInfo.DateTimeFormat; DateTime.Parse
                        // throws FormatException on text it cannot read, and that exception leaves
                        // the method after the helper is disposed.
                        startTime = DateTime.Parse(syncTime);
                    }
                }

                // A delete run never reads the stored time, so the start stays at the fixed date
                // and the emptied table is refilled from the beginning.
                if (delete)
                {
                    string connectionStringBILL = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    connectionStringBILL = connectionStringBILL.Replace("{StartupPath}", FileManage.StartupPath);
                    // A separate helper is needed because this table lives in the Bill database,
                    // not in UserCenter; it is disposed right after the DELETE, before the
                    // download starts.
                    IDbHelper dbHelperBILL = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionStringBILL);
                    try
                    {
                        //清除本地远程数据
                        dbHelperBILL.ExecuteNonQuery("DELETE FROM " + sourceTableName);
                    }
                    finally
                    {
                        if (dbHelperBILL != null) dbHelperBILL.Dispose();
                    }
                }
                // Source and target tables share one name; the final flag passed here is the
                // negation of delete.
                returnValue = SynchronousTable(downloadUrl, "UserCenter", sourceTableName, new string[] { "Id" }, startTime, "Bill", sourceTableName, 10000, !delete);
                //记录参数最后一次执行时间
                if (returnValue > 0)
                {
                    // Written only when rows came back: if the pull returns 0 the stored time is
                    // left as it was, so the next run asks again from the same point. The time is
                    // taken after the pull finishes.
                    baseParameterManager.SetParameterValue("System", sourceTableName, "Synchronous", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            finally
            {
                if (dbHelperUC != null) dbHelperUC.Dispose();
            }
            // Returns the count from SynchronousTable, or 0 when either database file is missing.
            return returnValue;
        }

        /// <summary>
        /// 加载客户信息
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SynchronousCustomer(string downloadUrl = null, bool delete = false)
        {
            int returnValue = 0;
            string sourceTableName;
            DateTime? startTime;
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", FileManage.StartupPath);
            if (!System.IO.File.Exists(FileManage.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return returnValue;
            }

            // Both the customer rows and the sync-time parameter live in UserCenter, so one helper
            // serves the whole method.
            IDbHelper dbHelperUC = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString);
            try
            {
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelperUC, GlobalVariavle.CurrentUserInfo);
                {
                    sourceTableName = "BASECUSTOMER";

                    //加载客户信息
                    startTime = new DateTime(2014, 1, 1);
                    // The stored time is read and later written under the organisation table name
                    // with the current company id appended, so each company on the machine keeps
                    // its own value; the read here and the write below must use the same key.
                    if (!delete)
                    {
                        //加载最后一次同步时间
                        string syncTime = baseParameterManager.GetParameterValue("System", BaseOrganizeEntity.TableName, "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId);
                        if (!string.IsNullOrEmpty(syncTime))
                        {
                            startTime = DateTime.Parse(syncTime);
                        }
                    }

                    if (delete)
                    {
                        // Clears the whole customer table in UserCenter, for every company, before
                        // the full reload.
                        dbHelperUC.ExecuteNonQuery("DELETE FROM " + sourceTableName);
                    }

                    // Here the final flag is delete itself, passed straight through.
                    returnValue = SynchronousTable(downloadUrl, "UserCenter", sourceTableName, new string[] { "Id" }, startTime, "UserCenter", sourceTableName, 3000, delete);
                    //记录参数最后一次执行时间
                    if (returnValue > 0)
                    {
                        baseParameterManager.SetParameterValue("System", BaseOrganizeEntity.TableName, "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                    }
                }
            }
            finally
            {
                if (dbHelperUC != null) dbHelperUC.Dispose();
            }
            return returnValue;
        }

        /// <summary>
        /// 同步筐价
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SynchronousPrice(string downloadUrl = null, bool delete = false)
        {
            int returnValue = 0;
            string sourceTableName;
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", FileManage.StartupPath);
            if (!System.IO.File.Exists(FileManage.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return returnValue;
            }
            IDbHelper dbHelperUC = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString);
            try
            {
                DateTime? startTime;
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelperUC, GlobalVariavle.CurrentUserInfo);
                // syncTime is reused by all four sections below; each one reassigns it before use.
                string syncTime = string.Empty;

                #region 加载价格数据

                startTime = new DateTime(2014, 1, 1);
                // Only this first section skips the read under delete; the three later sections
                // read their stored times but ignore them when delete is set.
                if (!delete)
                {
                    //加载最后一条数据的同步时间
                    syncTime = baseParameterManager.GetParameterValue("System", "DRARELOR_QUOTE_PRICE", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId);
                    if (!string.IsNullOrEmpty(syncTime))
                    {
                        startTime = DateTime.Parse(syncTime);
                    }
                }

                if (delete)
                {
                    //清除相关数据
                    string siteIdParameter = dbHelperUC.GetParameter("SiteId");
                    // The deletes run child-first: zone detail rows, then zones, then expressions,
                    // and quote rows last. The first three find their rows through subqueries on
                    // DRARELOR_QUOTE_PRICE, so deleting quotes first would leave those subqueries
                    // empty and the related rows behind. A zone goes when it is either the send or
                    // the dispatch zone of one of this company's quotes; the SiteId placeholder
                    // appears twice but is bound by one parameter.
                    dbHelperUC.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_AREA_SUB WHERE AREA_ID IN (SELECT ID FROM DRARELOR_QUOTE_AREA WHERE ID IN(SELECT SEND_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteIdParameter + ") OR ID IN(SELECT DISP_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteIdParameter + "))", new IDbDataParameter[] { dbHelperUC.MakeParameter("SiteId", GlobalVariavle.CurrentUserInfo.CompanyId) });
                    dbHelperUC.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_AREA WHERE ID IN(SELECT SEND_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteIdParameter + ") OR ID IN(SELECT DISP_AREA_ID FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteIdParameter + ")", new IDbDataParameter[] { dbHelperUC.MakeParameter("SiteId", GlobalVariavle.CurrentUserInfo.CompanyId) });
                    dbHelperUC.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_EXPRESSION WHERE QUOTE_ID IN (SELECT ID FROM DRARELOR_QUOTE_PRICE WHERE  SITE_ID=" + siteIdParameter + ")", new IDbDataParameter[] { dbHelperUC.MakeParameter("SiteId", GlobalVariavle.CurrentUserInfo.CompanyId) });
                    // Only quote rows whose SITE_ID equals the current company id are removed, so
                    // other companies' quotes stay.
                    dbHelperUC.ExecuteNonQuery("DELETE FROM DRARELOR_QUOTE_PRICE WHERE SITE_ID=" + siteIdParameter, new IDbDataParameter[] { dbHelperUC.MakeParameter("SiteId", GlobalVariavle.CurrentUserInfo.CompanyId) });
                }

                sourceTableName = "DRARELOR_QUOTE_PRICE";
                // Pulled from the ZTM source into UserCenter. returnValue is overwritten by each
                // later section, so the method ends up returning only the last table's count.
                returnValue = SynchronousTable(downloadUrl, "ZTM", sourceTableName, new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_PRICE", 2000, true);
                //更新进度
                if (returnValue > 0)
                {
                    // Keyed per company like the read above; each of the four tables keeps its own
                    // stored time.
                    baseParameterManager.SetParameterValue("System", "DRARELOR_QUOTE_PRICE", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                // DeleteTable gets the _DELETED table as source and the live quote table as
                // target, with the same start time the pull used, because startTime still holds
                // the value from before the new time was stored.
                DeleteTable(downloadUrl, "ZTM", "DRARELOR_QUOTE_PRICE_DELETED", new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_PRICE", 2000, true);
                #endregion

                #region 加载加价表明细数据

                //加载最后一条数据的同步时间
                syncTime = baseParameterManager.GetParameterValue("System", "DRARELOR_QUOTE_EXPRESSION", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId);
                // The fixed date is assigned after the read, so an empty stored value falls back
                // to it.
                startTime = new DateTime(2014, 1, 1);
                if (!delete && !string.IsNullOrEmpty(syncTime))
                {
                    startTime = DateTime.Parse(syncTime);
                }

                sourceTableName = "DRARELOR_QUOTE_EXPRESSION";
                // Same pattern as the quote section: pull, store the time only on a positive
                // count, then pass the _DELETED table to DeleteTable.
                returnValue = SynchronousTable(downloadUrl, "ZTM", sourceTableName, new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_EXPRESSION", 2000, true);
                //更新进度
                if (returnValue > 0)
                {
                    baseParameterManager.SetParameterValue("System", "DRARELOR_QUOTE_EXPRESSION", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                DeleteTable(downloadUrl, "ZTM", "DRARELOR_QUOTE_EXPRESSION_DELETED", new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_EXPRESSION", 2000, true);
                #endregion

                #region 加载片区信息数据

                //加载最后一条数据的同步时间
                syncTime = baseParameterManager.GetParameterValue("System", "DRARELOR_QUOTE_AREA", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId);
                // The zone table gets its own stored time, independent of quotes and expressions.
                startTime = new DateTime(2014, 1, 1);
                if (!delete && !string.IsNullOrEmpty(syncTime))
                {
                    startTime = DateTime.Parse(syncTime);
                }

                sourceTableName = "DRARELOR_QUOTE_AREA";
                returnValue = SynchronousTable(downloadUrl, "ZTM", sourceTableName, new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_AREA", 2000, true);
                //更新进度
                if (returnValue > 0)
                {
                    baseParameterManager.SetParameterValue("System", "DRARELOR_QUOTE_AREA", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                DeleteTable(downloadUrl, "ZTM", "DRARELOR_QUOTE_AREA_DELETED", new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_AREA", 2000, true);
                #endregion

                #region 加载片区明细信息数据

                //加载最后一条数据的同步时间
                syncTime = baseParameterManager.GetParameterValue("System", "DRARELOR_QUOTE_AREA_SUB", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId);
                // Zone detail rows follow the same pattern and are the last table processed.
                startTime = new DateTime(2014, 1, 1);
                if (!delete && !string.IsNullOrEmpty(syncTime))
                {
                    startTime = DateTime.Parse(syncTime);
                }

                sourceTableName = "DRARELOR_QUOTE_AREA_SUB";
                returnValue = SynchronousTable(downloadUrl, "ZTM", sourceTableName, new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_AREA_SUB", 2000, true);
                //更新进度
                if (returnValue > 0)
                {
                    baseParameterManager.SetParameterValue("System", "DRARELOR_QUOTE_AREA_SUB", "Synchronous" + GlobalVariavle.CurrentUserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }

                DeleteTable(downloadUrl, "ZTM", "DRARELOR_QUOTE_AREA_SUB_DELETED", new string[] { "Id" }, startTime, "UserCenter", "DRARELOR_QUOTE_AREA_SUB", 2000, true);
                #endregion
            }
            finally
            {
                // Disposed even when a parse or a sync call throws part-way, in which case later
                // sections never run.
                if (dbHelperUC != null) dbHelperUC.Dispose();
            }
            // Returns the zone detail count from the last section; positive counts from the
            // earlier tables are not reflected here.
            return returnValue;
        }

        /// <summary>
        /// 组织机构信息
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int SynchronousOrganize(string downloadUrl = null, bool delete = false)
        {
            int returnValue = 0;
            string sourceTableName;
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            connectionString = connectionString.Replace("{StartupPath}", FileManage.StartupPath);
            if (!System.IO.File.Exists(FileManage.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                return returnValue;
            }
            // Set before the try, so a delete run keeps this fixed date as its start.
            DateTime? startTime = new DateTime(2014, 1, 1);
            IDbHelper dbHelperUC = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString);
            try
            {
                BaseParameterManager baseParameterManager = new BaseParameterManager(dbHelperUC, GlobalVariavle.CurrentUserInfo);
                string syncTime;
                {
                    sourceTableName = BaseOrganizeEntity.TableName;

                    if (!delete)
                    {
                        // This key has no company id suffix, so every company on the machine
                        // shares one organisation sync time.
                        syncTime = baseParameterManager.GetParameterValue("System", BaseOrganizeEntity.TableName, "Synchronous");

                        if (!string.IsNullOrEmpty(syncTime))
                        {
                            startTime = DateTime.Parse(syncTime);
                        }
                    }

                    if (delete)
                    {
                        // Empties the organisation table in UserCenter before the full reload.
                        dbHelperUC.ExecuteNonQuery("DELETE FROM " + sourceTableName);
                    }

                    // The key column comes from BaseOrganizeEntity.FieldId rather than a literal,
                    // and the final flag is false whatever delete says.
                    returnValue = SynchronousTable(downloadUrl, "UserCenter", sourceTableName, new string[] { BaseOrganizeEntity.FieldId }, startTime, "UserCenter", BaseOrganizeEntity.TableName, 3000, false);
                    //记录参数最后一次执行时间
                    if (returnValue > 0)
                    {
                        // Stored under the same unsuffixed key that was read above.
                        baseParameterManager.SetParameterValue("System", BaseOrganizeEntity.TableName, "Synchronous", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                    }

                }
            }
            finally
            {
                if (dbHelperUC != null) dbHelperUC.Dispose();
            }
            // Returns the SynchronousTable count, or 0 when the UserCenter file is missing.
            return returnValue;
        }

    }
}
