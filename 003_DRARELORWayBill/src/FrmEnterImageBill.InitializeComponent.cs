using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill
    {
        private BarManager imageBarManager;
        private Bar imageToolBar;
        private ButtonEdit remarkEdit;

        /// <summary>
        /// Creates the controls FrmEnterImageBill.cs declares, in a plain layout: the toolbar items on a bar, the bill
        /// picture on the left, the entry groups and fields on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.SuspendLayout();
            this.imageBarManager = new BarManager(this.components);
            this.imageBarManager.Form = this;
            this.imageToolBar = new Bar(this.imageBarManager, "工具栏");
            this.imageToolBar.DockStyle = BarDockStyle.Top;
            this.mainSplitContainer = new SplitContainerControl();
            this.billImage = new PictureEdit();
            this.imagePanel = new PanelControl();
            this.toolPanel = new PanelControl();
            this.imageInfoLabel = new LabelControl();
            this.imageNameLabel = new LabelControl();
            this.progressLabel = new LabelControl();
            this.enteredCountLabel = new LabelControl();
            this.imageTypeLabel = new LabelControl();
            this.imageDateLabel = new LabelControl();
            this.zoomPanel = new PanelControl();
            this.zoomCaptionLabel = new LabelControl();
            this.zoomTrackBar = new ZoomTrackBarControl();
            this.hintLabel2 = new LabelControl();
            this.hintLabel = new LabelControl();
            this.buttonPanel = new PanelControl();
            this.statusLabel = new LabelControl();
            this.checkGroup = new GroupControl();
            this.saveButton = new SimpleButton();
            this.autoSaveCheck = new CheckEdit();
            this.cancelButton = new SimpleButton();
            this.firstCheck = new CheckEdit();
            this.SenderCheckEdit = new CheckEdit();
            this.ReceiverCheckEdit = new CheckEdit();
            this.dateRangeLabel = new LabelControl();
            this.areaLabel = new LabelControl();
            this.areaButtonEdit = new ButtonEdit();
            this.sendDateEdit = new DateEdit();
            this.startDateLabel = new LabelControl();
            this.billCodeEdit = new TextEdit();
            this.billNumberLabel = new LabelControl();
            this.remarkLabel = new LabelControl();
            this.remarkEdit = new ButtonEdit();
            this.includeSignCheck = new CheckEdit();
            this.customerCodeEdit = new ButtonEdit();
            this.customerNameLabel = new LabelControl();
            this.takeManEdit = new ButtonEdit();
            this.receiverLabel = new LabelControl();
            this.goodsNameCombo = new ComboBoxEdit();
            this.returnBillCodeEdit = new TextEdit();
            this.weightLabel = new LabelControl();
            this.volumeLabel = new LabelControl();
            this.piecesLabel = new LabelControl();
            this.declaredValueLabel = new LabelControl();
            this.freightLabel = new LabelControl();
            this.paymentLabel = new LabelControl();
            this.remarkCaptionLabel = new LabelControl();
            this.receiverGroup = new GroupControl();
            this.sendAreaLookUp = new GridLookUpEdit();
            this.receiverAreaNameColumn = new GridColumn();
            this.receiverAreaCodeColumn = new GridColumn();
            this.addressLabel = new LabelControl();
            this.contactLabel = new LabelControl();
            this.addressEdit = new TextEdit();
            this.phoneLabel = new LabelControl();
            this.mobileLabel = new LabelControl();
            this.postcodeLabel = new LabelControl();
            this.receiverNameLabel = new LabelControl();
            this.senderNameEdit = new TextEdit();
            this.cityLabel = new LabelControl();
            this.receiverRemarkLabel = new LabelControl();
            this.senderGroup = new GroupControl();
            this.receiveRegionLookup = new GridLookUpEdit();
            this.senderAreaNameColumn = new GridColumn();
            this.senderAreaCodeColumn = new GridColumn();
            this.senderNameLabel = new LabelControl();
            this.senderPhoneLabel = new LabelControl();
            this.loadDestinationEdit = new TextEdit();
            this.senderAddressLabel = new LabelControl();
            this.senderMobileLabel = new LabelControl();
            this.senderPostcodeLabel = new LabelControl();
            this.senderCityLabel = new LabelControl();
            this.receiveManEdit = new TextEdit();
            this.senderRemarkLabel = new LabelControl();
            this.senderContactLabel = new LabelControl();
            this.bottomPanel = new PanelControl();
            this.footerPanel = new PanelControl();
            this.printButton = new SimpleButton();
            this.footerLabel = new LabelControl();
            this.exitButton = new SimpleButton();
            this.serviceLabel = new LabelControl();
            this.paymentTypeCombo = new ComboBoxEdit();
            this.paymentTypeLabel = new LabelControl();
            this.queryButton = new SimpleButton();
            this.mainToolTip = new ToolTipController(this.components);
            this.barToolTip = new ToolTipController(this.components);
            // Toolbar: each item carries the caption its name gives it; only the items a handler of the form's files
            // serves (the query, the save of the typed bill, the close) are put on the bar.
            this.newBillItem = new BarButtonItem(this.imageBarManager, "新增");
            this.saveBillItem = new BarButtonItem(this.imageBarManager, "保存(Ctrl+S)");
            this.saveBillItem.ItemClick += this.ResetForm;
            this.deleteBillItem = new BarButtonItem(this.imageBarManager, "删除");
            this.printBillItem = new BarButtonItem(this.imageBarManager, "打印");
            this.previewBillItem = new BarButtonItem(this.imageBarManager, "预览");
            this.importBillItem = new BarButtonItem(this.imageBarManager, "导入");
            this.exportBillItem = new BarButtonItem(this.imageBarManager, "导出");
            this.searchBillItem = new BarButtonItem(this.imageBarManager, "查询(Ctrl+E)");
            this.searchBillItem.ItemClick += this.QueryBills;
            this.imageToolBar.AddItem(this.searchBillItem);
            this.imageToolBar.AddItem(this.saveBillItem);
            this.clearBillItem = new BarButtonItem(this.imageBarManager, "清空");
            this.closeBillItem = new BarButtonItem(this.imageBarManager, "关闭");
            this.closeBillItem.ItemClick += this.InitializeBillForm;
            this.imageToolBar.AddItem(this.closeBillItem);
            this.helpBillItem = new BarButtonItem(this.imageBarManager, "帮助");
            this.settingsBillItem = new BarButtonItem(this.imageBarManager, "设置");
            this.refreshBillItem = new BarButtonItem(this.imageBarManager, "刷新");
            this.copyBillItem = new BarButtonItem(this.imageBarManager, "复制");
            this.pasteBillItem = new BarButtonItem(this.imageBarManager, "粘贴");
            this.undoBillItem = new BarButtonItem(this.imageBarManager, "撤销");
            this.barDockControl = new BarDockControl();
            this.imageBarManager.DockControls.Add(this.barDockControl);
            this.batchBillItem = new BarButtonItem(this.imageBarManager, "批量");
            this.feeWeightEdit = new TextEdit();
            this.freightEdit = new TextEdit();
            this.codAmountEdit = new TextEdit();
            this.freightCollectEdit = new TextEdit();
            this.storePriceEdit = new TextEdit();
            this.fromDateEdit = new DateEdit();
            this.endDateEdit = new DateEdit();
            this.billSearchLabel = new LabelControl();
            this.pieceCountEdit = new ButtonEdit();
            this.searchButton = new SimpleButton();
            this.searchLabel = new LabelControl();
            this.resetButton = new SimpleButton();
            this.totalCountLabel = new Label();
            this.totalCountCaption = new LabelControl();
            this.enableBatchCheck = new CheckEdit();
            this.sendPhoneEdit = new TextEdit();
            this.receivePhoneEdit = new TextEdit();
            this.splashManager = new SplashScreenManager(this, typeof(FrmWait), true, true);
            this.receiverAreaView = new GridView();
            this.sendAreaLookUp.Properties.View = this.receiverAreaView;
            this.senderAreaView = new GridView();
            this.receiveRegionLookup.Properties.View = this.senderAreaView;
            this.receiverAreaView.Columns.Add(this.receiverAreaNameColumn);
            this.receiverAreaView.Columns.Add(this.receiverAreaCodeColumn);
            this.senderAreaView.Columns.Add(this.senderAreaNameColumn);
            this.senderAreaView.Columns.Add(this.senderAreaCodeColumn);
            this.mainSplitContainer.Dock = DockStyle.Fill;
            this.billImage.Dock = DockStyle.Fill;
            this.mainSplitContainer.SplitterPosition = 640;
            this.mainSplitContainer.Panel1.Controls.Add(this.billImage);
            // Captions: each label names the editor or counter it stands before, as the code that fills them reads
            // them (sendPhoneEdit/receivePhoneEdit hold the phones, receiveManEdit the receiver, loadDestinationEdit
            // the receiver's address, freightEdit the freight, pieceCountEdit the pieces, imageDateLabel the
            // bills not yet entered, paymentTypeCombo the number of bills a query asks for).
            this.dateRangeLabel.Text = "查询时间:";
            this.searchLabel.Text = "条数:";
            this.paymentTypeCombo.Properties.Items.AddRange(new object[] { "10", "20", "50" });
            this.queryButton.Text = "查询(Ctrl+E)";
            this.exitButton.Text = "提交(F2)";
            this.hintLabel.Text = "上一单(Ctrl+←)";
            this.hintLabel2.Text = "下一单(Ctrl+→)";
            this.imageInfoLabel.Text = "已录:";
            this.enteredCountLabel.Text = "0";
            this.imageNameLabel.Text = "未录:";
            this.imageDateLabel.Text = "0";
            this.imageTypeLabel.Text = "进度:";
            this.progressLabel.Text = "0/0";
            this.totalCountCaption.Text = "今日已录:";
            this.totalCountLabel.AutoSize = true;
            this.zoomCaptionLabel.Text = "缩放:";
            // The zoom handlers take the bar's value as the picture's ZoomPercent: 10% to 200%, 100% at the start.
            this.zoomTrackBar.Properties.Minimum = 10;
            this.zoomTrackBar.Properties.Maximum = 200;
            this.zoomTrackBar.EndInit();
            this.zoomTrackBar.Value = 100;
            // The query and paging controls stay in Panel1, which InitEnable leaves enabled while Panel2's entry
            // fields wait for a loaded picture.
            var queryPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 90, Padding = new Padding(0, 28, 0, 0) };
            this.mainSplitContainer.Panel1.Controls.Add(queryPanel);
            queryPanel.Controls.AddRange(new Control[] { this.dateRangeLabel, this.fromDateEdit, this.endDateEdit, this.searchLabel, this.paymentTypeCombo, this.queryButton, this.exitButton });
            queryPanel.SetFlowBreak(this.exitButton, true);
            queryPanel.Controls.AddRange(new Control[] { this.hintLabel, this.hintLabel2, this.imageInfoLabel, this.enteredCountLabel, this.imageNameLabel, this.imageDateLabel,
                this.imageTypeLabel, this.progressLabel, this.totalCountCaption, this.totalCountLabel, this.zoomCaptionLabel, this.zoomTrackBar });
            var entryPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            this.mainSplitContainer.Panel2.Controls.Add(entryPanel);
            // One caption and its editor a cell, two cells a row.
            FlowLayoutPanel Cells(Control parent)
            {
                var cells = parent is GroupControl ? new FlowLayoutPanel { Dock = DockStyle.Fill } : new FlowLayoutPanel { AutoSize = true, MaximumSize = new Size(540, 0) };
                parent.Controls.Add(cells);
                return cells;
            }
            void Field(FlowLayoutPanel cells, LabelControl label, string caption, Control editor)
            {
                label.Text = caption;
                label.AutoSizeMode = LabelAutoSizeMode.None;
                label.Size = new Size(70, 22);
                editor.Size = new Size(180, 22);
                cells.Controls.Add(label);
                cells.Controls.Add(editor);
            }
            GroupControl Group(GroupControl group, string caption)
            {
                group.Text = caption;
                group.Size = new Size(540, 88);
                entryPanel.Controls.Add(group);
                return group;
            }
            var billCells = Cells(entryPanel);
            Field(billCells, this.billNumberLabel, "运单编号:", this.billCodeEdit);
            Field(billCells, this.startDateLabel, "寄件日期:", this.sendDateEdit);
            Field(billCells, this.customerNameLabel, "客户编号:", this.customerCodeEdit);
            this.enableBatchCheck.Text = "保留寄件人";
            this.enableBatchCheck.Width = 120;
            billCells.Controls.Add(this.enableBatchCheck);
            var senderCells = Cells(Group(this.senderGroup, "寄件人信息"));
            Field(senderCells, this.senderNameLabel, "寄件人:", this.senderNameEdit);
            Field(senderCells, this.senderPhoneLabel, "寄件电话:", this.sendPhoneEdit);
            Field(senderCells, this.senderCityLabel, "寄件区域:", this.sendAreaLookUp);
            Field(senderCells, this.senderAddressLabel, "寄件地址:", this.addressEdit);
            var receiverCells = Cells(Group(this.receiverGroup, "收件人信息"));
            Field(receiverCells, this.receiverNameLabel, "收件人:", this.receiveManEdit);
            Field(receiverCells, this.phoneLabel, "收件电话:", this.receivePhoneEdit);
            Field(receiverCells, this.cityLabel, "收件区域:", this.receiveRegionLookup);
            Field(receiverCells, this.addressLabel, "收件地址:", this.loadDestinationEdit);
            var goodsCells = Cells(entryPanel);
            Field(goodsCells, this.serviceLabel, "物品类型:", this.goodsNameCombo);
            this.includeSignCheck.Text = "淘宝物品";
            this.includeSignCheck.Width = 120;
            goodsCells.Controls.Add(this.includeSignCheck);
            goodsCells.SetFlowBreak(this.includeSignCheck, true);
            Field(goodsCells, this.weightLabel, "重量:", this.feeWeightEdit);
            Field(goodsCells, this.freightLabel, "运费:", this.freightEdit);
            Field(goodsCells, this.paymentLabel, "代收货款:", this.codAmountEdit);
            Field(goodsCells, this.paymentTypeLabel, "到付款:", this.freightCollectEdit);
            Field(goodsCells, this.declaredValueLabel, "保价金额:", this.storePriceEdit);
            Field(goodsCells, this.billSearchLabel, "回单编号:", this.returnBillCodeEdit);
            Field(goodsCells, this.receiverLabel, "收件员:", this.takeManEdit);
            Field(goodsCells, this.piecesLabel, "件数:", this.pieceCountEdit);
            Field(goodsCells, this.remarkCaptionLabel, "备注:", this.remarkEdit);
            // The SMS boxes: the form's files find them among checkGroup's own controls, by name (ckAll ticks or clears
            // the others).
            Group(this.checkGroup, "短信").Height = 56;
            this.firstCheck.Text = "签收短信";
            this.firstCheck.Name = "firstCheck";
            this.ReceiverCheckEdit.Text = "派件短信";
            this.ReceiverCheckEdit.Name = "ReceiverCheckEdit";
            this.SenderCheckEdit.Text = "到件短信";
            this.SenderCheckEdit.Name = "SenderCheckEdit";
            this.autoSaveCheck.Text = "全选";
            this.autoSaveCheck.Name = "ckAll";
            this.cancelButton.Text = "保存默认(Ctrl+L)";
            this.cancelButton.Width = 120;
            int left = 8;
            foreach (Control box in new Control[] { this.firstCheck, this.ReceiverCheckEdit, this.SenderCheckEdit, this.autoSaveCheck, this.cancelButton })
            {
                box.Location = new Point(left, 26);
                left += box.Width + 10;
                this.checkGroup.Controls.Add(box);
            }
            this.saveButton.Text = "保存(Ctrl+S)";
            this.saveButton.Width = 120;
            entryPanel.Controls.Add(this.saveButton);
            // The editors' buttons, tagged as their handlers tell them apart.
            this.customerCodeEdit.Properties.Buttons.Clear();
            this.customerCodeEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Ellipsis) { Tag = "Select" }, new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" } });
            this.takeManEdit.Properties.Buttons.Clear();
            this.takeManEdit.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Ellipsis) { Tag = "Select" }, new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" } });
            this.goodsNameCombo.Properties.Buttons.AddRange(new[] { new EditorButton(ButtonPredefines.Redo) { Tag = "Refresh" }, new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" } });
            this.pieceCountEdit.Properties.Buttons.Clear();
            this.pieceCountEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" });
            this.remarkEdit.Properties.Buttons.Clear();
            this.remarkEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Delete) { Tag = "Delete" });
            // Declared controls that nothing fills, reads or serves stay off the form.
            foreach (Control unused in new Control[] { this.imagePanel, this.toolPanel, this.zoomPanel, this.buttonPanel, this.statusLabel, this.areaLabel, this.areaButtonEdit,
                this.remarkLabel, this.volumeLabel, this.contactLabel, this.mobileLabel, this.postcodeLabel, this.receiverRemarkLabel, this.senderContactLabel, this.senderMobileLabel,
                this.senderPostcodeLabel, this.senderRemarkLabel, this.bottomPanel, this.footerPanel, this.printButton, this.footerLabel, this.searchButton, this.resetButton })
            {
                unused.Visible = false;
                entryPanel.Controls.Add(unused);
            }
            this.Controls.Add(this.mainSplitContainer);
            this.barDockControl.Dock = DockStyle.Top;
            this.Controls.Add(this.barDockControl);
            this.ClientSize = new Size(1200, 760);
            this.Name = "FrmEnterImageBill";
            this.Text = "图片录单";
            this.KeyPreview = true;
            // The handlers the form's files hold for these controls: the query (Ctrl+E), the submit (F2: exitButton,
            // which the submit disables against a second submit), the save of the typed bill (Ctrl+S), the SMS
            // defaults (Ctrl+L: cancelButton, which their save disables), paging (hintLabel back, hintLabel2 on, as
            // the shortcut keys gate them), the zoom bar and the closing check.
            this.KeyDown += new KeyEventHandler(this.HandleShortcutKeys);
            this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
            this.queryButton.Click += new System.EventHandler(this.QueryBills);
            this.exitButton.Click += new System.EventHandler(this.OnSubmitClick);
            this.saveButton.Click += new System.EventHandler(this.ResetForm);
            this.cancelButton.Click += new System.EventHandler(this.SaveSmsDefaults);
            this.billImage.DoubleClick += new System.EventHandler(this.RotatePicture);
            this.billCodeEdit.KeyUp += new KeyEventHandler(this.OnBillKeyUp);
            this.customerCodeEdit.KeyDown += new KeyEventHandler(this.OnCustomerCodeKeyDown);
            this.customerCodeEdit.ButtonClick += new ButtonPressedEventHandler(this.OnCustomerButtonPressed);
            this.senderNameEdit.KeyUp += new KeyEventHandler(this.FilterPhoneKeyUp);
            this.addressEdit.KeyUp += new KeyEventHandler(this.FilterNameKeyUp);
            this.sendAreaLookUp.ProcessNewValue += new ProcessNewValueEventHandler(this.ValidateNewAreaValue);
            this.sendAreaLookUp.EditValueChanged += new System.EventHandler(this.LoadAreaDataSource);
            this.receiveManEdit.KeyUp += new KeyEventHandler(this.FilterAddressKeyUp);
            this.receivePhoneEdit.Leave += new System.EventHandler(this.RestoreCheckStates);
            this.receiveRegionLookup.ProcessNewValue += new ProcessNewValueEventHandler(this.OnAreaProcessNewValue);
            this.receiveRegionLookup.EditValueChanged += new System.EventHandler(this.OnAreaValueChanged);
            this.receiveRegionLookup.Leave += new System.EventHandler(this.ValidateAreaInputs);
            this.loadDestinationEdit.KeyUp += new KeyEventHandler(this.FilterMobileKeyUp);
            this.goodsNameCombo.KeyDown += new KeyEventHandler(this.OnSourceKeyDown);
            this.goodsNameCombo.KeyUp += new KeyEventHandler(this.FilterTypeKeyUp);
            this.goodsNameCombo.ButtonClick += new ButtonPressedEventHandler(this.OnGridButtonPressed);
            this.feeWeightEdit.KeyUp += new KeyEventHandler(this.ValidateWeightKeyUp);
            this.freightEdit.KeyUp += new KeyEventHandler(this.ValidateVolumeKeyUp);
            this.storePriceEdit.KeyUp += new KeyEventHandler(this.ValidateAmountKeyUp);
            this.takeManEdit.KeyDown += new KeyEventHandler(this.HandleKeyDown);
            this.takeManEdit.KeyUp += new KeyEventHandler(this.FilterSenderKeyUp);
            this.takeManEdit.ButtonClick += new ButtonPressedEventHandler(this.OnUserGridButtonPressed);
            this.pieceCountEdit.ButtonClick += new ButtonPressedEventHandler(this.HandleSubBillButtonPressed);
            this.pieceCountEdit.Validating += new CancelEventHandler(this.ShowSubBillDialog);
            this.remarkEdit.KeyUp += new KeyEventHandler(this.FilterBillNoKeyUp);
            this.remarkEdit.ButtonClick += new ButtonPressedEventHandler(this.HandleBillNoButtonPressed);
            this.autoSaveCheck.CheckedChanged += new System.EventHandler(this.cKEnter_CheckedChanged);
            this.hintLabel.Click += new System.EventHandler(this.GoToPreviousBill);
            this.hintLabel2.Click += new System.EventHandler(this.OnRefreshClick);
            this.zoomTrackBar.EditValueChanged += new System.EventHandler(this.OnZoomTrackChanged);
            this.ResumeLayout(false);
        }
    }
}
