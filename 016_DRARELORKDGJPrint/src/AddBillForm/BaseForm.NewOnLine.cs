using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class BaseForm
    {
        /// <summary>
        /// 是/否确认：选"是"返回 true(海外购订单编辑的清空按钮用)
        /// </summary>
        public bool Confirm(string message)
        {
            return MessageUtil.ConfirmYesNo(message);
        }
    }
}
