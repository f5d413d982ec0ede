using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 子单号: one box per sub-bill of the main bill; OK keeps the codes, joined by "/", in SUBBillCodeList.
    /// </summary>
    public class FrmSubBill : DotNet.WinForm.BaseForm
    {
        /// <summary>The sub-bill codes accepted last, "code1/code2/…".</summary>
        public static string SUBBillCodeList = string.Empty;

        private readonly List<TextEdit> codeEdits = new List<TextEdit>();

        public FrmSubBill(int count, string billCode, string subBillCodes)
        {
            string[] known = (subBillCodes ?? string.Empty).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
            for (int i = 0; i < count; i++)
            {
                var edit = new TextEdit { Width = 260, Text = i < known.Length ? known[i] : string.Empty };
                codeEdits.Add(edit);
                panel.Controls.Add(edit);
            }
            var okButton = new SimpleButton { Text = "确定", Dock = DockStyle.Bottom };
            okButton.Click += delegate
            {
                SUBBillCodeList = string.Join("/", codeEdits.Select(p => p.Text.Trim()).Where(p => p.Length > 0));
                DialogResult = DialogResult.OK;
            };
            this.Text = "子单号 " + billCode;
            this.ClientSize = new System.Drawing.Size(300, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.Add(panel);
            this.Controls.Add(okButton);
        }
    }
}
