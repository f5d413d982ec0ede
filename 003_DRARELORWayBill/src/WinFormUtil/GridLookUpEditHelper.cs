using System.Data;
using System.Linq;
using DevExpress.XtraEditors;

namespace DRARELOR.WayBill.WinFormUtil
{
    /// <summary>
    /// Area pickers: binds a table to a GridLookUpEdit and narrows its popup rows as the clerk types.
    /// </summary>
    public static class GridLookUpEditHelper
    {
        /// <summary>Binds dataSource to the lookup with the given display and value columns.</summary>
        public static void GridLookUpEditInit(GridLookUpEdit edit, object dataSource, string displayMember, string valueMember)
        {
            edit.Properties.DataSource = dataSource;
            edit.Properties.DisplayMember = displayMember;
            edit.Properties.ValueMember = valueMember;
        }

        /// <summary>Shows only the rows whose first or second column holds the lookup's text (all rows when it is empty).</summary>
        public static void FilterLookup(object sender, string fieldName, string spellingFieldName)
        {
            var edit = (GridLookUpEdit)sender;
            string text = (edit.Text ?? string.Empty).Replace("'", "''");
            edit.Properties.View.ActiveFilterString = string.IsNullOrEmpty(text) ? string.Empty
                : string.Format("[{0}] LIKE '%{2}%' OR [{1}] LIKE '%{2}%'", fieldName, spellingFieldName, text);
        }

        /// <summary>
        /// The ids (province-city-county, "-"-joined as CommonValidate.GetArea(true) keeps them) of the area
        /// table's row whose full name is the given area; null when no row has that name.
        /// </summary>
        public static string FilterAreaId(DataTable table, string area)
        {
            if (table == null || !table.Columns.Contains(DotNet.Model.BaseAreaEntity.FieldId)) return null;
            DataRow row = table.AsEnumerable().FirstOrDefault(r => r[DotNet.Model.BaseAreaEntity.FieldFullName].ToString() == area);
            return row == null ? null : row[DotNet.Model.BaseAreaEntity.FieldId].ToString();
        }

        /// <summary>
        /// The goods-payment flag (AllowGoodsPay column) of the area table's row whose full name
        /// (province-city-county) is the given area; null when no row has that name. Several
        /// matching rows give their flags joined.
        /// </summary>
        public static string FilterGoodsPaymentArea(DataTable table, string area)
        {
            if (table == null || table.Columns.Count == 0) return null;
            string column = table.Columns.Contains(DotNet.Model.BaseAreaEntity.FieldFullName) ? DotNet.Model.BaseAreaEntity.FieldFullName : table.Columns[0].ColumnName;
            string flagColumn = DotNet.Model.BaseAreaEntity.FieldAllowGoodsPay;
            var rows = table.AsEnumerable().Where(r => r[column].ToString() == area).ToList();
            if (rows.Count == 0 || !table.Columns.Contains(flagColumn)) return null;
            return string.Concat(rows.Select(r => r[flagColumn].ToString()));
        }
    }
}
