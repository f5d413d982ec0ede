using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Dao.Query;
using DRARELOR.Scan.ClientData.Models.BillDBInfo;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client
{
    /// <summary>分拣复扫：输入要停靠的分拣线（Layer）</summary>
    public class FrmSplitMesBox : Form
    {
        private Label lblMessage;
        private TextBox txtLayer;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>选择的分拣线</summary>
        public string Layer => txtLayer.Text.Trim();

        public FrmSplitMesBox(string message)
        {
            lblMessage = new Label { Text = message, Location = new Point(12, 12), Size = new Size(360, 80) };
            txtLayer = new TextBox { Location = new Point(12, 96), Size = new Size(360, 24) };
            btnOk = new Button { Text = "确定", Location = new Point(216, 130), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "取消", Location = new Point(297, 130), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            Text = "分拣线";
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(384, 170);
            Controls.AddRange(new Control[] { lblMessage, txtLayer, btnOk, btnCancel });
        }
    }

    /// <summary>历史扫描：本地库最近若干小时的扫描记录</summary>
    public class FrmHistoryForm : Form
    {
        private readonly int _hours;
        private DataGridView grid;

        public FrmHistoryForm(int hours)
        {
            _hours = hours;
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            Text = $"最近{hours}小时的扫描记录";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(800, 500);
            Controls.Add(grid);
            Load += (s, e) => LoadData();
        }

        private void LoadData()
        {
            var list = BillInfoReader.Instance.GetBillModelList(new BillInfoRequest { StartTime = DateTime.Now.AddHours(-_hours), EndTime = DateTime.Now }) ?? new List<BillModel>();
            grid.DataSource = new BindingList<BillModel>(list);
        }
    }
}
