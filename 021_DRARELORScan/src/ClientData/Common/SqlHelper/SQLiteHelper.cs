using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace DRARELOR.Scan.ClientData.Common.SqlHelper
{
    /// <summary>
    /// 本地 SQLite 库（AnyClient.db3）的连接与校验。库按名称登记（"default"），文件放在程序目录下的 Data 目录。
    /// 密码参数保留在调用处：这里的库是不加密的普通文件。
    /// </summary>
    public static class SQLiteHelper
    {
        private static readonly ConcurrentDictionary<string, string> _files = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>库文件完整路径</summary>
        public static string GetFilePath(string name, string fileName = "AnyClient.db3")
        {
            return _files.GetOrAdd(name, _ => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", fileName));
        }

        private static readonly ConcurrentDictionary<string, bool> _schemaDone = new ConcurrentDictionary<string, bool>(StringComparer.OrdinalIgnoreCase);

        /// <summary>打开一个连接（文件不存在时创建）。每个文件第一次打开时执行程序目录下的 Data\AnyClient.sql 建表</summary>
        public static SQLiteConnection GetSimpleConnection(string name, string fileName, string password)
        {
            var file = GetFilePath(name, fileName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            var con = new SQLiteConnection("Data Source=" + file);
            con.Open();
            if (_schemaDone.TryAdd(file, true)) ApplySchema(con);
            return con;
        }

        private static void ApplySchema(SQLiteConnection con)
        {
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "AnyClient.sql");
            if (!File.Exists(script)) return;
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = File.ReadAllText(script);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>新建空库文件（旧文件先删除）</summary>
        public static void CreateDatabase(string name, string fileName, string password)
        {
            var file = GetFilePath(name, fileName);
            if (File.Exists(file)) File.Delete(file);
            _schemaDone.TryRemove(file, out _);
            using (GetSimpleConnection(name, fileName, password)) { }
        }

        /// <summary>库文件大小（字节），不存在为 0</summary>
        public static long GetFileLength(string name, string password)
        {
            var fi = new FileInfo(GetFilePath(name));
            return fi.Exists ? fi.Length : 0;
        }

        /// <summary>库文件存在且能打开、能读出表清单</summary>
        public static bool CheckSqliteFile(string name, string password)
        {
            var file = GetFilePath(name);
            if (!File.Exists(file)) return false;
            try
            {
                using (var con = GetSimpleConnection(name, Path.GetFileName(file), password))
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = "select count(*) from sqlite_master";
                    cmd.ExecuteScalar();
                }
                return true;
            }
            catch (SQLiteException) { return false; }
        }

        /// <summary>所列的表和索引都存在</summary>
        public static bool CheckTable(IDbConnection con, IList<string> names, string password) => CheckNames(con, names);

        /// <summary>所列的索引都存在</summary>
        public static bool CheckIndex(IDbConnection con, IList<string> names, string password) => CheckNames(con, names);

        private static bool CheckNames(IDbConnection con, IList<string> names)
        {
            var found = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "select name from sqlite_master";
                using (var dr = cmd.ExecuteReader())
                    while (dr.Read()) found.Add(dr.GetString(0));
            }
            return names.All(found.Contains);
        }

        /// <summary>执行查询，返回读取器</summary>
        public static IDataReader ExecuteReader(IDbConnection con, string sql, CommandType type, params SQLiteParameter[] parameters)
        {
            var cmd = (SQLiteCommand)con.CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandType = type;
            if (parameters != null && parameters.Length > 0) cmd.Parameters.AddRange(parameters);
            return cmd.ExecuteReader();
        }
    }
}
