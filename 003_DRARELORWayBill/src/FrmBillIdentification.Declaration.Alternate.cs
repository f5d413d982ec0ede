using DotNet.WinForm;

namespace DRARELOR.WayBill
{
	/// <summary>
	/// 图像识别页面
	/// </summary>
	public partial class FrmBillIdentification : BaseForm
	{
	}
}
