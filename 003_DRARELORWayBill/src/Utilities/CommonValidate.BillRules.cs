/*
 * Checks bill codes against rule strings read through BillHelper.GetParameter, and clears or flags
 * bill rows in a local SQLite database. Every rule check hands a code and one named rule to
 * IsBillRule. The three bulk operations share one pattern: build a base statement, optionally add
 * a quote-escaped BILL_CODE IN list, then run it in a single transaction. Customer lookup posts a
 * paging query to the remote interface and renames the returned columns to the entity field names.
 */
using DotNet.Utilities;
using System;
using System.Data;
using System.Linq;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
	public partial class CommonValidate
	{
		public static bool IsBillCode(string billCode)
		{
			string parameter = BillHelper.GetParameter("AllBillRule", true);
			return CommonValidate.IsBillRule(billCode, parameter);
		}

		public static bool IsReturnBillCode(string returnBillCode)
		{
			string parameter = BillHelper.GetParameter("ReturnBillRule", true);
			return CommonValidate.IsBillRule(returnBillCode, parameter);
		}

		/// <summary>
		/// Both rules are tested, and the second overwrites the first. A code matching only
		/// SupValueOne sets storePrice to 5000. One matching both ends at 10000. One matching
		/// neither leaves storePrice unchanged and returns false.
		/// </summary>
		public static bool IsStoreBillCode(string billCode, ref decimal storePrice)
		{
			string parameter = BillHelper.GetParameter("SupValueOne", true);
			bool flag = CommonValidate.IsBillRule(billCode, parameter);
			if (flag)
			{
				storePrice = new decimal(5000);
			}
			string parameter2 = BillHelper.GetParameter("SupValueTwo", true);
			bool flag2 = CommonValidate.IsBillRule(billCode, parameter2);
			if (flag2)
			{
				storePrice = new decimal(10000);
			}
			return flag || flag2;
		}

		/// <summary>
		/// Applies only the SupValueTwo rule, the one that gives the 10000 price in
		/// IsStoreBillCode.
		/// </summary>
		public static bool Is88StorePriceBill(string billCode)
		{
			string parameter = BillHelper.GetParameter("SupValueTwo", true);
			return CommonValidate.IsBillRule(billCode, parameter);
		}

		/// <summary>
		/// Applies only the SupValueOne rule, the one that gives the 5000 price in IsStoreBillCode.
		/// </summary>
		public static bool Is805StorePriceBill(string billCode)
		{
			string parameter = BillHelper.GetParameter("SupValueOne", true);
			return CommonValidate.IsBillRule(billCode, parameter);
		}

		public static void GetMobileRule(ref string mobileRule, ref string phoneRule, ref string toBillRule)
		{
			mobileRule = BillHelper.GetParameter("MobilePhoneRule", false);
			phoneRule = BillHelper.GetParameter("PhoneRule", false);
			toBillRule = BillHelper.GetParameter("ToBillRule", false);
		}

		/// <summary>
		/// The three tables share one filter suffix, so the same codes are removed from all of them
		/// in one command. A null or empty array leaves only "WHERE 1=1", which deletes every row
		/// of all three tables.
		/// </summary>
		public static bool DeleteBill(string[] billCodeArray)
		{
			SqLiteHelper sqLiteHelper = new SqLiteHelper(new PackageParaBLL().OtherSqliteFileName);
			string text = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILLEntity.TableName);
			string text2 = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_MESSAGEEntity.TableName);
			string text3 = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_SUBEntity.TableName);
			string text4 = ";";
			if (billCodeArray != null)
			{
				if (billCodeArray.Length == 0)
				{
					text4 = ";";
				}
				else
				{
					text4 = " AND BILL_CODE IN (";
					// Each code is wrapped in quotes with embedded quotes doubled. For example,
					// {"A","B'C"} gives 'A','B''C'. A null element is joined as an empty string,
					// giving ''.
					string str = "'" + string.Join("','", billCodeArray.Select(code => code == null ? null : code.Replace("'", "''"))) + "'";
					text4 += str;
					text4 += ");";
				}
			}
			else
			{
				text4 = ";";
			}
			string commandText = string.Concat(new string[]
			{
				text,
				text4,
				text2,
				text4,
				text3,
				text4
			});
			bool result;
			try
			{
				sqLiteHelper.CreateTransaction();
				result = true;
				// A count of zero or less, including when no row matched, is treated as failure
				// and rolled back.
				if (sqLiteHelper.ExecuteNonQuery(commandText) <= 0)
				{
					sqLiteHelper.RollBackTransaction();
					return false;
				}
				sqLiteHelper.CommitTransaction();
			}
			catch (Exception ex)
			{
				sqLiteHelper.RollBackTransaction();
				LogHub.WriteErrorLog(CommonValidate.ModuleBase, "Exception", ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same filter and transaction pattern as DeleteBill, applied to the picture table alone. A
		/// null or empty array deletes the whole table.
		/// </summary>
		public static bool DeletePicture(string[] billCodeArray)
		{
			SqLiteHelper sqLiteHelper = new SqLiteHelper(new PackageParaBLL().OtherSqliteFileName);
			string commandText = string.Format("DELETE FROM {0} WHERE 1=1", "DRARELOR_BILL_PICTUREDATA");
			string text = "";
			if (billCodeArray != null)
			{
				if (billCodeArray.Length == 0)
				{
					text = ";";
				}
				else
				{
					text += " AND BILL_CODE IN (";
					string str = "'" + string.Join("','", billCodeArray.Select(code => code == null ? null : code.Replace("'", "''"))) + "'";
					text += str;
					text += ");";
				}
			}
			else
			{
				text = ";";
			}
			commandText += text;
			bool result;
			try
			{
				sqLiteHelper.CreateTransaction();
				result = true;
				if (sqLiteHelper.ExecuteNonQuery(commandText) <= 0)
				{
					sqLiteHelper.RollBackTransaction();
					return false;
				}
				sqLiteHelper.CommitTransaction();
			}
			catch (Exception ex)
			{
				sqLiteHelper.RollBackTransaction();
				LogHub.WriteErrorLog(CommonValidate.ModuleBase, "Exception", ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Leaves the picture rows in place and sets DATA_STATE to a fixed state value, using the
		/// same filter and transaction pattern as DeletePicture. A null or empty array updates
		/// every row.
		/// </summary>
		public static bool DeleteBillUpdateOCR(string[] billCodeArray)
		{
			SqLiteHelper sqLiteHelper = new SqLiteHelper(new PackageParaBLL().OtherSqliteFileName);
			string commandText = string.Format("UPDATE {0} SET DATA_STATE = '第三方数据返回' WHERE 1=1", "DRARELOR_BILL_PICTUREDATA");
			string text = "";
			if (billCodeArray != null)
			{
				if (billCodeArray.Length == 0)
				{
					text = ";";
				}
				else
				{
					text += " AND BILL_CODE IN (";
					string str = "'" + string.Join("','", billCodeArray.Select(code => code == null ? null : code.Replace("'", "''"))) + "'";
					text += str;
					text += ");";
				}
			}
			else
			{
				text = ";";
			}
			commandText += text;
			bool result;
			try
			{
				sqLiteHelper.CreateTransaction();
				result = true;
				// If no row is updated, the call returns false and nothing is committed.
				if (sqLiteHelper.ExecuteNonQuery(commandText) <= 0)
				{
					sqLiteHelper.RollBackTransaction();
					return false;
				}
				sqLiteHelper.CommitTransaction();
			}
			catch (Exception ex)
			{
				sqLiteHelper.RollBackTransaction();
				LogHub.WriteErrorLog(CommonValidate.ModuleBase, "Exception", ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns null when the call yields no rows or throws. In the empty case, recordCount
		/// keeps whatever GetDynamicData set, and it is set to 0 only when an exception is caught.
		/// </summary>
		public static DataTable QueryCustomerByCode(out int recordCount, int pageIndex1 = 0, int pageSize1 = 10, string code = null, string name = null)
		{
			DataTable result;
			try
			{
				DataTable dynamicData = JavaInterface.GetDynamicData(new
				{
					data = new PackageParaBLL().WebServiceUrl,
					pageIndex = pageIndex1,
					pageSize = pageSize1,
					userName = (string.IsNullOrWhiteSpace(name) ? "" : name),
					userCode = (string.IsNullOrWhiteSpace(code) ? "" : code),
					customerCode = "",
					customerName = "",
					customerMobile = BaseConfiguration.Client.CUSTOMER_MOBILE,
					customerPhone = BaseConfiguration.Client.CUSTOMER_PHONE,
					clientId = BaseConfiguration.Client.CUSTOMER_ID
				}, "PostSearchPageCustomer", out recordCount);
				if (dynamicData != null && dynamicData.Rows.Count > 0)
				{
					dynamicData.Columns["blMessage"].ColumnName = BASECUSTOMERMESSAGEEntity.FieldBL_MESSAGE;
					dynamicData.Columns["customerAddress"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS;
					dynamicData.Columns["customerCity"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CITY;
					dynamicData.Columns["customerCode"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CODE;
					dynamicData.Columns["customerDistrict"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT;
					dynamicData.Columns["customerLinkman"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN;
					dynamicData.Columns["customerMobile"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_MOBILE;
					dynamicData.Columns["customerName"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_NAME;
					dynamicData.Columns["customerPhone"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PHONE;
					dynamicData.Columns["customerProvince"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE;
					dynamicData.Columns["customerStreet"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_STREET;
					result = dynamicData;
				}
				else
				{
					result = null;
				}
			}
			catch (Exception exception)
			{
				LogHub.WriteErrorLog(CommonValidate.ModuleBase, "Exception", exception);
				recordCount = 0;
				result = null;
			}
			return result;
		}
	}
}
