/*
 * Collects a feedback text and a contact number and sends them through
 * ICommonService.UserFeedBack. It then shows a confirmation and closes the form. The submit button
 * is enabled only while the trimmed feedback text is non-empty, and it is re-checked on both
 * TextChanged and KeyUp. Submission can start from the button click, from Enter in the phone box
 * or on the button, or from the form's Enter event.
 */
using System;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services;

namespace DRARELOR.Scan.ClientData.窗体.ScanForm.其他窗体
{
    public partial class FrmFeedback : Form
    {
        ICommonService commonService;
        public FrmFeedback(ICommonService service)
        {
            InitializeComponent();
            commonService = service;
        }

        private void FrmFeedback_Load(object sender, EventArgs e)
        {
            // The feedback box starts empty, so the button starts disabled until SetButton sees
            // text.
            cxSubmit.Enabled = false;
            cxfeedback.Focus();
        }

        private void FrmFeedback_Enter(object sender, EventArgs e)
        {
            SubmitFeedBack();
        }

        private void cxSubmit_Click(object sender, EventArgs e)
        {
            SubmitFeedBack();
        }

        /// <summary>
        /// Enter here reaches SubmitFeedBack even while the button is disabled. This is why
        /// SubmitFeedBack checks the text again itself.
        /// </summary>
        private void cxphone_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SubmitFeedBack();
            }
        }

        private void cxSubmit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SubmitFeedBack();
            }
        }

        private void cxfeedback_KeyUp(object sender, KeyEventArgs e)
        {
            SetButton();
        }
        private void SubmitFeedBack()
        {
            if (cxfeedback.Text.IsNull())
            {
                MBOX.Show("请输入反馈信息", "提示");
                return;
            }
            UserFeedBackModel burseDate = new UserFeedBackModel()
            {
                content = cxfeedback.Text.Trim(),
                contact = cxphone.Text.Trim()
            };
            // Both fields are trimmed before sending. The confirmation and Close follow as soon as
            // this call returns.
            commonService.UserFeedBack(burseDate);
            MBOX.Show("反馈信息已发送, 感谢你的反馈！", "提示");
            this.Close();
        }

        private void cxfeedback_TextChanged(object sender, EventArgs e)
        {
            SetButton();
        }

        private void SetButton()
        {
            if (cxfeedback.Text.Trim().Length > 0)
            {
                cxSubmit.Enabled = true;
            }
            else
            {
                cxSubmit.Enabled = false;
            }
        }
    }
}
