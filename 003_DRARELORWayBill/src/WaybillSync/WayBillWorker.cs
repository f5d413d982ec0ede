/*
 * Holds the state of one waybill worker, namely the thread it runs on, a status message and the
 * list of waybill entities, exposed through plain get and set methods and a public field.
 */
using System.Collections.Generic;


using System.Threading;
using System.Windows.Forms;


using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;





using DevExpress.Snap;
using DevExpress.Snap.Core.API;
using DevExpress.Snap.Extensions.Native;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Layout;

using DevExpress.XtraPrinting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;

namespace WayBillSync
{
    class WayBillWorker
    {
        private Thread workerThread;
        private string statusMessage;

        /// <summary>
        /// Callers read or replace this list directly; it stays null until something assigns it.
        /// </summary>
        public List<DRARELOR_BILLEntityExtend> WayBills;

        public Thread GetWorkerThread()
        {
            return workerThread;
        }

        /// <summary>
        /// Only stores the reference; the thread is not started here.
        /// </summary>
        public void SetWorkerThread(Thread thread)
        {
            workerThread = thread;
        }

        public string GetStatusMessage()
        {
            return statusMessage;
        }

        /// <summary>
        /// Overwrites the previous message, so only the latest status is kept.
        /// </summary>
        public void SetStatusMessage(string message)
        {
            statusMessage = message;
        }
    }
}
