/*
 * Copies one remote table into the local SQLite database page by page over a time range. Each page
 * is pulled through an agent chosen by table name, converted to a DataTable and written in its own
 * transaction: each row first deletes local rows matching its key values (when delete is on), then
 * is inserted.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;
using DRARELOR.Scan;
using DRARELOR.WayBill;

using DRARELOR.BillPrint;
namespace DRARELOR.JaltaRa
{
    public partial class Synchronous
    {
		/// <summary>
		/// Pulls every page for the range and rewrites matching local rows. Returns rows written; a
		/// failed page makes the result -1, though later pages still run.
		/// </summary>
		public static int SynchronousPriceTable(string tableName, string[] primaryKeys, DateTime startTime, DateTime endTime, bool delete = true)
        {
            CurrentDbType DbType = CurrentDbType.SQLite;
            string connectionString = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
			string TableName;
			int total = 0;
			bool failed = false;

			// The startup folder replaces the placeholder, so the database file is found beside
			// the executable.
			connectionString = connectionString.Replace("{StartupPath}", Application.StartupPath);

			// A null key list returns 0, and so does an all-blank one when deleting, since the
			// delete needs at least one key column.
			if(primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
			{
				return total;
			}

			int pageIndex = 1;
			double pageSize = 800;
			long totalCount = 0;
			// Starting at 1 lets the first pull run; it is recomputed from the reported count,
			// e.g. 2000 rows / 800 = 2.5, rounded up to 3 pages.
			int totalPages = 1;

			TableName = ModifyTableName(tableName);
			for(var i = 0; i < totalPages; pageIndex++,i++)
			{
				dynamic remoteData ;

				// 获取分页数据
				try
				{
					remoteData = SynchronousFactory.CreateAgent(tableName).PullData(startTime, endTime, pageIndex, (int)pageSize,new string[]{BaseSystemInfo.UserInfo.CompanyId,BaseSystemInfo.UserInfo.Id});

					if(totalCount == 0)
					{
						totalCount = Convert.ToInt64(Convert.ToInt64(remoteData.ResultValue));
					}

					totalPages = ( int )Math.Ceiling(( double )totalCount / pageSize);

				} catch(Exception e)
				{
					Console.WriteLine(e);
					// A pull failure aborts the remaining pages, while pages already committed
					// stay written.
					throw;
				}

				if(remoteData.ResultData == null)
				{
					break;
				}

				// Each page gets its own helper and transaction, so an error rolls back only that
				// page.
				IDbHelper dbHelper = DbHelperFactory.GetHelper(DbType, connectionString);

				try
				{
					SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);
					dbHelper.BeginTransaction();

					var table = SynchronousClient.ToDataTable(remoteData.ResultData);

					Int32 rows = 0;
					for(rows = 0; rows < table.Rows.Count; rows++)
					{
						if(delete)
						{
							sqlBuilder.BeginDelete(TableName);

							// Blank key names are skipped; an all-blank key list returned 0 above.
							foreach(string primaryKey in primaryKeys)
							{
								if(!string.IsNullOrWhiteSpace(primaryKey))
								{
									sqlBuilder.SetWhere(primaryKey, table.Rows[rows][primaryKey].ToString());
								}
							}

							sqlBuilder.EndDelete();
						}

						sqlBuilder.BeginInsert(TableName);

						for(int columnIndex = 0; columnIndex < table.Columns.Count; columnIndex++)
						{

							// Remote columns missing from the local table are skipped.
							if(CheckColumnExist(dbHelper, TableName, table.Columns[columnIndex].ColumnName))
							{
								sqlBuilder.SetValue(table.Columns[columnIndex].ColumnName, table.Rows[rows][table.Columns[columnIndex].ColumnName]);
							}

						}

						// 提交
						sqlBuilder.EndInsert();

						total += 1;
					}

					dbHelper.CommitTransaction();
				} catch(Exception ex)
				{
					total = -1;
					// This flag keeps the result at -1 even though later pages keep adding to
					// total.
					failed = true;
					FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);

					dbHelper.RollbackTransaction();
				} finally
				{
					dbHelper.Close();
					dbHelper.Dispose();
				}
			}

			return failed ? -1 : total;
        }
  }
}
