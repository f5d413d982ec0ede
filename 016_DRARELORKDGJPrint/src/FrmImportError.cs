using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 错误信息列表：导入、取号、上传失败的记录(errorList 中每个对象的属性为一列)
    /// </summary>
    public class FrmImportError : XtraForm
    {
        /// <summary>
        /// 错误记录
        /// </summary>
        public List<object> errorList = new List<object>();

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private SimpleButton btnClose;

        public FrmImportError()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            this.gridControl1.Location = new Point(8, 8);
            this.gridControl1.Size = new Size(584, 300);
            this.gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsBehavior.Editable = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "关闭";
            this.btnClose.Location = new Point(507, 316);
            this.btnClose.Size = new Size(85, 27);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.OK;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btnClose);
            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(600, 351);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmImportError";
            this.Text = "错误信息";
            this.Load += new EventHandler(this.FrmImportError_Load);
            this.ResumeLayout(false);
        }

        private void FrmImportError_Load(object sender, EventArgs e)
        {
            this.gridControl1.DataSource = ToTable(errorList);
        }

        /// <summary>
        /// 把错误对象列表转为表格：列为各对象的公共属性
        /// </summary>
        public static DataTable ToTable(List<object> items)
        {
            DataTable table = new DataTable("Error");
            foreach (object item in items ?? new List<object>())
            {
                if (item == null)
                {
                    continue;
                }
                DataRow row = table.NewRow();
                foreach (PropertyInfo property in item.GetType().GetProperties())
                {
                    if (!table.Columns.Contains(property.Name))
                    {
                        table.Columns.Add(property.Name, typeof(string));
                    }
                    row[property.Name] = Convert.ToString(property.GetValue(item, null));
                }
                table.Rows.Add(row);
            }
            return table;
        }
    }
}
