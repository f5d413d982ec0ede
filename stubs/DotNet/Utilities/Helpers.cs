// Stand-in for small DotNet.Utilities helpers (DbLogic, ExceptionHelper, DownloadTemplate, App), written from this
// code's calls.
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DotNet.Utilities
{
    public static class DbLogic
    {
        /// <summary>True when the database holds a table of that name.</summary>
        public static bool Exists(IDbHelper dbHelper, string tableName)
        {
            object count = dbHelper.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name COLLATE NOCASE",
                new IDbDataParameter[] { dbHelper.MakeParameter("name", tableName) });
            return Convert.ToInt32(count) > 0;
        }

        /// <summary>One page (1-based) of the rows matching the conditions, in the given order.</summary>
        public static DataTable GetDataTableByPage(IDbHelper dbHelper, string tableName, string selectField, int pageIndex, int pageSize, string conditions, string orderBy)
        {
            string sql = "SELECT " + (string.IsNullOrEmpty(selectField) ? "*" : selectField) + " FROM " + tableName;
            if (!string.IsNullOrEmpty(conditions)) sql += " WHERE " + conditions;
            if (!string.IsNullOrEmpty(orderBy)) sql += " ORDER BY " + orderBy;
            sql += " LIMIT " + pageSize + " OFFSET " + (Math.Max(pageIndex, 1) - 1) * pageSize;
            return dbHelper.Fill(sql);
        }
    }

    public static class ExceptionHelper
    {
        public static void Write(object sender, Exception exception, string userName)
        {
            LogUtil.Write("Exception", (userName ?? string.Empty) + " " + (sender == null ? string.Empty : sender.GetType().Name + " ") + exception);
        }

        /// <summary>Logs the exception and shows its message.</summary>
        public static void ThrowMessageBox(object sender, Exception exception, string time)
        {
            Write(sender, exception, time);
            MessageBox.Show(exception.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class DownloadTemplate
    {
        /// <summary>Saves a copy of the exe folder's Template\name.xls(x) where the user chooses.</summary>
        public static void DownloadExcelTemplate(string templateName)
        {
            string folder = Path.Combine(BaseSystemInfo.StartupPath, "Template");
            string source = null;
            foreach (string extension in new[] { ".xls", ".xlsx" })
            {
                string file = Path.Combine(folder, templateName + extension);
                if (File.Exists(file)) { source = file; break; }
            }
            if (source == null)
            {
                MessageBox.Show("模板文件不存在：" + templateName, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (var dialog = new SaveFileDialog())
            {
                dialog.FileName = Path.GetFileName(source);
                dialog.Filter = "Excel|*" + Path.GetExtension(source);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    File.Copy(source, dialog.FileName, true);
                }
            }
        }
    }

    public static class App
    {
        public static bool IsDebug
        {
            get { return Debugger.IsAttached; }
        }
    }
}

namespace DotNet.Utilities
{
    /// <summary>The client's session (Apps.ClientSession): the signed-in user of BaseSystemInfo.</summary>
    public static class Apps
    {
        public static class ClientSession
        {
            public static BaseUserInfo UserInfo
            {
                get { return BaseSystemInfo.UserInfo; }
                set { BaseSystemInfo.UserInfo = value; }
            }
        }
    }
}
