/*
 * Sets up the bill-entry grid with a leading check-box column, saves and restores the states of
 * the form's option check boxes, and opens a user picker. SetupBillForm limits the pickup date,
 * sets the grid options, inserts the "Check" column, attaches the header-click, header-draw and
 * data-source handlers, and then binds the grid to a table from the shared dataset. The header
 * click and the header drawing both use checkAllState, so the painted header box shows the current
 * check-all state. LoadCheckStates fills CheckStateGroups either from a stored table or from the
 * form's check boxes, and then calls ApplyCheckStates to write those values back onto the check
 * boxes.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Data;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.BandedGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DotNet.Business;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    public partial class FrmEnterBill : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupBillForm(bool bindData = true)
        {
            this.PickupDateEdit.Enabled = true;
            this.PickupDateEdit.Text = DateTime.Now.ToShortDateString();
            // The selectable range runs from six days before now up to now, so a date after the
            // current moment is not accepted.
            this.PickupDateEdit.Properties.MaxValue = DateTime.Now;
            this.PickupDateEdit.Properties.MinValue = DateTime.Now.AddDays(-6d);
            this.BillGridView.IndicatorWidth = 40;
            this.BillGridView.OptionsView.ShowGroupPanel = false;
            this.BillGridView.OptionsMenu.EnableColumnMenu = false;
            this.BillGridView.HorzScrollVisibility = ScrollVisibility.Auto;
            this.BillGridView.VertScrollVisibility = ScrollVisibility.Auto;
            this.BillGridView.OptionsCustomization.AllowGroup = false;
            this.BillGridView.OptionsCustomization.AllowFilter = false;
            this.BillGridView.OptionsCustomization.AllowColumnMoving = false;
            this.BillGridView.OptionsDetail.EnableMasterViewMode = false;
            this.BillGridView.GridControl.ToolTipController = this.toolTips;
            this.BillGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.BillGridView.OptionsSelection.MultiSelect = true;

            // The column is inserted at index 0 of checkBand and given visible index 0, which
            // makes it the leftmost column of that band.
            BandedGridColumn checkColumn = new BandedGridColumn();
            checkColumn.FieldName = "Check";
            checkColumn.Visible = true;
            checkColumn.VisibleIndex = 0;
            checkColumn.ColumnEdit = new RepositoryItemCheckEdit();
            checkColumn.OptionsColumn.AllowEdit = true;
            this.checkBand.Columns.Insert(0, checkColumn);

            // These handlers are attached before the DataSource assignment below, so the
            // DataSourceChanged raised by that binding already runs ConfigureCheckColumn.
            this.BillGridView.Click += new EventHandler(this.OnCheckHeaderClick);
            this.BillGridView.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(this.DrawColumnHeader);
            this.BillGridView.DataSourceChanged += new EventHandler(this.ConfigureCheckColumn);
            this.BillGrid.DataSource = Global.ds.Tables["table1Name"];
            // Adds a row-count summary under the bill-code column. ColumnByFieldName returns null
            // when the bound table has no such field, so this line needs that column to exist.
            this.BillGridView.Columns.ColumnByFieldName(DRARELOR_BILLEntity.FieldBILL_CODE).SummaryItem.SetSummary(SummaryItemType.Count, "BILL_CODE", "总计:{0}条");
            // With bindData false the rows are bound but none is loaded into the editors.
            if (!bindData)
            {
                return;
            }
            // Editors are filled only when at least one row is bound; an empty table leaves them
            // as they are and focus does not move.
            if (this.BillGridView.RowCount > 0)
            {
                this.ClickBind();
                this.BillCodeEdit.Focus();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCheckHeaderClick(object sender, EventArgs e)
        {
            // The current state is passed in, and it is flipped only when the call returns true.
            // Any other click on the view leaves it unchanged.
            if (ClickGridCheckBox(this.BillGridView, "Check", this.checkAllState))
            {
                this.checkAllState = !this.checkAllState;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawColumnHeader(object sender, ColumnHeaderCustomDrawEventArgs e)
        {
            if (e.Column != null && e.Column.FieldName == "Check")
            {
                // Clearing the inner elements removes the default caption and glyphs before the
                // background is painted. The check box is then drawn on top, and Handled stops the
                // grid from drawing its default header over it.
                e.Info.InnerElements.Clear();
                e.Painter.DrawObject(e.Info);
                DrawCheckBox(e, this.checkAllState);
                e.Handled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureCheckColumn(object sender, EventArgs e)
        {
            GridColumn checkColumn = this.BillGridView.Columns["Check"];
            if (checkColumn == null)
            {
                return;
            }
            checkColumn.Width = 40;
            checkColumn.OptionsColumn.ShowCaption = false;
            // A new check editor is assigned on every data-source change, replacing the one set
            // when the column was created.
            checkColumn.ColumnEdit = new RepositoryItemCheckEdit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadCheckStates()
        {
            // States come from a stored table in one branch and from the live check boxes in the
            // other. Both branches end in ApplyCheckStates, except when the table is empty.
            if (IsPerson())
            {
                DataTable checkStates = (DataTable)GetCheckStateTable();
                // An empty table returns before Clear, so earlier entries in CheckStateGroups stay
                // in place and nothing is reapplied.
                if (checkStates.Rows.Count <= 0)
                {
                    return;
                }
                CheckStateGroups.Clear();
                foreach (DataRow dataRow in checkStates.Rows)
                {
                    string name = dataRow["CK_NAME"].ToString();
                    // Any stored value other than "0" counts as checked, including an empty
                    // string.
                    bool isChecked = dataRow["CK_CHECKED"].ToString() != "0";
                    // Each entry is a dictionary with one key. A name that appears twice is added
                    // twice rather than merged.
                    CheckStateGroups.Add(new Dictionary<string, bool> { { name, isChecked } });
                }
            }
            else
            {
                CheckStateGroups.Clear();
                // The same three boxes are excluded here and in ApplyCheckStates, so their states
                // are never saved or restored through CheckStateGroups.
                IEnumerable<CheckEdit> checkEdits = this.CheckBoxGroup.Controls.OfType<CheckEdit>()
                    .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                    .Where(checkbox => checkbox.Name != "ckAll")
                    .Where(checkbox => checkbox.Name != "ckRetainSendManInfo");
                foreach (CheckEdit checkEdit in checkEdits)
                {
                    CheckStateGroups.Add(new Dictionary<string, bool> { { checkEdit.Name, checkEdit.Checked } });
                }
                CommonValidate.AddSmsDefaultValue(CheckStateGroups);
            }
            this.ApplyCheckStates();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCheckStates()
        {
            int count;
            // When the status label parses as zero or less, only the three excluded boxes are
            // cleared and nothing is restored. Text that does not parse skips this branch.
            if (int.TryParse(this.StatusLabel.Text, out count) && count <= 0)
            {
                this.CheckRetainSendManInfo.Checked = false;
                this.CheckAll.Checked = false;
                this.CheckGetFromTaoBao.Checked = false;
                return;
            }
            if (CheckStateGroups.Count <= 0)
            {
                return;
            }
            IEnumerable<CheckEdit> checkEdits = this.CheckBoxGroup.Controls.OfType<CheckEdit>()
                .Where(checkbox => checkbox.Name != "ckGetFromTaoBao")
                .Where(checkbox => checkbox.Name != "ckRetainSendManInfo")
                .Where(checkbox => checkbox.Name != "ckAll");
            // If the sequence is already an array it is reused; otherwise it is copied into one.
            CheckEdit[] checkEditArray = checkEdits as CheckEdit[] ?? checkEdits.ToArray();
            if (!checkEditArray.Any())
            {
                return;
            }
            foreach (CheckEdit checkEdit in checkEditArray)
            {
                // Every entry that holds this box's name is applied in list order, so the last one
                // wins. For example, [{ckA:true},{ckA:false}] leaves ckA unchecked. A box with no
                // entry keeps its current state.
                var items = CheckStateGroups
                    .Select(dic => new { ckItem = dic, isContains = dic.ContainsKey(checkEdit.Name) })
                    .Where(a => a.isContains)
                    .Select(a => a.ckItem);
                foreach (Dictionary<string, bool> item in items)
                {
                    checkEdit.Checked = item[checkEdit.Name];
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            // The picker form comes from the cache and is set to single selection. It is given the
            // preselected ids, organizeId, roleId and the logged-on user's Id.
            FrmUserSelect userSelect = (FrmUserSelect) CacheManager.Instance.GetForm("FrmUserSelect", "DotNet.WinForm");
            userSelect.ShowInTaskbar = false;
            userSelect.MultiSelect = false;
            userSelect.AllowNull = false;
            userSelect.SelectedIds = userIds;
            userSelect.OrganizeId = organizeId;
            userSelect.RoleId = roleId;
            userSelect.UserId = BaseSystemInfo.UserInfo.Id;
            // On OK, the chosen names go into the editor text and the chosen ids into its Tag
            // before the control state is refreshed. Any other dialog result returns Cancel and
            // changes nothing.
            if (userSelect.ShowDialog() == DialogResult.OK)
            {
                this.CustomerSelectEdit.Text = userSelect.SelectedUserNames;
                this.CustomerSelectEdit.Tag = userSelect.SelectedIds;
                this.SetControlState();
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
    }
}
