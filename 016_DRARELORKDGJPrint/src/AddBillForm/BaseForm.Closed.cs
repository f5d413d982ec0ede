// Written from the calls of frmOrderView, which no file of the first commit holds: the closing hook its forms override.
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class BaseForm
    {
        /// <summary>
        /// 窗体关闭后调用(子窗体重写)
        /// </summary>
        public virtual void This_FormClosed(object sender)
        {
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            This_FormClosed(this);
        }

        /// <summary>
        /// 清除窗体的消息提示(本程序的窗体不显示消息提示)
        /// </summary>
        public void CloseTipsMemssage()
        {
        }
    }
}
