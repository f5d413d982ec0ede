/*
 * Holds a batch's worker thread, status text and waybill list; the get/set methods only read or
 * assign their private fields.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DotNet.Model;
using Newtonsoft.Json;
using DotNet.Utilities;
using DotNet.Business;
using System.Data.SqlClient;
using System.Threading;
using DotNet.WinForm;
using DevExpress.XtraPrinting;
using DRARELOR.WayBill.Model;

namespace WaybillSync
{
    internal class WaybillBatchWorker
    {
        /// <summary>
        /// Hidden from debugger variable windows, so the thread is seen through GetWorkerThread and
        /// SetWorkerThread.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Thread workerThread;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string statusText;

        /// <summary>
        /// A public field, set and read directly with no accessor.
        /// </summary>
        public List<DRARELOR_BILLEntityExtend> Waybills;

        public Thread GetWorkerThread()
        {
            return workerThread;
        }

        public void SetWorkerThread(Thread thread)
        {
            workerThread = thread;
        }

        public string GetStatusText()
        {
            return statusText;
        }

        public void SetStatusText(string text)
        {
            statusText = text;
        }
    }
}
