/*
 * A WinForms user control for finishing a truck-loading task in two scan steps and a submit
 * button. SetCurrentTruck supplies the task DTO, the feature string and the line, and asks
 * StarTruckService whether this line needs only a tail code. The first text box resolves a scanned
 * code and stores it in either the truckCode or the tailTruckCode fields of CurrentTruck; the
 * completion box, when shown, fills the other pair. The button handler checks the load status and
 * the collected codes, builds a BillModel, confirms it through the service and queues it on an
 * ApiException. InputTiggerAction reports layout changes and CompletedAction reports a finished
 * task.
 */
using CxFlatUI;
using CxFlatUI.Controls;
using NewLife;
using NewLife.Log;
using NewLife.Model;
using NewLife.Remoting;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models.Truck;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.Truck;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.窗体.UserControls;

public class UCSiteTruckPreLoadFinished : System.Windows.Forms.UserControl
{
	private string deliveryCode;

	private string deliverDirection;

	/// <summary>
	/// Task being finished; the KeyPress handlers write truck and tail codes into it and the button
	/// handler reads it to build the bill.
	/// </summary>
	private TruckLoadTaskDTO currentTruck;

	/// <summary>
	/// Called after the complete button is repositioned, so the host can react to the control's
	/// layout change.
	/// </summary>
	private Action inputTiggerAction;

	/// <summary>
	/// Receives the task's loadOperateNo after the task is confirmed, or after it is queued when
	/// the service call throws ApiException.
	/// </summary>
	private Action<string> completedAction;

	private Action<CreateTruckTaskVO> taskCreatedAction;

	private SiteTruckLineVO currentTruckLine;

	private IScanService ScanService;

	private StarTruckService TruckService;

	/// <summary>
	/// Feature string passed to SetCurrentTruck and copied unchanged into the submitted BillModel.
	/// </summary>
	private string Feature;

	/// <summary>
	/// Set by SetCurrentTruck from the service; when true, a first scan of type 1 is rejected, the
	/// completion panel is skipped and a tail code alone passes validation.
	/// </summary>
	private bool NeedOnlyTruckTail;

	private IContainer components;

	private CxFlatTextBox txtTruckTaiCode;

	private Label labelTruck;

	private Panel panelCompletion;

	private Label label24;

	private CxFlatTextBox cxTruckCompletion;

	private Label lbTruckCompletion;

	private CxFlatButton cxFlatBtnCompltedTruckLoad;

	public string DeliveryCode
	{
		get
		{
			return deliveryCode;
		}
		set
		{
			deliveryCode = value;
		}
	}

	public string DeliverDirection
	{
		get
		{
			return deliverDirection;
		}
		set
		{
			deliverDirection = value;
		}
	}

	public TruckLoadTaskDTO CurrentTruck
	{
		get
		{
			return currentTruck;
		}
		set
		{
			currentTruck = value;
		}
	}

	public Action InputTiggerAction
	{
		get
		{
			return inputTiggerAction;
		}
		set
		{
			inputTiggerAction = value;
		}
	}

	public Action<string> CompletedAction
	{
		get
		{
			return completedAction;
		}
		set
		{
			completedAction = value;
		}
	}

	public Action<CreateTruckTaskVO> TaskCreatedAction
	{
		get
		{
			return taskCreatedAction;
		}
		set
		{
			taskCreatedAction = value;
		}
	}

	public SiteTruckLineVO CurrentTruckLine
	{
		get
		{
			return currentTruckLine;
		}
		set
		{
			currentTruckLine = value;
		}
	}

	public UCSiteTruckPreLoadFinished()
	{
		InitializeComponent();
		// Starts with an empty DTO so the handlers can write fields even before SetCurrentTruck is
		// called.
		CurrentTruck = new TruckLoadTaskDTO();
		// Each service is resolved from its own provider built over ObjectContainer.Current.
		ScanService = ObjectContainerHelper.BuildServiceProvider(ObjectContainer.Current).GetService<IScanService>();
		TruckService = ObjectContainerHelper.BuildServiceProvider(ObjectContainer.Current).GetService<StarTruckService>();
	}

	/// <summary>
	/// Must be called before scanning, because it replaces CurrentTruck and sets NeedOnlyTruckTail,
	/// which both handlers and the click check depend on.
	/// </summary>
	public void SetCurrentTruck(string feature, TruckLoadTaskDTO currentTruckDto, SiteTruckLineVO siteTruckLineVO)
	{
		Feature = feature;
		CurrentTruckLine = siteTruckLineVO;
		CurrentTruck = currentTruckDto;
		// With no line, an empty line number is sent to the lookup.
		NeedOnlyTruckTail = TruckService.SiteNeedOnlyTruckTail(new NeedOnlyTruckVO
		{
			lineNumber = (siteTruckLineVO.IsNotNull() ? siteTruckLineVO.lineNumber : "")
		});
		// Focus must run on the UI thread, so a call from another thread is marshalled through
		// Invoke.
		if (txtTruckTaiCode.InvokeRequired)
		{
			txtTruckTaiCode.Invoke(new Action(() => txtTruckTaiCode.Focus()));
		}
		else
		{
			txtTruckTaiCode.Focus();
		}
	}

	/// <summary>
	/// With the completion panel shown, the button sits at the panel's right edge (291 + 366 = 657
	/// with designer values); otherwise it sits 30 pixels past the panel's left edge (321), taking
	/// the space the hidden panel would use.
	/// </summary>
	private void SetCompleteBtnLocation()
	{
		if (panelCompletion.Visible)
		{
			cxFlatBtnCompltedTruckLoad.Location = new Point(panelCompletion.Location.X + panelCompletion.Width, 16);
		}
		else
		{
			cxFlatBtnCompltedTruckLoad.Location = new Point(panelCompletion.Location.X + 30, 16);
		}
		if (InputTiggerAction != null)
		{
			InputTiggerAction();
		}
	}

	/// <summary>
	/// Handles the first scan; only Enter on a non-empty box, with Rule1 passing for the key,
	/// triggers a lookup.
	/// </summary>
	private void txtTruckTaiCode_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!InputTBXHelper.Rule1(e.KeyChar) || NewLife.StringHelper.IsNullOrEmpty(txtTruckTaiCode.Text) || e.KeyChar != '\r')
		{
			return;
		}
		SiteTruckScanBillVO truckByTailCode = TruckService.GetTruckByTailCode(new SiteTruckScanBillReq
		{
			truckCode = txtTruckTaiCode.Text.Trim()
		});
		// An unknown code, or a type 1 code when only a tail is needed, clears the box and the
		// truck code fields and stops here; any tail fields are left as they were.
		if (truckByTailCode.IsNull() || truckByTailCode.truckCode.IsNull() || NeedOnlyTruckTail && truckByTailCode.truckNumberType == 1)
		{
			CurrentTruck.truckCode = string.Empty;
			CurrentTruck.truckNumber = string.Empty;
			txtTruckTaiCode.Text = string.Empty;
			txtTruckTaiCode.Tag = null;
			return;
		}
		// firstTruckType remembers which kind was scanned first so the completion handler knows
		// which slot is still empty.
		CurrentTruck.truckHasDowngrade = truckByTailCode.isDowngrade;
		CurrentTruck.firstTruckType = truckByTailCode.truckNumberType;
		// A type 2 result goes into the tail fields and clears the truck fields; any other type
		// goes into the truck fields and clears the tail fields.
		if (truckByTailCode.truckNumberType == 2)
		{
			CurrentTruck.tailTruckCode = truckByTailCode.truckCode;
			CurrentTruck.tailTruckNumber = truckByTailCode.truckNumber;
			CurrentTruck.truckCode = string.Empty;
			CurrentTruck.truckNumber = string.Empty;
		}
		else
		{
			CurrentTruck.tailTruckCode = string.Empty;
			CurrentTruck.tailTruckNumber = string.Empty;
			CurrentTruck.truckCode = truckByTailCode.truckCode;
			CurrentTruck.truckNumber = truckByTailCode.truckNumber;
		}
		// The box shows the truck number when there is one, otherwise the raw code, and keeps the
		// full lookup result in Tag.
		txtTruckTaiCode.Tag = truckByTailCode;
		txtTruckTaiCode.Text = (truckByTailCode.truckNumber.IsNull() ? truckByTailCode.truckCode : truckByTailCode.truckNumber);
		// Type 3, tail-only lines and downgraded trucks need no second scan, so the panel stays
		// hidden and the button shows at once.
		if (truckByTailCode.truckNumberType == 3 || NeedOnlyTruckTail || truckByTailCode.isDowngrade)
		{
			panelCompletion.Visible = false;
			cxFlatBtnCompltedTruckLoad.Visible = true;
			cxTruckCompletion.Focus();
		}
		else
		{
			// The label and hint text differ depending on whether the first scan was type 2 or
			// not.
			lbTruckCompletion.Text = $"{((truckByTailCode.truckNumberType == 2) ? "\u0093\u0092\u0084\u0086\u0088\u0086\u0093\u0091" : "\u0096\u008f\u008d\u0090\u0089\u0092\u0088\u0095\u009a")}\uff1a";
			cxTruckCompletion.Hint = $"\u008e\u0096\u008c\u008d\u0091\u009b\u008a\u0099{((truckByTailCode.truckNumberType == 2) ? "\u0093\u0092\u0084\u0086\u0088\u0086\u0093\u0091" : "\u0096\u008f\u008d\u0090\u0089\u0092\u0088\u0095\u009a")}";
			cxTruckCompletion.Text = string.Empty;
			panelCompletion.Visible = true;
			cxTruckCompletion.Focus();
		}
		SetCompleteBtnLocation();
	}

	/// <summary>
	/// Handles the second scan, which must fill the slot the first scan left empty; same Enter and
	/// non-empty gate as the first box.
	/// </summary>
	private void cxTruckCompletion_KeyPress(object sender, KeyPressEventArgs e)
	{
		if (!InputTBXHelper.Rule1(e.KeyChar) || NewLife.StringHelper.IsNullOrEmpty(cxTruckCompletion.Text) || e.KeyChar != '\r')
		{
			return;
		}
		string barCode = cxTruckCompletion.Text.Trim();
		SiteTruckScanBillVO truckByTailCode = TruckService.GetTruckByTailCode(new SiteTruckScanBillReq
		{
			truckCode = barCode
		});
		// On an unknown code the slot opposite the first scan is cleared: tail fields when the
		// first scan was type 1, truck fields otherwise.
		if (truckByTailCode.IsNull() || truckByTailCode.truckCode.IsNull())
		{
			cxTruckCompletion.Text = string.Empty;
			cxTruckCompletion.Focus();
			if (CurrentTruck.firstTruckType == 1)
			{
				CurrentTruck.tailTruckCode = string.Empty;
				CurrentTruck.tailTruckNumber = string.Empty;
			}
			else
			{
				CurrentTruck.truckCode = string.Empty;
				CurrentTruck.truckNumber = string.Empty;
			}
			return;
		}
		// Rejects a second code of the same type as the first unless the new code is downgraded;
		// for example a type 1 then type 1 scan shows a message and clears the tail fields.
		if (!truckByTailCode.isDowngrade && CurrentTruck.firstTruckType == truckByTailCode.truckNumberType)
		{
			string truckTypeName = ((truckByTailCode.truckNumberType == 1) ? "\u0090\u0095\u0099\u0093\u0090\u009e\u009c\u009d\u0095" : "\u0090\u008c\u0091\u0091\u0095\u008c\u0086\u0088\u0086\u0093\u0091");
			MBOX.Show($"\uff08{truckTypeName}\uff09\u006a\u006d\u006c\u006f\u008f\u008a\u0096\u008a\u0091\u009c\u0089\u008c\u0088\u008e\u0099\u0092\u0086\u0097\u0092\u0093\u006a\u0073", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
			cxTruckCompletion.Text = string.Empty;
			cxTruckCompletion.Focus();
			if (CurrentTruck.firstTruckType == 1)
			{
				CurrentTruck.tailTruckCode = string.Empty;
				CurrentTruck.tailTruckNumber = string.Empty;
			}
			else
			{
				CurrentTruck.truckCode = string.Empty;
				CurrentTruck.truckNumber = string.Empty;
			}
		}
		else if (truckByTailCode.truckNumberType == 3)
		{
			MBOX.Show("\u0096\u0099\u0097\u0091\u0095\u0093\u009e\u0099\u0099\u009d\u0099\u0095\u0097\u0086\u0089\u009d\u0099\u008e\uff0c\u0092\u008f\u0098\u0099\u0093\u008f\u0093\u009c\u008c\u0091\u009e\u008c\u0097\u0090\u0099\u008f\u0095\uff01", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
			if (CurrentTruck.firstTruckType == 1)
			{
				CurrentTruck.tailTruckCode = string.Empty;
				CurrentTruck.tailTruckNumber = string.Empty;
			}
			else
			{
				CurrentTruck.truckCode = string.Empty;
				CurrentTruck.truckNumber = string.Empty;
			}
			cxTruckCompletion.Text = string.Empty;
			cxTruckCompletion.Focus();
		}
		else
		{
			// Once set, the downgrade flag is never cleared here; a downgraded second code also
			// sets it.
			if (!CurrentTruck.truckHasDowngrade)
			{
				CurrentTruck.truckHasDowngrade = truckByTailCode.isDowngrade;
			}
			// The code goes to the tail fields when the first scan was type 1 or the truck is
			// downgraded, otherwise to the truck fields; so type 2 then type 1 fills truckCode.
			if (CurrentTruck.firstTruckType == 1 || CurrentTruck.truckHasDowngrade)
			{
				CurrentTruck.tailTruckCode = truckByTailCode.truckCode;
				CurrentTruck.tailTruckNumber = truckByTailCode.truckNumber;
			}
			else
			{
				CurrentTruck.truckCode = truckByTailCode.truckCode;
				CurrentTruck.truckNumber = truckByTailCode.truckNumber;
			}
			cxTruckCompletion.Text = (truckByTailCode.truckNumber.IsNull() ? truckByTailCode.truckCode : truckByTailCode.truckNumber);
			cxTruckCompletion.Tag = truckByTailCode;
			cxFlatBtnCompltedTruckLoad.Visible = true;
		}
	}

	/// <summary>
	/// Submits the finished task after checking load status and that the required codes are
	/// present.
	/// </summary>
	private void cxFlatBtnCompltedTruckLoad_Click(object sender, EventArgs e)
	{
		// In effect this branch runs for any status other than StartEd and Ended, so only a
		// started task gets past the first two checks.
		if ((CurrentTruck.loadStatus == LoadTruckStatus.CanStartTruck || CurrentTruck.loadStatus != LoadTruckStatus.StartEd) && CurrentTruck.loadStatus != LoadTruckStatus.Ended)
		{
			MBOX.Show("\u0091\u008c\u0086\u0096\u0086\u0089\u009b\u008c\u0093\u008a\u0096\u009c\u0099\u0091\ufdee\ufded\ufde4\ufdec", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
		}
		else if (CurrentTruck.loadStatus == LoadTruckStatus.Ended)
		{
			XTrace.WriteLine("CurrentTruck: " + JsonNetHelper.SerializeObject(CurrentTruck));
			MBOX.Show("\u0099\u0096\u008a\u0091\u009c\u0089\ufdf4\ufdf5\ufdee\ufded\ufde4\ufdec", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
		}
		else if (CurrentTruck.loadOperateNo.IsNull() && CurrentTruck.carSign.IsNull())
		{
			MBOX.Show("\u0092\u0089\u0091\u0099\u0093\u0098\u008a\u0099\u0089\u0090\u0092\u0096\u008b\u0086\u0091\u0090\u0093\u0097\u0092\u0096\u0099\u008a\u0099\u0086\u0097\u0099\u008e\uff0c\u0095\u008a\u0086\u0097\u0099\ufdec", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
		}
		else
		{
			// The current line overrides both the old and the new line fields, so OldLineNumber
			// and LineNumber in the bill end up equal.
			if (CurrentTruckLine.IsNotNull())
			{
				SiteTruckLineVO truckLine = CurrentTruckLine;
				if (truckLine.IsNotNull() && truckLine.lineNumber.IsNotNull())
				{
					CurrentTruck.oldLineId = truckLine.lineId;
					CurrentTruck.oldLineNumber = truckLine.lineNumber;
					CurrentTruck.lineId = truckLine.lineId;
					CurrentTruck.lineNumber = truckLine.lineNumber;
					CurrentTruck.lineName = truckLine.lineName;
				}
			}
			// A downgraded truck passes directly; otherwise a link site code and at least one of
			// truckCode or tailTruckCode are required, which the last clause of the condition
			// alone already demands.
			bool isValid = false;
			if (CurrentTruck.truckHasDowngrade)
			{
				isValid = true;
			}
			else if ((CurrentTruck.lineHasDowngrade && CurrentTruck.linkSiteCode.IsNotNull() && (CurrentTruck.truckCode.IsNotNull() || CurrentTruck.tailTruckCode.IsNotNull())) || (!CurrentTruck.lineHasDowngrade && CurrentTruck.lineNumber.IsNotNull() && CurrentTruck.linkSiteCode.IsNotNull() && (CurrentTruck.truckCode.IsNotNull() || CurrentTruck.tailTruckCode.IsNotNull())) || (CurrentTruck.linkSiteCode.IsNotNull() && (CurrentTruck.truckCode.IsNotNull() || CurrentTruck.tailTruckCode.IsNotNull())))
			{
				// Within that, a type 3 first scan needs only truckCode, a tail-only line needs
				// only tailTruckCode, and any other case needs both.
				if (CurrentTruck.firstTruckType == 3 && CurrentTruck.truckCode.IsNotNull())
				{
					isValid = true;
				}
				else if (NeedOnlyTruckTail && CurrentTruck.tailTruckCode.IsNotNull())
				{
					isValid = true;
				}
				else if (CurrentTruck.truckCode.IsNotNull() && CurrentTruck.tailTruckCode.IsNotNull())
				{
					isValid = true;
				}
			}
			if (!isValid)
			{
				MBOX.Show("\u008c\u0095\u0097\u0098\u0086\u0093\u008a\u0099\u0089\u0099\u0093\u0098\u008a\u0099\u0089\u009b\u008e\uff0c\u0096\u0090\u0090\u0095\u0095\uff01", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
				return;
			}
			// CodeStatus and PreLoad are always 1 for bills built here; Time comes from GlobalCfg
			// rather than the local clock.
			BillModel billModel = new BillModel
			{
				Id = ScanService.CreateId(),
				Kind = ScanKinds.LoadTruckTaskFinished,
				Code = CurrentTruck.loadOperateNo,
				LinkCode = CurrentTruck.linkSiteCode,
				Owner = CurrentTruck.carSign?.Trim(),
				Time = GlobalCfg.GetSystemCurrentDate(),
				TailBarCode = CurrentTruck.tailTruckCode,
				TailNumber = CurrentTruck.tailTruckNumber,
				OldLineNumber = CurrentTruck.oldLineNumber,
				LineNumber = CurrentTruck.lineNumber,
				Feature = Feature,
				LoadOperateNo = CurrentTruck.loadOperateNo,
				ModifiedLine = CurrentTruck.isModified,
				TruckBatchNumber = CurrentTruck.batchNumber,
				TruckNumberType = (int)CurrentTruck.departType,
				TruckCode = CurrentTruck.truckCode,
				TruckNumber = CurrentTruck.truckNumber,
				HasDowngrade = CurrentTruck.hasDowngrade,
				CodeStatus = 1,
				PreLoad = 1
			};
			try
			{
				// A false result only shows a message and leaves the control as it is, so the
				// operator can press the button again.
				if (TruckService.ConfrimCompletedTruckTask(billModel))
				{
					MBOX.Show("\u0098\u008a\u0097\u0099\u0093\u008c\u0093\u0088\u0099\u0093\u0098\u008a\u0099\u0089\u0099\u0093\uff0c\u008c\u0088\u0088\u008e\u009e\u0096\u0093\uff01", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
					XTrace.WriteLine("\u009c\u0096\u0092\u008e\u009e\u0096\u0093\u0092\u0099\u0091\u0096\u0090\u0099\u0090\u008a\u0096\u009c\u0099\ufdf4\ufdf5" + CurrentTruck.loadOperateNo);
					if (CompletedAction.IsNotNull())
					{
						CompletedAction(CurrentTruck.loadOperateNo);
					}
				}
				else
				{
					MBOX.Show("\u0098\u008a\u0097\u0099\u0093\u008c\u0093\u0088\u0099\u009a\u0099\u0093\u0098\u008a\u0099\u0089\u009b\u008c\ufdec", "\u0099\u0096\u008a\u0091\u009c\u0089", false);
				}
			}
			catch (ApiException ex)
			{
				ScanService.AddToQueue(new BillModel[1] { billModel });
				XTrace.WriteLine("\u009b\u0089\u008a\u0093\u0090\u0089\u0096\u0093\u0088\u0086\u0093\u008a\u0096\u009c\u0088\u0099\u009a\u0099\u0093\u0098\u008a\u0099\u0089\u009b\u008c\ufdf4\ufdf5" + CurrentTruck.loadOperateNo);
				if (CompletedAction.IsNotNull())
				{
					CompletedAction(CurrentTruck.loadOperateNo);
				}
				XTrace.WriteLine($"\u008b\u089b\u008a\u0093\u0090\u0089\u0096\u0093\u0088\u0086\u0093\u008a\u0096\u009c\u0088\u0099\u009a\u0099\u0093\u0098\u008a\u0099\u0089\u009b\u008c\u008e\u0099\u0097\u009e\u0092\u008f\u008a\u0093\u008e\u0099\u0089\u0096\uff08{JsonNetHelper.SerializeObject(billModel)}\uff0c{ex}\uff09");
			}
		}
	}

	/// <summary>
	/// Disposes the designer component container, if one was created, before the base control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			((IDisposable)components).Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: the completion panel and the complete button both start hidden and are
	/// revealed by the KeyPress handlers, which are wired here along with the button's Click.
	/// </summary>
	private void InitializeComponent()
	{
		txtTruckTaiCode = new CxFlatTextBox();
		labelTruck = new Label();
		panelCompletion = new Panel();
		label24 = new Label();
		cxTruckCompletion = new CxFlatTextBox();
		lbTruckCompletion = new Label();
		cxFlatBtnCompltedTruckLoad = new CxFlatButton();
		panelCompletion.SuspendLayout();
		this.SuspendLayout();
		txtTruckTaiCode.AutoCompletedMode = AutoCompleteMode.None;
		txtTruckTaiCode.DataSource = null;
		txtTruckTaiCode.Font = new Font("FontFamily1", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
		txtTruckTaiCode.ForeColor = Color.Gainsboro;
		txtTruckTaiCode.Hint = "TruckCodeHint";
		txtTruckTaiCode.Location = new Point(85, 14);
		txtTruckTaiCode.Margin = new Padding(4);
		txtTruckTaiCode.MaxLength = 32767;
		txtTruckTaiCode.Multiline = false;
		txtTruckTaiCode.Name = "txtTruckTaiCode";
		txtTruckTaiCode.PasswordChar = '\0';
		txtTruckTaiCode.ScrollBars = ScrollBars.None;
		txtTruckTaiCode.SelectedText = "";
		txtTruckTaiCode.SelectionLength = 0;
		txtTruckTaiCode.SelectionStart = 0;
		txtTruckTaiCode.Size = new Size(203, 48);
		txtTruckTaiCode.TabIndex = 112;
		txtTruckTaiCode.TabStop = false;
		txtTruckTaiCode.UseSystemPasswordChar = false;
		txtTruckTaiCode.KeyPress += txtTruckTaiCode_KeyPress;
		labelTruck.AutoSize = true;
		labelTruck.Font = new Font("FontFamily1", 9f, FontStyle.Bold);
		labelTruck.Location = new Point(3, 27);
		labelTruck.Name = "labelTruck";
		labelTruck.Size = new Size(71, 25);
		labelTruck.TabIndex = 113;
		labelTruck.Text = "TruckLabel";
		panelCompletion.Controls.Add(label24);
		panelCompletion.Controls.Add(cxTruckCompletion);
		panelCompletion.Controls.Add(lbTruckCompletion);
		panelCompletion.Location = new Point(291, 2);
		panelCompletion.Name = "panelCompletion";
		panelCompletion.Size = new Size(366, 65);
		panelCompletion.TabIndex = 114;
		panelCompletion.Visible = false;
		label24.AutoSize = true;
		label24.Font = new Font("FontFamily2", 9f);
		label24.ForeColor = Color.Red;
		label24.Location = new Point(10, 29);
		label24.Name = "label24";
		label24.Size = new Size(17, 18);
		label24.TabIndex = 104;
		label24.Text = "Label24";
		cxTruckCompletion.AutoCompletedMode = AutoCompleteMode.None;
		cxTruckCompletion.DataSource = null;
		cxTruckCompletion.Font = new Font("FontFamily1", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
		cxTruckCompletion.ForeColor = Color.Gainsboro;
		cxTruckCompletion.Hint = "CompletionHint";
		cxTruckCompletion.Location = new Point(114, 13);
		cxTruckCompletion.Margin = new Padding(4);
		cxTruckCompletion.MaxLength = 32767;
		cxTruckCompletion.Multiline = false;
		cxTruckCompletion.Name = "cxTruckCompletion";
		cxTruckCompletion.PasswordChar = '\0';
		cxTruckCompletion.ScrollBars = ScrollBars.None;
		cxTruckCompletion.SelectedText = "";
		cxTruckCompletion.SelectionLength = 0;
		cxTruckCompletion.SelectionStart = 0;
		cxTruckCompletion.Size = new Size(241, 48);
		cxTruckCompletion.TabIndex = 109;
		cxTruckCompletion.TabStop = false;
		cxTruckCompletion.UseSystemPasswordChar = false;
		cxTruckCompletion.KeyPress += cxTruckCompletion_KeyPress;
		lbTruckCompletion.AutoSize = true;
		lbTruckCompletion.Font = new Font("FontFamily1", 9f, FontStyle.Bold);
		lbTruckCompletion.Location = new Point(23, 24);
		lbTruckCompletion.Name = "lbTruckCompletion";
		lbTruckCompletion.Size = new Size(96, 25);
		lbTruckCompletion.TabIndex = 103;
		lbTruckCompletion.Text = "CompletionLabel";
		cxFlatBtnCompltedTruckLoad.BackColor = Color.White;
		cxFlatBtnCompltedTruckLoad.ButtonType = (ButtonType)6;
		cxFlatBtnCompltedTruckLoad.CustomizedColor = SystemColors.MenuHighlight;
		cxFlatBtnCompltedTruckLoad.Font = new Font("FontFamily3", 9f);
		cxFlatBtnCompltedTruckLoad.ForeColor = SystemColors.ControlText;
		cxFlatBtnCompltedTruckLoad.Location = new Point(676, 16);
		cxFlatBtnCompltedTruckLoad.Margin = new Padding(4);
		cxFlatBtnCompltedTruckLoad.Name = "cxFlatBtnCompltedTruckLoad";
		cxFlatBtnCompltedTruckLoad.Radius = 5;
		cxFlatBtnCompltedTruckLoad.Size = new Size(93, 45);
		cxFlatBtnCompltedTruckLoad.TabIndex = 115;
		cxFlatBtnCompltedTruckLoad.Text = "ButtonText";
		cxFlatBtnCompltedTruckLoad.TextColor = Color.White;
		cxFlatBtnCompltedTruckLoad.Visible = false;
		cxFlatBtnCompltedTruckLoad.Click += cxFlatBtnCompltedTruckLoad_Click;
		this.AutoScaleDimensions = new SizeF(9f, 18f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(cxFlatBtnCompltedTruckLoad);
		this.Controls.Add(txtTruckTaiCode);
		this.Controls.Add(labelTruck);
		this.Controls.Add(panelCompletion);
		this.Name = "UCSiteTruckPreLoadFinished";
		this.Size = new Size(873, 72);
		panelCompletion.ResumeLayout(false);
		panelCompletion.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
