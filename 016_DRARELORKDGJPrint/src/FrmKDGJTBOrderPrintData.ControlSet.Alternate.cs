/*
 * Fills the lookup controls of a Taobao order print form and queries one page of orders from the
 * web API. On load, a background task uses Invoke to run UpdateControlText on the UI thread. That
 * call fills the express company and shop combos, picks the default sender and sets a seven-day
 * date range. LoadOrderData turns the filter controls into an OrderSearchModel, then serializes,
 * signs and posts it. It fills in missing sender details from defaultSenderEntity, maps status
 * codes to display text and collects the rows in _needRefreshList before calling showBill.
 * LoadSenderCustomers must run before LoadOrderData, or rows keep blank sender fields.
 */
#region

using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DotNet.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRARELOR.KDGJBSModel.CS.TBOrder;
using DRARELOR.KDGJModel.CS.Search;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

#endregion

namespace DRARELOR.KDGJPrint
{
	public partial class FrmKDGJTBOrderPrintData : BaseForm
	{
		protected string cmdStr;

		private readonly BaseExpressManager expressManager;
		private List<DrarelorTBOrderPrintBillEntity> _resultList;
		/// <summary>
		/// Rebuilt on each successful query with the current page's rows, after sender defaults and
		/// print-status text have been applied. A failed query leaves the previous contents in
		/// place.
		/// </summary>
		private List<DrarelorTBOrderPrintBillEntity> _needRefreshList;
		private DrarelorElecUserInfoEntity ExpressCodeInfo;
		/// <summary>
		/// First user row flagged both default and sender. It stays null when there is none, and
		/// then orders keep their own sender fields.
		/// </summary>
		private DrarelorUserEntity defaultSenderEntity;

		private readonly BaseTemplateManager templateManager;

		private ZpaAddressLibraryResult zpaAddressLibrary;
		/// <summary>
		/// Reset to an empty list before the store request, so it stays empty when that request
		/// reports an error.
		/// </summary>
		protected List<StoreInfoResultModel> StoreInfoResultModelList;

		private IContainer components;
		private Bar bar1;
		private BarButtonItem barButtonItem1;
		private BarButtonItem barButtonItem2;
		private BarManager barManager1;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		public GridControl cbOrderState;
		private GridView gridView1;
		private BarSubItem barSubItem1;
		private BarButtonItem barButtonItem3;
		private BarButtonItem barButtonItem4;
		private BarSubItem barSubItem2;
		private BarButtonItem barButtonItem5;
		private BarButtonItem barButtonItem6;
		private BarButtonItem barButtonItem7;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem toolStripMenuItem2;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem toolStripMenuItem3;
		private ToolStripMenuItem toolStripMenuItem4;
		private ToolStripMenuItem toolStripMenuItem5;
		private PanelControl panelControl1;
		private ProgressBar progressBar1;
		private PanelControl panelControl2;
		private ToolStripMenuItem toolStripMenuItem6;
		private ToolStripMenuItem toolStripMenuItem7;
		private ToolStripMenuItem toolStripMenuItem8;
		private AlertControl alertControl;
		private ToolStripMenuItem toolStripMenuItem9;
		private ToolStripMenuItem toolStripMenuItem10;
		private ToolStripMenuItem toolStripMenuItem11;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolStripMenuItem12;
		private ToolStripMenuItem toolStripMenuItem13;
		private LabelControl labelControl1;
		private MemoEdit txtOrderSerialNo;
		private LabelControl labelControl2;
		private DateEdit dtBeginDate;
		private TextEdit txtExpressBeginNo;
		private LabelControl labelControl3;
		private LabelControl labelControl4;
		private DateEdit dtEndDate;
		private LabelControl labelControl5;
		private TextEdit txtExpressEndNo;
		private SimpleButton btnGetOrder;
		private PanelControl panelControl3;
		private BarButtonItem barButtonItem8;
		private BarSubItem barSubItem3;
		private BarButtonItem barButtonItem9;
		private BarButtonItem barButtonItem10;
		private PanelControl panelControl4;
		private BarButtonItem barButtonItem11;
		private ComboBoxEdit cboExpressComName;
		private LabelControl labelControl6;
		private ComboBoxEdit cboPrintCount;
		private LabelControl labelControl7;
		private ComboBoxEdit cboIsPrinted;
		private LabelControl labelControl8;
		private CheckEdit checkBoxGetAllOrder;
		private CheckEdit chkVaildShopOrder;
		private ComboBoxEdit cboShopSetting;
		private LabelControl labelControl9;
		private RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private PageCtrl pageCtrl;
		private BarButtonItem barButtonItem12;
		private LabelControl labelControl10;
		private BarButtonItem barButtonItem13;
		private SplashScreenManager splashScreenManager1;

		/// <summary>
		/// Runs on the UI thread through RunUpdateControlText, because it writes to controls
		/// directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void UpdateControlText()
		{
			ExpressCodeInfo = DrarelorElecBillHelper.GetElecUserInfoEntity();

			LoadExpressCodeInfo();

			LoadPlatformStores(BaseSystemInfo.UserBigName);

			LoadSenderCustomers();

			// Dates are date-only text. If today is the 10th, the range starts on the 3rd.
			// LoadOrderData later stretches the end date to the last second of its day.
			dtBeginDate.Text = DateTime.Now.AddDays(-7).ToString("yyyy-MM-dd");

			dtEndDate.Text = DateTime.Now.AddDays(0).ToString("yyyy-MM-dd");

			ProcessPageChange(pageCtrl, 100);
		}

		/// <summary>
		/// The try only covers creating and starting the task. Exceptions thrown inside the task's
		/// work do not reach this catch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WindowForm_Load(object sender, EventArgs e)
		{
			try
			{
				Task newTask = new Task(RunUpdateControlText);
				newTask.Start();
				newTask.ContinueWith(new Action<Task>(OnUpdateControlTextCompleted));
			}
			catch (Exception ex)
			{
				ProcessException(ex);
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RunUpdateControlText()
		{
			// Invoke blocks the background thread until UpdateControlText has finished. So the
			// OnUpdateControlTextCompleted continuation starts only after the controls are filled.
			Invoke(new UpdateControlText1(UpdateControlText));
		}

		/// <summary>
		/// Each combo entry is shop_name and partnerid joined by an underscore. If no error comes
		/// back and at least one store does, the first entry ends up selected. On error a message
		/// box is shown and the combo is left as it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadPlatformStores(string platCode)
		{
			StoreInfoResultModelList = new List<StoreInfoResultModel>();

			string err = "";
			var result = DrarelorElecBillHelper.GetDrarelorOrdePlatForm(platCode, 1, out err);

			if (!string.IsNullOrEmpty(err))
			{
				XtraMessageBox.Show("请求授权平台店铺出错:" + err, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			foreach (var item in result)
			{
				cboShopSetting.Properties.Items.AddRange(new object[] { item.shop_name + "_" + item.partnerid });
				cboShopSetting.SelectedIndex = 0;
			}

			StoreInfoResultModelList = result;
		}

		/// <summary>
		/// Queries users with both IsDefault and Issendorreceive equal to 1. When several match,
		/// the first one returned wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadSenderCustomers()
		{
			//获取发件人名称
			List<DrarelorUserEntity> user = new DrarelorUserManager(DBConHelper.DbHelper).GetList<DrarelorUserEntity>(
				new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1),
				new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));

			if (user.Any())
			{
				defaultSenderEntity = user.First();

			}
		}

		/// <summary>
		/// If no express companies exist, the combo stays completely empty, without even the blank
		/// choice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadExpressCodeInfo()
		{
			//添加 快递公司
			List<BaseExpressEntity> data = expressManager.GetList<BaseExpressEntity>();
			if (!data.Any())
			{
				return;
			}
			///设置一个默认值为选择
			cboExpressComName.Properties.Items.AddRange(new object[] { "" });
			foreach (var item in data)
			{
				cboExpressComName.Properties.Items.AddRange(new object[] { item.ExpressName });
			}
		}

		/// <summary>
		/// Needs a selected shop code. Without one it only shows a message and never opens the wait
		/// form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadOrderData()
		{
			#region validate

			string shopCodeAndSellerId = "";
			shopCodeAndSellerId = GetSelectedShopCode();

			if (string.IsNullOrEmpty(shopCodeAndSellerId))
			{
				XtraMessageBox.Show("没有授权的淘宝店铺,清先授权淘宝店铺", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			#endregion

			// Checked first so an already visible wait form is not shown twice. It is closed at
			// the end whether the query succeeds or throws.
			if (!splashScreenManager1.IsSplashFormVisible)
			{
				splashScreenManager1.ShowWaitForm();
			}
			splashScreenManager1.SetWaitFormCaption("正在查询,请稍后...");
			splashScreenManager1.SetWaitFormDescription("(若数据多建议缩小时间范围)");

			try
			{
				#region params

				string action = "GetDrarelorTBOrderPageList";

				HttpUtil httpUtil = new HttpUtil();

				string requestUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/ZTOKDGJ";

				#endregion

				#region 时间查询过滤

				string start_time = "", end_time = "";

				// The end date is applied only when a begin date is set. An end date of the 5th
				// becomes 23:59:59 on the 5th: AddDays(1) gives 00:00:00 on the 6th, then one
				// second is taken off.
				if (dtBeginDate.Text != "")
				{
					DateTime begindate = Convert.ToDateTime(dtBeginDate.Text);
					start_time = begindate.ToString("yyyy-MM-dd HH:mm:ss");

					if (dtEndDate.Text != "")
					{
						DateTime end = Convert.ToDateTime(dtEndDate.Text);
						end = end.AddDays(1).AddSeconds(-1);

						end_time = end.ToString("yyyy-MM-dd HH:mm:ss");
					}
				}


				#endregion

				// IsPrinted is 2 when the selected item is the string 已打印 and 1 otherwise.
				// PrintType is 0 when no order numbers are typed; otherwise it is 1 if
				// chkVaildShopOrder is checked and 2 if not. Order numbers are read one per line:
				// "A\r\nB" becomes ["A","B"], and blank lines in the middle give empty entries. If
				// cboPrintCount has no selection, the conversion throws and the user sees the
				// catch alert.
				var input = new OrderSearchModel()
				{
					start_time = start_time,
					end_time = end_time,
					platCode = BaseSystemInfo.UserBigName,
					SellerNick = BaseSystemInfo.UserCode,

					IsPrinted = cboIsPrinted.SelectedItem == (object)"已打印" ? 2 : 1,
					PrintCount = Convert.ToInt32(cboPrintCount.SelectedItem.ToString()),
					ShopNick = shopCodeAndSellerId,
					PrintType = string.IsNullOrEmpty(txtOrderSerialNo.Text.Trim()) ? 0 : (chkVaildShopOrder.Checked ? 1 : 2),
					OrderCodeList = string.IsNullOrEmpty(txtOrderSerialNo.Text.Trim()) ? null : txtOrderSerialNo.Text.Trim().Replace("\r", "").Replace("\n", ",").Split(new char[] { ',' }),

					ExpressId = cboExpressComName.SelectedItem == null ? "" : cboExpressComName.SelectedItem.ToString(),
					ExpressNoBegin = txtExpressBeginNo.Text,
					ExpressNoEnd = txtExpressEndNo.Text,

					PageIndex = pageCtrl.PageIndex,
					PageSize = pageCtrl.PageSize,

					AppKey = BaseSystemInfo.Ati,
					Ip = BaseSystemInfo.UserIp,
					OrderSource = "TaoBao"
				};

				string json = JsonConvert.SerializeObject(input);

				// The formatted string is used both as the data field and as the input to the MD5
				// sign. The two must come from this same value.
				string jsonUrl = HttpUtils.HttpRequestParamsFormat("UTF-8", json);

				var postData = new[] {
					new KeyValuePair<string, string>("action",action),
			new KeyValuePair<string, string>("token", BaseSystemInfo.Token),
			new KeyValuePair<string, string>("data",jsonUrl),
			new KeyValuePair<string, string>("timeStamp",new DateCheck().GetTimeStamp(0).ToString()),
			new KeyValuePair<string, string>("sign",HttpUtils.HttpRequestSignMD5(jsonUrl)),
			new KeyValuePair<string,string>("version","1.0")
		};

				var result = httpUtil.HttpPostStringSync<StandardResult<DrarelorTBOrderPrintBillEntity>>(requestUrl, postData.ToList());

				// On success the page control gets the server's total, and the rows are processed
				// in server order.
				if (ComUtil.JudgeStandardResult(result) && result.data != null)
				{
					_needRefreshList = new List<DrarelorTBOrderPrintBillEntity>();
					ProcessPageChange(pageCtrl, pageCtrl.PageIndex, result.total, 100);

					foreach (DrarelorTBOrderPrintBillEntity item in result.data)
					{
						// Only rows with an empty SendMan get the default sender. Its phone is the
						// mobile and telephone joined by a space.
						if (defaultSenderEntity != null && string.IsNullOrEmpty(item.SendMan))
						{
							item.SendMan = defaultSenderEntity.SendName;
							item.SendPhone = defaultSenderEntity.SenderMobile + " " + defaultSenderEntity.SenderTelephone;
							item.SendProvince = defaultSenderEntity.Province;
							item.SendCity = defaultSenderEntity.City;
							item.SendCounty = defaultSenderEntity.Area;
							item.SendAddress = defaultSenderEntity.SenderAddress;
						}

						// IsDisable "1" maps to 未打印 and "2" to 已打印. Any other value leaves
						// IsPrintStr unchanged.
						if (item.IsDisable.EqualsIgnoreCase("1"))
						{
							item.IsPrintStr = "未打印";
						}

						if (item.IsDisable.EqualsIgnoreCase("2"))
						{
							item.IsPrintStr = "已打印";
						}

						item.ReceiveMan = item.ShipManName;

						_needRefreshList.Add(item);
					}
				}
				else
				{
					// result may be null here, so ?. keeps the alert from throwing and just shows
					// an empty error text.
					alertControl.Show(this,
						new AlertInfo(AppMessage.MSG0000, "获取远程订单异常:" + result?.ErrMsg));
				}

				// Runs after both branches, so a failed query still redisplays whatever
				// _needRefreshList already holds.
				insertsql(BaseSystemInfo.topAppKey, "read Taobao Data");
				showBill();
			}
			catch (Exception ex)
			{
				// Network and conversion errors become an alert, not a crash, and execution still
				// reaches the wait-form close below.
				alertControl.Show(this, new AlertInfo(AppMessage.MSG0000, "网络异常 请重新操作:" + ex.TargetSite + "  " + ex.Message));
			}

			// Closes the wait form on both the success path and the caught-exception path.
			if (splashScreenManager1 != null && splashScreenManager1.IsSplashFormVisible)
			{
				splashScreenManager1.CloseWaitForm();
			}
		}
	}
}
