using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// Notice box: a caption and a description (set through frmTitleValues) and an OK button.
    /// </summary>
    public class FrmMessageBox : XtraForm
    {
        private LabelControl DescriptionLabel;
        private SimpleButton OkButton;

        public FrmMessageBox()
        {
            this.DescriptionLabel = new LabelControl();
            this.OkButton = new SimpleButton();
            this.DescriptionLabel.Location = new Point(16, 16);
            this.DescriptionLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.DescriptionLabel.Size = new Size(360, 80);
            this.OkButton.Text = "确定";
            this.OkButton.Location = new Point(150, 110);
            this.OkButton.DialogResult = DialogResult.OK;
            this.AcceptButton = this.OkButton;
            this.ClientSize = new Size(392, 150);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(this.DescriptionLabel);
            this.Controls.Add(this.OkButton);
        }

        /// <summary>Shows caption as the title and description as the text.</summary>
        public void frmTitleValues(string caption, string description)
        {
            this.Text = caption;
            this.DescriptionLabel.Text = description;
        }
    }
}
