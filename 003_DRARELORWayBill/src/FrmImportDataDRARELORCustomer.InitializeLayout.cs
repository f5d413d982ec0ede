/*
 * Builds the whole import window in one pass. A vertical split puts a header on top: a red warning
 * caption, an SMS balance readout, two option checkboxes, and a bordered strip with the file path
 * box and four buttons. The bottom holds a read-only banded grid whose thirty bound columns fall
 * into six captioned bands. Button clicks, three grid events and form closing are only wired here
 * to handlers of the same partial class; loading, saving, drawing and display text all happen in
 * those handlers. Every component is put into BeginInit or SuspendLayout before it is configured
 * and released after, so the method must run once, before the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DotNet.WinForm;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 导入
    /// </summary>
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {
        /// <summary>
        /// Fills the whole form. Panel1 holds every header control and Panel2 holds only the grid,
        /// so the grid gets whatever height the header strip leaves.
        /// </summary>
        private DevExpress.XtraEditors.SplitContainerControl splitContainer;
        /// <summary>
        /// Starts at "0". It sits at x 563, just right of the "短信余额:" (SMS balance) caption, which
        /// starts at x 508 and is 52 pixels wide: 508 + 52 = 560, leaving a 3-pixel gap.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl smsRemainingCountLabel;
        /// <summary>
        /// First column of the "其他" (other) band. It is captioned as the goods type but bound to
        /// the GOODS_NAME field of the row source.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn goodsNameColumn;
        /// <summary>
        /// A plain WinForms Label rather than a DevExpress LabelControl. It auto-sizes to its text,
        /// which starts as the caption "耗时:" (time taken).
        /// </summary>
        private System.Windows.Forms.Label timeLabel;

        /// <summary>
        /// Creates and configures every control, band and column, then adds them to the form. All
        /// configuration sits between the BeginInit/SuspendLayout calls and the matching
        /// EndInit/ResumeLayout calls at the end. Anything added to the form after it must either
        /// go inside that bracket or trigger its own layout.
        /// </summary>
        private void InitializeLayout()
        {
            // Two tooltips are assembled from these locals. superToolTip1 holds a single image
            // item; superToolTip2 holds a title item followed by an image-and-text item. They are
            // locals because, once attached to their checkboxes, nothing else needs to reach them.
            DevExpress.Utils.SuperToolTip superToolTip1;
            DevExpress.Utils.ToolTipItem toolTipItem1;
            DevExpress.Utils.SuperToolTip superToolTip2;
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1;
            DevExpress.Utils.ToolTipItem toolTipItem2;
            // Reads the form's embedded resources, keyed by this form's type. Only the icon and
            // the UserInfo object near the end are taken from it.
            System.ComponentModel.ComponentResourceManager resources;

            // Holds components that need disposal but are not controls. The tooltip controller
            // below is passed this container so it is owned and disposed along with it.
            this.components = new System.ComponentModel.Container();
            superToolTip1 = new DevExpress.Utils.SuperToolTip();
            toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            superToolTip2 = new DevExpress.Utils.SuperToolTip();
            toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportDataDRARELORCustomer));
            this.splitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.autoCloseCheck = new DevExpress.XtraEditors.CheckEdit();
            this.smsRemainingCountLabel = new DevExpress.XtraEditors.LabelControl();
            this.smsBalanceTitleLabel = new DevExpress.XtraEditors.LabelControl();
            this.selectAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.topPanel = new System.Windows.Forms.Panel();
            this.openFileButton = new DevExpress.XtraEditors.SimpleButton();
            this.timeLabel = new System.Windows.Forms.Label();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.excelFileLabel = new DevExpress.XtraEditors.LabelControl();
            this.noticeLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.basicBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.idColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.billCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendDateColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendSiteColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.orderTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendPhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.sendCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDepartureColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.receiveManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receivePhoneColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveProvinceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCityColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiveCountyColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.loadDestinationColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.otherBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.goodsNameColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.inerNumColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.feeWeightColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.storePriceColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.tranFeeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.topaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsPaymentColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.returnBillCodeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.takeManColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.remarkColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.senderSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.sendSignTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.receiverSmsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.dispReceiveTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.dispDispaTypeColumn = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEditRepositoryAlt = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.downloadTemplateButton = new DevExpress.XtraBars.BarButtonItem();
            // The splash screen manager is bound to this form as its parent. The last two
            // constructor arguments turn on fade-in and fade-out for the splash form type that is
            // passed in.
            this.splashManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, GetTypeFromHandle(GetTypeHandleFromToken(33554606)), true, true);
            // Created with the components container rather than added to Controls, because a
            // tooltip controller is not a visual child.
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            // Suspending layout here and on topPanel and the form stops every Location, Size and
            // Controls.Add below from causing an immediate relayout. Without it, each setter would
            // lay the tree out again.
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoCloseCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheck.Properties)).BeginInit();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepositoryAlt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            // The form's own layout stays suspended until the final ResumeLayout, so docking of
            // the split container is computed once with all children present.
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            // False stacks Panel1 above Panel2 instead of side by side. This is what makes the
            // header a horizontal strip across the top.
            this.splitContainer.Horizontal = false;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainerControl1";
            // Panel1 receives the header controls at absolute positions. Only the split container
            // and the grid use docking.
            this.splitContainer.Panel1.Controls.Add(this.autoCloseCheck);
            this.splitContainer.Panel1.Controls.Add(this.smsRemainingCountLabel);
            this.splitContainer.Panel1.Controls.Add(this.smsBalanceTitleLabel);
            this.splitContainer.Panel1.Controls.Add(this.selectAllCheck);
            this.splitContainer.Panel1.Controls.Add(this.topPanel);
            this.splitContainer.Panel1.Controls.Add(this.noticeLabel);
            this.splitContainer.Panel1.Text = "Panel1";
            this.splitContainer.Panel2.Controls.Add(this.dataGrid);
            this.splitContainer.Panel2.Text = "Panel2";
            this.splitContainer.Size = new System.Drawing.Size(1264, 562);
            // Panel1 is 78 pixels tall. With the 562-pixel form height, the grid's recorded height
            // of 479 is what remains below the header and the splitter bar.
            this.splitContainer.SplitterPosition = 78;
            this.splitContainer.TabIndex = 0;
            this.splitContainer.Text = "splitContainerControl1";
            // 
            // autoCloseCheck
            // 
            this.autoCloseCheck.Location = new System.Drawing.Point(971, 7);
            // A checkbox captioned "检查签收和录单" (check sign-off and bill entry). It is visible,
            // unlike the checkbox next to it.
            this.autoCloseCheck.Name = "ckCheckSignAndBill";
            this.autoCloseCheck.Properties.Caption = "检查签收和录单";
            this.autoCloseCheck.Size = new System.Drawing.Size(108, 19);
            // The same error-bullet image is set both on the item's appearance, with UseImage
            // turned on, and on the item itself. The tooltip therefore shows only that image and
            // no text.
            toolTipItem1.Appearance.Image = GetBulletErrorImage();
            toolTipItem1.Appearance.Options.UseImage = true;
            toolTipItem1.Image = GetBulletErrorImage();
            superToolTip1.Items.Add(toolTipItem1);
            // The SuperTip appears when the pointer rests on the checkbox.
            this.autoCloseCheck.SuperTip = superToolTip1;
            this.autoCloseCheck.TabIndex = 21;
            // 
            // smsRemainingCountLabel
            // 
            this.smsRemainingCountLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            // Placed at y 13, one pixel below the caption label at y 12.
            this.smsRemainingCountLabel.Location = new System.Drawing.Point(563, 13);
            this.smsRemainingCountLabel.Name = "lblSmsRemaingCount";
            this.smsRemainingCountLabel.Size = new System.Drawing.Size(7, 14);
            this.smsRemainingCountLabel.TabIndex = 20;
            // The starting value shown before any handler updates it.
            this.smsRemainingCountLabel.Text = "0";
            // 
            // smsBalanceTitleLabel
            // 
            this.smsBalanceTitleLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            // Static caption "短信余额:" (SMS balance). It only labels the number shown to its right.
            this.smsBalanceTitleLabel.Location = new System.Drawing.Point(508, 12);
            this.smsBalanceTitleLabel.Name = "labelControl3";
            this.smsBalanceTitleLabel.Size = new System.Drawing.Size(52, 14);
            this.smsBalanceTitleLabel.TabIndex = 19;
            this.smsBalanceTitleLabel.Text = "短信余额:";
            // 
            // selectAllCheck
            // 
            this.selectAllCheck.Location = new System.Drawing.Point(869, 8);
            // A checkbox captioned "带出淘宝信息", asking to pull in order details from an external shop
            // platform.
            this.selectAllCheck.Name = "ckGetFromTaoBao";
            this.selectAllCheck.Properties.Caption = "带出淘宝信息";
            this.selectAllCheck.Size = new System.Drawing.Size(96, 19);
            // The title "系统消息" (system message) is shown above the explanatory item.
            toolTipTitleItem1.Text = "系统消息";
            toolTipItem2.Appearance.Image = GetBulletErrorImage();
            toolTipItem2.Appearance.Options.UseImage = true;
            toolTipItem2.Image = GetBulletErrorImage();
            // The 6-pixel left indent separates the item's text from its error image.
            toolTipItem2.LeftIndent = 6;
            // The text says that importing waybill numbers from that platform cannot be completed
            // for now, because the platform does not send the receiver's sensitive details.
            toolTipItem2.Text = "由于收件人敏感信息淘宝不推送，导入带有淘宝的单号暂时无法完成";
            superToolTip2.Items.Add(toolTipTitleItem1);
            superToolTip2.Items.Add(toolTipItem2);
            this.selectAllCheck.SuperTip = superToolTip2;
            this.selectAllCheck.TabIndex = 18;
            // Hidden, so the user never sees this checkbox or its tooltip. Any code that reads its
            // Checked state gets its default unchecked value unless it is changed elsewhere.
            this.selectAllCheck.Visible = false;
            // 
            // topPanel
            // 
            this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The strip holds the five buttons and labels plus the path box. Their Locations are
            // relative to the strip, not to the split panel.
            this.topPanel.Controls.Add(this.openFileButton);
            this.topPanel.Controls.Add(this.timeLabel);
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.saveButton);
            this.topPanel.Controls.Add(this.browseButton);
            this.topPanel.Controls.Add(this.filePathEdit);
            this.topPanel.Controls.Add(this.excelFileLabel);
            // At y 32, the strip sits below the red warning caption at y 12, and its 42-pixel
            // height ends at 74. That is inside Panel1's 78 pixels.
            this.topPanel.Location = new System.Drawing.Point(12, 32);
            this.topPanel.Name = "panel1";
            this.topPanel.Size = new System.Drawing.Size(1240, 42);
            this.topPanel.TabIndex = 3;
            // 
            // openFileButton
            // 
            this.openFileButton.Location = new System.Drawing.Point(796, 10);
            // Shows "打开Excel文件" (open Excel file). It is the second button from the right at x
            // 796.
            this.openFileButton.Name = "btnOpenFile";
            this.openFileButton.Size = new System.Drawing.Size(85, 22);
            this.openFileButton.TabIndex = 188;
            this.openFileButton.Text = "打开Excel文件";
            // A click runs OnLoadFileClick.
            this.openFileButton.Click += new System.EventHandler(this.OnLoadFileClick);
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            // Auto-sizes from x 963, to the right of all four buttons. The longest button ends at
            // 887 + 70 = 957.
            this.timeLabel.Location = new System.Drawing.Point(963, 14);
            this.timeLabel.Name = "lblTime";
            this.timeLabel.Size = new System.Drawing.Size(35, 14);
            this.timeLabel.TabIndex = 187;
            this.timeLabel.Text = "耗时:";
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(887, 10);
            // The rightmost button, captioned "关闭(&Q)" (close). The ampersand makes Alt+Q press it
            // from the keyboard.
            this.closeButton.Name = "btnClose";
            this.closeButton.Size = new System.Drawing.Size(70, 22);
            this.closeButton.TabIndex = 186;
            this.closeButton.Text = "关闭(&Q)";
            // A click runs OnImportButtonClick.
            this.closeButton.Click += new System.EventHandler(this.OnImportButtonClick);
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(715, 10);
            // Captioned "保存数据(&S)" (save data). Alt+S presses it.
            this.saveButton.Name = "btnSave";
            this.saveButton.Size = new System.Drawing.Size(75, 22);
            this.saveButton.TabIndex = 185;
            this.saveButton.Text = "保存数据(&S)";
            // A click runs ImportBills.
            this.saveButton.Click += new System.EventHandler(this.ImportBills);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(637, 10);
            // Captioned "浏览...(&O)" (browse). It sits directly right of the path box: the box runs
            // from x 70 to 70 + 561 = 631, and the button starts at 637.
            this.browseButton.Name = "btnOpenExcel";
            this.browseButton.Size = new System.Drawing.Size(70, 22);
            this.browseButton.TabIndex = 184;
            this.browseButton.Text = "浏览...(&O)";
            // A click runs SelectTemplateFile.
            this.browseButton.Click += new System.EventHandler(this.SelectTemplateFile);
            // 
            // filePathEdit
            // 
            this.filePathEdit.Location = new System.Drawing.Point(70, 12);
            this.filePathEdit.Name = "txtFileFullPath";
            // UseBackColor must be true, or the LemonChiffon background set on the line above is
            // ignored by the editor's appearance.
            this.filePathEdit.Properties.Appearance.BackColor = System.Drawing.Color.LemonChiffon;
            this.filePathEdit.Properties.Appearance.Options.UseBackColor = true;
            // Typing stops at 50 characters.
            this.filePathEdit.Properties.MaxLength = 50;
            this.filePathEdit.Size = new System.Drawing.Size(561, 20);
            this.filePathEdit.TabIndex = 22;
            // 
            // excelFileLabel
            // 
            this.excelFileLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            // Static caption "Excel文件:" (Excel file) to the left of the path box.
            this.excelFileLabel.Location = new System.Drawing.Point(7, 14);
            this.excelFileLabel.Name = "labelControl4";
            this.excelFileLabel.Size = new System.Drawing.Size(56, 14);
            this.excelFileLabel.TabIndex = 4;
            this.excelFileLabel.Text = "Excel文件:";
            // 
            // noticeLabel
            // 
            this.noticeLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            // Red text at the very top of Panel1, outside the bordered strip.
            this.noticeLabel.Location = new System.Drawing.Point(16, 12);
            this.noticeLabel.Name = "labelControl1";
            this.noticeLabel.Size = new System.Drawing.Size(487, 14);
            this.noticeLabel.TabIndex = 0;
            // Warns that the Excel columns must match the template or the import may fail, and
            // that at most 20000 rows are imported at a time. The limit is only stated here;
            // nothing in this method enforces it.
            this.noticeLabel.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";
            // 
            // dataGrid
            // 
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            // Docked to fill Panel2, so the grid always takes all the space below the header
            // strip.
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.LookAndFeel.UseDefaultLookAndFeel = false;
            // The banded view is the one displayed. gridView is also registered in ViewCollection,
            // but only MainView is shown at the top level.
            this.dataGrid.MainView = this.bandedGridView;
            this.dataGrid.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dataGrid.Name = "dgvContainer";
            // Repository items must be registered with the grid before a column's ColumnEdit can
            // use them. The three check columns below rely on checkEditRepository being in this
            // list.
            this.dataGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.checkEditRepository,
            this.checkEditRepositoryAlt});
            this.dataGrid.Size = new System.Drawing.Size(1264, 479);
            this.dataGrid.TabIndex = 8;
            this.dataGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView,
            this.gridView});
            // 
            // bandedGridView
            // 
            this.bandedGridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.bandedGridView.Appearance.GroupPanel.Options.UseFont = true;
            this.bandedGridView.Appearance.GroupPanel.Options.UseTextOptions = true;
            this.bandedGridView.Appearance.GroupPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridView.Appearance.GroupPanel.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.bandedGridView.Appearance.GroupPanel.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            // The order of this array sets the left-to-right band order. From left to right: basic
            // info, sender info, receiver info, other, SMS to sender, SMS to receiver.
            this.bandedGridView.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.basicBand,
            this.senderBand,
            this.receiverBand,
            this.otherBand,
            this.senderSmsBand,
            this.receiverSmsBand});
            // This registers every column with the view. Which band a column appears in, and its
            // order inside that band, come from each band's Columns.Add calls, not from the order
            // of this array.
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.idColumn,
            this.billCodeColumn,
            this.sendDateColumn,
            this.sendSiteColumn,
            this.orderTypeColumn,
            this.sendManColumn,
            this.sendPhoneColumn,
            this.sendProvinceColumn,
            this.sendCityColumn,
            this.sendCountyColumn,
            this.loadDepartureColumn,
            this.receiveManColumn,
            this.receivePhoneColumn,
            this.receiveProvinceColumn,
            this.receiveCityColumn,
            this.receiveCountyColumn,
            this.loadDestinationColumn,
            this.goodsNameColumn,
            this.storePriceColumn,
            this.feeWeightColumn,
            this.tranFeeColumn,
            this.topaymentColumn,
            this.goodsPaymentColumn,
            this.returnBillCodeColumn,
            this.takeManColumn,
            this.sendSignTypeColumn,
            this.dispReceiveTypeColumn,
            this.dispDispaTypeColumn,
            this.inerNumColumn,
            this.remarkColumn});
            this.bandedGridView.CustomizationFormBounds = new System.Drawing.Rectangle(1018, 440, 220, 211);
            this.bandedGridView.GridControl = this.dataGrid;
            this.bandedGridView.GroupPanelText = "使用中天录单模板进行导入";
            // A 60-pixel indicator column at the left of each row leaves room for whatever
            // OnRowIndicatorCustomDraw paints there.
            this.bandedGridView.IndicatorWidth = 60;
            this.bandedGridView.Name = "bandedGridView1";
            // Editing is turned off for the whole view. No cell, including the checkbox cells, can
            // be changed through the grid.
            this.bandedGridView.OptionsBehavior.Editable = false;
            this.bandedGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            // Lets the user select several cells at once, as rectangular cell blocks rather than
            // whole rows.
            this.bandedGridView.OptionsSelection.MultiSelect = true;
            this.bandedGridView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            // The footer must be shown for the Sum summaries on the weight and money columns to
            // appear at all.
            this.bandedGridView.OptionsView.ShowFooter = true;
            this.bandedGridView.OptionsView.ShowGroupPanel = false;
            // Custom row-header drawing goes through OnRowIndicatorCustomDraw.
            this.bandedGridView.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.OnRowIndicatorCustomDraw);
            // OnRowCellStyle can change each cell's appearance per row as the view paints it.
            this.bandedGridView.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.OnRowCellStyle);
            // OnOrderTypeDisplayText can replace the text shown in any cell without changing the
            // underlying value.
            this.bandedGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.OnOrderTypeDisplayText);
            // 
            // basicBand
            // 
            this.basicBand.AppearanceHeader.Options.UseTextOptions = true;
            this.basicBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "基本信息" (basic info). It groups the ID, waybill number, send date, send site
            // and order type columns.
            this.basicBand.Caption = "基本信息";
            this.basicBand.Columns.Add(this.idColumn);
            this.basicBand.Columns.Add(this.billCodeColumn);
            this.basicBand.Columns.Add(this.sendDateColumn);
            this.basicBand.Columns.Add(this.sendSiteColumn);
            this.basicBand.Columns.Add(this.orderTypeColumn);
            // Fixed to the left, this band stays in view while the other five scroll horizontally.
            this.basicBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // The band cannot be sized narrower than 330 pixels.
            this.basicBand.MinWidth = 330;
            this.basicBand.Name = "gridBand1";
            // 395 is exactly the sum of its visible columns: 107 + 107 + 116 + 65. The ID column
            // is not counted because it is not visible.
            this.basicBand.Width = 395;
            // 
            // idColumn
            // 
            this.idColumn.AppearanceCell.Options.UseTextOptions = true;
            this.idColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.idColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.idColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.idColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "序号" (serial number), bound to ID and read-only.
            this.idColumn.Caption = "序号";
            this.idColumn.FieldName = "ID";
            this.idColumn.Name = "dbID";
            this.idColumn.OptionsColumn.ReadOnly = true;
            // This column has no Visible = true line, so it starts hidden. Its 20-pixel width
            // applies only if the user shows it, for example through the customization form.
            this.idColumn.Width = 20;
            // 
            // billCodeColumn
            // 
            this.billCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.billCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.billCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "运单编号" (waybill number), bound to BILL_CODE.
            this.billCodeColumn.Caption = "运单编号";
            this.billCodeColumn.FieldName = "BILL_CODE";
            this.billCodeColumn.Name = "dbBILL_CODE";
            this.billCodeColumn.Visible = true;
            this.billCodeColumn.Width = 107;
            // 
            // sendDateColumn
            // 
            this.sendDateColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendDateColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendDateColumn.Caption = "寄件时间";
            // Together with FormatType DateTime, this shows the SEND_DATE value as year-month-day
            // only and drops any time part. The stored value keeps its time.
            this.sendDateColumn.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.sendDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.sendDateColumn.FieldName = "SEND_DATE";
            this.sendDateColumn.Name = "dbSEND_DATE";
            this.sendDateColumn.ToolTip = "寄件时间";
            this.sendDateColumn.Visible = true;
            this.sendDateColumn.Width = 107;
            // 
            // sendSiteColumn
            // 
            this.sendSiteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSiteColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSiteColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件网点" (sending site), bound to SEND_SITE.
            this.sendSiteColumn.Caption = "寄件网点";
            this.sendSiteColumn.FieldName = "SEND_SITE";
            this.sendSiteColumn.Name = "dbSEND_SITE";
            this.sendSiteColumn.ToolTip = "寄件网点";
            this.sendSiteColumn.Visible = true;
            this.sendSiteColumn.Width = 116;
            // 
            // orderTypeColumn
            // 
            this.orderTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.orderTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.orderTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.orderTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "订单类型" (order type), bound to ORDER_TYPE. The text shown may be rewritten by
            // the CustomColumnDisplayText handler.
            this.orderTypeColumn.Caption = "订单类型";
            this.orderTypeColumn.FieldName = "ORDER_TYPE";
            this.orderTypeColumn.Name = "dbORDER_TYPE";
            this.orderTypeColumn.Visible = true;
            this.orderTypeColumn.Width = 65;
            // 
            // senderBand
            // 
            this.senderBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件人信息" (sender info). It holds the sender's name, phone, province, city,
            // county and detailed address.
            this.senderBand.Caption = "寄件人信息";
            this.senderBand.Columns.Add(this.sendManColumn);
            this.senderBand.Columns.Add(this.sendPhoneColumn);
            this.senderBand.Columns.Add(this.sendProvinceColumn);
            this.senderBand.Columns.Add(this.sendCityColumn);
            this.senderBand.Columns.Add(this.sendCountyColumn);
            this.senderBand.Columns.Add(this.loadDepartureColumn);
            this.senderBand.MinWidth = 520;
            this.senderBand.Name = "gridBand2";
            // Its columns add up to 55 + 119 + 54 + 54 + 54 + 182 = 518, two pixels short of the
            // band's 520. The band still lays out at 520.
            this.senderBand.Width = 520;
            // 
            // sendManColumn
            // 
            this.sendManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件人" (sender), bound to SEND_MAN.
            this.sendManColumn.Caption = "寄件人";
            this.sendManColumn.FieldName = "SEND_MAN";
            this.sendManColumn.Name = "dbSEND_MAN";
            this.sendManColumn.ToolTip = "寄件人";
            this.sendManColumn.Visible = true;
            this.sendManColumn.Width = 55;
            // 
            // sendPhoneColumn
            // 
            this.sendPhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendPhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendPhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件电话" (sender phone), bound to SEND_PHONE.
            this.sendPhoneColumn.Caption = "寄件电话";
            this.sendPhoneColumn.FieldName = "SEND_PHONE";
            this.sendPhoneColumn.Name = "dbSEND_PHONE";
            this.sendPhoneColumn.ToolTip = "寄件电话";
            this.sendPhoneColumn.Visible = true;
            this.sendPhoneColumn.Width = 119;
            // 
            // sendProvinceColumn
            // 
            this.sendProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // The caption "省份" (province) repeats in the receiver band. The tooltip "寄件省份" tells
            // the two apart as the sender's province.
            this.sendProvinceColumn.Caption = "省份";
            this.sendProvinceColumn.FieldName = "SEND_PROVINCE";
            this.sendProvinceColumn.Name = "dbSEND_PROVINCE";
            this.sendProvinceColumn.ToolTip = "寄件省份";
            this.sendProvinceColumn.Visible = true;
            this.sendProvinceColumn.Width = 54;
            // 
            // sendCityColumn
            // 
            this.sendCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "城市" (city) with tooltip "寄件城市" (sender city), bound to SEND_CITY.
            this.sendCityColumn.Caption = "城市";
            this.sendCityColumn.FieldName = "SEND_CITY";
            this.sendCityColumn.Name = "dbSEND_CITY";
            this.sendCityColumn.ToolTip = "寄件城市";
            this.sendCityColumn.Visible = true;
            this.sendCityColumn.Width = 54;
            // 
            // sendCountyColumn
            // 
            this.sendCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "区县" (county) with tooltip "寄件区县" (sender county), bound to SEND_COUNTY.
            this.sendCountyColumn.Caption = "区县";
            this.sendCountyColumn.FieldName = "SEND_COUNTY";
            this.sendCountyColumn.Name = "dbSEND_COUNTY";
            this.sendCountyColumn.ToolTip = "寄件区县";
            this.sendCountyColumn.Visible = true;
            this.sendCountyColumn.Width = 54;
            // 
            // loadDepartureColumn
            // 
            this.loadDepartureColumn.Caption = "详细地址";
            this.loadDepartureColumn.FieldName = "LOAD_DEPARTURE";
            this.loadDepartureColumn.Name = "dbLOAD_DEPARTURE";
            this.loadDepartureColumn.ToolTip = "寄件详细地址";
            this.loadDepartureColumn.Visible = true;
            this.loadDepartureColumn.Width = 182;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "收件人信息" (receiver info). It holds the receiver's name, phone, province,
            // city, county and detailed address.
            this.receiverBand.Caption = "收件人信息";
            this.receiverBand.Columns.Add(this.receiveManColumn);
            this.receiverBand.Columns.Add(this.receivePhoneColumn);
            this.receiverBand.Columns.Add(this.receiveProvinceColumn);
            this.receiverBand.Columns.Add(this.receiveCityColumn);
            this.receiverBand.Columns.Add(this.receiveCountyColumn);
            this.receiverBand.Columns.Add(this.loadDestinationColumn);
            this.receiverBand.MinWidth = 520;
            this.receiverBand.Name = "gridBand3";
            // 520 matches its columns exactly: 61 + 116 + 61 + 61 + 73 + 148 = 520.
            this.receiverBand.Width = 520;
            // 
            // receiveManColumn
            // 
            this.receiveManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "收件人" (receiver), bound to RECEIVE_MAN.
            this.receiveManColumn.Caption = "收件人";
            this.receiveManColumn.FieldName = "RECEIVE_MAN";
            this.receiveManColumn.Name = "dbRECEIVE_MAN";
            this.receiveManColumn.ToolTip = "收件人";
            this.receiveManColumn.Visible = true;
            this.receiveManColumn.Width = 61;
            // 
            // receivePhoneColumn
            // 
            this.receivePhoneColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receivePhoneColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "收件电话" (receiver phone), bound to RECEIVE_PHONE.
            this.receivePhoneColumn.Caption = "收件电话";
            this.receivePhoneColumn.FieldName = "RECEIVE_PHONE";
            this.receivePhoneColumn.Name = "dbRECEIVE_PHONE";
            this.receivePhoneColumn.ToolTip = "收件电话";
            this.receivePhoneColumn.Visible = true;
            this.receivePhoneColumn.Width = 116;
            // 
            // receiveProvinceColumn
            // 
            this.receiveProvinceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveProvinceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "省份" with tooltip "收件省份" (receiver province), bound to RECEIVE_PROVINCE.
            this.receiveProvinceColumn.Caption = "省份";
            this.receiveProvinceColumn.FieldName = "RECEIVE_PROVINCE";
            this.receiveProvinceColumn.Name = "dbRECEIVE_PROVINCE";
            this.receiveProvinceColumn.ToolTip = "收件省份";
            this.receiveProvinceColumn.Visible = true;
            this.receiveProvinceColumn.Width = 61;
            // 
            // receiveCityColumn
            // 
            this.receiveCityColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCityColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCityColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "城市" with tooltip "收件城市" (receiver city), bound to RECEIVE_CITY.
            this.receiveCityColumn.Caption = "城市";
            this.receiveCityColumn.FieldName = "RECEIVE_CITY";
            this.receiveCityColumn.Name = "dbRECEIVE_CITY";
            this.receiveCityColumn.ToolTip = "收件城市";
            this.receiveCityColumn.Visible = true;
            this.receiveCityColumn.Width = 61;
            // 
            // receiveCountyColumn
            // 
            this.receiveCountyColumn.AppearanceCell.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.receiveCountyColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "区县" with tooltip "收件区县" (receiver county), bound to RECEIVE_COUNTY.
            this.receiveCountyColumn.Caption = "区县";
            this.receiveCountyColumn.FieldName = "RECEIVE_COUNTY";
            this.receiveCountyColumn.Name = "dbRECEIVE_COUNTY";
            this.receiveCountyColumn.ToolTip = "收件区县";
            this.receiveCountyColumn.Visible = true;
            this.receiveCountyColumn.Width = 73;
            // 
            // loadDestinationColumn
            // 
            this.loadDestinationColumn.Caption = "详细地址";
            this.loadDestinationColumn.FieldName = "LOAD_DESTINATION";
            this.loadDestinationColumn.Name = "dbLOAD_DESTINATION";
            this.loadDestinationColumn.ToolTip = "收件详细地址";
            this.loadDestinationColumn.Visible = true;
            this.loadDestinationColumn.Width = 148;
            // 
            // otherBand
            // 
            this.otherBand.AppearanceHeader.Options.UseTextOptions = true;
            this.otherBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "其他" (other). It holds goods type, piece count, weight, insured value,
            // freight, to-pay amount, collection amount, return bill code, pickup person and
            // remark.
            this.otherBand.Caption = "其他";
            this.otherBand.Columns.Add(this.goodsNameColumn);
            this.otherBand.Columns.Add(this.inerNumColumn);
            this.otherBand.Columns.Add(this.feeWeightColumn);
            this.otherBand.Columns.Add(this.storePriceColumn);
            this.otherBand.Columns.Add(this.tranFeeColumn);
            this.otherBand.Columns.Add(this.topaymentColumn);
            this.otherBand.Columns.Add(this.goodsPaymentColumn);
            this.otherBand.Columns.Add(this.returnBillCodeColumn);
            this.otherBand.Columns.Add(this.takeManColumn);
            this.otherBand.Columns.Add(this.remarkColumn);
            // The band cannot shrink below 650 pixels. Its set width of 800 is the widest of the
            // six bands.
            this.otherBand.MinWidth = 650;
            this.otherBand.Name = "gridBand4";
            // Counting 75 pixels, the default column width, for the three unsized columns: 66 + 75
            // + 69 + 75 + 75 + 83 + 91 + 97 + 76 + 93 = 800.
            this.otherBand.Width = 800;
            // 
            // goodsNameColumn
            // 
            this.goodsNameColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsNameColumn.Caption = "物品类型";
            this.goodsNameColumn.FieldName = "GOODS_NAME";
            this.goodsNameColumn.Name = "dbGOODS_NAME";
            this.goodsNameColumn.ToolTip = "物品类型";
            this.goodsNameColumn.Visible = true;
            this.goodsNameColumn.Width = 66;
            // 
            // inerNumColumn
            // 
            this.inerNumColumn.AppearanceCell.Options.UseTextOptions = true;
            this.inerNumColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inerNumColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.inerNumColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.inerNumColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.inerNumColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "件数" (piece count), bound to INER_NUM. It sets no Width, so it takes the
            // default.
            this.inerNumColumn.Caption = "件数";
            this.inerNumColumn.FieldName = "INER_NUM";
            this.inerNumColumn.Name = "dbINER_NUM";
            this.inerNumColumn.Visible = true;
            // 
            // feeWeightColumn
            // 
            this.feeWeightColumn.AppearanceCell.Options.UseTextOptions = true;
            this.feeWeightColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeWeightColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.feeWeightColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.feeWeightColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.feeWeightColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "重量" (weight), bound to FEE_WEIGHT.
            this.feeWeightColumn.Caption = "重量";
            this.feeWeightColumn.FieldName = "FEE_WEIGHT";
            this.feeWeightColumn.Name = "dbFEE_WEIGHT";
            // The Sum item puts the column total in the footer, for example 1.5 and 2 give 3.5. It
            // works only if the field is numeric, and it updates when the bound rows change.
            this.feeWeightColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.feeWeightColumn.ToolTip = "重量";
            this.feeWeightColumn.Visible = true;
            this.feeWeightColumn.Width = 69;
            // 
            // storePriceColumn
            // 
            this.storePriceColumn.AppearanceCell.Options.UseTextOptions = true;
            this.storePriceColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.storePriceColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.storePriceColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.storePriceColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.storePriceColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "保价金额" (insured value), bound to STORE_PRICE. It sets neither Width nor
            // ToolTip.
            this.storePriceColumn.Caption = "保价金额";
            this.storePriceColumn.FieldName = "STORE_PRICE";
            this.storePriceColumn.Name = "dbSTORE_PRICE";
            // Footer total of the insured values across all rows.
            this.storePriceColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.storePriceColumn.Visible = true;
            // 
            // tranFeeColumn
            // 
            this.tranFeeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.tranFeeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tranFeeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tranFeeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.tranFeeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tranFeeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "运费" (freight), bound to TRAN_FEE. It has default width and a footer Sum.
            this.tranFeeColumn.Caption = "运费";
            this.tranFeeColumn.FieldName = "TRAN_FEE";
            this.tranFeeColumn.Name = "dbTRAN_FEE";
            this.tranFeeColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.tranFeeColumn.ToolTip = "运费";
            this.tranFeeColumn.Visible = true;
            // 
            // topaymentColumn
            // 
            this.topaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.topaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.topaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.topaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.topaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.topaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "到付款" (payment on delivery), bound to TOPAYMENT.
            this.topaymentColumn.Caption = "到付款";
            this.topaymentColumn.FieldName = "TOPAYMENT";
            this.topaymentColumn.Name = "dbTOPAYMENT";
            // Footer total of the payment-on-delivery amounts.
            this.topaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.topaymentColumn.ToolTip = "到付款";
            this.topaymentColumn.Visible = true;
            this.topaymentColumn.Width = 83;
            // 
            // goodsPaymentColumn
            // 
            this.goodsPaymentColumn.AppearanceCell.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.goodsPaymentColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "代收货款" (collected goods payment), bound to GOODS_PAYMENT.
            this.goodsPaymentColumn.Caption = "代收货款";
            this.goodsPaymentColumn.FieldName = "GOODS_PAYMENT";
            this.goodsPaymentColumn.Name = "dbGOODS_PAYMENT";
            // Footer total. It is the fifth and last column in the view with a Sum summary.
            this.goodsPaymentColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.goodsPaymentColumn.ToolTip = "代收货款";
            this.goodsPaymentColumn.Visible = true;
            this.goodsPaymentColumn.Width = 91;
            // 
            // returnBillCodeColumn
            // 
            this.returnBillCodeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.returnBillCodeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnBillCodeColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.returnBillCodeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.returnBillCodeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.returnBillCodeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "回单编号" (return bill number), bound to RETURN_BILL_CODE.
            this.returnBillCodeColumn.Caption = "回单编号";
            this.returnBillCodeColumn.FieldName = "RETURN_BILL_CODE";
            this.returnBillCodeColumn.Name = "dbRETURN_BILL_CODE";
            this.returnBillCodeColumn.ToolTip = "回单编号";
            this.returnBillCodeColumn.Visible = true;
            this.returnBillCodeColumn.Width = 97;
            // 
            // takeManColumn
            // 
            this.takeManColumn.AppearanceCell.Options.UseTextOptions = true;
            this.takeManColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.takeManColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.takeManColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.takeManColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.takeManColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "揽件人" (pickup person), bound to TAKE_MAN.
            this.takeManColumn.Caption = "揽件人";
            this.takeManColumn.FieldName = "TAKE_MAN";
            this.takeManColumn.Name = "dbTAKE_MAN";
            this.takeManColumn.ToolTip = "揽件人";
            this.takeManColumn.Visible = true;
            this.takeManColumn.Width = 76;
            // 
            // remarkColumn
            // 
            this.remarkColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.remarkColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.remarkColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "备注" (remark), bound to REMARK. It sets header alignment but no cell
            // alignment, so its cells use the default.
            this.remarkColumn.Caption = "备注";
            this.remarkColumn.FieldName = "REMARK";
            this.remarkColumn.Name = "dbRemark";
            this.remarkColumn.ToolTip = "备注";
            this.remarkColumn.Visible = true;
            this.remarkColumn.Width = 93;
            // 
            // senderSmsBand
            // 
            this.senderSmsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderSmsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "短信通知寄件人" (SMS to sender). Its single column is drawn as a checkbox.
            this.senderSmsBand.Caption = "短信通知寄件人";
            this.senderSmsBand.Columns.Add(this.sendSignTypeColumn);
            this.senderSmsBand.MinWidth = 100;
            this.senderSmsBand.Name = "gridBand5";
            // The only column is 50 pixels wide, half the band's 100, so it stretches to fill the
            // band's width.
            this.senderSmsBand.Width = 100;
            // 
            // sendSignTypeColumn
            // 
            this.sendSignTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.sendSignTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSignTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.sendSignTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.sendSignTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "签收" (signed for), with tooltip "签收发寄件人" (notify sender on sign-off). The
            // checkbox editor reads SEND_SIGN_TYPE.
            this.sendSignTypeColumn.Caption = "签收";
            this.sendSignTypeColumn.ColumnEdit = this.checkEditRepository;
            this.sendSignTypeColumn.FieldName = "SEND_SIGN_TYPE";
            this.sendSignTypeColumn.Name = "dbSEND_SIGN_TYPE";
            // Read-only at column level as well as at view and editor level. The box only shows
            // the stored value.
            this.sendSignTypeColumn.OptionsColumn.ReadOnly = true;
            this.sendSignTypeColumn.ToolTip = "签收发寄件人";
            this.sendSignTypeColumn.Visible = true;
            this.sendSignTypeColumn.Width = 50;
            // 
            // checkEditRepository
            // 
            this.checkEditRepository.AutoHeight = false;
            this.checkEditRepository.Name = "repositoryItemCheckEdit1";
            // This one editor is shared by all three SMS columns. Its read-only flag applies
            // wherever it is used.
            this.checkEditRepository.ReadOnly = true;
            // A cell holding the string "1" shows checked and one holding "0" shows unchecked. The
            // bound SEND_SIGN_TYPE, DISP_RECEIVE_TYPE and DISP_DISPA_TYPE values are compared
            // against these strings.
            this.checkEditRepository.ValueChecked = "1";
            this.checkEditRepository.ValueUnchecked = "0";
            // 
            // receiverSmsBand
            // 
            this.receiverSmsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverSmsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "短信通知收件人" (SMS to receiver). It holds the pickup and dispatch notice flags.
            this.receiverSmsBand.Caption = "短信通知收件人";
            this.receiverSmsBand.Columns.Add(this.dispReceiveTypeColumn);
            this.receiverSmsBand.Columns.Add(this.dispDispaTypeColumn);
            this.receiverSmsBand.MinWidth = 200;
            this.receiverSmsBand.Name = "gridBand6";
            // 200 pixels covers two columns of 48 and 50, so both stretch to about twice their set
            // width.
            this.receiverSmsBand.Width = 200;
            // 
            // dispReceiveTypeColumn
            // 
            this.dispReceiveTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispReceiveTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispReceiveTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispReceiveTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispReceiveTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "揽件" (pickup), with tooltip "揽件发收件人" (notify receiver on pickup), bound to
            // DISP_RECEIVE_TYPE.
            this.dispReceiveTypeColumn.Caption = "揽件";
            this.dispReceiveTypeColumn.ColumnEdit = this.checkEditRepository;
            this.dispReceiveTypeColumn.FieldName = "DISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.Name = "dbDISP_RECEIVE_TYPE";
            this.dispReceiveTypeColumn.OptionsColumn.ReadOnly = true;
            this.dispReceiveTypeColumn.ToolTip = "揽件发收件人";
            this.dispReceiveTypeColumn.Visible = true;
            this.dispReceiveTypeColumn.Width = 48;
            // 
            // dispDispaTypeColumn
            // 
            this.dispDispaTypeColumn.AppearanceCell.Options.UseTextOptions = true;
            this.dispDispaTypeColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispDispaTypeColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.dispDispaTypeColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.dispDispaTypeColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "派件" (dispatch), with tooltip "派件发收件人" (notify receiver on dispatch), bound
            // to DISP_DISPA_TYPE.
            this.dispDispaTypeColumn.Caption = "派件";
            this.dispDispaTypeColumn.ColumnEdit = this.checkEditRepository;
            this.dispDispaTypeColumn.FieldName = "DISP_DISPA_TYPE";
            this.dispDispaTypeColumn.Name = "dbDISP_DISPA_TYPE";
            this.dispDispaTypeColumn.OptionsColumn.ReadOnly = true;
            this.dispDispaTypeColumn.ToolTip = "派件发收件人";
            this.dispDispaTypeColumn.Visible = true;
            this.dispDispaTypeColumn.Width = 50;
            // 
            // checkEditRepositoryAlt
            // 
            this.checkEditRepositoryAlt.AutoHeight = false;
            this.checkEditRepositoryAlt.Name = "repositoryItemCheckEdit2";
            // 
            // gridView
            // 
            this.gridView.GridControl = this.dataGrid;
            this.gridView.Name = "gridView1";
            // 
            // downloadTemplateButton
            // 
            this.downloadTemplateButton.Caption = "下载运单Excel导入模板";
            // Description is only descriptive text shown with the item. Setting it to "Ctrl+M"
            // does not bind that key combination.
            this.downloadTemplateButton.Description = "Ctrl+M";
            this.downloadTemplateButton.Glyph = GetDownloadIcon();
            this.downloadTemplateButton.Id = 12;
            this.downloadTemplateButton.Name = "btnDownLoadBillTemplate";
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 8000;
            this.toolTipController.RoundRadius = 10;
            // 
            // FrmImportDataDRARELORCustomer
            // 
            this.AllowDrop = true;
            // Layout was designed at a 7 x 14 font cell. With AutoScaleMode Font, a larger system
            // font scales every position and size above in the same ratio.
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 562);
            this.Controls.Add(this.splitContainer);
            // Loads the window icon from this form's embedded resources under the "$this.Icon"
            // key.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportDataDRARELORCustomer";
            // Title bar text says this imports a waybill Excel file.
            this.Text = "导入快递管家运单Excel";
            // UserInfo is read back from the form's resources as a BaseUserInfo object. It starts
            // with whatever was stored there, until other code replaces it.
            this.UserInfo = ((DotNet.Utilities.BaseUserInfo)(resources.GetObject("$this.UserInfo")));
            // Every close attempt, whether by button, Alt+F4 or the title bar, goes through
            // OnConfirmClose. That handler can cancel the close through its event arguments.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnConfirmClose);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            // EndInit on the split container comes before its ResumeLayout, so its panel sizes are
            // set before layout resumes.
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.autoCloseCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectAllCheck.Properties)).EndInit();
            // topPanel resumes without an immediate layout and is then laid out explicitly, so the
            // auto-sized elapsed label gets its real width.
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filePathEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditRepositoryAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            // Resumes the form's layout last, after every child has finished EndInit. Docking of
            // the split container and grid is then computed once against the final 1264 x 562
            // client size.
            this.ResumeLayout(false);
        }
    }
}
