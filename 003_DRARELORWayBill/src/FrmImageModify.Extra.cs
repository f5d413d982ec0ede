using System;
using System.Data;
using System.Windows.Forms;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    // The rest of what the image-modify form's files name.
    public partial class FrmImageModify
    {
        /// <summary>Queued after a change of the receiver area: filter its popup by the typed text.</summary>
        private sealed class AreaChangingClosure
        {
            public object sender;
            public void ApplyAreaNames() { GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling); }
        }

        /// <summary>Queued after a change of the sender area: filter its popup by the typed text.</summary>
        private sealed class CountyChangingClosure
        {
            public object sender;
            public void ApplyAreaFilter() { GridLookUpEditHelper.FilterLookup(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling); }
        }

        private static void FilterLookup(object sender, string fieldName, string spellingFieldName) { GridLookUpEditHelper.FilterLookup(sender, fieldName, spellingFieldName); }

        /// <summary>Shows or hides a toolbar item.</summary>
        private static void SetBarItemOption(DevExpress.XtraBars.BarItem item, bool visible)
        {
            item.Visibility = visible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        /// <summary>The operation-log message the modify form builds (serialised, not sent).</summary>
        private sealed class AddOperationLogMessage
        {
            public string LogText { get; set; }
            public string WaybillNo { get; set; }
            public string LogType { get; set; }
            public string UserId { get; set; }
            public string UserCode { get; set; }
            public string SiteCode { get; set; }
            public string Remark { get; set; }
            public string SourceOfOperation { get; set; }
        }

        /// <summary>The database the modified picture rows are written back to.</summary>
        private static class BillPrintHelper
        {
            public static string BillPrintConnectionString { get { return DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection; } }
        }

        private static class LogUtilities
        {
            public static void WriteException(BaseUserInfo userInfo, Exception exception, string message) { CommonValidate.WriteLogException(exception); }
        }
    }

    public partial class FrmBillIdentification
    {
        /// <summary>Reloads the picture grid after a row was modified.</summary>
        public void BindGridView() { LoadPictureGrid(); }
    }

    /// <summary>First row of a query mapped onto a new T by column name (T's settable properties).</summary>
    internal static class DbHelperFillExtensions
    {
        public static T Fill<T>(this IDbHelper helper, string commandText) where T : new()
        {
            var result = new T();
            DataTable table = helper.Fill(commandText);
            if (table == null || table.Rows.Count == 0) return result;
            DataRow row = table.Rows[0];
            foreach (var property in typeof(T).GetProperties())
            {
                if (!property.CanWrite || !table.Columns.Contains(property.Name) || row[property.Name] == DBNull.Value) continue;
                Type target = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                try { property.SetValue(result, Convert.ChangeType(row[property.Name], target), null); }
                catch (Exception) { }
            }
            return result;
        }
    }
}
