/*
 * Builds a signed, paged customer query for the user's site and posts it as a form to the courier
 * gateway. It turns the JSON reply into a DataTable whose columns use local entity field names,
 * and reports the total in an out parameter. Any failure, empty page or false status gives null
 * and a count of zero. A second method deletes one calendar month of waybill-entry logs for the
 * user's site from the local SQLite database inside a transaction.
 */
using System;
using System.Data;
using System.Net.Http;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities.Common;
using System.Text;
using System.Web.Script.Serialization;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
namespace DRARELOR.WayBill.Utilities
{
	public partial class CommonValidate
	{

		#region Post方式调用WEBAPI查询客户
		[MethodImpl(MethodImplOptions.NoInlining)] //方法不内联
		public static DataTable TestPostPageSearchCustomerUser(out int recordCount, int pageIndex1 = 0, int pageSize1 = 10, string code = null, string name = null)
		{
			try
			{
				Model.BasecustomercrmPageSearch pageSearch = new Model.BasecustomercrmPageSearch();
				pageSearch.SITEID = BaseSystemInfo.UserInfo.CompanyId;//站点编号
				pageSearch.CURPAGE = pageIndex1;//当前页数
				pageSearch.PAGESIZE = pageSize1;//每页显示条数
				// Null or empty filters are sent as empty strings, so the serialized JSON always
				// carries both keys.
				pageSearch.customer_name = string.IsNullOrEmpty(name) ? "" : name;
				pageSearch.customer_code = string.IsNullOrEmpty(code) ? "" : code;
				pageSearch.canotherse = "20";
				Model.BasecustomercrmPageSearch pageSearcher = pageSearch;


				string JsonString = new JavaScriptSerializer().Serialize(pageSearcher);

				//接口 HTTP
				string url = DrarelorInterfaceUrlUtil.GatewayUrl;
				string httpMethod = "POST";
				string company_id = "YOUR_COMPANY_ID";
				string msg_type = "BASECUSTOMERINFOSERVICE_BYSITEID";
				string key = "YOUR_API_KEY";
				HttpClient client = new HttpClient();

				try
				{
					// The digest is the Base64 of the MD5 of the UTF-8 JSON text with the key
					// appended, so it must be computed over exactly the string sent as data.
					string str = Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(JsonString + key)));
					IEnumerable<KeyValuePair<string, string>> paras = new[] {
					//签名
					new KeyValuePair<string, string>("data", JsonString),
					//key MD5加密
					new KeyValuePair<string, string>("data_digest", str),
					//API名
					new KeyValuePair<string, string>("msg_type", msg_type),
					//调用方式 GET/POST
					new KeyValuePair<string, string>("httpMethod", httpMethod),
					//公司标识
					new KeyValuePair<string, string>("company_id", company_id)
					};

					// Blocks the calling thread until the whole reply is read. A network or HTTP
					// failure surfaces as an exception, which the outer catch logs before
					// returning null with a count of zero.
					var result = client.PostAsync(url, new FormUrlEncodedContent(paras)).Result.Content.ReadAsStringAsync().Result;

					dynamic json = JsonHelper.JSONToObject<dynamic>(result);
					if (json == null)
					{
						recordCount = 0;
						return null;
					}
					else if (json["status"].ToString() == "True")
					{
						DataTable dtbl = JsonHelper.DeserializeObject<DataTable>(json["result"]["customers"].ToString());
						if (dtbl != null && dtbl.Rows.Count > 0)
						{
							// The count comes from result.total, not from the rows returned, so it
							// can exceed the page size. An unparsable total leaves the count at
							// zero.
							int.TryParse(json["result"]["total"].ToString(), out recordCount);
							// A reply lacking any of these columns throws here and ends in the
							// outer catch, so the caller gets null.
							dtbl.Columns["address"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_ADDRESS;
							dtbl.Columns["city"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CITY;
							dtbl.Columns["customerCode"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_CODE;
							dtbl.Columns["district"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_DISTRICT;
							dtbl.Columns["linkMan"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_LINKMAN;
							dtbl.Columns["linkManMobile"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_MOBILE;
							dtbl.Columns["customerName"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_NAME;
							dtbl.Columns["province"].ColumnName = BASECUSTOMEREntity.FieldCUSTOMER_PROVINCE;
							return dtbl;
						}
						else
						{
							recordCount = 0;
							return null;
						}
					}
					else
					{
						recordCount = 0;
						return null;
					}
				}

				finally
				{
					if (client != null)
					{
						client.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				LogUtil.WriteException(ex);
				recordCount = 0;
				return null;
			}
		}
		#endregion


		/// <summary>
		/// 清除指定月份前的日志
		/// </summary>
		/// <param name="month">月份,默认保留2个月</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)] //方法不内联
		public static bool ClearEnterLogByMonth(int? month)
		{
			// With no month given, the month two back is used. A January run gives -1, which maps
			// to November of last year; a February run gives 0, which maps to December of last
			// year.
			var year = DateTime.Now.Year;
			if (month == null)
			{
				month = DateTime.Now.Month - 2;
			}
			if (month < 0)
			{
				year = year - 1;
				month = 11;
			}
			else if (month == 0)
			{
				year = year - 1;
				month = 12;
			}

			SqLiteHelper helper = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection);
			string sql = @"DELETE FROM {3} WHERE strftime('%Y',{0})='{1}' AND strftime('%m',{0})='{2}' AND CREATESITE='{4}';";
			// The month is zero-padded, so 3 becomes "03", to match strftime('%m'). Rows are
			// matched by year, month and the user's company code.
			sql = string.Format(sql, DRARELOR_ENTER_BILL_LOGEntity.FieldENTER_DATE, year, month < 10 ? ("0" + month) : month.ToString(), DRARELOR_ENTER_BILL_LOGEntity.TableName, BaseSystemInfo.UserInfo.CompanyCode);
			try
			{
				helper.BeginTransaction();
				// Commits and returns true only when at least one row was deleted. An exception
				// rolls back, is logged and gives false.
				if (helper.ExecuteNonQuery(sql) > 0)
				{
					helper.CommitTransaction();
					return true;
				}
				helper.RollbackTransaction();
			}
			catch (Exception ex)
			{
				helper.RollbackTransaction();
				LogUtil.WriteException(ex);
				return false;
			}
			return false;
		}
	}
}
