// Stand-in for DotNet.Utilities.BaseDbHelper / SqLiteHelper / DbHelperFactory, written from this code's calls:
// one ADO.NET helper over System.Data.SQLite. A command opens its own connection and closes it when done, unless a
// transaction is open on the helper, in which case every command runs on the transaction's connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace DotNet.Utilities
{
    public abstract class BaseDbHelper : IDbHelper
    {
        private string connectionString;
        private SQLiteConnection transactionConnection;
        private SQLiteTransaction transaction;

        protected BaseDbHelper() { }

        protected BaseDbHelper(string connectionString)
        {
            this.ConnectionString = connectionString;
        }

        public virtual CurrentDbType CurrentDbType { get { return CurrentDbType.SQLite; } }

        /// <summary>The connection string as given; Password (file encryption) is dropped when opening: files here are plain.</summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public DbConnection DbConnection { get { return transactionConnection; } }
        public DbTransaction DbTransaction { get { return transaction; } }
        public bool InTransaction { get { return transaction != null; } }
        public bool MustCloseConnection { get; set; } = true;

        /// <summary>Turns the code's connection strings (a bare file name, backslash paths, Password=) into one this provider opens.</summary>
        public static string NormalizeConnectionString(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString)) return connectionString;
            string text = connectionString.Trim();
            if (!text.Contains("="))
            {
                text = "Data Source=" + text;
            }
            var builder = new DbConnectionStringBuilder();
            builder.ConnectionString = text;
            var result = new DbConnectionStringBuilder();
            foreach (string key in builder.Keys.Cast<string>().ToList())
            {
                string value = Convert.ToString(builder[key]);
                string lower = key.ToLowerInvariant();
                if (lower == "password" || lower == "pwd" || lower == "pooling" || lower == "max pool size" || lower == "min pool size")
                {
                    continue;
                }
                if (lower == "data source" || lower == "datasource" || lower == "filename")
                {
                    value = NormalizePath(value);
                    EnsureFolder(value);
                    result["Data Source"] = value;
                    continue;
                }
                result[key] = value;
            }
            return result.ConnectionString;
        }

        private static string NormalizePath(string path)
        {
            if (string.IsNullOrEmpty(path) || path == ":memory:") return path;
            if (Path.DirectorySeparatorChar == '/')
            {
                path = path.Replace('\\', '/');
                if (path.Length > 2 && path[1] == ':' && char.IsLetter(path[0]))
                {
                    // A drive-letter path (C:/...) has no meaning here: keep the file name under the exe's DataBase folder.
                    path = Path.Combine(BaseSystemInfo.StartupPath, "DataBase", Path.GetFileName(path));
                }
            }
            if (!Path.IsPathRooted(path))
            {
                path = Path.Combine(BaseSystemInfo.StartupPath, path);
            }
            return path;
        }

        private static void EnsureFolder(string path)
        {
            try
            {
                string folder = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder)) Directory.CreateDirectory(folder);
            }
            catch (Exception) { }
        }

        protected virtual SQLiteConnection CreateConnection()
        {
            var connection = new SQLiteConnection(NormalizeConnectionString(this.ConnectionString));
            connection.Open();
            return connection;
        }

        public IDbConnection Open()
        {
            if (transactionConnection == null)
            {
                transactionConnection = CreateConnection();
            }
            return transactionConnection;
        }

        public IDbConnection Open(string connectionString)
        {
            this.ConnectionString = connectionString;
            return Open();
        }

        public void Close()
        {
            if (transaction != null)
            {
                try { transaction.Dispose(); } catch (Exception) { }
                transaction = null;
            }
            if (transactionConnection != null)
            {
                try { transactionConnection.Close(); transactionConnection.Dispose(); } catch (Exception) { }
                transactionConnection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        public virtual string GetDBNow()
        {
            return "datetime('now','localtime')";
        }

        public string GetParameter(string parameter)
        {
            if (string.IsNullOrEmpty(parameter)) return parameter;
            return parameter[0] == '@' || parameter[0] == ':' || parameter[0] == '$' ? parameter : "@" + parameter;
        }

        public string SqlSafe(string value)
        {
            return SecretUtil.SqlSafe(value);
        }

        public IDbDataParameter MakeParameter(string targetFiled, object targetValue)
        {
            var parameter = new SQLiteParameter();
            parameter.ParameterName = GetParameter(targetFiled);
            parameter.Value = ToDbValue(targetValue);
            return parameter;
        }

        private static object ToDbValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            if (value is Enum) return Convert.ToInt32(value);
            return value;
        }

        public IDbDataParameter[] MakeParameters(string[] targetFileds, object[] targetValues)
        {
            var list = new List<IDbDataParameter>();
            if (targetFileds != null)
            {
                for (int i = 0; i < targetFileds.Length; i++)
                {
                    list.Add(MakeParameter(targetFileds[i], targetValues != null && i < targetValues.Length ? targetValues[i] : null));
                }
            }
            return list.ToArray();
        }

        public IDbDataParameter[] MakeParameters(string name, object value)
        {
            return new IDbDataParameter[] { MakeParameter(name, value) };
        }

        public IDbDataParameter[] MakeParameters(List<KeyValuePair<string, object>> parameters)
        {
            return MakeParameters((IEnumerable<KeyValuePair<string, object>>)parameters);
        }

        public IDbDataParameter[] MakeParameters(IEnumerable<KeyValuePair<string, object>> parameters)
        {
            var list = new List<IDbDataParameter>();
            if (parameters != null)
            {
                foreach (var parameter in parameters)
                {
                    list.Add(MakeParameter(parameter.Key, parameter.Value));
                }
            }
            return list.ToArray();
        }

        private SQLiteCommand CreateCommand(SQLiteConnection connection, string commandText, IDbDataParameter[] dbParameters, CommandType commandType)
        {
            var command = connection.CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType == CommandType.StoredProcedure ? CommandType.Text : commandType;
            if (transaction != null && ReferenceEquals(connection, transactionConnection)) command.Transaction = transaction;
            if (dbParameters != null)
            {
                foreach (var parameter in dbParameters)
                {
                    if (parameter == null) continue;
                    var sqliteParameter = parameter as SQLiteParameter;
                    if (sqliteParameter == null)
                    {
                        sqliteParameter = new SQLiteParameter(GetParameter(parameter.ParameterName), parameter.Value ?? DBNull.Value);
                    }
                    else if (sqliteParameter.ParameterName != null && sqliteParameter.ParameterName.Length > 0 && char.IsLetterOrDigit(sqliteParameter.ParameterName[0]))
                    {
                        sqliteParameter.ParameterName = "@" + sqliteParameter.ParameterName;
                    }
                    command.Parameters.Add(sqliteParameter);
                }
            }
            return command;
        }

        private T Run<T>(Func<SQLiteConnection, T> work)
        {
            if (transactionConnection != null)
            {
                return work(transactionConnection);
            }
            using (var connection = CreateConnection())
            {
                return work(connection);
            }
        }

        public int ExecuteNonQuery(string commandText)
        {
            return ExecuteNonQuery(commandText, null, CommandType.Text);
        }

        public int ExecuteNonQuery(string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteNonQuery(commandText, dbParameters, CommandType.Text);
        }

        public int ExecuteNonQuery(string commandText, IDbDataParameter[] dbParameters, CommandType commandType)
        {
            return Run(connection =>
            {
                using (var command = CreateCommand(connection, commandText, dbParameters, commandType))
                {
                    return command.ExecuteNonQuery();
                }
            });
        }

        public int ExecuteNonQuery(IDbTransaction transaction, string commandText)
        {
            return ExecuteNonQuery(commandText, null, CommandType.Text);
        }

        public int ExecuteNonQuery(IDbTransaction transaction, string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteNonQuery(commandText, dbParameters, CommandType.Text);
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteNonQuery(commandText, dbParameters, commandType);
        }

        public object ExecuteScalar(string commandText)
        {
            return ExecuteScalar(commandText, null, CommandType.Text);
        }

        public object ExecuteScalar(string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteScalar(commandText, dbParameters, CommandType.Text);
        }

        public object ExecuteScalar(string commandText, IDbDataParameter[] dbParameters, CommandType commandType)
        {
            return Run(connection =>
            {
                using (var command = CreateCommand(connection, commandText, dbParameters, commandType))
                {
                    return command.ExecuteScalar();
                }
            });
        }

        public object ExecuteScalar(CommandType commandType, string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteScalar(commandText, dbParameters, commandType);
        }

        public IDataReader ExecuteReader(string commandText)
        {
            return ExecuteReader(commandText, null, CommandType.Text);
        }

        public IDataReader ExecuteReader(string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteReader(commandText, dbParameters, CommandType.Text);
        }

        /// <summary>Outside a transaction the reader owns its connection and closes it when it is closed.</summary>
        public IDataReader ExecuteReader(string commandText, IDbDataParameter[] dbParameters, CommandType commandType)
        {
            if (transactionConnection != null)
            {
                return CreateCommand(transactionConnection, commandText, dbParameters, commandType).ExecuteReader();
            }
            var connection = CreateConnection();
            try
            {
                return CreateCommand(connection, commandText, dbParameters, commandType).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        public DataTable Fill(string commandText)
        {
            return Fill(new DataTable("DotNet"), commandText, null);
        }

        public DataTable Fill(string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(new DataTable("DotNet"), commandText, dbParameters);
        }

        public DataTable Fill(string commandText, IDbDataParameter[] dbParameters, CommandType commandType)
        {
            return Fill(new DataTable("DotNet"), commandText, dbParameters, commandType);
        }

        public DataTable Fill(DataTable dataTable, string commandText)
        {
            return Fill(dataTable, commandText, null);
        }

        public DataTable Fill(DataTable dataTable, string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(dataTable, commandText, dbParameters, CommandType.Text);
        }

        public DataTable Fill(DataTable dataTable, string commandText, IDbDataParameter[] dbParameters, CommandType commandType)
        {
            return Run(connection =>
            {
                using (var command = CreateCommand(connection, commandText, dbParameters, commandType))
                using (var adapter = new SQLiteDataAdapter(command))
                {
                    adapter.Fill(dataTable);
                    return dataTable;
                }
            });
        }

        public DataSet Fill(DataSet dataSet, string commandText, string tableName)
        {
            return Fill(dataSet, commandText, tableName, null);
        }

        public DataSet Fill(DataSet dataSet, string commandText, string tableName, IDbDataParameter[] dbParameters)
        {
            return Run(connection =>
            {
                using (var command = CreateCommand(connection, commandText, dbParameters, CommandType.Text))
                using (var adapter = new SQLiteDataAdapter(command))
                {
                    adapter.Fill(dataSet, tableName);
                    return dataSet;
                }
            });
        }

        public DataTable ExecuteDataTable(string commandText)
        {
            return Fill(commandText);
        }

        public DataTable ExecuteDataTable(string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(commandText, dbParameters);
        }

        public DataTable ExecuteDataTable(CommandType commandType, string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(commandText, dbParameters, commandType);
        }

        public DataTable ExecuteDatatable(CommandType commandType, string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(commandText, dbParameters, commandType);
        }

        public DataTable ExecuteTable(string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(commandText, dbParameters);
        }

        public object GetSingle(string commandText)
        {
            return ExecuteScalar(commandText);
        }

        public object GetSingle(string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteScalar(commandText, dbParameters);
        }

        public int ExecuteSql(string commandText)
        {
            return ExecuteNonQuery(commandText);
        }

        public int ExecuteSql(string commandText, IDbDataParameter[] dbParameters)
        {
            return ExecuteNonQuery(commandText, dbParameters);
        }

        public DataTable Query(string commandText)
        {
            return Fill(commandText);
        }

        public DataSet Query(string commandText, IDbDataParameter[] dbParameters)
        {
            return Fill(new DataSet(), commandText, "ds", dbParameters);
        }

        public IDbTransaction CreateTransaction()
        {
            return BeginTransaction();
        }

        public void RollBackTransaction()
        {
            RollbackTransaction();
        }

        public IDbTransaction BeginTransaction()
        {
            Open();
            if (transaction == null)
            {
                transaction = transactionConnection.BeginTransaction();
            }
            return transaction;
        }

        public void CommitTransaction()
        {
            if (transaction != null)
            {
                transaction.Commit();
                transaction.Dispose();
                transaction = null;
            }
        }

        public void RollbackTransaction()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction.Dispose();
                transaction = null;
            }
        }
    }

    /// <summary>The SQLite helper: `new SqLiteHelper(connectionString)`.</summary>
    public class SqLiteHelper : BaseDbHelper
    {
        public SqLiteHelper() { }

        public SqLiteHelper(string connectionString) : base(connectionString) { }
    }

    /// <summary>Hands out the helper for an engine; every engine the code names is served by SQLite here.</summary>
    public static class DbHelperFactory
    {
        public static IDbHelper GetHelper()
        {
            return GetHelper(BaseSystemInfo.BusinessDbType, BaseSystemInfo.BusinessDbConnection);
        }

        public static IDbHelper GetHelper(CurrentDbType dbType)
        {
            return GetHelper(dbType, BaseSystemInfo.BusinessDbConnection);
        }

        public static IDbHelper GetHelper(CurrentDbType dbType, string connectionString)
        {
            return new SqLiteHelper(connectionString);
        }

        public static IDbHelper GetDbHelper(CurrentDbType dbType, string connectionString)
        {
            return GetHelper(dbType, connectionString);
        }

        public static IDbHelper CreateDbHelper(CurrentDbType dbType, string connectionString)
        {
            return GetHelper(dbType, connectionString);
        }

        public static IDbHelper GetHelper(string connectionString)
        {
            return new SqLiteHelper(connectionString);
        }
    }
}
