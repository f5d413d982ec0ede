// Stand-in for DotNet.WinForm.FrmCompanySelect, written from this code's calls: picks one organisation (site)
// of the user-centre database's BaseOrganize table; the choice is in SelectedId/SelectedCode/SelectedName.
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class FrmCompanySelect : BaseForm
    {
        private readonly TextBox txtSearch = new TextBox { Dock = DockStyle.Top };
        private readonly ListView lvOrganize = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
        private DataTable organizes;

        public FrmCompanySelect()
        {
            this.Text = "选择网点";
            this.Size = new Size(420, 460);
            this.StartPosition = FormStartPosition.CenterParent;
            lvOrganize.Columns.Add("编号", 100);
            lvOrganize.Columns.Add("名称", 260);
            lvOrganize.DoubleClick += (s, e) => Confirm();
            txtSearch.TextChanged += (s, e) => BindOrganizes();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            var btnConfirm = new Button { Text = "确定" };
            btnConfirm.Click += (s, e) => Confirm();
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnConfirm);
            this.Controls.Add(lvOrganize);
            this.Controls.Add(txtSearch);
            this.Controls.Add(buttons);
            this.CancelButton = btnCancel;
        }

        public bool AllowNull { get; set; } = true;
        public bool MultiSelect { get; set; }
        public string PermissionCode { get; set; }
        public string SelectedId { get; private set; }
        public string SelectedCode { get; private set; }
        public string SelectedName { get; private set; }

        public override void FormOnLoad()
        {
            lvOrganize.CheckBoxes = lvOrganize.MultiSelect = MultiSelect;
            var manager = new BaseOrganizeManager(DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection));
            organizes = manager.GetDataTable(0, BaseOrganizeEntity.FieldCode);
            BindOrganizes();
        }

        private void BindOrganizes()
        {
            if (organizes == null) return;
            string search = txtSearch.Text.Trim();
            lvOrganize.Items.Clear();
            foreach (DataRow row in organizes.Rows)
            {
                var organize = BaseEntity.Create<BaseOrganizeEntity>(row);
                if (search.Length > 0 && !((organize.Code ?? "").Contains(search) || (organize.FullName ?? "").Contains(search))) continue;
                lvOrganize.Items.Add(new ListViewItem(new[] { organize.Code, organize.FullName }) { Tag = organize });
            }
        }

        private void Confirm()
        {
            var chosen = (MultiSelect ? lvOrganize.CheckedItems.Cast<ListViewItem>() : lvOrganize.SelectedItems.Cast<ListViewItem>())
                .Select(i => (BaseOrganizeEntity)i.Tag).ToList();
            if (chosen.Count == 0 && !AllowNull)
            {
                MessageBox.Show(this, "请选择网点。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SelectedId = string.Join(",", chosen.Select(o => o.Id));
            SelectedCode = string.Join(",", chosen.Select(o => o.Code));
            SelectedName = string.Join(",", chosen.Select(o => o.FullName));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
