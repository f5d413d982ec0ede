/*
 * Drives a waybill entry screen that shows a scanned bill image beside the entry fields. One
 * shared instance is cached in a static field and returned by GetInstance. The Load handler first
 * checks the signed-in user's signature, then sets date bounds and defaults, fills the goods list,
 * starts background work and loads rule and SMS defaults. BindAreaLookUps binds one area table to
 * both region lookups and wires their key-up, value-changing and enter handlers. Those handlers
 * open the full list when the text is empty, and otherwise filter rows by full name or simple
 * spelling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
	public partial class FrmEnterImageBill: BaseForm
	{
		/// <summary>
		/// Backing field for DisableAddNew. When it is true, OnAreaProcessNewValue returns without
		/// marking a typed value as handled.
		/// </summary>
		private bool disableAddNew;
		public static bool EnterBillCodeText;
		private static readonly List<Dictionary<string, bool>> ControlRuleSets;
		private static string ScanBuffer;
		private static readonly string DefaultLookupText;
		private static DataTable billTable;
		private static int currentIndex;
		public static bool IsOpen;
		private static FrmEnterImageBill currentForm;
		private IContainer components;
		private SplitContainerControl mainSplitContainer;
		private PictureEdit billImage;
		private PanelControl imagePanel;
		private PanelControl toolPanel;
		private LabelControl imageInfoLabel;
		private LabelControl imageNameLabel;
		private LabelControl progressLabel;
		private LabelControl enteredCountLabel;
		private LabelControl imageTypeLabel;
		private LabelControl imageDateLabel;
		private PanelControl zoomPanel;
		private LabelControl zoomCaptionLabel;
		private ZoomTrackBarControl zoomTrackBar;
		private LabelControl hintLabel2;
		private LabelControl hintLabel;
		private PanelControl buttonPanel;
		private LabelControl statusLabel;
		private GroupControl checkGroup;
		private SimpleButton saveButton;
		private CheckEdit autoSaveCheck;
		private SimpleButton cancelButton;
		private CheckEdit firstCheck;
		private CheckEdit SenderCheckEdit;
		private CheckEdit ReceiverCheckEdit;
		private LabelControl dateRangeLabel;
		private LabelControl areaLabel;
		private ButtonEdit areaButtonEdit;
		private DateEdit sendDateEdit;
		private LabelControl startDateLabel;
		private TextEdit billCodeEdit;
		private LabelControl billNumberLabel;
		private LabelControl remarkLabel;
		private CheckEdit includeSignCheck;
		private ButtonEdit customerCodeEdit;
		private LabelControl customerNameLabel;
		private ButtonEdit takeManEdit;
		private LabelControl receiverLabel;
		private ComboBoxEdit goodsNameCombo;
		private TextEdit returnBillCodeEdit;
		private LabelControl weightLabel;
		private LabelControl volumeLabel;
		private LabelControl piecesLabel;
		private LabelControl declaredValueLabel;
		private LabelControl freightLabel;
		private LabelControl paymentLabel;
		private LabelControl remarkCaptionLabel;
		private GroupControl receiverGroup;
		private GridLookUpEdit sendAreaLookUp;
		private GridView receiverAreaView;
		private GridColumn receiverAreaNameColumn;
		private GridColumn receiverAreaCodeColumn;
		private LabelControl addressLabel;
		private LabelControl contactLabel;
		private TextEdit addressEdit;
		private LabelControl phoneLabel;
		private LabelControl mobileLabel;
		private LabelControl postcodeLabel;
		private LabelControl receiverNameLabel;
		private TextEdit senderNameEdit;
		private LabelControl cityLabel;
		private LabelControl receiverRemarkLabel;
		private GroupControl senderGroup;
		private GridLookUpEdit receiveRegionLookup;
		private GridView senderAreaView;
		private GridColumn senderAreaNameColumn;
		private GridColumn senderAreaCodeColumn;
		private LabelControl senderNameLabel;
		private LabelControl senderPhoneLabel;
		private TextEdit loadDestinationEdit;
		private LabelControl senderAddressLabel;
		private LabelControl senderMobileLabel;
		private LabelControl senderPostcodeLabel;
		private LabelControl senderCityLabel;
		private TextEdit receiveManEdit;
		private LabelControl senderRemarkLabel;
		private LabelControl senderContactLabel;
		private PanelControl bottomPanel;
		private PanelControl footerPanel;
		private SimpleButton printButton;
		private LabelControl footerLabel;
		private SimpleButton exitButton;
		private LabelControl serviceLabel;
		private ComboBoxEdit paymentTypeCombo;
		private LabelControl paymentTypeLabel;
		private SimpleButton queryButton;
		private ToolTipController mainToolTip;
		private ToolTipController barToolTip;
		private BarButtonItem newBillItem;
		private BarButtonItem saveBillItem;
		private BarButtonItem deleteBillItem;
		private BarButtonItem printBillItem;
		private BarButtonItem previewBillItem;
		private BarButtonItem importBillItem;
		private BarButtonItem exportBillItem;
		private BarButtonItem searchBillItem;
		private BarButtonItem clearBillItem;
		private BarButtonItem closeBillItem;
		private BarButtonItem helpBillItem;
		private BarButtonItem settingsBillItem;
		private BarButtonItem refreshBillItem;
		private BarButtonItem copyBillItem;
		private BarButtonItem pasteBillItem;
		private BarButtonItem undoBillItem;
		private BarDockControl barDockControl;
		private BarButtonItem batchBillItem;
		private TextEdit feeWeightEdit;
		private TextEdit freightEdit;
		private TextEdit codAmountEdit;
		private TextEdit freightCollectEdit;
		private TextEdit storePriceEdit;
		private DateEdit fromDateEdit;
		private DateEdit endDateEdit;
		private LabelControl billSearchLabel;
		private ButtonEdit pieceCountEdit;
		private SimpleButton searchButton;
		private LabelControl searchLabel;
		private SimpleButton resetButton;
		private Label totalCountLabel;
		private LabelControl totalCountCaption;
		private CheckEdit enableBatchCheck;
		private TextEdit sendPhoneEdit;
		private TextEdit receivePhoneEdit;
		private DevExpress.XtraSplashScreen.SplashScreenManager splashManager;

		#region 属性
		[Description("是否禁止新增内容")]
		[Browsable(true)]
		public bool DisableAddNew
		{
			get
			{
				return disableAddNew;
			}
			set
			{
				disableAddNew = value;
			}
		}
		#endregion

		#region public static FrmEnterImageBill GetInstance()
		/// <summary>
		/// Creates the form on the first call and keeps it in currentForm, so every later call
		/// returns that same object.
		/// </summary>
		public static FrmEnterImageBill GetInstance()
		{
			if (currentForm == null)
			{
				currentForm = new FrmEnterImageBill();
			}
			return currentForm;
		}
		#endregion

		#region public FrmEnterImageBill()
		public FrmEnterImageBill()
		{
			InitializeComponent();

			// Load is wired here so that the checks and defaults run only after
			// InitializeComponent has built the controls.
			this.Load += new EventHandler(OnFormLoad);
			ApplyImeSetting(this);
		}
		#endregion

		private void OnFormLoad(object sender, EventArgs e)
		{
			try
			{
				// When the signature check fails, the user sees the warning message and Close is
				// called.
				if (!VerifyUserSignature(GetCurrentUser()))
				{
					ShowInfoMessage("当前用户数据被篡改、拒绝任何操作、紧急情况拨打电话010-5555 0100。", AppMessage.MSG0000);
					this.Close();
					return;
				}
				// MaxValue is set to the moment of loading, so neither range edit accepts a time
				// after the form opened.
				this.fromDateEdit.Properties.MaxValue = DateTime.Now;
				this.endDateEdit.Properties.MaxValue = DateTime.Now;
				// The range starts at noon on the previous day. For example, if the form loads at
				// 09:30, the range runs from noon yesterday to 09:30 today.
				this.fromDateEdit.Text = DateTime.Now.AddDays(-1).ToString(BaseSystemInfo.DateFormat) + " 12:00:00";
				this.endDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
				this.sendDateEdit.Properties.MaxValue = DateTime.Now;
				// The send date is limited to the window from six days before loading up to the
				// moment of loading, and it defaults to today.
				this.sendDateEdit.Properties.MinValue = DateTime.Now.AddDays(-6);
				this.sendDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
				this.paymentTypeCombo.SelectedIndex = 0;
				BindComboData(this.goodsNameCombo);
				// ProcessThreadWork runs on a pool thread, so the rest of the load continues
				// without waiting for it.
				ThreadPool.QueueUserWorkItem(BillFilterPredicates.Instance.ProcessThreadWork);
				this.totalCountLabel.Text = GetRecordCount().ToString();
				LoadSmsDefaults();
				// The two rule values are joined with "~", giving a tag of the form
				// "mobile~phone". The range edit then receives the same string.
				this.sendPhoneEdit.Tag = string.Concat(GetMobileRuleValue(), "~", GetPhoneRuleValue());
				this.receivePhoneEdit.Tag = this.sendPhoneEdit.Tag;
				// InitEnable runs last, after every default has been set.
				DRARELOR.WayBill.Utilities.CommonValidate.InitEnable(this, false, true);
			}
			catch (Exception ex)
			{
				// Any exception raised during load goes to ProcessFormException together with the
				// project manager's user id and is not rethrown.
				ProcessFormException(this, ex, GetProjectManagerUserId());
			}
		}

		private void OnZoomTrackChanged(object sender, EventArgs e)
		{
			// The trackbar value is used directly as the percentage. For example, a value of 150
			// shows the image at 150%.
			this.billImage.Properties.ZoomPercent = this.zoomTrackBar.Value;
		}

		private void OnCustomerButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			// Buttons without a Tag are ignored. The Tag text is compared without regard to case,
			// so "select" also opens the customer picker.
			if (e.Button.Tag == null)
			{
				return;
			}
			if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
			{
				ShowCustomerSelect();
			}
			else if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
			{
				// Both Text and Tag are cleared, so no value from the previous customer pick
				// remains on the editor.
				this.customerCodeEdit.Text = string.Empty;
				this.customerCodeEdit.Tag = null;
			}
		}

		/// <summary>
		/// The area table is read once and bound to both lookups, with the full name as both the
		/// display member and the value member. Handlers are attached only when the table has rows,
		/// so an empty table leaves the lookups unbound. Each call attaches the handlers again, so
		/// calling it twice makes each event run its handler twice.
		/// </summary>
		private void BindAreaLookUps()
		{
			try
			{
				DataTable areaTable = DRARELOR.WayBill.Utilities.CommonValidate.GetArea(false);
				if (areaTable.Rows.Count > 0)
				{
					InitGridLookUp(this.sendAreaLookUp, areaTable, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
					InitGridLookUp(this.receiveRegionLookup, areaTable, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
					this.sendAreaLookUp.EditValueChanging += new ChangingEventHandler(HandleAreaChanging);
					// These handlers are attached to KeyUp, so they run after the key has already
					// changed the text.
					this.sendAreaLookUp.KeyUp += new KeyEventHandler(OnReceiverAreaKeyDown);
					this.receiveRegionLookup.KeyUp += new KeyEventHandler(OnSenderAreaKeyDown);
					this.receiveRegionLookup.EditValueChanging += new ChangingEventHandler(OnSenderAreaChanging);
					this.sendAreaLookUp.Enter += new EventHandler(ValidateAreaFormat);
					this.receiveRegionLookup.Enter += new EventHandler(ValidateSenderAreaFormat);
				}
			}
			catch (Exception ex)
			{
				ProcessFormException(this, ex, GetProjectManagerUserId());
			}
		}

		private void OnSenderAreaKeyDown(object sender, KeyEventArgs e)
		{
			// With no text the full popup list opens. Otherwise the rows are narrowed by a match
			// on the full name or simple spelling column.
			if (string.IsNullOrEmpty(this.receiveRegionLookup.Text))
			{
				this.receiveRegionLookup.ShowPopup();
			}
			else
			{
				FilterLookupEdit(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
			}
		}

		private void OnReceiverAreaKeyDown(object sender, KeyEventArgs e)
		{
			if (string.IsNullOrEmpty(this.sendAreaLookUp.Text))
			{
				this.sendAreaLookUp.ShowPopup();
			}
			else
			{
				FilterLookupEdit(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
			}
		}

		/// <summary>
		/// Returns at once when adding new values is disabled or the form is in the designer.
		/// </summary>
		private void OnAreaProcessNewValue(object sender, ProcessNewValueEventArgs e)
		{
			if (DisableAddNew || this.DesignMode)
			{
				return;
			}
			string displayMember = this.receiveRegionLookup.Properties.DisplayMember;
			string displayValue = e.DisplayValue.ToString();
			DataTable dataTable = this.receiveRegionLookup.Properties.DataSource as DataTable;
			if (dataTable != null)
			{
				// Single quotes are replaced with ‘ so that typed text cannot end the quoted
				// literal in the Select filter expression. For example, O'Hare becomes O‘Hare.
				bool exists = dataTable.Select(string.Format("{0}='{1}'", displayMember, displayValue.Replace("'", "‘"))).Length != 0;
			}
			// Marking the event handled tells the lookup that the typed value has been processed.
			e.Handled = true;
		}

		private void OnSenderAreaChanging(object sender, ChangingEventArgs e)
		{
			// The filter object keeps the sending editor. BeginInvoke delays ApplyFullNameFilter
			// until the current value change has finished on the UI thread. Nothing is queued
			// while the text is empty.
			FullNameLookupFilter filter = new FullNameLookupFilter();
			filter.sender = sender;
			if (!string.IsNullOrEmpty(this.receiveRegionLookup.Text))
			{
				this.BeginInvoke(new MethodInvoker(filter.ApplyFullNameFilter));
			}
		}

		/// <summary>
		/// Applies the same full name and simple spelling filter as the key-up handlers, but runs
		/// whenever the value changes.
		/// </summary>
		private void OnAreaValueChanged(object sender, EventArgs e)
		{
			FilterLookupEdit(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
		}
	}
}
