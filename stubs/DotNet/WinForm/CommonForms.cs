// Stand-in for DotNet.WinForm helpers (LoadingUtil, BaseInterfaceLogic, GridViewExtensions, GridViewCheckHeadUtil), written from this
// code's calls: message boxes, opening a web address, grid column names, ids of the checked grid rows, and a grid's
// "check all" column bound to a table.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public static class LoadingUtil
    {
        public static DialogResult ShowInformationMessage(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowStopMessage(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }

    public static class BaseInterfaceLogic
    {
        /// <summary>Opens the address in the system's browser: on Unix through xdg-open (Mono 6 no longer hands a shell-executed
        /// address to the desktop's opener: "Cannot find the specified file").</summary>
        public static void OpenBrowserUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return;
            try
            {
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + url + "\"");
                else Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception exception)
            {
                LogUtil.WriteException(exception);
            }
        }

        public static void OpenIe(string url)
        {
            OpenBrowserUrl(url);
        }

        /// <summary>Upper-cases the columns' field names (Oracle/DM return upper-case column names).</summary>
        public static void GridViewColumnsToUpper(GridView gridView)
        {
            if (gridView == null) return;
            foreach (GridColumn column in gridView.Columns)
            {
                if (!string.IsNullOrEmpty(column.FieldName)) column.FieldName = column.FieldName.ToUpper();
            }
        }

        public static DataRow GetFocusedDataRow(GridView gridView)
        {
            return gridView == null ? null : gridView.GetFocusedDataRow();
        }

        /// <summary>The fieldName values of the rows whose selectField is checked (true/1).</summary>
        public static string[] GetSelecteIds(GridView gridView, string fieldName, string selectField, bool allowNull)
        {
            var ids = new List<string>();
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                DataRow row = gridView.GetDataRow(i);
                if (row == null || !row.Table.Columns.Contains(selectField)) continue;
                if (BaseBusinessLogic.ConvertToBoolean(row[selectField]))
                {
                    object id = row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
                    if (id != null && id != DBNull.Value) ids.Add(id.ToString());
                }
            }
            if (ids.Count == 0 && !allowNull)
            {
                MessageBox.Show("请选择数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return ids.ToArray();
        }

        public static string[] GetSelecteIds(GridView gridView, string fieldName, string selectField, string delimiter)
        {
            return GetSelecteIds(gridView, fieldName, selectField, true);
        }
    }

    /// <summary>gridView.GetSelectedField(...): BaseInterfaceLogic.GetSelecteIds as an extension of the grid view.</summary>
    public static class GridViewExtensions
    {
        public static string[] GetSelectedField(this GridView gridView, string fieldName, string selectField, bool allowNull)
        {
            return BaseInterfaceLogic.GetSelecteIds(gridView, fieldName, selectField, allowNull);
        }

        public static string[] GetSelectedDataRows(this GridView gridView, string fieldName, string selectField, bool allowNull)
        {
            return BaseInterfaceLogic.GetSelecteIds(gridView, fieldName, selectField, allowNull);
        }
    }

    /// <summary>Binds a table to a grid view with a boolean check column (the view's first check column, or "Selected").</summary>
    public class GridViewCheckHeadUtil
    {
        public const string CheckFieldName = "Selected";
        private readonly GridView gridView;

        public GridViewCheckHeadUtil(GridView gridView)
        {
            this.gridView = gridView;
        }

        private string CheckField
        {
            get
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    if (column.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit && !string.IsNullOrEmpty(column.FieldName))
                    {
                        return column.FieldName;
                    }
                }
                return CheckFieldName;
            }
        }

        /// <summary>Adds the check column to the table when missing (unchecked) and shows the table in the grid.</summary>
        public void BindDT(DataTable dataTable)
        {
            if (dataTable != null)
            {
                string field = CheckField;
                if (!dataTable.Columns.Contains(field))
                {
                    var column = dataTable.Columns.Add(field, typeof(bool));
                    column.DefaultValue = false;
                    foreach (DataRow row in dataTable.Rows) row[field] = false;
                }
            }
            if (gridView.GridControl != null)
            {
                gridView.GridControl.DataSource = dataTable;
            }
        }

        /// <summary>Checks or unchecks every row.</summary>
        public void CheckAll(bool check)
        {
            var table = gridView.GridControl == null ? null : gridView.GridControl.DataSource as DataTable;
            if (table == null || !table.Columns.Contains(CheckField)) return;
            foreach (DataRow row in table.Rows) row[CheckField] = check;
        }
    }
}
