/*
 * Holds the state of a background job over waybill picture records: the worker thread, a status
 * text and the time it was last set, each stored and returned unchanged through getter and setter
 * pairs, and a public list of picture entities.
 */
using System;
using System.Collections.Generic;
using System.Threading;
namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture : DotNet.WinForm.BaseForm
    {
        private partial class IBillItemSource
        {
            /// <summary>
            /// Setting this only stores the reference; it does not start or stop the thread.
            /// </summary>
            private Thread workerThread;
            private string statusText;
            private DateTime lastUpdated;
            private bool isRunning;
            private bool stopRequested;
            private int batchSize;
            /// <summary>
            /// Starts as null until a list is assigned.
            /// </summary>
            public List<DRARELOR.WayBill.Model.DRARELOR_BILL_PICTUREEntity> Pictures;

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

            public DateTime GetLastUpdated()
            {
                return lastUpdated;
            }

            public void SetLastUpdated(DateTime time)
            {
                lastUpdated = time;
            }
        }
    }
}
