// Stand-in for DotNet.Utilities.IDbHelper, written from this code's calls: the data-access helper the managers and forms use.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DotNet.Utilities
{
    public interface IDbHelper : IDisposable
    {
        CurrentDbType CurrentDbType { get; }
        string ConnectionString { get; set; }
        DbConnection DbConnection { get; }
        DbTransaction DbTransaction { get; }
        bool InTransaction { get; }
        /// <summary>Close the connection after each command (always so here outside a transaction).</summary>
        bool MustCloseConnection { get; set; }

        IDbConnection Open();
        IDbConnection Open(string connectionString);
        void Close();

        string GetDBNow();
        string GetParameter(string parameter);
        string SqlSafe(string value);
        IDbDataParameter MakeParameter(string targetFiled, object targetValue);
        IDbDataParameter[] MakeParameters(string[] targetFileds, object[] targetValues);
        IDbDataParameter[] MakeParameters(string name, object value);
        IDbDataParameter[] MakeParameters(List<KeyValuePair<string, object>> parameters);
        IDbDataParameter[] MakeParameters(IEnumerable<KeyValuePair<string, object>> parameters);

        int ExecuteNonQuery(string commandText);
        int ExecuteNonQuery(string commandText, IDbDataParameter[] dbParameters);
        int ExecuteNonQuery(string commandText, IDbDataParameter[] dbParameters, CommandType commandType);
        int ExecuteNonQuery(IDbTransaction transaction, string commandText);
        int ExecuteNonQuery(IDbTransaction transaction, string commandText, IDbDataParameter[] dbParameters);

        object ExecuteScalar(string commandText);
        object ExecuteScalar(string commandText, IDbDataParameter[] dbParameters);
        object ExecuteScalar(string commandText, IDbDataParameter[] dbParameters, CommandType commandType);

        IDataReader ExecuteReader(string commandText);
        IDataReader ExecuteReader(string commandText, IDbDataParameter[] dbParameters);
        IDataReader ExecuteReader(string commandText, IDbDataParameter[] dbParameters, CommandType commandType);

        DataTable Fill(string commandText);
        DataTable Fill(string commandText, IDbDataParameter[] dbParameters);
        DataTable Fill(string commandText, IDbDataParameter[] dbParameters, CommandType commandType);
        DataTable Fill(DataTable dataTable, string commandText);
        DataTable Fill(DataTable dataTable, string commandText, IDbDataParameter[] dbParameters);
        DataSet Fill(DataSet dataSet, string commandText, string tableName);
        DataSet Fill(DataSet dataSet, string commandText, string tableName, IDbDataParameter[] dbParameters);

        DataTable ExecuteDataTable(string commandText);
        DataTable ExecuteDataTable(string commandText, IDbDataParameter[] dbParameters);

        DataTable ExecuteDatatable(CommandType commandType, string commandText, IDbDataParameter[] dbParameters);
        DataTable ExecuteTable(string commandText, IDbDataParameter[] dbParameters);
        DataTable Query(string commandText);
        DataSet Query(string commandText, IDbDataParameter[] dbParameters);
        object GetSingle(string commandText);
        int ExecuteSql(string commandText);

        IDbTransaction BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
    }
}
