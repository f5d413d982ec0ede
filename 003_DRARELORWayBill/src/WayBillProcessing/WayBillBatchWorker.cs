/*
 * Keeps a worker thread reference, a status message and a list of waybill records for one batch.
 * The accessors only store and return values, and nothing here starts the thread or fills the
 * list.
 */
using System.Collections.Generic;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill;
using DotNet.Utilities;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Model;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace WayBillProcessing
{
    class WayBillBatchWorker
    {
        private System.Threading.Thread thread;


       string message  ;
        /// <summary>
        /// The constructor leaves this public field null, so a caller must assign a list before
        /// reading it.
        /// </summary>
        public List<DRARELOR_BILLEntityExtend> BatchItems;

        public Thread GetWorker()
        {
            return thread;
        }
        public void SetWorker(Thread t)
        {
            this.thread = t;
        }
        public string GetLabel()
        {
            return message;
        }
        public void SetLabel(string m)
        {
            this.message = m;
        }

        public WayBillBatchWorker()
        {
        }

    }
}
