using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using DotNet.Utilities;
using StubServer;

namespace Shell.Tests
{
    /// <summary>The back-end stand-in on port 18791, a signed-in user and the shell's databases made from the shipped schemas.</summary>
    public static class ShellFixture
    {
        public const int Port = 18791;
        private static Host host;
        public static string Dir { get; private set; }
        private static NameValueCollection settings;

        public static void Start()
        {
            if (host != null) return;
            settings = new NameValueCollection(ConfigurationManager.AppSettings);
            Dir = Path.Combine(Path.GetTempPath(), "shell-tests-" + Guid.NewGuid().ToString("N"));
            host = new Host(Port, Path.Combine(Dir, "ServerData"));
            host.Start();
            BaseSystemInfo.UserInfo = new BaseUserInfo { Id = "1001", Code = "1001", RealName = "张三", CompanyId = "12345", CompanyCode = "S001", CompanyName = "测试网点", OpenId = "open-1001" };
            BaseSystemInfo.UserIsLogOn = true;
        }

        /// <summary>
        /// Puts this test assembly's appSettings back: under Mono the in-process stand-in's first System.Web HttpUtility call
        /// swaps the configuration system, after which appSettings reads empty.
        /// </summary>
        public static void RestoreSettings()
        {
            foreach (string key in settings.AllKeys)
                if (ConfigurationManager.AppSettings[key] == null) ConfigurationManager.AppSettings.Set(key, settings[key]);
        }

        /// <summary>A fresh database made from DataBase/&lt;name&gt;.sql; returns its connection string.</summary>
        public static string CreateDb(string name)
        {
            string file = Path.Combine(Dir, Guid.NewGuid().ToString("N") + "." + name + ".db");
            string connection = "Data Source=" + file;
            using (var conn = new SQLiteConnection(connection))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataBase", name + ".sql"));
                    cmd.ExecuteNonQuery();
                }
            }
            return connection;
        }

        public static void Execute(string connection, string sql, params object[] values)
        {
            using (var conn = new SQLiteConnection(connection))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public static object Scalar(string connection, string sql, params object[] values)
        {
            using (var conn = new SQLiteConnection(connection))
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    return cmd.ExecuteScalar();
                }
            }
        }
    }
}
