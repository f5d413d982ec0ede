using System;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
    public partial class FrmAddDrarelorBillLocalData : BaseForm
    {
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtPhone_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            bool allowed = (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8;
            if (!allowed)
            {
                e.Handled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRecognitionAddress_Click(object sender, EventArgs e)
        {
            using (FrmRecognitionAddress frmRecognition = new FrmRecognitionAddress())
            {
                frmRecognition.isHideSendBtn = true;
                if (frmRecognition.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                if (frmRecognition.GetAddress() != null)
                {
                    DrarelorUserEntity userEntity = frmRecognition.GetAddress() as DrarelorUserEntity;
                    if (userEntity != null)
                    {
                        if (!string.Equals(userEntity.Issendorreceive, "1"))
                        {
                            FillReceiveInfo(userEntity);
                        }
                        frmRecognition.Tag = null;
                    }
                    btnAction.Enabled = true;
                }
                btnAction.Enabled = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillReceiveInfo(DrarelorUserEntity userEntity)
        {
            txtReceiveMan.Text = userEntity.Realname;
            dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", userEntity.Province, userEntity.City, userEntity.County);
            txtReceiveAddress.Text = userEntity.Address;
            if (!string.IsNullOrEmpty(userEntity.TelePhone))
            {
                txtReceivePhone.Text = userEntity.TelePhone;
            }
            else
            {
                txtReceivePhone.Text = userEntity.Mobile;
            }
            txtReceiveCompany.Text = userEntity.Company;
            txtRemark.Text = userEntity.Remark;
            txtReceiveAddress_Leave(this, null);
        }
    }
}
