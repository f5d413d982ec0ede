/*
 * Declares the fields of a form that keeps a list of print bill entities, one express manager and
 * one template manager, a Grid++ report object with twenty-five report field handles, and the
 * DevExpress bars, grid, editors, menus, timer and splash screen manager of the window. The one
 * handler shown opens the add-bill dialog modally, with this form as its owner. When that dialog
 * closes with OK, the handler calls QueryData. In every case it then disposes the dialog.
 */
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        /// <summary>
        /// Protected rather than private, so forms that derive from this one can read and replace
        /// the command text.
        /// </summary>
        protected string cmdStr;
        /// <summary>
        /// Protected like cmdStr, so derived forms can read and replace this parameter array.
        /// </summary>
        protected IDbDataParameter[] dbParameters;
        private List<DrarelorPrintBillEntity> printBillList;
        /// <summary>
        /// Created by the field initializer, so each form instance gets its own manager, and
        /// readonly keeps it from being swapped afterwards.
        /// </summary>
        private readonly BaseExpressManager expressManager = new BaseExpressManager();
        /// <summary>
        /// Built the same way as expressManager: one template manager per form instance, fixed for
        /// the form's lifetime.
        /// </summary>
        private readonly BaseTemplateManager templateManager = new BaseTemplateManager();
        private Dictionary<string, string> fieldMapping;
        private string reportContent;
        /// <summary>
        /// Readonly with no initializer here, so by C# rules it can only be assigned in a
        /// constructor of this class.
        /// </summary>
        private readonly grproLib.GridppReport gridppReport;
        private int recordIndex;
        /// <summary>
        /// The first of twenty-five report field handles, reportField01 through reportField25, all
        /// of the Grid++ IGRField type.
        /// </summary>
        private grproLib.IGRField reportField01;
        private grproLib.IGRField reportField02;
        private grproLib.IGRField reportField03;
        private grproLib.IGRField reportField04;
        private grproLib.IGRField reportField05;
        private grproLib.IGRField reportField06;
        private grproLib.IGRField reportField07;
        private grproLib.IGRField reportField08;
        private grproLib.IGRField reportField09;
        private grproLib.IGRField reportField10;
        private grproLib.IGRField reportField11;
        private grproLib.IGRField reportField12;
        private grproLib.IGRField reportField13;
        private grproLib.IGRField reportField14;
        private grproLib.IGRField reportField15;
        private grproLib.IGRField reportField16;
        private grproLib.IGRField reportField17;
        private grproLib.IGRField reportField18;
        private grproLib.IGRField reportField19;
        private grproLib.IGRField reportField20;
        private grproLib.IGRField reportField21;
        private grproLib.IGRField reportField22;
        private grproLib.IGRField reportField23;
        private grproLib.IGRField reportField24;
        private grproLib.IGRField reportField25;
        private IContainer components;
        private Bar barTools;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        /// <summary>
        /// Despite its name, gridControlBills holds a GridControl, not a text editor, and it is public,
        /// so code outside this form can reach the grid through it.
        /// </summary>
        public DevExpress.XtraGrid.GridControl gridControlBills;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private BarSubItem barSubItem1;
        private BarButtonItem barButtonItem3;
        private BarButtonItem barButtonItem4;
        private BarButtonItem barButtonItem5;
        private BarButtonItem barButtonItem6;
        private BarButtonItem barButtonItem7;
        private BarButtonItem barButtonItem8;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private PanelControl panelControl1;
        private ProgressBar progressBar;
        private PanelControl panelControl2;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem12;
        private BarButtonItem barButtonItem9;
        private BarButtonItem barButtonItem10;
        private BarButtonItem barButtonItem11;
        private BarButtonItem barButtonItem12;
        /// <summary>
        /// Fully qualified as the WinForms timer, whose Tick event is raised on the UI thread, so a
        /// handler can touch controls directly.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private ToolStripMenuItem toolStripMenuItem13;
        private SimpleButton simpleButton1;
        private LabelControl labelControl1;
        private MemoEdit memoEdit;
        private LabelControl labelControl2;
        private DateEdit dateEdit1;
        private TextEdit textEdit1;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private DateEdit dateEdit2;
        private TextEdit textEdit2;
        private LabelControl labelControl5;
        private TextEdit textEdit3;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private TextEdit textEdit4;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private PanelControl panelControl3;
        private BarButtonItem barButtonItem13;
        private BarButtonItem barButtonItem14;
        private PanelControl panelControl4;
        private PageCtrl pageCtrl;
        private CheckEdit checkEdit;
        private BarButtonItem barButtonItem15;
        private BarButtonItem barButtonItem16;
        private BarButtonItem barButtonItem17;
        private BarButtonItem barButtonItem18;
        private BarButtonItem barButtonItem19;
        private BarButtonItem barButtonItem20;
        private BarButtonItem barButtonItem21;
        private SplashScreenManager splashScreenManager;

        /// <summary>
        /// Opens the add-bill dialog modally, and the grid is reloaded only when that dialog
        /// reports OK.
        /// </summary>
        private void btnAddBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Typed as Form because only Owner, ShowDialog and Dispose are used on it.
            Form frmAddBill = new FrmAddDrarelorBillData();
            // Setting Owner keeps the dialog above this form and lets the dialog reach this form
            // through its Owner property.
            frmAddBill.Owner = this;
            // ShowDialog blocks until the dialog closes. Only DialogResult.OK counts as saved, so
            // Cancel or closing the window gives false and the grid is left as it was.
            bool saved = frmAddBill.ShowDialog() == DialogResult.OK;
            if (saved)
            {
                // Runs only after a save, so the new bill can show up without a manual refresh.
                QueryData();
            }
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so its
            // resources are freed here explicitly.
            frmAddBill.Dispose();
        }
    }
}
