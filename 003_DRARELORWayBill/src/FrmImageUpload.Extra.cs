using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    // Fields and small helpers the picture-upload form's files name.
    public partial class FrmImageUpload
    {
        /// <summary>The work-folder box the designer builds.</summary>
        private DevExpress.XtraEditors.TextEdit txtWorkFolder;

        /// <summary>Lock object of the upload threads (made once by the static constructor).</summary>
        private static object uploadLock;

        private readonly PictureLogHelper logHelper = new PictureLogHelper();

        internal static void SetUploadStates(object entity, object state) { ((DRARELOR_BILL_PICTUREEntity)entity).DATA_STATE = (string)state; }

        private partial class PictureCounter
        {
            /// <summary>Whether the pictures are moved out of the work folder after upload.</summary>
            public bool CbMove;
        }

        /// <summary>Posted to the form's thread after each picture to refresh the counts.</summary>
        private delegate void ProgressCallback(object state);

        /// <summary>The form and log an upload thread shares with its per-picture contexts.</summary>
        private sealed class FormLogContext
        {
            public FrmImageUpload form;
            public PictureLogHelper logHelper;
        }

        /// <summary>One uploaded picture: DeleteAndLog (run on the form's thread) removes its local record and logs it.</summary>
        private sealed class PictureDeleteContext
        {
            public FormLogContext logContext;
            public DRARELOR_BILL_PICTUREEntity uploadPicture;

            public void DeleteAndLog()
            {
                PictureManager.DeleteBillPicture(uploadPicture.BILL_CODE);
                logContext.logHelper.WriteLog("删除成功:" + uploadPicture.BILL_CODE);
            }
        }

        /// <summary>
        /// Start-up check run when the form loads; a non-empty answer is shown and the form
        /// closes. Nothing here blocks the upload form, so the answer is empty.
        /// </summary>
        private static object InvokeParameterlessSave() { return string.Empty; }
    }

    /// <summary>The wait form the picture-upload form names: the part's FrmWait.</summary>
    public class SP_UploadImage : FrmWait
    {
    }
}
