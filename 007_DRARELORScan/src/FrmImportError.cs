using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.WinForm;

namespace DRARELOR.Scan
{
    /// <summary>
    /// 导入错误信息：Excel导入检查出的错误（FrmImportExcel 的错误信息表，没有时为网点平账错误信息表）；关闭时清空，改好后可重新导入
    /// </summary>
    public class FrmImportError : BaseForm
    {
        private readonly DataTable errorTable;
        private GridControl gridControlImportError;
        private GridView gridViewImportError;

        public FrmImportError(FrmImportExcel frmImportExcel)
        {
            errorTable = frmImportExcel.errorInfoDataTable.Rows.Count > 0 ? frmImportExcel.errorInfoDataTable : frmImportExcel.errorInfoDataTableBalanceCheck;
            gridControlImportError = new GridControl();
            gridViewImportError = new GridView();
            gridControlImportError.Dock = DockStyle.Fill;
            gridControlImportError.MainView = gridViewImportError;
            gridViewImportError.GridControl = gridControlImportError;
            gridViewImportError.OptionsBehavior.Editable = false;
            gridViewImportError.OptionsView.ShowGroupPanel = false;
            gridControlImportError.DataSource = errorTable.Copy();
            ClientSize = new System.Drawing.Size(500, 300);
            Controls.Add(gridControlImportError);
            StartPosition = FormStartPosition.CenterParent;
            Text = "导入错误信息";
            FormClosed += (sender, e) => errorTable.Clear();
        }
    }
}
