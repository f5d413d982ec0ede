/*
 * Nested helpers for the bill picture form: a holder exposing an active flag and a level through
 * plain setters and getters, and a command that marks its assigned picture entity with state code
 * zero, then asks the picture manager to delete by that entity's bill code.
 */
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DevExpress.XtraEditors;

namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture: DotNet.WinForm.BaseForm
    {
        private partial class FlagHolder
        {
            public void SetActive(bool value)
            {
                isActive = value;
            }

            public int GetLevel()
            {
                return level;
            }

            public void SetLevel(int value)
            {
                level = value;
            }
        }

        private sealed class PictureDeleteCommand
        {
            /// <summary>
            /// Must be assigned before DeleteUploadedPicture runs, because the method reads it
            /// without a null check.
            /// </summary>
            public DRARELOR_BILL_PICTUREEntity uploadPicture;

            internal void DeleteUploadedPicture()
            {
                uploadPicture.DATA_STATE_CODE = 0;
                // The manager receives only the bill code, not the entity whose state was just
                // changed.
                new DRARELOR_BILL_PICTUREManager().DeleteBillPicture(uploadPicture.BILL_CODE);
            }
        }
    }
}
