/*
 * Holds two callbacks for the already-ordered print form: one opens an export-image window for the
 * current bill list and template, and the other passes a finished task's exception to the form's
 * exception handler.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.Data;
using DevExpress.Printing;
using DevExpress.Utils;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Model;

using Newtonsoft.Json;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Business;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Properties;

using DRARELOR.KDGJUtil;
using System.Net.Http;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 已经下单的数据打印
    /// </summary>
    public partial class FrmNewAlreadyOrderPrintData : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void printBtnHandler()
        {
            FrmExportNewOrderImage frm = new FrmExportNewOrderImage(m_printbilllist, printTemplateFile);
            // Show is modeless, so the handler returns at once and this form stays usable while
            // the export window is open.
            frm.Show();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void handResultAction(Task task)
        {
            // Only a faulted task has an AggregateException here; completed or cancelled tasks
            // fall through with no action.
            if(task.Exception != null)
            {
                ProcessException(task.Exception);
                return;
            }
        }

    }
}
