namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class BaseForm
    {
        /// <summary>
        /// 订单窗体是否以小窗体显示(GetMiniModle 记下)
        /// </summary>
        public static bool _isMini;
    }
}
