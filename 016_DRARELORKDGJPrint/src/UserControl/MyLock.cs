using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint.UserControl
{
    /// <summary>
    /// 锁定桌面：盖住主窗体，点解锁后隐藏
    /// </summary>
    public class MyLock : XtraUserControl
    {
        private LabelControl lblLocked;
        private SimpleButton btnUnlock;

        public MyLock()
        {
            this.lblLocked = new LabelControl();
            this.btnUnlock = new SimpleButton();
            this.lblLocked.Location = new Point(20, 20);
            this.lblLocked.Name = "lblLocked";
            this.lblLocked.Text = "已锁定";
            this.btnUnlock.Location = new Point(20, 50);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Text = "解锁";
            this.btnUnlock.Click += new EventHandler(this.btnUnlock_Click);
            this.Controls.Add(this.lblLocked);
            this.Controls.Add(this.btnUnlock);
            this.Name = "MyLock";
        }

        private void btnUnlock_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }
    }
}
