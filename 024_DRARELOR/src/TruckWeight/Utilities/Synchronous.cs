using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using Newtonsoft.Json;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// 同步增量增量数据,下次服务器数据增加后可再次增量同步
    /// </summary>
    public class Synchronous
    {
        /// <summary>
        /// 通过服务端接口立即同步
        /// </summary>
        public static void GetFromService()
        {
        }

        /// <summary>
        /// 通过数据协同管理中的数据查询页面同步
        /// </summary>
        /// <param name="delete">是否先删除</param>
        /// <returns></returns>
        public static int SynchronousTruck(string downloadUrl = null, bool delete = false)
        {
            int count = 0;
            if (!File.Exists(Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db"))
            {
                return count;
            }

            string tableName = string.Empty;
            string configValue = string.Empty;
            DateTime? modifiedOn = new DateTime(2010, 1, 1);

            // 同进到系统配置中
            string dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.UserCenter.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
            dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            using (IDbHelper idbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, dbConnection))
            {
                BaseParameterManager baseParameterManager = new BaseParameterManager(idbHelper, BaseSystemInfo.UserInfo);
                tableName = "DRARELOR_TRUCK";
                if (!delete)
                {
                    configValue = baseParameterManager.GetParameter("System", "DRARELOR_TRUCK", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId);
                    if (!String.IsNullOrEmpty(configValue))
                    {
                        modifiedOn = DateTime.Parse(configValue);
                    }
                }
                if (delete)
                {
                    dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                    dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
                    using (IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, dbConnection))
                    {
                        db.ExecuteNonQuery("DELETE FROM " + tableName);
                    }
                }

                count = SynchronousTable(downloadUrl, "ZTM", tableName, new string[] { "Id" }, modifiedOn, "TruckWeight", "DRARELOR_TRUCK", 2000);

                if (count > 0)
                {
                    baseParameterManager.SetParameter("System", "DRARELOR_TRUCK", "Synchronous" + BaseSystemInfo.UserInfo.CompanyId, DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                }
            }
            return count;
        }

        public static void SynchronousDb()
        {
            if (!BaseSystemInfo.Synchronous) //如果不需要同步
            {
                return;
            }

            if (!BaseSystemInfo.OnInternet) //如果没有联网
            {
                return;
            }

            if (!File.Exists(Application.StartupPath + "\\DataBase\\DRARELOR.UserCenter.db"))
            {
                //如果用户系统数据库文件不存在
                return;
            }
            try
            {
                SynchronousTruck(BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable", false);
                return;
            }
            catch (Exception ex)
            {
                FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
            }
        }

        public static int SynchronousTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, string toDataBase, string toTableName, int topLimit, bool delete = true)
        {
            int count = 0;
            string dbConnection = string.Empty;
            string dbFile = string.Empty;
            CurrentDbType dbtype = CurrentDbType.SQLite;
            if (toDataBase.Equals("TruckWeight"))
            {
                dbFile = Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            if (!File.Exists(dbFile))
            {
                return count;
            }

            return SynchronousTable(downloadUrl, fromDataBase, tableName, primaryKeys, modifiedOn, dbtype, dbConnection, toTableName, topLimit, delete);
        }

        public static int SynchronousTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, CurrentDbType toDataBaseDbType, string dbConnection, string toTableName, int topLimit, bool delete = true)
        {
            int num = 0;
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                return num;
            }
            if (topLimit == 0)
            {
                topLimit = 200;
            }
            int topCount = topLimit;
            DataTable dataTable = new DataTable();
            IDbHelper dbHelper = null;
            while (topCount >= topLimit)
            {
                dbHelper = DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);
                SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);

                dbHelper.BeginTransaction();
                try
                {
                string url = string.Empty;
                url = string.IsNullOrEmpty(downloadUrl) ? BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable" : downloadUrl;

                WebClient client = new WebClient();
                NameValueCollection postValues = new NameValueCollection();
                postValues.Add("userInfo", BaseSystemInfo.UserInfo.Serialize());
                postValues.Add("systemCode", BaseSystemInfo.SystemCode);
                postValues.Add("securityKey", BaseSystemInfo.SecurityKey);
                postValues.Add("dataBase", fromDataBase);
                postValues.Add("tableName", tableName);
                postValues.Add("toTableName", toTableName);
                postValues.Add("topLimit", topLimit.ToString());
                postValues.Add("modifiedOn", modifiedOn.Value.ToString(BaseSystemInfo.DateTimeFormat));
                byte[] responseArray = client.UploadValues(url, postValues);
                string result = Encoding.UTF8.GetString(responseArray);
                dataTable = new DataTable();
                if (!string.IsNullOrEmpty(result) && result != "null")
                {
                    dataTable = JsonConvert.DeserializeObject(result, typeof(DataTable)) as DataTable;
                }
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    if (delete) //删除修改
                    {
                        sqlBuilder.BeginDelete(toTableName);
                        for (int i = 0; i < primaryKeys.Length; i++)
                        {
                            string primaryKey = primaryKeys[i];
                            if (!string.IsNullOrWhiteSpace(primaryKey))
                            {
                                sqlBuilder.SetWhere(primaryKey, dataTable.Rows[j][primaryKey].ToString());
                            }
                        }
                        sqlBuilder.EndDelete();
                    }

                    sqlBuilder.BeginInsert(toTableName);
                    for (int i = 0; i < dataTable.Columns.Count; i++)
                    {
                        sqlBuilder.SetValue(dataTable.Columns[i].ColumnName, dataTable.Rows[j][dataTable.Columns[i].ColumnName]);
                    }
                    sqlBuilder.EndInsert();

                    if (dataTable.Columns.Contains(BaseBusinessLogic.FieldModifiedOn) && DateTime.Parse(dataTable.Rows[j][BaseBusinessLogic.FieldModifiedOn].ToString()) > modifiedOn.Value)
                    {
                        modifiedOn = DateTime.Parse(dataTable.Rows[j][BaseBusinessLogic.FieldModifiedOn].ToString());
                    }

                    num++;
                }
                topCount = dataTable.Rows.Count;
                    dbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    num = -1;
                    topCount = 0;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                    dbHelper.RollbackTransaction();
                }
                finally
                {
                    dbHelper.Close();
                    dbHelper.Dispose();
                }
            }
            return num;
        }

        /// <summary>
        /// 删除表数据
        /// </summary>
        /// <param name="toTableName"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="topLimit">条数</param>
        /// <returns></returns>
        public static int DeleteTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, string toDataBase, string toTableName, int topLimit, bool delete = true)
        {
            int count = 0;
            string dbConnection = string.Empty;
            string dbFile = string.Empty;
            CurrentDbType dbtype = CurrentDbType.SQLite;
            if (toDataBase.Equals("TruckWeight"))
            {
                dbFile = Application.StartupPath + "\\DataBase\\DRARELOR.TruckWeight.db";
                dbConnection = "Data Source={StartupPath}/DataBase/DRARELOR.TruckWeight.db;Pooling=true;FailIfMissing=false;Password=YOUR_DB_PASSWORD";
                dbConnection = dbConnection.Replace("{StartupPath}", Application.StartupPath);
            }

            if (!File.Exists(dbFile))
            {
                return count;
            }

            return DeleteTable(downloadUrl, fromDataBase, tableName, primaryKeys, modifiedOn, dbtype, dbConnection, toTableName, topLimit, delete);
        }

        /// <summary>
        ///  删除表数据
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="tableName"></param>
        /// <param name="toTableName"></param>
        /// <param name="primaryKeys"></param>
        /// <param name="topLimit"></param>
        /// <param name="delete"></param>
        /// <returns></returns>
        public static int DeleteTable(string downloadUrl, string fromDataBase, string tableName, string[] primaryKeys, DateTime? modifiedOn, CurrentDbType toDataBaseDbType, string dbConnection, string toTableName, int topLimit, bool delete = true)
        {
            int num = 0;
            if (primaryKeys == null || (delete && Array.TrueForAll(primaryKeys, string.IsNullOrWhiteSpace)))
            {
                return num;
            }

            if (topLimit == 0)
            {
                topLimit = 200;
            }

            int topCount = topLimit;
            DataTable dataTable = null;
            IDbHelper dbHelper = null;
            while (topCount >= topLimit)
            {
                try
                {
                    dbHelper = DbHelperFactory.GetHelper(toDataBaseDbType, dbConnection);
                    SQLBuilder sqlBuilder = new SQLBuilder(dbHelper);

                    dbHelper.BeginTransaction();

                    if (string.IsNullOrEmpty(downloadUrl))
                    {
                        downloadUrl = BaseSystemInfo.WebHost + "WebAPIV42/API/Synchronous/GetTopLimitTable";
                    }

                    WebClient client = new WebClient();
                    NameValueCollection postValues = new NameValueCollection();
                    postValues.Add("userInfo", BaseSystemInfo.UserInfo.Serialize());
                    postValues.Add("systemCode", BaseSystemInfo.SystemCode);
                    postValues.Add("securityKey", BaseSystemInfo.SecurityKey);
                    postValues.Add("dataBase", fromDataBase);
                    postValues.Add("tableName", tableName);
                    postValues.Add("toTableName", toTableName);
                    postValues.Add("topLimit", topLimit.ToString());
                    postValues.Add("modifiedOn", modifiedOn.Value.ToString(BaseSystemInfo.DateTimeFormat));
                    byte[] responseArray = client.UploadValues(downloadUrl, postValues);
                    string result = Encoding.UTF8.GetString(responseArray);
                    dataTable = new DataTable();
                    if (!string.IsNullOrEmpty(result))
                    {
                        dataTable = JsonConvert.DeserializeObject(result, typeof(DataTable)) as DataTable;
                    }

                    for (int j = 0; j < dataTable.Rows.Count; j++)
                    {
                        if (delete) //删除修改
                        {
                            sqlBuilder.BeginDelete(toTableName);
                            for (int i = 0; i < primaryKeys.Length; i++)
                            {
                                string primaryKey = primaryKeys[i];
                                if (!string.IsNullOrWhiteSpace(primaryKey))
                                {
                                    sqlBuilder.SetWhere(primaryKey, dataTable.Rows[j][primaryKey].ToString());
                                }
                            }
                            sqlBuilder.EndDelete();
                        }

                        if (dataTable.Columns.Contains(BaseBusinessLogic.FieldModifiedOn) && DateTime.Parse(dataTable.Rows[j][BaseBusinessLogic.FieldModifiedOn].ToString()) > modifiedOn.Value)
                        {
                            modifiedOn = DateTime.Parse(dataTable.Rows[j][BaseBusinessLogic.FieldModifiedOn].ToString());
                        }

                        num++;
                    }
                    topCount = dataTable.Rows.Count;
                    dbHelper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    num = -1;
                    topCount = 0;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                    dbHelper.RollbackTransaction();
                }
                finally
                {
                    dbHelper.Close();
                }
            }
            return num;
        }
    }
}
