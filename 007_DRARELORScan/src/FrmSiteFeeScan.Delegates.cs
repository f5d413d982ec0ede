/*
 * Declares four callback signatures over a barcode string with weight, picture path or picture
 * type, plus a parameterless one, and two static fields shared by every instance of this form.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System.Windows.Forms;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan.Model;
using DRARELORCommissioned.Service;

namespace DRARELOR.Scan
{
	public partial class FrmSiteFeeScan : BaseForm
	{
		public delegate void CallbackDelegate(string barcode, string weigth, string picPath);

		public delegate void CallbackDelegateEx(string barcode, string weigth);

		public delegate void CallbackDelegatePic(string barcode, string picPath, int picType);

		public delegate void ElecBalanceFaultHandle();

		/// <summary>
		/// Static, so one value starting at 100 is shared by every form instance.
		/// </summary>
		private static int volume = 100;

		/// <summary>
		/// Being static, any lock taken on it excludes all form instances together.
		/// </summary>
		private static object ckLoker = new object();
	}
}
