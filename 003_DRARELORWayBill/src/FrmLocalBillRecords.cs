/*
 * Defines a DevExpress-based WinForms window that holds a banded grid, a memo, check, date and
 * button editors, and a bar toolbar. The only handler here that changes anything is the
 * query-button handler. It reads the pressed button's Tag and either fills billNoSearch with a
 * folder path chosen in a dialog or empties it. The load, sender-button and date-change handlers
 * have empty bodies. Dispose releases the components container before handing off to the base
 * form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraReports.UI;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单详细表
    /// </summary>
    public partial class FrmLocalBillRecords : BaseForm
    { 
        /// <summary>
        /// Container that Dispose releases together with the form; Dispose skips it while it is
        /// null.
        /// </summary>
        private IContainer components;
        private PanelControl panelControl1;
        private MemoEdit memoEdit1;
        private CheckEdit checkEdit1;
        private GridControl gridControl1;
        private BandedGridView bandedGridView1;
        private GridBand gridBand1;
        private BandedGridColumn bandedGridColumn1;
        private BandedGridColumn bandedGridColumn2;
        private BandedGridColumn bandedGridColumn3;
        private BandedGridColumn bandedGridColumn4;
        private GridBand gridBand2;
        private BandedGridColumn bandedGridColumn5;
        private BandedGridColumn bandedGridColumn6;
        private BandedGridColumn bandedGridColumn7;
        private BandedGridColumn bandedGridColumn8;
        private BandedGridColumn bandedGridColumn9;
        private BandedGridColumn bandedGridColumn10;
        private GridBand gridBand3;
        private BandedGridColumn bandedGridColumn11;
        private BandedGridColumn bandedGridColumn12;
        private BandedGridColumn bandedGridColumn13;
        private BandedGridColumn bandedGridColumn14;
        private BandedGridColumn bandedGridColumn15;
        private BandedGridColumn bandedGridColumn16;
        private GridBand gridBand4;
        private BandedGridColumn bandedGridColumn17;
        private BandedGridColumn bandedGridColumn18;
        private BandedGridColumn bandedGridColumn19;
        private BandedGridColumn bandedGridColumn20;
        private BandedGridColumn bandedGridColumn21;
        private BandedGridColumn bandedGridColumn22;
        private BandedGridColumn bandedGridColumn23;
        private BandedGridColumn bandedGridColumn24;
        private BandedGridColumn bandedGridColumn25;
        private BandedGridColumn bandedGridColumn26;
        private GridBand gridBand5;
        private BandedGridColumn bandedGridColumn27;
        private GridBand gridBand6;
        private BandedGridColumn bandedGridColumn28;
        private BandedGridColumn bandedGridColumn29;
        private GridView gridView1;
        private ButtonEdit buttonEdit1;
        private LabelControl labelControl1;
        private ButtonEdit buttonEdit2;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private Panel panel1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private Bar bar1;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarManager barManager1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        #region Constructor
        /// <summary>
        /// The control fields have no initializers here, so they stay null until
        /// InitializeComponent assigns them, and no other code should touch them before that call.
        /// </summary>
        public FrmLocalBillRecords()
        {
            InitializeComponent();
        }
        #endregion

        #region Method

        /// <summary>
        /// The body is empty, so loading the form runs no query and fills nothing beyond what
        /// InitializeComponent has set up.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
        }

        private void OnSenderButtonPressed(object sender, ButtonPressedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the buttons on billNoSearch. Each button is told apart by its Tag, not by its
        /// position, so reordering the buttons in the designer keeps the behaviour as long as the
        /// tags stay the same.
        /// </summary>
        private void OnQueryButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // A button without a Tag is ignored; without this return, calling ToString on the null
            // Tag would throw before either comparison ran.
            if (e.Button.Tag == null)
            {
                return;
            }
            // The comparison ignores case, so a Tag of "select" or "SELECT" takes this branch as
            // well.
            if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                // The using block disposes the dialog whether the user confirms or cancels, so
                // repeated presses do not leave dialogs undisposed.
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // Any result other than OK, such as Cancel, leaves the current billNoSearch
                    // text unchanged.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The chosen folder path replaces the whole text rather than being
                        // appended to it, so anything typed earlier is lost.
                        billNoSearch.Text = dialog.SelectedPath;
                    }
                }
            }
            else if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Clearing sets the text to an empty string rather than null, so later reads of
                // billNoSearch.Text can call string methods on it directly.
                billNoSearch.Text = string.Empty;
            }
        }

        private void AppendDotToBillNo(object sender, EventArgs e)
        {
            billNoSearch.Text.Contains(".");
        }

        /// <summary>
        /// The body is empty, so changing either date editor does not refresh the grid.
        /// </summary>
        private void OnDateChanged(object sender, EventArgs e)
        {
        
        }

        /// <summary>
        /// Dispose(true) comes from an explicit Dispose call, and Dispose(false) comes from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, the managed components are not touched, because they may
            // already have been finalized; the base class still gets the call either way.
            if (components != null && disposing)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
