/*
 * Copies a user entity's fields into either the sender or the receiver controls of the form, and
 * frees the form's component container on disposal. Both fill methods write the shared remark box,
 * so whichever runs last sets it.
 */
#pragma warning disable 1591

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    partial class FrmNewOnLineOrderPrintTouristEditData
    {
        private void ShowSendUser(DRARELOR.KDGJPrint.Model.DrarelorUserEntity c)
        {
            txtSendMan.Text = c.Realname;
            // Area reads "Province-City-County"; a null part formats as empty, so all three null
            // gives "--".
            dgvSendArea.Text = string.Format("{0}-{1}-{2}", c.Province, c.City, c.County);
            txtSendAddress.Text = c.Address;
            // Mobile is preferred; the telephone is used only when the mobile is null or empty.
            if (!string.IsNullOrEmpty(c.Mobile))
                txtSendPhone.Text = c.Mobile;
            else
                txtSendPhone.Text = c.TelePhone;
            txtSendCompany.Text = c.Company;
            txtRemark.Text = c.Remark;
        }

        private void ShowReceiveUser(DRARELOR.KDGJPrint.Model.DrarelorUserEntity c)
        {
            txtReceiveMan.Text = c.Realname;
            dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", c.Province, c.City, c.County);
            txtReceiveAddress.Text = c.Address;
            if (!string.IsNullOrEmpty(c.Mobile))
                txtReceivePhone.Text = c.Mobile;
            else
                txtReceivePhone.Text = c.TelePhone;
            txtReceiveCompany.Text = c.Company;
            txtRemark.Text = c.Remark;
            // Invokes the area change handler directly, with null event arguments, so its logic
            // runs after a programmatic fill.
            dgvReceiveArea_EditValueChanged(this, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#pragma warning restore 1591
