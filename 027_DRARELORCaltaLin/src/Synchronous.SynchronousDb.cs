/*
 * Keeps tables in local SQLite database files under the application's DataBase folder in step, one
 * time window per run. SynchronousTable maps a logical database name to a file path and connection
 * string, and only when that file exists does it pass the work to an overload that takes an
 * explicit connection string. SynchronousWantedBill drives one table with a per-company watermark
 * kept as a system parameter: it reads the last sync time, optionally empties the table, syncs
 * from that time to now, stores now as the new watermark, then prunes old rows. SynchronousDb is
 * the guarded entry point for user synchronization.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.CaltaLin
{
	/// <summary>
	/// 同步数据
	/// </summary>

	public partial class Synchronous
	{

		/// <summary>
		/// Refreshes the local DRARELOR_WANTED_BILL table and returns the count reported by the table
		/// sync, or 0 when the local database file does not exist. With delete set, the table is
		/// emptied first and a full resync runs from 2010-01-01.
		/// </summary>
		public static int SynchronousWantedBill(bool delete = false)
		{
			int num = 0;
			string dbFilePath = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
			// A missing file means there is nothing to sync, so the method returns 0 without
			// opening a connection.
			bool flag = !File.Exists(dbFilePath);
			int result;
			if (flag)
			{
				result = num;
			}
			else
			{
				string tableName = string.Empty;
				string lastModifiedOn = string.Empty;
				// Fallback start of the window, used when delete is set or no watermark has been
				// stored yet.
				DateTime? dateTime = new DateTime?(new DateTime(2010, 1, 1));
				// Captured once so the same instant ends the sync window and becomes the stored
				// watermark, and the next incremental run starts exactly there.
				DateTime now = DateTime.Now;
				string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
				connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
				using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString))
				{
					BaseParameterManager baseParameterManager = new BaseParameterManager(helper, BaseSystemInfo.UserInfo);
					tableName = "DRARELOR_WANTED_BILL";
					if (!delete)
					{
						// The key includes the company id, so each company keeps its own watermark
						// in the same database.
						lastModifiedOn = baseParameterManager.GetParameter("System", "DRARELOR_WANTED_BILL", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
						if (!string.IsNullOrEmpty(lastModifiedOn))
						{
							// DateTime.Parse throws on text it cannot read, and that exception
							// leaves this method uncaught.
							dateTime = new DateTime?(DateTime.Parse(lastModifiedOn));
						}
					}
					if (delete)
					{
						dbFilePath = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
						connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
						connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
						using (IDbHelper helper2 = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString))
						{
							// Emptying happens before the sync, so the full resync from 2010
							// refills the table instead of adding to it.
							helper2.ExecuteNonQuery("DELETE FROM " + tableName);
						}
					}
					num = SynchronousTable(tableName, new string[]
					{
						"Id"
					}, dateTime.Value, now, "UserCenter", true);
					if (num > 0)
					{
                        // The watermark advances only when the sync reports rows. A count of 0
                        // keeps the old time, so the next run asks for the same start again.
                        baseParameterManager.SetParameter("System", "DRARELOR_WANTED_BILL", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, now.ToString(BaseSystemInfo.DateTimeFormat));
					}
					dbFilePath = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
					connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
					connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
					using (IDbHelper helper3 = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, connectionString))
					{
                        // Runs on every call, whatever the delete flag or count. The julianday
                        // difference is in days, with local time truncated to the minute: a row
                        // created 16 days ago gives about 16 > 15 and is removed, while one from
                        // 15 days ago is kept.
                        helper3.ExecuteNonQuery("delete from " + tableName + " where (julianday(strftime('%Y-%m-%d %H:%M',datetime('now','localtime')))-julianday(datetime([CREATE_DATE]))) > 15");
					}
				}
				result = num;
			}
            return result;
        }

		public static void SynchronousDb()
		{
			// Both flags must be true. Otherwise nothing runs and Synchronized is left untouched.
			if (BaseSystemInfo.Synchronous)
			{
				if (BaseSystemInfo.OnInternet)
				{
					try
					{
					    SynchronousUser(false);
					    // Set only when SynchronousUser returns normally.
					    BaseSystemInfo.Synchronized = true;
					}
					catch (Exception ex)
					{
						// Errors are logged and swallowed, which leaves Synchronized as it was.
						FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
					}
				}
			}
		}

		public static int SynchronousTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, string toDataBase, bool delete = true)
		{
			int num = 0;
			string connectionString = string.Empty;
			string dbFilePath = string.Empty;
            CurrentDbType currentDbType = CurrentDbType.Sqlite;
			// Equals here is ordinal and case-sensitive, so only these exact names select a file.
			// Any other name leaves the path and connection string empty.
			if (toDataBase.Equals("UserCenter"))
			{
				connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
				connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
				dbFilePath = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db";
			}
			else
			{
				if (toDataBase.Equals("Bill"))
				{
					dbFilePath = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.Bill.db";
					connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.BILL.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
					connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
				}
				else
				{
					if (toDataBase.Equals("TruckWeight"))
					{
						dbFilePath = System.Windows.Forms.Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
						connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
						connectionString = connectionString.Replace("{StartupPath}", System.Windows.Forms.Application.StartupPath);
					}
				}
			}
			int result;
			if (!File.Exists(dbFilePath))
			{
				result = num;
			}
			else
			{
				// The same bounds, keys and delete flag are forwarded, together with the SQLite
				// type and the resolved connection string.
				result = SynchronousTable(tableName, primaryKeys, startTime, endTime, currentDbType, connectionString, delete);
			}
			return result;
		}
	
	}
}
