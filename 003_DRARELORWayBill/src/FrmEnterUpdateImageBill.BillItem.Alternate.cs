/*
 * Defines a private nested type inside the bill entry form that holds a pair of strings, with no
 * behaviour beyond storing them.
 */
using System.Security.Cryptography;
using System.Windows.Forms;
using Com.DRARELOR.OrderService.Modal;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DotNet.IService;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraReports.UI;

using DRARELOR.BillPrint.Model;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

using DRARELOR.WayBill.Model.Business;
using Com.UploadFile.Service;
using OrderSDK.DataViews.Waybill;
using OrderSDK.Object.Search;

namespace DRARELOR.WayBill
{
	/// <summary>
	/// 面单录入
	/// </summary>
	public partial class FrmEnterUpdateImageBill : BaseForm
	{
		/// <summary>
		/// Because it is private and nested, only code inside FrmEnterUpdateImageBill can use it.
		/// Both properties start as null until they are assigned.
		/// </summary>
		private class BillItem
		{
			/// <summary>
			/// This is an auto-property with no checks, so it accepts null, empty or duplicate
			/// values.
			/// </summary>
			public string Primary { get; set; }

			/// <summary>
			/// This value is set independently of Primary, and nothing links or validates the two.
			/// </summary>
			public string Secondary { get; set; }
		}
	}
}
