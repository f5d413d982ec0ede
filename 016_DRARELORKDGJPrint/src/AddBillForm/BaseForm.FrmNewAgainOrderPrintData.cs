using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 订单列表窗体共用：单行/双行查询模式、订单状态下拉框
    /// </summary>
    public partial class BaseForm
    {
        /// <summary>
        /// 查询条件是否单行显示(迷你模式)
        /// </summary>
        public static bool _isMini;

        /// <summary>
        /// 订单状态下拉框的选中项：0 全部，其余按下拉框中的次序
        /// </summary>
        public int GetNewOrderStateInfo(ComboBoxEdit cbmOrderState)
        {
            return cbmOrderState.SelectedIndex < 0 ? 0 : cbmOrderState.SelectedIndex;
        }
    }
}
