#pragma warning disable 1591

using System;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintTouristEditData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        private bool CheckInput()
        {
            if (cbmShop.SelectedItem == null || string.IsNullOrEmpty(cbmShop.SelectedItem.ToString()))
            {
                lblShopTip.Visible = true;
                btnSaveBill.Enabled = true;
                return false;
            }
            lblShopTip.Visible = false;
            if (string.IsNullOrWhiteSpace(txtSendMan.Text))
            {
                TooltipHelper.ShowTip(txtSendMan, "发件人姓名必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                txtSendMan.Focus();
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtSendPhone.Text))
            {
                txtSendPhone.Focus();
                TooltipHelper.ShowTip(txtSendPhone, "发件人电话必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(dgvSendArea.Text))
            {
                dgvSendArea.Focus();
                TooltipHelper.ShowTip(dgvSendArea, "发件人省市区必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtSendAddress.Text))
            {
                txtSendAddress.Focus();
                TooltipHelper.ShowTip(txtSendAddress, "发件人详细地址必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtReceiveMan.Text))
            {
                txtReceiveMan.Focus();
                TooltipHelper.ShowTip(txtReceiveMan, "收件人姓名必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtReceivePhone.Text))
            {
                txtReceivePhone.Focus();
                TooltipHelper.ShowTip(txtReceivePhone, "收件人电话必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(dgvReceiveArea.Text))
            {
                dgvReceiveArea.Focus();
                TooltipHelper.ShowTip(dgvReceiveArea, "收件人省市区必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtReceiveAddress.Text))
            {
                txtReceiveAddress.Focus();
                TooltipHelper.ShowTip(txtReceiveAddress, "收件人详细地址必填", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(txtSendMan.Text, 32, 0))
            {
                txtSendMan.Focus();
                TooltipHelper.ShowTip(txtSendMan, "寄件人姓名长度最大为32位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(txtSendPhone.Text, 32, 0))
            {
                txtSendPhone.Focus();
                TooltipHelper.ShowTip(txtSendPhone, "寄件电话长度最大为32位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(dgvSendArea.Text, 62, 0))
            {
                dgvSendArea.Focus();
                TooltipHelper.ShowTip(dgvSendArea, "寄件区域长度最大为62位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(txtSendAddress.Text, 256, 0))
            {
                txtSendAddress.Focus();
                TooltipHelper.ShowTip(txtSendAddress, "街道地址长度最大为256位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!string.IsNullOrEmpty(txtSendCompany.Text) && !IsLengthInRange(txtSendCompany.Text, 64, 0))
            {
                txtSendCompany.Focus();
                TooltipHelper.ShowTip(txtSendCompany, "寄件公司长度最大为64位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!string.IsNullOrEmpty(btnSendPostcode.Text) && !IsLengthInRange(btnSendPostcode.Text, 32, 0))
            {
                btnSendPostcode.Focus();
                TooltipHelper.ShowTip(btnSendPostcode, "寄件邮政编码长度最大为32位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(txtReceiveMan.Text, 32, 0))
            {
                txtReceiveMan.Focus();
                TooltipHelper.ShowTip(txtReceiveMan, "收件人姓名必长度最大为32位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(txtReceivePhone.Text, 32, 0))
            {
                txtReceivePhone.Focus();
                TooltipHelper.ShowTip(txtReceivePhone, "收件电话必长度最大为32位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(dgvReceiveArea.Text, 62, 0))
            {
                dgvReceiveArea.Focus();
                TooltipHelper.ShowTip(dgvReceiveArea, "收件区域必长度最大为62位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!IsLengthInRange(txtReceiveAddress.Text, 256, 0))
            {
                txtReceiveAddress.Focus();
                TooltipHelper.ShowTip(txtReceiveAddress, "收件街道地址必长度最大为256位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!string.IsNullOrEmpty(txtReceiveCompany.Text) && !IsLengthInRange(txtReceiveCompany.Text, 64, 0))
            {
                txtReceiveCompany.Focus();
                TooltipHelper.ShowTip(txtReceiveCompany, "收件公司长度最大为64位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!string.IsNullOrEmpty(btnReceivePostcode.Text) && !IsLengthInRange(btnReceivePostcode.Text, 32, 0))
            {
                btnReceivePostcode.Focus();
                TooltipHelper.ShowTip(btnReceivePostcode, "收件邮政编码长度最大为32位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            if (!string.IsNullOrEmpty(txtRemark.Text) && !IsLengthInRange(txtRemark.Text, 256, 0))
            {
                txtRemark.Focus();
                TooltipHelper.ShowTip(txtRemark, "备注长度最大为256位", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000);
                btnSaveBill.Enabled = true;
                return false;
            }
            return true;
        }

        private static bool IsLengthInRange(string text, int maxLength, int minLength)
        {
            int length = (text ?? string.Empty).Length;
            return length <= maxLength && length >= minLength;
        }

#if OTHER_VERSION // nothing wires these two; they post ZYjd1s71V and a nested class es that no file holds
        void  OnEditValueChanged(object  c,System.EventArgs  d)
        {
            this.Invoke(new MethodInvoker(ZYjd1s71V));
        }

        void  OnEditValueChanging(object  c,DevExpress.XtraEditors.Controls.ChangingEventArgs  d)
        {
            if (string.IsNullOrWhiteSpace(dgvSendArea.Text))
            {
                return;
            }
            es  e=new es ();e.sender=c;
            this.Invoke(new MethodInvoker(e.dtb));
        }
#endif
    }
}

#pragma warning restore 1591
