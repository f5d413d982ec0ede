using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入错误: the rows an import or upload rejected, with the reason for each.
    /// </summary>
    public class FrmImportError : DotNet.WinForm.BaseForm
    {
        private readonly GridControl ErrorGrid;
        private readonly GridView ErrorGridView;
        private List<ApplicationErrorInfo> errorList = new List<ApplicationErrorInfo>();

        /// <summary>The rejected rows shown.</summary>
        public List<ApplicationErrorInfo> ErrorList
        {
            get { return errorList; }
            set { errorList = value ?? new List<ApplicationErrorInfo>(); ErrorGrid.DataSource = errorList; }
        }

        public FrmImportError()
        {
            ErrorGrid = new GridControl { Dock = DockStyle.Fill };
            ErrorGridView = new GridView(ErrorGrid);
            ErrorGrid.MainView = ErrorGridView;
            ClientSize = new System.Drawing.Size(640, 400);
            Text = "错误信息";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(ErrorGrid);
        }
    }
}
