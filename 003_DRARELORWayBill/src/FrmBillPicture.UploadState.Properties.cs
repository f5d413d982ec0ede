/*
 * Nested helper types for the waybill picture form: one keeps a worker's running flag, stop
 * request and batch size, and one pairs an uploaded picture with its form so the picture's bill
 * number can be added to that form's allowed codes.
 */
using DevExpress.XtraPrinting.Drawing;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Service;

namespace DRARELOR.WayBill {
    /// <summary> 单号拍照 </summary>
    public partial class FrmBillPicture : DotNet.WinForm.BaseForm {
        /// <summary> 自定义一个异步线程 </summary>
        private partial class IBillItemSource
        {
            /// <summary>
            /// Each property passes straight through to its backing field with no checks.
            /// </summary>
            public bool IsRunning
            {
                get { return this.isRunning; }
                set { this.isRunning = value; }
            }

            public bool StopRequested
            {
                get { return this.stopRequested; }
                set { this.stopRequested = value; }
            }

            /// <summary>
            /// No range check is made, so zero or negative values are stored unchanged.
            /// </summary>
            public int BatchSize
            {
                get { return this.batchSize; }
                set { this.batchSize = value; }
            }

        }

        private sealed partial class UploadItemContext {
            public DRARELOR_BILL_PICTUREEntity uploadPicture;
            public FrmBillPicture owner;

            /// <summary>
            /// Both fields must be set before calling, or a NullReferenceException is thrown;
            /// BILL_CODE is added in its ToString text form.
            /// </summary>
            internal void AddAllowCode() {
                this.owner.allowCode.Add(this.uploadPicture.BILL_CODE.ToString());
            }
        }
    }
}
