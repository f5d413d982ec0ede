using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单轨迹记录: the traces of the bills typed in (one code a line), as the bill interface reports them.
    /// </summary>
    public class FrmBillTrackRecord : DotNet.WinForm.BaseForm
    {
        /// <summary>Set while the window is open (the entry window shows the open one again).</summary>
        public static bool IsOpen;

        private MemoEdit BillCodesMemo;
        private SimpleButton QueryButton;
        private GridControl TraceGrid;
        private GridView TraceGridView;

        public FrmBillTrackRecord()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.BillCodesMemo = new MemoEdit();
            this.QueryButton = new SimpleButton();
            this.TraceGrid = new GridControl();
            this.TraceGridView = new GridView(this.TraceGrid);
            this.SuspendLayout();
            this.BillCodesMemo.Dock = DockStyle.Left;
            this.BillCodesMemo.Width = 180;
            this.QueryButton.Text = "查询";
            this.QueryButton.Dock = DockStyle.Top;
            this.QueryButton.Click += new EventHandler(this.OnQueryClick);
            this.TraceGrid.MainView = this.TraceGridView;
            this.TraceGrid.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Text = "运单轨迹记录";
            this.Controls.Add(this.TraceGrid);
            this.Controls.Add(this.QueryButton);
            this.Controls.Add(this.BillCodesMemo);
            this.FormClosed += delegate { IsOpen = false; };
            this.ResumeLayout(false);
        }

        private void OnQueryClick(object sender, EventArgs e)
        {
            List<string> codes = (BillCodesMemo.Text ?? string.Empty)
                .Split(new[] { '\r', '\n', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToList();
            if (codes.Count == 0)
            {
                XtraMessageBox.Show("请输入运单编号", AppMessage.MSG0000);
                return;
            }
            TraceGrid.DataSource = SignBill.GetBillRecord(codes);
        }
    }
}
