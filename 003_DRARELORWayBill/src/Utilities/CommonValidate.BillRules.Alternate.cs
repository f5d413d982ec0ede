/*
 * Checks waybill codes against regex rules read through BillHelper.GetParameter, supplies fixed
 * mobile, phone and to-bill patterns, and changes rows in local SQLite caches. The delete and
 * update methods all work the same way: they start a statement with "WHERE 1=1", add an optional
 * BILL_CODE IN list with single quotes doubled, and run it after ExecuteDataTransaction; on an
 * exception they roll back, show the error and return false. The customer search sends paging
 * values, filters and current-user details to a web service. It then renames the returned columns
 * to entity field names.
 */
using System;
using System.Linq;
using System.Data;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Services;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.BizULUpload;
namespace DRARELOR.WayBill.Utilities
{
	public partial class CommonValidate
	{
		/// <summary>
		/// 设置运单号码规则
		/// </summary>
		public static bool IsBillCode(string billCode)
		{
			string BillRule = BillHelper.GetParameter("AllBillRule", true);
			bool flag = RegexMatch(billCode, BillRule);
			return flag;
		}

		public static bool IsReturnBillCode(string returnBillCode)
		{
			string BillRule = BillHelper.GetParameter("ReturnBillRule", true);
			bool flag = RegexMatch(returnBillCode, BillRule);
			return flag;
		}
		/// <summary>
		/// 是否支持保价的运单
		/// </summary>
		public static bool IsStoreBillCode(string billCode, ref decimal storePrice)
		{
			bool is5000 = false, is10000 = false;
			string BillRule = BillHelper.GetParameter("SupValueOne", true);
			// The SupValueTwo check runs after this one, so a code matching both rules ends with
			// storePrice 10000. If neither rule matches, storePrice keeps the caller's value and
			// the method returns false.
			is5000 = RegexMatch(billCode, BillRule);
			if (is5000)
			{
				storePrice = 5000;
			}
			BillRule = BillHelper.GetParameter("SupValueTwo", true);
			is10000 = RegexMatch(billCode, BillRule);
			if (is10000)
			{
				storePrice = 10000;
			}
			return is10000 || is5000;
		}

		/// <summary>
		/// Uses the same rule that IsStoreBillCode maps to the 10000 limit.
		/// </summary>
		public static bool Is88StorePriceBill(string billCode)
		{
			string BillRule = BillHelper.GetParameter("SupValueTwo", true);
			bool is88 = RegexMatch(billCode, BillRule);
			return is88;
		}

		/// <summary>
		/// Uses the same rule that IsStoreBillCode maps to the 5000 limit.
		/// </summary>
		public static bool Is805StorePriceBill(string billCode)
		{
			string BillRule = BillHelper.GetParameter("SupValueOne", true);
			bool is805 = RegexMatch(billCode, BillRule);
			return is805;
		}
		/// <summary>
		/// 返回运单正则表达式
		/// </summary>
		public static void GetMobileRule(ref string mobileRule, ref string phoneRule, ref string toBillRule)
		{
			// Mobile rule: exactly 11 digits, starting with 1 and then a digit from 1 to 9.
			mobileRule = @"(^1[1-9]\d{9}$)";
			// One of the listed prefixes followed by zero to 25 letters or digits, so a bare
			// prefix such as "ZB" also matches.
			toBillRule = @"^(ZB|ZC|ZD|ZJ|ZR|ZA|ZE|ZF|ZG|ZH|ZK|ZL|ZP|ZQ|ZS|ZT|ZW|ZX|ZY|50)[a-zA-Z0-9]{0,25}$";
			// The leading and trailing ".?" each allow one extra character around the number. The
			// three-digit extension and the "T" suffix are both optional.
			phoneRule = @"(^.?([0]\d{11,12}|\d{8}-\d{3}|(\w?\.\w?)?(\d{3,4}-)?\d{7,8}(-[1-9][1-9][1-9]|-[1-9][1-9][0-9]|-[0-9][1-9][1-9]|-[1-9][0-9][0-9])?(T\d*)?).?$)";
		}

		/// <summary>
		/// 删除所有发件数据
		/// </summary>
		public static bool DeleteBill(string[] billCodeArray)
		{
			bool flag;
			string BaseSql, BillOrder, DataDetail, DataMail, DataWhere;
			DotNet.Utilities.SqLiteHelper sqLiteHelper = new DotNet.Utilities.SqLiteHelper(DbHelper.GetSqliteConnection());
			BaseSql = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILLEntity.TableName);
			BillOrder = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_SUBEntity.TableName);
			DataDetail = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_MESSAGEEntity.TableName);
			DataMail = "";
			// A null or empty array leaves only ";" as the filter. Each statement then has no
			// BILL_CODE condition and affects every row of its table.
			if (billCodeArray != null && billCodeArray.Length > 0)
			{
				DataMail += " AND BILL_CODE IN (";
				// Null codes become empty strings and single quotes are doubled. For example,
				// {"A", "B'1"} gives 'A','B''1'.
				var BillCodeList = "'" + string.Join("','", billCodeArray.Select(code => (code ?? "").Replace("'", "''"))) + "'";
				DataMail += BillCodeList;
				DataMail += ");";
			}
			else
			{
				DataMail = ";";
			}
			// The same filter follows each of the three DELETEs, so one ExecuteNonQuery call
			// carries all three statements. For codes A and B the start is "DELETE FROM <bill>
			// WHERE 1=1 AND BILL_CODE IN ('A','B');DELETE FROM <sub>...".
			DataWhere = BaseSql + DataMail + BillOrder + DataMail + DataDetail + DataMail;
			try
			{
				sqLiteHelper.ExecuteDataTransaction();
				// ClearHandle is called only when rows were affected, but the method returns true
				// even when nothing matched.
				if (sqLiteHelper.ExecuteNonQuery(DataWhere) > 0)
				{
					sqLiteHelper.ClearHandle();
				}
				flag = true;
			}
			catch (Exception er)
			{
				sqLiteHelper.ExecuteDataRollback();
				VException.ShowException(er);
				flag = false;
			}
			return flag;
		}
		/// <summary>
		/// 删除运单图片数据
		/// </summary>
		public static bool DeletePicture(string[] billCodeArray)
		{
			// Picture rows live in a separate cache database with its own connection.
			DotNet.Utilities.SqLiteHelper sqLiteHelper = new DotNet.Utilities.SqLiteHelper(DbHelper.GetSqliteConnectionPictureCache());
			string DataWhere;
			string BaseSql = string.Format("DELETE FROM {0} WHERE 1=1", "DRARELOR_BILL_PICTUREDATA");
			string DataMail = "";
			if (billCodeArray != null && billCodeArray.Length > 0)
			{
				DataMail += " AND BILL_CODE IN (";
				var BillCodeList = "'" + string.Join("','", billCodeArray.Select(code => (code ?? "").Replace("'", "''"))) + "'";
				DataMail += BillCodeList;
				DataMail += ");";
			}
			else
			{
				DataMail = ";";
			}
			DataWhere = BaseSql + DataMail;
			try
			{
				sqLiteHelper.ExecuteDataTransaction();
				if (sqLiteHelper.ExecuteNonQuery(DataWhere) > 0)
				{
					sqLiteHelper.ClearHandle();
				}
				return true;
			}
			catch (Exception er)
			{
				sqLiteHelper.ExecuteDataRollback();
				VException.ShowException(er);
				return false;
			}
		}
		/// <summary>
		/// 更新运单图片数据状态
		/// </summary>
		public static bool DeleteBillUpdateOCR(string[] billCodeArray)
		{
			DotNet.Utilities.SqLiteHelper sqLiteHelper = new DotNet.Utilities.SqLiteHelper(DbHelper.GetSqliteConnectionPictureCache());
			string DataWhere;
			// Marks rows by setting DATA_STATE to a fixed text instead of deleting them. An empty
			// array marks every row.
			string BaseSql = string.Format("UPDATE {0} SET DATA_STATE = '第三方数据返回' WHERE 1=1", "DRARELOR_BILL_PICTUREDATA");
			string DataMail = "";
			if (billCodeArray != null && billCodeArray.Length > 0)
			{
				DataMail += " AND BILL_CODE IN (";
				var BillCodeList = "'" + string.Join("','", billCodeArray.Select(code => (code ?? "").Replace("'", "''"))) + "'";
				DataMail += BillCodeList;
				DataMail += ");";
			}
			else
			{
				DataMail = ";";
			}
			DataWhere = BaseSql + DataMail;
			try
			{
				sqLiteHelper.ExecuteDataTransaction();
				if (sqLiteHelper.ExecuteNonQuery(DataWhere) > 0)
				{
					sqLiteHelper.ClearHandle();
				}
				return true;
			}
			catch (Exception er)
			{
				sqLiteHelper.ExecuteDataRollback();
				VException.ShowException(er);
				return false;
			}
		}

		/// <summary>
		/// 客户
		/// </summary>
		public static DataTable QueryCustomerByCode(out int recordCount, int pageIndex1 = 0, int pageSize1 = 10,
			string code = null, string name = null)
		{
			DataTable dt = null;
			try
			{
				// Null or empty name and code are sent as "". Mobile and phone are always sent
				// empty, and GetSystemUserInfo is called once for each user-derived field.
				var para = new
				{
					siteId = GetCompanyId(GetSystemUserInfo()),
					pageIndex = pageIndex1,
					pageSize = pageSize1,
					name = string.IsNullOrEmpty(name) ? "" : name,
					code = string.IsNullOrEmpty(code) ? "" : code,
					mobile = "",
					phone = "",
					companyName = GetCompanyName(GetSystemUserInfo()),
					nickName = GetNickName(GetSystemUserInfo()),
					openId = GetOpenId(GetSystemUserInfo()),
				};
				DataTable dtTmp = JavaInterface.GetDynamicData(para, "PostSearchPageCustomer", out recordCount);
				// An empty result returns null rather than an empty table, so callers must check
				// for null.
				if (dtTmp == null || dtTmp.Rows.Count <= 0)
				{
					dt = null;
				}
				else
				{
					// Renames the service's camelCase columns to the entity field names used
					// elsewhere. blMessage maps to a BASECUSTOMERMESSAGEEntity field.
					dtTmp.ChangeColumnName("customerCode", BASECUSTOMEREntity.FieldCUSTOMER_CODE);
					dtTmp.ChangeColumnName("customerName", BASECUSTOMEREntity.FieldCUSTOMER_NAME);
					dtTmp.ChangeColumnName("customerProvince", BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE);
					dtTmp.ChangeColumnName("customerCity", BASECUSTOMEREntity.FieldCUSTOMER_CITY);
					dtTmp.ChangeColumnName("customerDistrict", BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT);
					dtTmp.ChangeColumnName("customerStreet", BASECUSTOMEREntity.FieldCUSTOMER_STREET);
					dtTmp.ChangeColumnName("customerAddress", BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS);
					dtTmp.ChangeColumnName("customerLinkman", BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN);
					dtTmp.ChangeColumnName("customerMobile", BASECUSTOMEREntity.FieldCUSTOMER_MOBILE);
					dtTmp.ChangeColumnName("customerPhone", BASECUSTOMEREntity.FieldCUSTOMER_PHONE);
					dtTmp.ChangeColumnName("blMessage", BASECUSTOMERMESSAGEEntity.FieldBL_MESSAGE);
					dt = dtTmp;
				}
			}
			catch (Exception ex)
			{
				VException.ShowException(ex);
				// The out parameter must be assigned on this path, so a failed call reports zero
				// records with a null table.
				recordCount = 0;
				dt = null;
			}
			return dt;
		}
	}
}
