/*
 * Can cover the teBillCode and teWeight editors with plain labels when a per-user query returns
 * true. BCConfiguration stores the two editors, then passes the current user's code to
 * ScandisableHandleAgent. Only on a true answer does it show the hint and call CreatelableShow.
 * Each overlay label copies its editor's size, colours and font, mirrors the editor's text through
 * TextChanged, and gives focus back to the editor when clicked.
 */
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;

namespace DRARELOR.Scan.DisableHandle
{
   public class CreateLabe
    {
        /// <summary>
        /// These are set by either configuration method and must be set before CreatelableShow,
        /// which reads their sizes and subscribes to their events.
        /// </summary>
        private TextEdit teBillCode;
        private TextEdit teWeight;
        /// <summary>
        /// These are assigned in CreatelableShow before the handlers that use them are subscribed,
        /// so the handlers never see them null.
        /// </summary>
        private Label lbbillcode;
        private Label lbweight;
        public void BCConfiguration(ref TextEdit tbbillcode,
            ref TextEdit tbweight, ref Label lbHint)
        {
            teBillCode = tbbillcode;
            teWeight = tbweight;
            bool states = (new ScandisableHandleAgent()).QueryDisableHandle(DotNet.Utilities.BaseSystemInfo.UserInfo.Code);
            if (states)
            {
                lbHint.Visible = true;
                lbHint.Text = "自动扫描模式，运单编号文本框无光标，无法扫描。如需开启请电联 000-00000000转0";
                CreatelableShow();
            }
        }

        /// <summary>
        /// Stores the editors like BCConfiguration does, but whatever the query returns, it shows
        /// no hint and creates no overlays.
        /// </summary>
        public void BCConfigurations(ref TextEdit tbbillcode,
           ref TextEdit tbweight, ref Label tbbc, ref TextBox tbw)
        {
            teBillCode = tbbillcode;
            teWeight = tbweight;
            (new ScandisableHandleAgent()).QueryDisableHandle(DotNet.Utilities.BaseSystemInfo.UserInfo.Code);
        }

        public void CreatelableShow()
        {
            Label lbBillCode = new Label();
            // Parenting the label to the editor and matching its size makes the label fill the
            // editor, and BringToFront puts it above the editor's other children.
            lbBillCode.Parent = teBillCode;
            lbBillCode.BackColor = teBillCode.BackColor;
            lbBillCode.Width = teBillCode.Width;
            lbBillCode.Height = teBillCode.Height;
            lbBillCode.Font = teBillCode.Font;
            lbBillCode.ForeColor = teBillCode.ForeColor;
            lbBillCode.TabIndex = 0;
            lbbillcode = lbBillCode;
            lbBillCode.BringToFront();
            // Each call adds another label and another handler for each editor, and the handlers
            // update only the newest label.
            teBillCode.TextChanged += new EventHandler((txtBillCode_TextChanged));
            lbBillCode.Click += new EventHandler((lbBillCode_Click));
          
                Label lbWeight = new Label();
                lbWeight.Parent = teWeight;
                lbWeight.BackColor = teWeight.BackColor;
                lbWeight.Width = teWeight.Width;
                lbWeight.Height = teWeight.Height;
                lbWeight.Font = teWeight.Font;
                lbWeight.ForeColor = teWeight.ForeColor;
                lbWeight.TabIndex = 0;
                lbweight = lbWeight;
                lbWeight.BringToFront();
                teWeight.TextChanged += new EventHandler((txtWeight_TextChanged));
                lbWeight.Click += new EventHandler((lbWeight_Click));
           
        } 

        /// <summary>
        /// Focus and Select send keyboard input back to the editor, and the TextChanged handler
        /// then copies the editor's new text onto the label.
        /// </summary>
        private void lbBillCode_Click(object sender, EventArgs e)
        {
            teBillCode.Focus();
            teBillCode.Select();
        }

        private void lbWeight_Click(object sender, EventArgs e)
        {
            teWeight.Focus();
            teWeight.Select();
        }

        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            lbbillcode.Text = teBillCode.Text;
        }

        private void txtWeight_TextChanged(object sender, EventArgs e)
        {
            lbweight.Text = teWeight.Text;
        }
    }
}
