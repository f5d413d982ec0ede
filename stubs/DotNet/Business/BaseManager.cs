// Stand-in for DotNet.Business.BaseManager / IBaseManager, written from this code's calls: the base of the generated
// managers. It reads and writes rows of CurrentTableName through its helper; conditions are column = value pairs
// (passed as parameters) or a WHERE text, and an optional top limit and ORDER BY.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.Business
{
    public interface IBaseManager
    {
        IDbHelper DbHelper { get; set; }
        BaseUserInfo UserInfo { get; set; }
        string CurrentTableName { get; set; }
        string PrimaryKey { get; set; }
        void SetConnection(IDbHelper dbHelper, BaseUserInfo userInfo);
    }

    public class BaseManager : IBaseManager
    {
        protected IDbHelper dbHelper;
        protected BaseUserInfo userInfo;

        public IDbHelper DbHelper
        {
            get
            {
                if (dbHelper == null)
                {
                    dbHelper = DbHelperFactory.GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
                }
                return dbHelper;
            }
            set { dbHelper = value; }
        }

        public BaseUserInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        public string CurrentTableName { get; set; }
        public string PrimaryKey { get; set; } = "Id";
        public bool Identity { get; set; }
        public bool ReturnId { get; set; } = true;
        public string SelectField { get; set; } = "*";

        public BaseManager() { }

        public BaseManager(IDbHelper dbHelper) : this()
        {
            this.dbHelper = dbHelper;
        }

        public BaseManager(BaseUserInfo userInfo) : this()
        {
            this.userInfo = userInfo;
        }

        public BaseManager(IDbHelper dbHelper, BaseUserInfo userInfo) : this(dbHelper)
        {
            this.userInfo = userInfo;
        }

        public BaseManager(IDbHelper dbHelper, string tableName) : this(dbHelper)
        {
            this.CurrentTableName = tableName;
        }

        public BaseManager(IDbHelper dbHelper, BaseUserInfo userInfo, string tableName) : this(dbHelper, userInfo)
        {
            this.CurrentTableName = tableName;
        }

        public BaseManager(BaseUserInfo userInfo, string tableName) : this(userInfo)
        {
            this.CurrentTableName = tableName;
        }

        public void SetConnection(IDbHelper dbHelper)
        {
            this.dbHelper = dbHelper;
        }

        public void SetConnection(IDbHelper dbHelper, BaseUserInfo userInfo)
        {
            this.dbHelper = dbHelper;
            this.userInfo = userInfo;
        }

        public void SetConnection(BaseUserInfo userInfo)
        {
            this.userInfo = userInfo;
        }

        #region conditions

        /// <summary>"a = @a AND b = @b" for the pairs; a null value gives "IS NULL".</summary>
        protected string BuildWhere(IEnumerable<KeyValuePair<string, object>> parameters, List<IDbDataParameter> dbParameters)
        {
            var parts = new List<string>();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    if (string.IsNullOrEmpty(parameter.Key)) continue;
                    if (parameter.Value == null || parameter.Value == DBNull.Value)
                    {
                        parts.Add(parameter.Key + " IS NULL");
                    }
                    else if (parameter.Value is Array values && !(parameter.Value is byte[]))
                    {
                        // a list of values: the row matches any of them
                        var names = new List<string>();
                        foreach (object value in values)
                        {
                            string name = "W" + dbParameters.Count + "_" + new string(parameter.Key.Where(char.IsLetterOrDigit).ToArray());
                            dbParameters.Add(DbHelper.MakeParameter(name, value));
                            names.Add(DbHelper.GetParameter(name));
                        }
                        parts.Add(names.Count == 0 ? "1 = 0" : parameter.Key + " IN (" + string.Join(", ", names) + ")");
                    }
                    else
                    {
                        string name = "W" + dbParameters.Count + "_" + new string(parameter.Key.Where(char.IsLetterOrDigit).ToArray());
                        dbParameters.Add(DbHelper.MakeParameter(name, parameter.Value));
                        parts.Add(parameter.Key + " = " + DbHelper.GetParameter(name));
                    }
                }
            }
            return string.Join(" AND ", parts);
        }

        private string SelectCommand(string where, int topLimit, string order)
        {
            string sql = "SELECT " + (string.IsNullOrEmpty(SelectField) ? "*" : SelectField) + " FROM " + CurrentTableName;
            if (!string.IsNullOrEmpty(where)) sql += " WHERE " + where;
            if (!string.IsNullOrEmpty(order)) sql += " ORDER BY " + order;
            if (topLimit > 0) sql += " LIMIT " + topLimit;
            return sql;
        }

        private static IEnumerable<KeyValuePair<string, object>> One(KeyValuePair<string, object> parameter)
        {
            return new[] { parameter };
        }

        #endregion

        #region reading

        public virtual DataTable GetDataTable()
        {
            return GetDataTableCore(null, 0, null);
        }

        public virtual DataTable GetDataTable(int topLimit, string order)
        {
            return GetDataTableCore(null, topLimit, order);
        }

        public virtual DataTable GetDataTable(KeyValuePair<string, object> parameter)
        {
            return GetDataTableCore(One(parameter), 0, null);
        }

        public virtual DataTable GetDataTable(KeyValuePair<string, object> parameter, int topLimit)
        {
            return GetDataTableCore(One(parameter), topLimit, null);
        }

        public virtual DataTable GetDataTable(KeyValuePair<string, object> parameter, int topLimit, string order)
        {
            return GetDataTableCore(One(parameter), topLimit, order);
        }

        public virtual DataTable GetDataTable(KeyValuePair<string, object> parameter1, KeyValuePair<string, object> parameter2)
        {
            return GetDataTableCore(new[] { parameter1, parameter2 }, 0, null);
        }

        public virtual DataTable GetDataTable(KeyValuePair<string, object>[] parameters)
        {
            return GetDataTableCore(parameters, 0, null);
        }


        public virtual DataTable GetDataTable(List<KeyValuePair<string, object>> parameters)
        {
            return GetDataTableCore(parameters, 0, null);
        }

        public virtual DataTable GetDataTable(List<KeyValuePair<string, object>> parameters, int topLimit)
        {
            return GetDataTableCore(parameters, topLimit, null);
        }

        public virtual DataTable GetDataTable(List<KeyValuePair<string, object>> parameters, int topLimit, string order)
        {
            return GetDataTableCore(parameters, topLimit, order);
        }

        protected virtual DataTable GetDataTableCore(IEnumerable<KeyValuePair<string, object>> parameters, int topLimit, string order)
        {
            var dbParameters = new List<IDbDataParameter>();
            string where = BuildWhere(parameters, dbParameters);
            var dataTable = new DataTable(CurrentTableName);
            DbHelper.Fill(dataTable, SelectCommand(where, topLimit, order), dbParameters.ToArray());
            return dataTable;
        }

        /// <summary>Rows matching a WHERE text (no "WHERE" keyword); a full SELECT is run as it is.</summary>
        public virtual DataTable GetDataTable(string condition)
        {
            if (IsSelect(condition)) return DbHelper.Fill(condition);
            var dataTable = new DataTable(CurrentTableName);
            DbHelper.Fill(dataTable, SelectCommand(condition, 0, null));
            return dataTable;
        }

        public virtual DataTable GetDataTable(string condition, IDbDataParameter[] dbParameters)
        {
            if (IsSelect(condition)) return DbHelper.Fill(condition, dbParameters);
            var dataTable = new DataTable(CurrentTableName);
            DbHelper.Fill(dataTable, SelectCommand(condition, 0, null), dbParameters);
            return dataTable;
        }

        /// <summary>Rows matching a WHERE text with its parameters, in the given order.</summary>
        public virtual DataTable GetDataTableByWhere(string condition, IDbDataParameter[] dbParameters, string order)
        {
            var dataTable = new DataTable(CurrentTableName);
            DbHelper.Fill(dataTable, SelectCommand(condition, 0, order), dbParameters);
            return dataTable;
        }

        private static bool IsSelect(string text)
        {
            return text != null && text.TrimStart().StartsWith("SELECT ", StringComparison.OrdinalIgnoreCase);
        }

        public virtual IDataReader ExecuteReader()
        {
            return ExecuteReaderCore(null, 0, null);
        }

        public virtual IDataReader ExecuteReader(KeyValuePair<string, object> parameter)
        {
            return ExecuteReaderCore(One(parameter), 0, null);
        }

        public virtual IDataReader ExecuteReader(KeyValuePair<string, object> parameter, int topLimit)
        {
            return ExecuteReaderCore(One(parameter), topLimit, null);
        }

        public virtual IDataReader ExecuteReader(KeyValuePair<string, object> parameter, int topLimit, string order)
        {
            return ExecuteReaderCore(One(parameter), topLimit, order);
        }

        public virtual IDataReader ExecuteReader(List<KeyValuePair<string, object>> parameters)
        {
            return ExecuteReaderCore(parameters, 0, null);
        }

        public virtual IDataReader ExecuteReader(List<KeyValuePair<string, object>> parameters, int topLimit, string order)
        {
            return ExecuteReaderCore(parameters, topLimit, order);
        }

        protected virtual IDataReader ExecuteReaderCore(IEnumerable<KeyValuePair<string, object>> parameters, int topLimit, string order)
        {
            var dbParameters = new List<IDbDataParameter>();
            string where = BuildWhere(parameters, dbParameters);
            return DbHelper.ExecuteReader(SelectCommand(where, topLimit, order), dbParameters.ToArray());
        }

        public virtual IDataReader ExecuteReader(string condition)
        {
            return DbHelper.ExecuteReader(IsSelect(condition) ? condition : SelectCommand(condition, 0, null));
        }

        public virtual IDataReader GetDataReader(KeyValuePair<string, object> parameter)
        {
            return ExecuteReader(parameter);
        }

        public virtual IDataReader GetDataReader(List<KeyValuePair<string, object>> parameters)
        {
            return ExecuteReader(parameters);
        }

        public List<T> GetList<T>() where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable());
        }

        public List<T> GetList<T>(int topLimit) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(topLimit, null));
        }

        public List<T> GetList<T>(int topLimit, string order) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(topLimit, order));
        }

        public List<T> GetList<T>(KeyValuePair<string, object> parameter) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(parameter));
        }

        public List<T> GetList<T>(KeyValuePair<string, object> parameter, int topLimit, string order) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(parameter, topLimit, order));
        }

        public List<T> GetList<T>(KeyValuePair<string, object> parameter1, KeyValuePair<string, object> parameter2) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(parameter1, parameter2));
        }

        public List<T> GetList<T>(List<KeyValuePair<string, object>> parameters) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(parameters));
        }

        public List<T> GetList<T>(KeyValuePair<string, object>[] parameters) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(parameters));
        }

        public List<T> GetList<T>(List<KeyValuePair<string, object>> parameters, int topLimit, string order) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(parameters, topLimit, order));
        }

        public List<T> GetList<T>(string condition) where T : BaseEntity, new()
        {
            return BaseEntity.GetList<T>(GetDataTable(condition));
        }

        /// <summary>The rows a given SELECT returns.</summary>
        public virtual DataTable GetList(string commandText)
        {
            return Fill(commandText);
        }

        public virtual DataTable Fill(string commandText)
        {
            return DbHelper.Fill(commandText);
        }

        public virtual DataTable Fill(string commandText, IDbDataParameter[] dbParameters)
        {
            return DbHelper.Fill(commandText, dbParameters);
        }

        public virtual bool Exists(KeyValuePair<string, object> parameter)
        {
            return Exists(One(parameter));
        }

        public virtual bool Exists(KeyValuePair<string, object> parameter1, KeyValuePair<string, object> parameter2)
        {
            return Exists(new[] { parameter1, parameter2 });
        }

        public virtual bool Exists(List<KeyValuePair<string, object>> parameters)
        {
            return Exists((IEnumerable<KeyValuePair<string, object>>)parameters);
        }

        public virtual bool Exists(IEnumerable<KeyValuePair<string, object>> parameters)
        {
            return GetCount(parameters) > 0;
        }

        public virtual bool Exists(object id)
        {
            return Exists(new KeyValuePair<string, object>(PrimaryKey, id));
        }

        public virtual int GetCount(IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var dbParameters = new List<IDbDataParameter>();
            string where = BuildWhere(parameters, dbParameters);
            string sql = "SELECT COUNT(*) FROM " + CurrentTableName + (string.IsNullOrEmpty(where) ? string.Empty : " WHERE " + where);
            return Convert.ToInt32(DbHelper.ExecuteScalar(sql, dbParameters.ToArray()));
        }

        public virtual int GetCount(List<KeyValuePair<string, object>> parameters)
        {
            return GetCount((IEnumerable<KeyValuePair<string, object>>)parameters);
        }

        /// <summary>The value of one column of the first matching row (null when none).</summary>
        public virtual object GetProperty(IEnumerable<KeyValuePair<string, object>> parameters, string targetField)
        {
            var dbParameters = new List<IDbDataParameter>();
            string where = BuildWhere(parameters, dbParameters);
            string sql = "SELECT " + targetField + " FROM " + CurrentTableName + (string.IsNullOrEmpty(where) ? string.Empty : " WHERE " + where) + " LIMIT 1";
            return DbHelper.ExecuteScalar(sql, dbParameters.ToArray());
        }

        public virtual string GetProperty(KeyValuePair<string, object> parameter, string targetField)
        {
            object value = GetProperty(One(parameter), targetField);
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        public virtual string GetProperty(List<KeyValuePair<string, object>> parameters, string targetField)
        {
            object value = GetProperty((IEnumerable<KeyValuePair<string, object>>)parameters, targetField);
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        /// <summary>The value of one column of the first matching row in the given order (null when none).</summary>
        public virtual string GetProperty(List<KeyValuePair<string, object>> parameters, string targetField, string order)
        {
            var dbParameters = new List<IDbDataParameter>();
            string where = BuildWhere(parameters, dbParameters);
            string sql = "SELECT " + targetField + " FROM " + CurrentTableName + (string.IsNullOrEmpty(where) ? string.Empty : " WHERE " + where)
                + (string.IsNullOrEmpty(order) ? string.Empty : " ORDER BY " + order) + " LIMIT 1";
            object value = DbHelper.ExecuteScalar(sql, dbParameters.ToArray());
            return value == null || value == DBNull.Value ? null : value.ToString();
        }

        public virtual string GetProperty(object id, string targetField)
        {
            return GetProperty(new KeyValuePair<string, object>(PrimaryKey, id), targetField);
        }

        public virtual string GetId(KeyValuePair<string, object> parameter)
        {
            return GetProperty(parameter, PrimaryKey);
        }

        public virtual string GetId(List<KeyValuePair<string, object>> parameters)
        {
            return GetProperty(parameters, PrimaryKey);
        }

        public virtual string GetId(KeyValuePair<string, object> parameter1, KeyValuePair<string, object> parameter2)
        {
            return GetProperty(new List<KeyValuePair<string, object>> { parameter1, parameter2 }, PrimaryKey);
        }

        #endregion

        #region writing

        /// <summary>UPDATE CurrentTableName SET the values WHERE the conditions; returns the rows changed.</summary>
        public virtual int SetProperty(IEnumerable<KeyValuePair<string, object>> whereParameters, IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var builder = new SQLBuilder(DbHelper);
            builder.BeginUpdate(CurrentTableName);
            foreach (var parameter in parameters)
            {
                builder.SetValue(parameter.Key, parameter.Value);
            }
            if (whereParameters != null)
            {
                foreach (var parameter in whereParameters)
                {
                    builder.SetWhere(parameter.Key, parameter.Value);
                }
            }
            return builder.EndUpdate();
        }

        public virtual int SetProperty(List<KeyValuePair<string, object>> whereParameters, List<KeyValuePair<string, object>> parameters)
        {
            return SetProperty((IEnumerable<KeyValuePair<string, object>>)whereParameters, parameters);
        }

        public virtual int SetProperty(KeyValuePair<string, object> whereParameter, KeyValuePair<string, object> parameter)
        {
            return SetProperty(One(whereParameter), One(parameter));
        }

        public virtual int SetProperty(KeyValuePair<string, object> whereParameter, List<KeyValuePair<string, object>> parameters)
        {
            return SetProperty(One(whereParameter), parameters);
        }

        public virtual int SetProperty(List<KeyValuePair<string, object>> whereParameters, KeyValuePair<string, object> parameter)
        {
            return SetProperty(whereParameters, One(parameter));
        }

        public virtual int SetProperty(object id, KeyValuePair<string, object> parameter)
        {
            return SetProperty(new KeyValuePair<string, object>(PrimaryKey, id), parameter);
        }

        public virtual int Delete()
        {
            return DbHelper.ExecuteNonQuery("DELETE FROM " + CurrentTableName);
        }

        public virtual int Delete(KeyValuePair<string, object> parameter)
        {
            return Delete(One(parameter));
        }

        public virtual int Delete(KeyValuePair<string, object> parameter1, KeyValuePair<string, object> parameter2)
        {
            return Delete(new[] { parameter1, parameter2 });
        }

        public virtual int Delete(KeyValuePair<string, object>[] parameters)
        {
            return Delete((IEnumerable<KeyValuePair<string, object>>)parameters);
        }

        public virtual int Delete(List<KeyValuePair<string, object>> parameters)
        {
            return Delete((IEnumerable<KeyValuePair<string, object>>)parameters);
        }

        /// <summary>DELETE the rows matching every pair; returns the rows removed.</summary>
        public virtual int Delete(IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var dbParameters = new List<IDbDataParameter>();
            string where = BuildWhere(parameters, dbParameters);
            string sql = "DELETE FROM " + CurrentTableName + (string.IsNullOrEmpty(where) ? string.Empty : " WHERE " + where);
            return DbHelper.ExecuteNonQuery(sql, dbParameters.ToArray());
        }

        /// <summary>DELETE the rows whose column holds one of the values; returns the rows removed.</summary>
        public virtual int Delete(string name, object[] values)
        {
            if (values == null || values.Length == 0) return 0;
            var dbParameters = new List<IDbDataParameter>();
            var names = new List<string>();
            foreach (object value in values)
            {
                string parameterName = "D" + dbParameters.Count;
                dbParameters.Add(DbHelper.MakeParameter(parameterName, value));
                names.Add(DbHelper.GetParameter(parameterName));
            }
            string sql = "DELETE FROM " + CurrentTableName + " WHERE " + name + " IN (" + string.Join(", ", names) + ")";
            return DbHelper.ExecuteNonQuery(sql, dbParameters.ToArray());
        }

        public virtual int Delete(object id)
        {
            return Delete(new KeyValuePair<string, object>(PrimaryKey, id));
        }

        public virtual int Truncate()
        {
            return Delete();
        }

        public virtual int ExecuteNonQuery(string commandText)
        {
            return DbHelper.ExecuteNonQuery(commandText);
        }

        public virtual object ExecuteScalar(string commandText)
        {
            return DbHelper.ExecuteScalar(commandText);
        }

        #endregion
    }
}
