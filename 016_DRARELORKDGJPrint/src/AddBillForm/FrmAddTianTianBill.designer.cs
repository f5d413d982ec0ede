using DRARELOR.KDGJPrint.Controls;
namespace DRARELOR.KDGJPrint.AddBillForm
{
    partial class FrmAddTianTianBill
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.new_groupBoxMoney1)).BeginInit();
            this.new_groupBoxMoney1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.new_groupBoxMoney2)).BeginInit();
            this.new_groupBoxMoney2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.new_groupBoxReceiver)).BeginInit();
            this.new_groupBoxReceiver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.new_groupControlSender)).BeginInit();
            this.new_groupControlSender.SuspendLayout();
            this.SuspendLayout();
            // 
            // new_txtReporter
            // 
            this.new_txtReporter.Enabled = true;
            // 
            // new_chkCOD
            // 
            this.new_chkCOD.Enabled = true;
            // 
            // new_chkTranMoney
            // 
            this.new_chkTranMoney.Enabled = true;
            // 
            // new_chkPayType
            // 
            this.new_chkPayType.Enabled = true;
            // 
            // new_chkInsure
            // 
            this.new_chkInsure.Enabled = true;
            // 
            // new_chkUrge
            // 
            this.new_chkUrge.Enabled = true;
            // 
            // new_chkReverse
            // 
            this.new_chkReverse.Enabled = true;
            // 
            // new_cboPayType
            // 
            this.new_cboPayType.Enabled = true;
            // 
            // new_txtReciverArea
            // 
            this.new_txtReciverArea.Enabled = true;
            // 
            // new_txtPostCode
            // 
            this.new_txtPostCode.Enabled = true;
            // 
            // new_txtFreeCode
            // 
            this.new_txtFreeCode.Enabled = true;
            // 
            // new_cbxRemoteTransfer
            // 
            this.new_cbxRemoteTransfer.Enabled = true;
            // 
            // new_RemoteTransferCharge
            // 
            this.new_RemoteTransferCharge.Enabled = true;
            // 
            // new_RemoteTransferPrice
            // 
            this.new_RemoteTransferPrice.Enabled = true;
            // 
            // new_cbDiscount
            // 
            this.new_cbDiscount.Enabled = true;
            // 
            // new_txtDiscount
            // 
            this.new_txtDiscount.Enabled = true;
            // 
            // new_txtReceiptCode
            // 
            this.new_txtReceiptCode.Enabled = true;
            // 
            // new_txtReceiptNumber
            // 
            this.new_txtReceiptNumber.Enabled = true;
            // 
            // new_txtReceiptPrice
            // 
            this.new_txtReceiptPrice.Enabled = true;
            // 
            // new_txtReceiptRemark
            // 
            this.new_txtReceiptRemark.Enabled = true;
            // 
            // new_chkReceipt
            // 
            this.new_chkReceipt.Enabled = true;
            // 
            // new_btnSave
            // 
            this.new_btnSave.Enabled = true;
            // 
            // new_cboInputType
            // 
            this.new_cboInputType.Enabled = true;
            // 
            // new_btnClear
            // 
            this.new_btnClear.Enabled = true;
            // 
            // new_btnCancel
            // 
            this.new_btnCancel.Enabled = true;
            // 
            // new_chkVolume
            // 
            this.new_chkVolume.Enabled = true;
            // 
            // new_chkFreight
            // 
            this.new_chkFreight.Enabled = true;
            // 
            // new_btnAddNew
            // 
            this.new_btnAddNew.Enabled = true;
            // 
            // new_SourceOrderType
            // 
            this.new_SourceOrderType.DisplayMember = "";
            this.new_SourceOrderType.Enabled = true;
            this.new_SourceOrderType.ValueMember = "";
            // 
            // FrmAddTianTianBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(859, 583);
            this.Controls.Add(this.groupBox1);
            this.Icon = null;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddTianTianBill";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddTianTianBill_FormClosing);
            this.Load += new System.EventHandler(this.new_FrmAddTianTianBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.new_groupBoxMoney1)).EndInit();
            this.new_groupBoxMoney1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.new_groupBoxMoney2)).EndInit();
            this.new_groupBoxMoney2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.new_groupBoxReceiver)).EndInit();
            this.new_groupBoxReceiver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.new_groupControlSender)).EndInit();
            this.new_groupControlSender.ResumeLayout(false);
            this.new_groupControlSender.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
