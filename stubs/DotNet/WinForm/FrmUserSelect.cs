// Stand-in for DotNet.WinForm.FrmUserSelect, written from this code's calls: picks one or more users of the
// user-centre database's BaseUser table (optionally of one organisation, named by its id or code); the choice is in Selected*.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public class FrmUserSelect : BaseForm
    {
        private readonly TextBox txtSearch;
        private readonly ListView lvUser;
        private readonly Button btnConfirm;
        private readonly Button btnCancel;
        private DataTable users;

        public FrmUserSelect()
        {
            this.Text = "选择用户";
            this.Size = new Size(420, 460);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            txtSearch = new TextBox { Dock = DockStyle.Top };
            txtSearch.TextChanged += (s, e) => BindUsers();
            lvUser = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, CheckBoxes = false };
            lvUser.Columns.Add("编号", 100);
            lvUser.Columns.Add("姓名", 120);
            lvUser.Columns.Add("网点", 160);
            lvUser.DoubleClick += (s, e) => Confirm();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnConfirm = new Button { Text = "确定" };
            btnConfirm.Click += (s, e) => Confirm();
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnConfirm);
            this.Controls.Add(lvUser);
            this.Controls.Add(txtSearch);
            this.Controls.Add(buttons);
            this.AcceptButton = btnConfirm;
            this.CancelButton = btnCancel;
        }

        public bool MultiSelect { get; set; }
        public bool AllowNull { get; set; } = true;
        public bool AllowCompanySelect { get; set; } = true;
        public bool IsShor { get; set; }
        public string OrganizeId { get; set; }
        public string RoleId { get; set; }
        public string PermissionCode { get; set; }
        public string SelectMode { get; set; }
        public string StaffId { get; set; }
        /// <summary>Users checked when the form opens.</summary>
        public string[] UserIds { get; set; }

        public string[] SelectedIds { get; private set; } = new string[0];
        public string SelectedId { get { return SelectedIds.FirstOrDefault(); } }
        public string UserId { get { return SelectedId; } }
        public string SelectedCode { get; private set; }
        public string SelectedFullName { get; private set; }
        public string UserName { get { return SelectedFullName; } }
        public string SelectedUserNames { get; private set; }

        public override void FormOnLoad()
        {
            lvUser.CheckBoxes = MultiSelect;
            lvUser.MultiSelect = MultiSelect;
            var manager = new BaseUserManager(DbHelperFactory.GetHelper(BaseSystemInfo.UserCenterDbType, BaseSystemInfo.UserCenterDbConnection));
            var where = new List<KeyValuePair<string, object>>();
            // the organisation is named by its id or by its code (the site's code S001, as the waybill forms pass it)
            var organize = new BaseOrganizeManager(manager.DbHelper).GetObjectByCode(OrganizeId);
            if (!string.IsNullOrEmpty(OrganizeId)) where.Add(new KeyValuePair<string, object>(BaseUserEntity.FieldCompanyId, organize == null ? OrganizeId : organize.Id));
            users = manager.GetDataTable(where, 0, BaseUserEntity.FieldCode);
            BindUsers();
        }

        private void BindUsers()
        {
            if (users == null) return;
            string search = txtSearch.Text.Trim();
            lvUser.BeginUpdate();
            lvUser.Items.Clear();
            foreach (DataRow row in users.Rows)
            {
                var user = BaseEntity.Create<BaseUserEntity>(row);
                if (search.Length > 0 && !((user.Code ?? string.Empty).Contains(search) || (user.RealName ?? string.Empty).Contains(search))) continue;
                var item = new ListViewItem(new[] { user.Code, user.RealName, user.CompanyName }) { Tag = user };
                if (UserIds != null && UserIds.Contains(user.Id)) item.Checked = true;
                lvUser.Items.Add(item);
            }
            lvUser.EndUpdate();
        }

        private void Confirm()
        {
            var chosen = (MultiSelect ? lvUser.CheckedItems.Cast<ListViewItem>() : lvUser.SelectedItems.Cast<ListViewItem>())
                .Select(i => (BaseUserEntity)i.Tag).ToList();
            if (chosen.Count == 0 && !AllowNull)
            {
                MessageBox.Show(this, "请选择用户。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SelectedIds = chosen.Select(u => u.Id).ToArray();
            SelectedCode = string.Join(",", chosen.Select(u => u.Code));
            SelectedFullName = string.Join(",", chosen.Select(u => u.RealName));
            SelectedUserNames = string.Join(",", chosen.Select(u => u.UserName));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
