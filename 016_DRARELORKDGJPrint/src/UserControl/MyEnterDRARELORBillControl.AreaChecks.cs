/*
 * Checks the send and receive area boxes, opens the image export dialog for the current entities
 * and loaded template, and passes a finished task's exception to ProcessException. The area checks
 * only warn through a message box; they return nothing and leave the text as typed.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// Class MyEnterDRARELORBillControl.
    /// </summary>
    /// <seealso cref="DevExpress.XtraEditors.XtraUserControl" />
    public partial class MyEnterDRARELORBillControl : XtraUserControl
    {
        private void CheckSendArea()
        {
            // Blank or whitespace-only text passes; any other trimmed text except a lone dash,
            // such as "A-B", shows the format prompt.
            if (dgvSendArea.Text.Trim().Length != 0)
            {
                if (dgvSendArea.Text.Trim() != "-")
                {
                    XtraMessageBox.Show("请按照给定的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        private void CheckReceiveArea()
        {
            // Same rule as the send area check, applied to the receive area box.
            if (dgvReceiveArea.Text.Trim().Length != 0)
            {
                if (dgvReceiveArea.Text.Trim() != "-")
                {
                    XtraMessageBox.Show("请按照给定的格式填写", AppMessage.MSG0000, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
        }

        private void MixPrintImage()
        {
            FrmExportNewOrderImage newOrderImage = new FrmExportNewOrderImage(EntityList, loadedTemplateFile);
            // ShowDialog blocks until the dialog is closed.
            newOrderImage.ShowDialog();
        }

        private void ExternalPrintControl_Event_GetResult(Task obj)
        {
            // A task with no exception needs no handling here, so successful results are ignored.
            if (obj.Exception != null)
            {
                ProcessException(obj.Exception);
                return;
            }
        }
    }
}
