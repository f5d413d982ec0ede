/*
 * Keeps per-day counts of entered bills in a local SQLite database, keyed by the current user's
 * company code and a calendar day, and reads them back over a date range for a report. It also
 * checks goods and order type names against tables in the user-center database, maps an order type
 * name to its code, and fills a DevExpress combo box with goods type names. A
 * province-city-district table is built from cached area lists and held in the HttpRuntime cache
 * under "AreaDt" for one day. Locked bills with picture links come from GetJavaDynamicData. SMS
 * option check states are read from DRARELOR_SITE_CK_STATE and written to it, and both writers share
 * BuildSmsInsertText.
 */
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Caching;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.EnumType;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
	public partial class CommonValidate
	{
		/// <summary>
		/// Adds count to, or subtracts it from, ENTER_COUNT on the rows for the current company
		/// code and the given day; addOrSub of 1 adds and any other value subtracts. It returns
		/// true only when at least one row changed and the commit ran. A day with no row is not
		/// created here, since rows are added by InsertEnterCount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool UpdateEnterCountByDate(DateTime? date, int count, int addOrSub = 1)
		{
			// A null date falls back to two months before now, while Exsit falls back to today.
			if (date == null)
			{
				date = new DateTime?(DateTime.Now.AddMonths(-2));
			}
			using (SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
			{
				// The day is matched by comparing strftime strings, so month and day are
				// zero-padded to two digits: month 3 and day 7 become '03' and '07', and the year
				// is used as is. The company code goes in as a parameter; the sign, count, date
				// parts and table name are formatted into the text.
				string sqlText = string.Format("UPDATE {6} SET ENTER_COUNT=ENTER_COUNT{0}{1} WHERE CREATESITE={2} AND strftime('%Y',ENTER_DATE)='{3}' AND strftime('%m',ENTER_DATE)='{4}' AND strftime('%d',ENTER_DATE)='{5}';", new object[]
				{
					(addOrSub != 1) ? "-" : "+",
					count,
					dbHelper.GetParameter("CREATESITE"),
					date.Value.Year,
					(date.Value.Month < 10) ? ("0" + date.Value.Month) : date.Value.Month.ToString(),
					(date.Value.Day < 10) ? ("0" + date.Value.Day) : date.Value.Day.ToString(),
					DRARELOR_ENTER_BILL_LOGEntity.TableName
				});
				IDbDataParameter[] dbParameters = new IDbDataParameter[]
				{
					dbHelper.MakeParameter("CREATESITE", BaseSystemInfo.UserInfo.CompanyCode)
				};
				bool result;
				try
				{
					dbHelper.BeginTransaction();
					if (dbHelper.ExecuteNonQuery(sqlText, dbParameters) > 0)
					{
						dbHelper.CommitTransaction();
						// Returning inside the using block still disposes the helper after the
						// commit.
						return true;
					}
				}
				catch (Exception ex)
				{
					// On an exception the update is rolled back and logged, and the caller sees
					// false just as when no row matched.
					dbHelper.RollbackTransaction();
					LogUtil.WriteException(ex);
					result = false;
					return result;
				}
				result = false;
				return result;
			}
		}

		/// <summary>
		/// Adds one log row through DRARELOR_ENTER_BILL_LOGManager over a SQLite helper. Success
		/// means Add returned a non-empty string. Exceptions are logged and reported as false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InsertEnterCount(DRARELOR_ENTER_BILL_LOGEntity enterBillLogEntity)
		{
			using (IDbHelper dbhelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
			{
				DRARELOR_ENTER_BILL_LOGManager drarelor_ENTER_BILL_LOGManager = new DRARELOR_ENTER_BILL_LOGManager(dbhelper);
				try
				{
					if (drarelor_ENTER_BILL_LOGManager.Add(enterBillLogEntity, true, true).Length > 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception ex)
				{
					LogUtil.WriteException(ex);
					return false;
				}
			}
		}

		/// <summary>
		/// True when any row in the enter-bill log falls on the given day, with null meaning today.
		/// Unlike the update, the count is not narrowed by company code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Exsit(DateTime? date)
		{
			if (date == null)
			{
				date = new DateTime?(DateTime.Now);
			}
			string cmdText = string.Format("SELECT COUNT(1) FROM {0} WHERE strftime('%Y',ENTER_DATE)='{1}' AND strftime('%m',ENTER_DATE)='{2}' AND strftime('%d',ENTER_DATE)='{3}';", new object[]
			{
				DRARELOR_ENTER_BILL_LOGEntity.TableName,
				date.Value.Year,
				(date.Value.Month < 10) ? ("0" + date.Value.Month) : date.Value.Month.ToString(),
				(date.Value.Day < 10) ? ("0" + date.Value.Day) : date.Value.Day.ToString()
			});
			// COUNT(1) comes back as an object scalar and is converted to int before the
			// comparison.
			return Convert.ToInt32(DbHelperFactory.GetHelper(CurrentDbType.SQLite, DrarelorDataBaseUtil.DrarelorBillSqliteConnection).ExecuteScalar(cmdText)) > 0;
		}

		/// <summary>
		/// Returns ENTER_COUNT as BillCount and ENTER_DATE as EnterTime for the current company
		/// between startDate and the day after enbDate, grouped by ENTER_DATE. Any exception is
		/// logged and gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable InitEnterReportData(string startDate, string enbDate)
		{
			try
			{
				string cmdText = "SELECT ENTER_COUNT AS BillCount , [ENTER_DATE] AS EnterTime from DRARELOR_ENTER_BILL_LOG WHERE CREATESITE ={0} AND ENTER_DATE BETWEEN {1} AND {2} GROUP BY ENTER_DATE";
				SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
				object[] args = new object[]
				{
					dbHelper.GetParameter("CREATESITE"),
					dbHelper.GetParameter("STARTDATE"),
					dbHelper.GetParameter("ENDDATE")
				};
				cmdText = string.Format(cmdText, args);
				IDbDataParameter[] dbParameters = new IDbDataParameter[]
				{
					dbHelper.MakeParameter("CREATESITE", BaseSystemInfo.UserInfo.CompanyCode),
					dbHelper.MakeParameter("STARTDATE", startDate),
					dbHelper.MakeParameter("ENDDATE", Convert.ToDateTime(enbDate).AddDays(1.0).ToString(BaseSystemInfo.DateFormat))
				};
				return dbHelper.ExecuteDataTable(cmdText, dbParameters);
			}
			catch (Exception ex)
			{
				LogUtil.WriteException(ex);
			}
			return null;
		}

		/// <summary>
		/// Acts only on a ComboBoxEdit and leaves any other control untouched. It loads goods type
		/// names in sort-code order from the user-center database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void BindDataToCmb(BaseControl control)
		{
			ComboBoxEdit comboBoxEdit = control as ComboBoxEdit;
			if (comboBoxEdit == null)
			{
				return;
			}
			using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BaseSystemInfo.UserCenterDbConnection))
			{
				DataTable dataTable = dbHelper.ExecuteDataTable(string.Format("SELECT {2} FROM {0} ORDER BY {1}", ITEMSGOODSTYPEEntity.TableName, ITEMSGOODSTYPEEntity.FieldSortCode, ITEMSGOODSTYPEEntity.FieldITEMNAME));
				// The items are cleared on both paths, so an empty table leaves the picker empty
				// and no earlier names remain.
				if (dataTable.Rows.Count > 0)
				{
					comboBoxEdit.Properties.Items.Clear();
					foreach (DataRow dataRow in dataTable.Rows)
					{
						comboBoxEdit.Properties.Items.Add(dataRow[ITEMSGOODSTYPEEntity.FieldITEMNAME]);
					}
					return;
				}
				comboBoxEdit.Properties.Items.Clear();
			}
		}

		/// <summary>
		/// True when the goods type table has a row whose item name equals the given name exactly.
		/// Null or empty input and any query error give false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Goods_NameRule(string GOODS_NAME)
		{
			if (string.IsNullOrEmpty(GOODS_NAME))
			{
				return false;
			}
			using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BaseSystemInfo.UserCenterDbConnection))
			{
				try
				{
					// The format slots are {0} the table, {1} the sort field, {2} and {3} the item
					// name column, and {4} the parameter placeholder for the compared value.
					string sqlText = string.Format("SELECT {2} FROM {0} where {3} = {4} ORDER BY {1}", new object[]
					{
						ITEMSGOODSTYPEEntity.TableName,
						ITEMSGOODSTYPEEntity.FieldSortCode,
						ITEMSGOODSTYPEEntity.FieldITEMNAME,
						ITEMSGOODSTYPEEntity.FieldITEMNAME,
						dbHelper.GetParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME)
					});
					IDbDataParameter[] dbParameters = new IDbDataParameter[]
					{
						dbHelper.MakeParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME, GOODS_NAME)
					};
					if (dbHelper.ExecuteDataTable(sqlText, dbParameters).Rows.Count > 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Runs the same exact-name check as Goods_NameRule, but against the order type table. The
		/// column names come from the ITEMSGOODSTYPEEntity field constants.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool orderTypeRule(string orderType)
		{
			if (string.IsNullOrEmpty(orderType))
			{
				return false;
			}
			using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BaseSystemInfo.UserCenterDbConnection))
			{
				try
				{
					string sqlText = string.Format("SELECT {2} FROM {0} where {3} = {4} ORDER BY {1}", new object[]
					{
						ITEMSORDERTYPEEntity.TableName,
						ITEMSORDERTYPEEntity.FieldSortCode,
						ITEMSGOODSTYPEEntity.FieldITEMNAME,
						ITEMSGOODSTYPEEntity.FieldITEMNAME,
						dbHelper.GetParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME)
					});
					IDbDataParameter[] dbParameters = new IDbDataParameter[]
					{
						dbHelper.MakeParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME, orderType)
					};
					if (dbHelper.ExecuteDataTable(sqlText, dbParameters).Rows.Count > 0)
					{
						return true;
					}
					return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Returns the item code of the first row, in sort-code order, whose item name matches
		/// orderTypeName. It returns "1" when no row matches or when the query throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string orderTypeCode(string orderTypeName)
		{
			using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, BaseSystemInfo.UserCenterDbConnection))
			{
				try
				{
					string sqlText = string.Format("SELECT {2} FROM {0} where {3} = {4} ORDER BY {1}", new object[]
					{
						ITEMSORDERTYPEEntity.TableName,
						ITEMSORDERTYPEEntity.FieldSortCode,
						ITEMSGOODSTYPEEntity.FieldITEMCODE,
						ITEMSGOODSTYPEEntity.FieldITEMNAME,
						dbHelper.GetParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME)
					});
					IDbDataParameter[] dbParameters = new IDbDataParameter[]
					{
						dbHelper.MakeParameter(ITEMSGOODSTYPEEntity.FieldITEMNAME, orderTypeName)
					};
					DataTable dataTable = dbHelper.ExecuteDataTable(sqlText, dbParameters);
					if (dataTable.Rows.Count > 0)
					{
						// Column 0 is the only selected column, the item code.
						return dataTable.Rows[0][0].ToString();
					}
					return "1";
				}
				catch (Exception ex)
				{
					LogUtil.WriteException(ex);
				}
			}
			// Reached only after the query threw, because both success paths return inside the
			// try.
			return "1";
		}

		/// <summary>
		/// The cached table is returned unless isGetId asks for an Id column it lacks, in which
		/// case the table is rebuilt with the Id column and cached in its place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable GetArea(bool isGetId = false)
		{
			Cache cache = HttpRuntime.Cache;
			DataTable cachedDt = cache["AreaDt"] as DataTable;
			if (cachedDt != null && (!isGetId || cachedDt.Columns.Contains(BaseAreaEntity.FieldId)))
			{
				return cachedDt;
			}
			DataTable dataTable = new DataTable();
			dataTable.Columns.Add(BaseAreaEntity.FieldFullName, typeof(string));
			dataTable.Columns.Add(BaseAreaEntity.FieldSimpleSpelling, typeof(string));
			dataTable.Columns.Add(BaseAreaEntity.FieldAllowGoodsPay, typeof(string));
			if (isGetId)
			{
				dataTable.Columns.Add(BaseAreaEntity.FieldId, typeof(string));
			}
			// Walks provinces, then their cities, then their districts, and adds a row only at the
			// district level. A province without cities or a city without districts adds no row.
			foreach (BaseAreaEntity current in BaseAreaManager.GetProvinceByCache())
			{
				foreach (BaseAreaEntity current2 in BaseAreaManager.GetListByParentByCache(current.Id, false))
				{
					foreach (BaseAreaEntity current3 in BaseAreaManager.GetListByParentByCache(current2.Id, false))
					{
						DataRow dataRow = dataTable.NewRow();
						// FullName, AllowGoodsPay and Id are each joined with "-" in
						// province-city-district order, while SimpleSpelling comes from the
						// district alone.
						dataRow[BaseAreaEntity.FieldFullName] = string.Format("{0}-{1}-{2}", current.FullName, current2.FullName, current3.FullName);
						dataRow[BaseAreaEntity.FieldSimpleSpelling] = current3.SimpleSpelling;
						dataRow[BaseAreaEntity.FieldAllowGoodsPay] = string.Format("{0}-{1}-{2}", current.AllowGoodsPay, current2.AllowGoodsPay, current3.AllowGoodsPay);
						if (isGetId)
						{
							dataRow[BaseAreaEntity.FieldId] = string.Format("{0}-{1}-{2}", current.Id, current2.Id, current3.Id);
						}
						dataTable.Rows.Add(dataRow);
					}
				}
			}
			cache.Remove("AreaDt");
			// The entry has an absolute expiry one day after the build. NotRemovable keeps it from
			// being evicted under memory pressure. Cache.Add does not replace an existing key,
			// which is why Remove runs first.
			cache.Add("AreaDt", dataTable, null, DateTime.Now.AddDays(1.0), Cache.NoSlidingExpiration, CacheItemPriority.NotRemovable, null);
			return dataTable;
		}

		/// <summary>
		/// Sends the time window, site, user names, open id and page count through
		/// GetJavaDynamicData with MsgType.GETPic and treats the reply as a DataTable. A null or
		/// empty reply, or any exception, gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable GetBillByConditionsWithLock(int pageCount1, DateTime beginTime1, DateTime endTime1, bool islock = false)
		{
			try
			{
				var request = new
				{
					beginTime = beginTime1.ToString(BaseSystemInfo.DateTimeFormat),
					endTime = endTime1.ToString(BaseSystemInfo.DateTimeFormat),
					siteId = BaseSystemInfo.UserInfo.CompanyId,
					lockName = BaseSystemInfo.UserInfo.NickName,
					pageCount = pageCount1,
					companyName = BaseSystemInfo.UserInfo.CompanyName,
					nickName = BaseSystemInfo.UserInfo.NickName,
					openId = BaseSystemInfo.UserInfo.OpenId
				};
				DataTable dataTable = (DataTable)GetJavaDynamicData(request, MsgType.GETPic);
				if (dataTable == null || dataTable.Rows.Count <= 0)
				{
					return null;
				}
				// The reply columns are renamed to upper-case names for callers. A reply missing
				// any of these four columns throws, and the catch turns that into null.
				dataTable.Columns["billCode"].ColumnName = "BILL_CODE";
				dataTable.Columns["rn"].ColumnName = "RN";
				dataTable.Columns["url"].ColumnName = "URL";
				dataTable.Columns["showUrl"].ColumnName = "SHOWURL";
				return dataTable;
			}
			catch (Exception ex)
			{
				LogUtil.WriteException(ex);
			}
			return null;
		}

		/// <summary>
		/// True when DRARELOR_SITE_CK_STATE holds any row, for any site.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsExsitSmsState()
		{
			return Convert.ToInt64(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection).ExecuteScalar("SELECT COUNT(1) AS RecourdCount FROM DRARELOR_SITE_CK_STATE")) > 0L;
		}

		/// <summary>
		/// Reads each option name and its stored check state for the current company code.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataTable GetSmsState()
		{
			SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
			string cmdText = string.Format("SELECT CK_NAME,CK_CHECKED FROM DRARELOR_SITE_CK_STATE WHERE SITE_CODE={0}", dbHelper.GetParameter("SITE_CODE"));
			IDbDataParameter[] dbParameters = new IDbDataParameter[]
			{
				dbHelper.MakeParameter("SITE_CODE", BaseSystemInfo.UserInfo.CompanyCode)
			};
			return dbHelper.ExecuteDataTable(cmdText, dbParameters);
		}

		/// <summary>
		/// Writes one INSERT per key across all dictionaries and appends their parameters to the
		/// caller's list. SITE_CODE and CREATEUSERNAME are added once, and each option name gets
		/// its own parameter, CK_NAME0, CK_NAME1 and so on. For example, dictionaries with one and
		/// two keys give three INSERTs and five parameters.
		/// </summary>
		private static string BuildSmsInsertText(SqLiteHelper dbHelper, List<Dictionary<string, bool>> smsCkDictionary, List<IDbDataParameter> dbParameters)
		{
			string sqlText = string.Empty;
			int index = 0;
			dbParameters.Add(dbHelper.MakeParameter("SITE_CODE", BaseSystemInfo.UserInfo.CompanyCode));
			dbParameters.Add(dbHelper.MakeParameter("CREATEUSERNAME", BaseSystemInfo.UserInfo.UserName));
			foreach (Dictionary<string, bool> current in smsCkDictionary)
			{
				foreach (KeyValuePair<string, bool> current2 in current)
				{
					string ckName = "CK_NAME" + index;
					// CK_CHECKED is stored as the text '1' or '0'. CREATESITE reuses the SITE_CODE
					// parameter, and CREATEON is today's date in BaseSystemInfo.DateFormat.
					sqlText += string.Format("INSERT INTO DRARELOR_SITE_CK_STATE(SITE_CODE,CK_NAME,CK_CHECKED,CREATEUSERNAME,CREATESITE,CREATEON) values ({0},{1},'{2}',{3},{0},'{4}');", new object[]
					{
						dbHelper.GetParameter("SITE_CODE"),
						dbHelper.GetParameter(ckName),
						current2.Value ? 1 : 0,
						dbHelper.GetParameter("CREATEUSERNAME"),
						DateTime.Now.ToString(BaseSystemInfo.DateFormat)
					});
					dbParameters.Add(dbHelper.MakeParameter(ckName, current2.Key));
					index++;
				}
			}
			return sqlText;
		}

		/// <summary>
		/// Replaces the table's contents with the given options in one transaction. The DELETE has
		/// no WHERE, so rows for every site go. An empty list returns false without touching the
		/// database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool SetSmsDefaultValue(List<Dictionary<string, bool>> smsCkDictionary)
		{
			bool result;
			if (smsCkDictionary.Count == 0)
			{
				result = false;
			}
			else
			{
				using (SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
				{
					string sqlText;
					try
					{
						List<IDbDataParameter> dbParameters = new List<IDbDataParameter>();
						sqlText = "DELETE FROM DRARELOR_SITE_CK_STATE;";
						sqlText += BuildSmsInsertText(dbHelper, smsCkDictionary, dbParameters);
						dbHelper.BeginTransaction();
						// The affected count covers the whole batch, so any deleted or inserted
						// row makes it positive; a batch that changes nothing is rolled back.
						if (dbHelper.ExecuteNonQuery(sqlText, dbParameters.ToArray()) > 0)
						{
							dbHelper.CommitTransaction();
							result = true;
							return result;
						}
						dbHelper.RollbackTransaction();
					}
					catch (Exception ex)
					{
						dbHelper.RollbackTransaction();
						LogUtil.WriteException(ex);
					}
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Appends the given options without deleting, using the same insert batch, transaction and
		/// rollback rules as SetSmsDefaultValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AddSmsDefaultValue(List<Dictionary<string, bool>> smsCkDictionary)
		{
			bool result;
			if (smsCkDictionary.Count == 0)
			{
				result = false;
			}
			else
			{
				using (SqLiteHelper dbHelper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection))
				{
					string sqlText;
					try
					{
						List<IDbDataParameter> dbParameters = new List<IDbDataParameter>();
						sqlText = BuildSmsInsertText(dbHelper, smsCkDictionary, dbParameters);
						dbHelper.BeginTransaction();
						if (dbHelper.ExecuteNonQuery(sqlText, dbParameters.ToArray()) > 0)
						{
							dbHelper.CommitTransaction();
							result = true;
							return result;
						}
						dbHelper.RollbackTransaction();
					}
					catch (Exception ex)
					{
						dbHelper.RollbackTransaction();
						LogUtil.WriteException(ex);
					}
				}
				result = false;
			}
			return result;
		}
	}
}
