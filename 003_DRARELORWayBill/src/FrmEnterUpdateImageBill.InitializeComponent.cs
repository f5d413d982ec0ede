using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// The review window's constructor and its controls: exactly the ones the other FrmEnterUpdateImageBill files
    /// name, in a plain layout (the bill picture above, the fields below).
    /// </summary>
    public partial class FrmEnterUpdateImageBill : DotNet.WinForm.BaseForm
    {
        /// <summary>Set by the shells while the window is open.</summary>
        public static bool IsOpen;
        /// <summary>Index of the bill shown in the bill table.</summary>
        private static int currentIndex;
        /// <summary>The bills being reviewed (and the edited ones).</summary>
        private static DataTable editListDataTable = new DataTable();

        public FrmEnterUpdateImageBill()
        {
            InitializeComponent();
            this.Load += new EventHandler(this.LoadBillImages);
            this.Load += new EventHandler(this.HandleFormLoad);
        }

        /// <summary>Receives the bill picture, its path, the bills, the current bill and the date range from the picture list.</summary>
        public void SetTextValues(object sender, Image image, string path, DataTable bills, DataRow currentRow, string startDate, string endDate)
        {
            picturePreview.Image = image;
            picturePreview.Tag = path;
            BillTable = bills ?? new DataTable();
            currentIndex = currentRow == null || bills == null ? 0 : bills.Rows.IndexOf(currentRow);
            startDateEdit.Text = startDate;
            endDateEdit.Text = endDate;
        }

        private IContainer components;
        private SplashScreenManager splashManager;
        private TextEdit AddressEdit;
        private TextEdit ConsigneeNameEdit;
        private TextEdit ContactPhoneCopyEdit;
        private TextEdit ContactPhoneEdit;
        private TextEdit CustomerCodeEdit;
        private TextEdit ReceiveManEdit;
        private TextEdit freightEdit;
        private TextEdit NameEdit;
        private TextEdit PhoneEdit;
        private TextEdit ReceivePhoneEdit;
        private TextEdit ReceiverAddressEdit;
        private ButtonEdit UserSelectEdit;
        private TextEdit feeWeightEdit;
        private TextEdit collectOnDeliveryEdit;
        private TextEdit declaredValueEdit;
        private ButtonEdit pieceCountEdit;
        private TextEdit paymentAmountEdit;
        private TextEdit returnBillCodeEdit;
        private TextEdit remarkEdit;
        private TextEdit txtReceiveMan;
        private ButtonEdit CustomerButtonEdit;
        private DateEdit BillDate;
        private DateEdit endDateEdit;
        private DateEdit sendDateEdit;
        private DateEdit startDateEdit;
        private GridLookUpEdit CarrierLookUp;
        private GridLookUpEdit SenderAreaLookUp;
        private GridLookUpEdit ReceiverAreaLookUp;
        private GridLookUpEdit ServiceTypeLookUp;
        private ComboBoxEdit GoodsTypeCombo;
        private ComboBoxEdit goodsTypeCombo;
        private ComboBoxEdit PayTypeCombo;
        private ComboBoxEdit payTypeCombo;
        private CheckEdit SmsCheck;
        private CheckEdit MasterCheck;
        private CheckEdit autoLockCheck;
        private CheckEdit keepSenderCheck;
        private LabelControl ContinueLabel;
        private LabelControl NextLabel;
        private LabelControl NextPageLabel;
        private LabelControl RecordedCountLabel;
        private LabelControl UnrecordedCountLabel;
        private LabelControl countLabel;
        private LabelControl progressLabel;
        private LabelControl statusLabel;
        private GroupControl CheckGroup;
        private PanelControl MainPanel;
        private SimpleButton SaveButton;
        private SimpleButton btnSubmit;
        private SimpleButton queryButton;
        private PictureEdit picturePreview;
        private ZoomTrackBarControl zoomTrackBar;

        private void InitializeComponent()
        {
            this.components = new Container();
            this.SuspendLayout();
            this.splashManager = new SplashScreenManager(this, typeof(FrmWait), true, true);
            this.AddressEdit = new TextEdit();
            this.ConsigneeNameEdit = new TextEdit();
            this.ContactPhoneCopyEdit = new TextEdit();
            this.ContactPhoneEdit = new TextEdit();
            this.CustomerCodeEdit = new TextEdit();
            this.ReceiveManEdit = new TextEdit();
            this.freightEdit = new TextEdit();
            this.NameEdit = new TextEdit();
            this.PhoneEdit = new TextEdit();
            this.ReceivePhoneEdit = new TextEdit();
            this.ReceiverAddressEdit = new TextEdit();
            this.UserSelectEdit = new ButtonEdit();
            this.feeWeightEdit = new TextEdit();
            this.collectOnDeliveryEdit = new TextEdit();
            this.declaredValueEdit = new TextEdit();
            this.pieceCountEdit = new ButtonEdit();
            this.paymentAmountEdit = new TextEdit();
            this.returnBillCodeEdit = new TextEdit();
            this.remarkEdit = new TextEdit();
            this.txtReceiveMan = new TextEdit();
            this.billNoEdit = new TextEdit();
            this.CustomerButtonEdit = new ButtonEdit();
            this.BillDate = new DateEdit();
            this.endDateEdit = new DateEdit();
            this.sendDateEdit = new DateEdit();
            this.startDateEdit = new DateEdit();
            this.CarrierLookUp = new GridLookUpEdit();
            this.SenderAreaLookUp = new GridLookUpEdit();
            this.ReceiverAreaLookUp = new GridLookUpEdit();
            this.ServiceTypeLookUp = new GridLookUpEdit();
            this.GoodsTypeCombo = new ComboBoxEdit();
            this.goodsTypeCombo = new ComboBoxEdit();
            this.PayTypeCombo = new ComboBoxEdit();
            this.payTypeCombo = new ComboBoxEdit();
            this.SmsCheck = new CheckEdit();
            this.MasterCheck = new CheckEdit();
            this.MasterCheck.Name = "ckAll";
            this.MasterCheck.Text = "全选";
            this.SmsCheck.Text = "短信";
            this.autoLockCheck = new CheckEdit();
            this.autoLockCheck.Text = "自动锁定";
            this.keepSenderCheck = new CheckEdit();
            this.keepSenderCheck.Text = "保留寄件人";
            this.ConfirmCheck = new CheckEdit();
            this.ConfirmCheck.Text = "派件短信";
            this.AllowUpdateCheck = new CheckEdit();
            this.AllowUpdateCheck.Text = "到件短信";
            this.ContinueLabel = new LabelControl();
            this.ContinueLabel.Text = "继续";
            this.NextLabel = new LabelControl();
            this.NextLabel.Text = "下一单(Ctrl+→)";
            this.NextPageLabel = new LabelControl();
            this.NextPageLabel.Text = "上一单(Ctrl+←)";
            this.RecordedCountLabel = new LabelControl();
            this.UnrecordedCountLabel = new LabelControl();
            this.countLabel = new LabelControl();
            this.progressLabel = new LabelControl();
            this.statusLabel = new LabelControl();
            this.CheckGroup = new GroupControl();
            this.MainPanel = new PanelControl();
            this.SaveButton = new SimpleButton();
            this.SaveButton.Text = "保存默认(Ctrl+L)";
            this.btnSubmit = new SimpleButton();
            this.btnSubmit.Text = "提交(F2)";
            this.queryButton = new SimpleButton();
            this.queryButton.Text = "查询(Ctrl+E)";
            this.picturePreview = new PictureEdit();
            this.zoomTrackBar = new ZoomTrackBarControl();
            // The zoom handlers take the bar's value as the picture's ZoomPercent: 10% to 200%, 100% at the start.
            this.zoomTrackBar.Properties.Minimum = 10;
            this.zoomTrackBar.Properties.Maximum = 200;
            this.zoomTrackBar.EndInit();
            this.zoomTrackBar.Value = 100;
            this.picturePreview.Dock = DockStyle.Top;
            this.picturePreview.Height = 360;
            this.MainPanel.Dock = DockStyle.Fill;
            var fields = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            this.MainPanel.Controls.Add(fields);
            fields.Controls.Add(this.billNoEdit);
            fields.Controls.Add(this.AddressEdit);
            fields.Controls.Add(this.ConsigneeNameEdit);
            fields.Controls.Add(this.ContactPhoneCopyEdit);
            fields.Controls.Add(this.ContactPhoneEdit);
            fields.Controls.Add(this.CustomerCodeEdit);
            fields.Controls.Add(this.ReceiveManEdit);
            fields.Controls.Add(this.freightEdit);
            fields.Controls.Add(this.NameEdit);
            fields.Controls.Add(this.PhoneEdit);
            fields.Controls.Add(this.ReceivePhoneEdit);
            fields.Controls.Add(this.ReceiverAddressEdit);
            fields.Controls.Add(this.UserSelectEdit);
            fields.Controls.Add(this.feeWeightEdit);
            fields.Controls.Add(this.collectOnDeliveryEdit);
            fields.Controls.Add(this.declaredValueEdit);
            fields.Controls.Add(this.pieceCountEdit);
            fields.Controls.Add(this.paymentAmountEdit);
            fields.Controls.Add(this.returnBillCodeEdit);
            fields.Controls.Add(this.remarkEdit);
            fields.Controls.Add(this.txtReceiveMan);
            fields.Controls.Add(this.CustomerButtonEdit);
            fields.Controls.Add(this.BillDate);
            fields.Controls.Add(this.endDateEdit);
            fields.Controls.Add(this.sendDateEdit);
            fields.Controls.Add(this.startDateEdit);
            fields.Controls.Add(this.CarrierLookUp);
            fields.Controls.Add(this.SenderAreaLookUp);
            fields.Controls.Add(this.ReceiverAreaLookUp);
            fields.Controls.Add(this.ServiceTypeLookUp);
            fields.Controls.Add(this.GoodsTypeCombo);
            fields.Controls.Add(this.goodsTypeCombo);
            fields.Controls.Add(this.PayTypeCombo);
            fields.Controls.Add(this.payTypeCombo);
            fields.Controls.Add(this.ContinueLabel);
            fields.Controls.Add(this.NextLabel);
            fields.Controls.Add(this.NextPageLabel);
            fields.Controls.Add(this.RecordedCountLabel);
            fields.Controls.Add(this.UnrecordedCountLabel);
            fields.Controls.Add(this.countLabel);
            fields.Controls.Add(this.progressLabel);
            fields.Controls.Add(this.statusLabel);
            fields.Controls.Add(this.SaveButton);
            fields.Controls.Add(this.btnSubmit);
            fields.Controls.Add(this.queryButton);
            fields.Controls.Add(this.zoomTrackBar);
            this.CheckGroup.Text = "短信";
            this.CheckGroup.Size = new Size(470, 50);
            this.SmsCheck.Location = new Point(10, 24);
            this.CheckGroup.Controls.Add(this.SmsCheck);
            this.MasterCheck.Location = new Point(180, 24);
            this.CheckGroup.Controls.Add(this.MasterCheck);
            this.autoLockCheck.Location = new Point(120, 24);
            this.CheckGroup.Controls.Add(this.autoLockCheck);
            this.keepSenderCheck.Location = new Point(230, 24);
            this.CheckGroup.Controls.Add(this.keepSenderCheck);
            this.ConfirmCheck.Location = new Point(310, 24);
            this.CheckGroup.Controls.Add(this.ConfirmCheck);
            this.AllowUpdateCheck.Location = new Point(390, 24);
            this.CheckGroup.Controls.Add(this.AllowUpdateCheck);
            fields.Controls.Add(this.CheckGroup);
            // The editors' buttons that the button handlers tell apart by their Tag.
            this.UserSelectEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Ellipsis) { Tag = "Select" }, new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" } });
            this.CustomerButtonEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Ellipsis) { Tag = "Select" }, new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" } });
            this.pieceCountEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" } });
            this.goodsTypeCombo.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" }, new EditorButton(ButtonPredefines.Redo) { Tag = "Refresh" } });
            this.SenderAreaLookUp.ProcessNewValue += new ProcessNewValueEventHandler(this.OnAreaNewValue);
            this.SenderAreaLookUp.EditValueChanged += new EventHandler(this.OnAreaChanged);
            this.SenderAreaLookUp.ButtonClick += new ButtonPressedEventHandler(this.OnAreaButtonPressed);
            this.ReceiverAreaLookUp.ProcessNewValue += new ProcessNewValueEventHandler(this.OnDistrictNewValue);
            this.ReceiverAreaLookUp.EditValueChanged += new EventHandler(this.OnDistrictChanged);
            this.ReceiverAreaLookUp.Leave += new EventHandler(this.CheckAreaPayment);
            this.ReceivePhoneEdit.Validated += new EventHandler(this.HandleReceiverPhoneValidated);
            this.UserSelectEdit.ButtonClick += new ButtonPressedEventHandler(this.HandleUserButtonPressed);
            this.UserSelectEdit.KeyDown += new KeyEventHandler(this.HandleSelectKeyDown);
            this.UserSelectEdit.KeyUp += new KeyEventHandler(this.OnReceiverCodeKeyUp);
            this.pieceCountEdit.ButtonClick += new ButtonPressedEventHandler(this.OnDeleteButtonPressed);
            this.goodsTypeCombo.ButtonClick += new ButtonPressedEventHandler(this.GoodsTypeCombo_ButtonClick);
            this.goodsTypeCombo.KeyDown += new KeyEventHandler(this.GoodsTypeCombo_KeyDown);
            this.goodsTypeCombo.KeyUp += new KeyEventHandler(this.OnPaymentTypeKeyUp);
            this.AddressEdit.KeyUp += new KeyEventHandler(this.OnSenderAddressKeyUp);
            this.ReceiverAddressEdit.KeyUp += new KeyEventHandler(this.OnReceiverAddressKeyUp);
            this.NameEdit.KeyUp += new KeyEventHandler(this.OnSenderNameKeyUp);
            this.ReceiveManEdit.KeyUp += new KeyEventHandler(this.OnReceiverNameKeyUp);
            this.feeWeightEdit.KeyUp += new KeyEventHandler(this.OnFeeWeightKeyUp);
            this.freightEdit.KeyUp += new KeyEventHandler(this.OnFreightKeyUp);
            this.declaredValueEdit.KeyUp += new KeyEventHandler(this.OnDeclaredValueKeyUp);
            this.remarkEdit.KeyUp += new KeyEventHandler(this.OnRemarkKeyUp);
            this.KeyUp += new KeyEventHandler(this.HandleKeyUp);
            this.KeyDown += new KeyEventHandler(this.HandleShortcutKeys);
            this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
            this.queryButton.Click += new EventHandler(this.OnQueryClick);
            this.btnSubmit.Click += new EventHandler(this.BtnSubmit_Click);
            this.SaveButton.Click += new EventHandler(this.SaveSmsDefaults);
            this.NextLabel.Click += new EventHandler(this.OnSearchClick);
            this.NextPageLabel.Click += new EventHandler(this.RefreshPage);
            this.zoomTrackBar.EditValueChanged += new EventHandler(this.OnZoomTrackChanged);
            this.picturePreview.DoubleClick += new EventHandler(this.ScaleBillImage);
            this.CustomerButtonEdit.ButtonClick += new ButtonPressedEventHandler(this.OnCustomerButtonPressed);
            this.CustomerCodeEdit.KeyDown += new KeyEventHandler(this.HandleKeyDown);
            this.ClientSize = new Size(1000, 760);
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.picturePreview);
            this.KeyPreview = true;
            this.Name = "FrmEnterUpdateImageBill";
            this.Text = "图片运单审核";
            this.ResumeLayout(false);
        }
    }
}
