/*
 * Pulls rows changed within a time window into local SQLite database files and keeps, per table, a
 * stored watermark of the last successful sync time. SynchronousDb runs the individual table syncs
 * in a fixed sequence, but only when synchronization is enabled and the machine is online. Each
 * table sync reads its start time from a stored parameter and calls SynchronousTable with a window
 * ending now. It writes the end time back as the new watermark only when the sync succeeds.
 * SynchronousTable maps a logical database name to a file path and connection string, then
 * delegates to an overload that takes the database type and connection string.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DotNet.Utilities;
using DotNet.Business;

using DRARELOR.Scan.Manager;


namespace DRARELOR.JaltaRa
{
    /// <summary>
    /// 说明：同步数据的方法
    /// </summary>
    public partial class Synchronous
    {
        //WantedBill 是要求上车的
        public static int SynchronousWantedBill(bool delete = false)
        {
            int returnValue = 0;
            // Without the user-center database file there is nothing to sync into, so the method
            // returns 0 and leaves the watermark untouched.
            if (!File.Exists(Application.StartupPath + @"\DataBase\DRARELOR.UserCenter.db"))
            {
                return returnValue;
            }
            string tableName = string.Empty;
            string parameterCode = string.Empty;
            // This is the start for a first run or a full resync; the stored watermark replaces it
            // only when one exists and delete is false.
            DateTime? startTime = new DateTime(2010, 1, 1);
            DateTime endTime = DateTime.Now;

            string strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper centerConn = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strSqliteConn))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(centerConn, BaseSystemInfo.UserInfo);
                //同步WANTED_BILL
                tableName = "DRARELOR_WANTED_BILL";
                if (!delete)
                {
                    // The parameter key includes the company id, so each company keeps its own
                    // last-sync time in the same parameter table.
                    parameterCode = parameterManager.GetParameter("System", "DRARELOR_WANTED_BILL", ("Synchronous" + BaseSystemInfo.UserInfo.CompanyId));
                    if (!string.IsNullOrEmpty(parameterCode))
                    {
                        // The stored string was written with BaseSystemInfo.DateTimeFormat; if
                        // DateTime.Parse cannot read it, it throws and the exception reaches the
                        // caller.
                        startTime = DateTime.Parse(parameterCode);
                    }
                }
                // With delete set, the start stays at the 2010 default, the table is emptied
                // first, and the whole range is pulled again.
                if (delete)//全部一次同步
                {
                    strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
                    using (IDbHelper centerplusConn = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strSqliteConn))
                    {
                        centerplusConn.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                }
                // endTime is captured once before this call, so the watermark saved afterwards
                // equals the upper bound of the window that was actually synced.
                returnValue = SynchronousTable(tableName, new string[] { "Id" }, startTime.Value, endTime, "UserCenter");
                // The watermark advances only when rows came back; a result of 0 or below makes
                // the next run start again from the same point.
                if (returnValue > 0)
                {
                    parameterManager.SetParameter("System", "DRARELOR_WANTED_BILL", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }
                strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
                using (IDbHelper centerplusConn11 = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strSqliteConn))
                {
                    // Removes rows whose CREATE_DATE is more than 15 days before local now, using
                    // the difference of Julian day numbers. For example, a row created 16 days ago
                    // gives 16 > 15 and is removed. This runs after every sync, including a full
                    // one.
                    centerplusConn11.ExecuteNonQuery("delete from " + tableName + " where (julianday(strftime('%Y-%m-%d %H:%M',datetime('now','localtime')))-julianday(datetime([CREATE_DATE]))) > 15");
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 同步快递拦截 DRARELOR_INTERCEPT、DRARELOR_PROMISING
        /// </summary>
        /// <returns></returns>
        public static int SynchronousCommitInterceptors(bool delete = false)
        {
            int returnValue = 0;
            if (!File.Exists(Application.StartupPath + @"\DataBase\DRARELOR.UserCenter.db"))
            {
                return returnValue;
            }
            // With no stored watermark the window covers the last ten days, matching the ten-day
            // retention applied to the local table below.
            DateTime? startTime = DateTime.Now.AddDays(-10);
            DateTime endTime = DateTime.Now;
            string tableName = "AdditionalService";
            //连本地数据库

            string strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper centerplusConn = DbHelperFactory.GetHelper(CurrentDbType.SQLite, strSqliteConn))
            {
                BaseParameterManager parameterManager = new BaseParameterManager(centerplusConn, BaseSystemInfo.UserInfo);
                if (!delete)
                {
                    // Unlike the wanted-bill watermark, this key does not include the company id.
                    string parameterCode = parameterManager.GetParameter("System", tableName, "Synchronous");
                    if (!string.IsNullOrEmpty(parameterCode))
                    {
                        startTime = DateTime.Parse(parameterCode);
                    }

                    // Local rows last modified more than ten days ago are dropped before new data
                    // arrives.
                    centerplusConn.ExecuteNonQuery("delete from " + tableName + " where GMTMODIFIED < datetime('now','localtime','-10 days')");
                }
                else
                {
                    centerplusConn.ExecuteNonQuery("delete from " + tableName);
                }

                // Both source tables are keyed on ID plus TYPE and are synced with delete false,
                // so existing local rows are not cleared by these calls.
                int rows = SynchronousTable("DRARELOR_INTERCEPT", new string[] { "ID", "TYPE" }, startTime.Value, endTime, "UserCenter", false);
                int rows2 = SynchronousTable("DRARELOR_PROMISING", new string[] { "ID", "TYPE" }, startTime.Value, endTime, "UserCenter", false);
                // A negative count from either call marks failure; zero rows still count as
                // success, so the watermark moves forward even when nothing changed.
                if (rows2 < 0 || rows < 0)
                {
                    returnValue = -1;
                }
                else
                {
                    returnValue = 1;
                }

                if (returnValue > 0)
                {
                    parameterManager.SetParameter("System", tableName, "Synchronous", endTime.ToString(BaseSystemInfo.DateTimeFormat));
                }

                // The local table is reloaded into WarnBillManager on every run, whether the sync
                // succeeded or failed.
                WarnBillManager.InitData(centerplusConn.Fill("select * from AdditionalService"));
            }
            return returnValue;
        }

        /// <summary>
        /// 数据初始化
        /// </summary>
        public static void SynchronousDb()
        {
            // Both checks must pass: synchronization enabled in settings and an internet
            // connection available.
            if (!BaseSystemInfo.Synchronous)
            {
                return;
            }
            if (!BaseSystemInfo.OnInternet)
            {
                return;
            }
            try
            {
                // An exception from any step skips every step after it, and Synchronized is not
                // set to true.
                SynchronousItems();
                SynchronousUser();
                SynchronousGoodsPayment();
                SynchronousItemsDrarelorCurrencyTransfer();
                SynchronousPrice();
                SynchronousTruck();
                SynchronousCommitInterceptors();
                SynchronousOrganize();//组织机构
                SynchronousArea();// 行政区域
                BaseSystemInfo.Synchronized = true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so callers see no error.
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
            }
        }

        /// <summary>
        /// 同步表函数（加强版）
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="startTime">读取修改时间开始</param>
        /// <param name="endTime">读取修改时间结束</param>
        /// <param name="toDataBase">写入的本地数据库（UserCenter、Bill、TruckWeight）</param>
        /// <returns>同步行数</returns>
        public static int SynchronousTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, string toDataBase, bool delete = true)
        {
            int returnValue = 0;
            string strSqliteConn = string.Empty;
            string localPath = string.Empty;
            CurrentDbType currentDbType = CurrentDbType.SQLite;
            // Only UserCenter, Bill and TruckWeight are recognized; any other name leaves
            // localPath empty, the existence check fails, and 0 is returned.
            if (toDataBase.Equals("UserCenter"))
            {
                strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
                localPath = Application.StartupPath + @"\DataBase\DRARELOR.UserCenter.db";

            }
            else if (toDataBase.Equals("Bill"))
            {
                localPath = Application.StartupPath + @"\DataBase\DRARELOR.Bill.db";
                // The connection opens DRARELOR.BILL.db while the existence check uses
                // DRARELOR.Bill.db. The two only name the same file on a case-insensitive file
                // system.
                strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
            }
            else if (toDataBase.Equals("TruckWeight"))
            {
                localPath = Application.StartupPath + @"\DataBase\DRARELOR.TruckWeight.db";
                strSqliteConn = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                strSqliteConn = strSqliteConn.Replace("{StartupPath}", Application.StartupPath);
            }

            // The sync into a database runs only when its file is already present.
            if (!File.Exists(localPath))
            {
                return returnValue;
            }
            // The delete flag is passed on unchanged; its effect depends on the overload.
            return SynchronousTable(tableName, primaryKeys, startTime, endTime, currentDbType, strSqliteConn, delete);
        }

    }
}
