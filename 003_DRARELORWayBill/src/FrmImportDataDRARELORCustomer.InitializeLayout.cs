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
        private DevExpress.XtraEditors.LabelControl smsBalanceLabel;
        /// <summary>
        /// First column of the "其他" (other) band. It is captioned as the goods type but bound to
        /// the GOODS_NAME field of the row source.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colGoodsType;
        /// <summary>
        /// A plain WinForms Label rather than a DevExpress LabelControl. It auto-sizes to its text,
        /// which starts as the caption "耗时:" (time taken).
        /// </summary>
        private System.Windows.Forms.Label elapsedLabel;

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
            this.smsBalanceLabel = new DevExpress.XtraEditors.LabelControl();
            this.countLabel = new DevExpress.XtraEditors.LabelControl();
            this.selectAllCheck = new DevExpress.XtraEditors.CheckEdit();
            this.topPanel = new System.Windows.Forms.Panel();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.elapsedLabel = new System.Windows.Forms.Label();
            this.browseButton = new DevExpress.XtraEditors.SimpleButton();
            this.importButton = new DevExpress.XtraEditors.SimpleButton();
            this.checkButton = new DevExpress.XtraEditors.SimpleButton();
            this.filePathEdit = new DevExpress.XtraEditors.TextEdit();
            this.hintLabel = new DevExpress.XtraEditors.LabelControl();
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.dataGrid = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.statusBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colBillCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSenderName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSenderPhone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colSenderAddress = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colImportResult = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.noteBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colReceiverName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReceiverPhone = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colReceiverAddress = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGoodsName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGoodsWeight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colGoodsVolume = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.paymentBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPayType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colFreight = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colInsuredValue = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRemark = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCreateTime = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colStatus = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.goodsBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colGoodsType = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colRowNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCourierCode = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrderNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCustomerNo = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colTotalCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNote1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNote2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNote3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colNote4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.receiverBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colNote5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEditRepository = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.senderBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colSelect = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCheckState = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.checkEditRepositoryAlt = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.helpBarItem = new DevExpress.XtraBars.BarButtonItem();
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
            this.splitContainer.Panel1.Controls.Add(this.smsBalanceLabel);
            this.splitContainer.Panel1.Controls.Add(this.countLabel);
            this.splitContainer.Panel1.Controls.Add(this.selectAllCheck);
            this.splitContainer.Panel1.Controls.Add(this.topPanel);
            this.splitContainer.Panel1.Controls.Add(this.titleLabel);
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
            // smsBalanceLabel
            // 
            this.smsBalanceLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            // Placed at y 13, one pixel below the caption label at y 12.
            this.smsBalanceLabel.Location = new System.Drawing.Point(563, 13);
            this.smsBalanceLabel.Name = "lblSmsRemaingCount";
            this.smsBalanceLabel.Size = new System.Drawing.Size(7, 14);
            this.smsBalanceLabel.TabIndex = 20;
            // The starting value shown before any handler updates it.
            this.smsBalanceLabel.Text = "0";
            // 
            // countLabel
            // 
            this.countLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            // Static caption "短信余额:" (SMS balance). It only labels the number shown to its right.
            this.countLabel.Location = new System.Drawing.Point(508, 12);
            this.countLabel.Name = "labelControl3";
            this.countLabel.Size = new System.Drawing.Size(52, 14);
            this.countLabel.TabIndex = 19;
            this.countLabel.Text = "短信余额:";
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
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.elapsedLabel);
            this.topPanel.Controls.Add(this.browseButton);
            this.topPanel.Controls.Add(this.importButton);
            this.topPanel.Controls.Add(this.checkButton);
            this.topPanel.Controls.Add(this.filePathEdit);
            this.topPanel.Controls.Add(this.hintLabel);
            // At y 32, the strip sits below the red warning caption at y 12, and its 42-pixel
            // height ends at 74. That is inside Panel1's 78 pixels.
            this.topPanel.Location = new System.Drawing.Point(12, 32);
            this.topPanel.Name = "panel1";
            this.topPanel.Size = new System.Drawing.Size(1240, 42);
            this.topPanel.TabIndex = 3;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(796, 10);
            // Shows "打开Excel文件" (open Excel file). It is the second button from the right at x
            // 796.
            this.closeButton.Name = "btnOpenFile";
            this.closeButton.Size = new System.Drawing.Size(85, 22);
            this.closeButton.TabIndex = 188;
            this.closeButton.Text = "打开Excel文件";
            // A click runs OnLoadFileClick.
            this.closeButton.Click += new System.EventHandler(this.OnLoadFileClick);
            // 
            // elapsedLabel
            // 
            this.elapsedLabel.AutoSize = true;
            // Auto-sizes from x 963, to the right of all four buttons. The longest button ends at
            // 887 + 70 = 957.
            this.elapsedLabel.Location = new System.Drawing.Point(963, 14);
            this.elapsedLabel.Name = "lblTime";
            this.elapsedLabel.Size = new System.Drawing.Size(35, 14);
            this.elapsedLabel.TabIndex = 187;
            this.elapsedLabel.Text = "耗时:";
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(887, 10);
            // The rightmost button, captioned "关闭(&Q)" (close). The ampersand makes Alt+Q press it
            // from the keyboard.
            this.browseButton.Name = "btnClose";
            this.browseButton.Size = new System.Drawing.Size(70, 22);
            this.browseButton.TabIndex = 186;
            this.browseButton.Text = "关闭(&Q)";
            // A click runs OnImportButtonClick.
            this.browseButton.Click += new System.EventHandler(this.OnImportButtonClick);
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(715, 10);
            // Captioned "保存数据(&S)" (save data). Alt+S presses it.
            this.importButton.Name = "btnSave";
            this.importButton.Size = new System.Drawing.Size(75, 22);
            this.importButton.TabIndex = 185;
            this.importButton.Text = "保存数据(&S)";
            // A click runs ImportBills.
            this.importButton.Click += new System.EventHandler(this.ImportBills);
            // 
            // checkButton
            // 
            this.checkButton.Location = new System.Drawing.Point(637, 10);
            // Captioned "浏览...(&O)" (browse). It sits directly right of the path box: the box runs
            // from x 70 to 70 + 561 = 631, and the button starts at 637.
            this.checkButton.Name = "btnOpenExcel";
            this.checkButton.Size = new System.Drawing.Size(70, 22);
            this.checkButton.TabIndex = 184;
            this.checkButton.Text = "浏览...(&O)";
            // A click runs SelectTemplateFile.
            this.checkButton.Click += new System.EventHandler(this.SelectTemplateFile);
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
            // hintLabel
            // 
            this.hintLabel.Appearance.ForeColor = System.Drawing.Color.Black;
            // Static caption "Excel文件:" (Excel file) to the left of the path box.
            this.hintLabel.Location = new System.Drawing.Point(7, 14);
            this.hintLabel.Name = "labelControl4";
            this.hintLabel.Size = new System.Drawing.Size(56, 14);
            this.hintLabel.TabIndex = 4;
            this.hintLabel.Text = "Excel文件:";
            // 
            // titleLabel
            // 
            this.titleLabel.Appearance.ForeColor = System.Drawing.Color.Red;
            // Red text at the very top of Panel1, outside the bordered strip.
            this.titleLabel.Location = new System.Drawing.Point(16, 12);
            this.titleLabel.Name = "labelControl1";
            this.titleLabel.Size = new System.Drawing.Size(487, 14);
            this.titleLabel.TabIndex = 0;
            // Warns that the Excel columns must match the template or the import may fail, and
            // that at most 20000 rows are imported at a time. The limit is only stated here;
            // nothing in this method enforces it.
            this.titleLabel.Text = "请注意导入的Excel数据字段和Excel模板一致，否则可能无法导入，一次最多导入20000条！";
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
            this.statusBand,
            this.noteBand,
            this.paymentBand,
            this.goodsBand,
            this.receiverBand,
            this.senderBand});
            // This registers every column with the view. Which band a column appears in, and its
            // order inside that band, come from each band's Columns.Add calls, not from the order
            // of this array.
            this.bandedGridView.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colBillCode,
            this.colSenderName,
            this.colSenderPhone,
            this.colSenderAddress,
            this.colImportResult,
            this.colReceiverName,
            this.colReceiverPhone,
            this.colReceiverAddress,
            this.colGoodsName,
            this.colGoodsWeight,
            this.colGoodsVolume,
            this.colPayType,
            this.colFreight,
            this.colInsuredValue,
            this.colRemark,
            this.colCreateTime,
            this.colStatus,
            this.colGoodsType,
            this.colOrderNo,
            this.colCourierCode,
            this.colCustomerNo,
            this.colTotalCount,
            this.colNote1,
            this.colNote2,
            this.colNote3,
            this.colNote5,
            this.colSelect,
            this.colCheckState,
            this.colRowNo,
            this.colNote4});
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
            // statusBand
            // 
            this.statusBand.AppearanceHeader.Options.UseTextOptions = true;
            this.statusBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "基本信息" (basic info). It groups the ID, waybill number, send date, send site
            // and order type columns.
            this.statusBand.Caption = "基本信息";
            this.statusBand.Columns.Add(this.colBillCode);
            this.statusBand.Columns.Add(this.colSenderName);
            this.statusBand.Columns.Add(this.colSenderPhone);
            this.statusBand.Columns.Add(this.colSenderAddress);
            this.statusBand.Columns.Add(this.colImportResult);
            // Fixed to the left, this band stays in view while the other five scroll horizontally.
            this.statusBand.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            // The band cannot be sized narrower than 330 pixels.
            this.statusBand.MinWidth = 330;
            this.statusBand.Name = "gridBand1";
            // 395 is exactly the sum of its visible columns: 107 + 107 + 116 + 65. The ID column
            // is not counted because it is not visible.
            this.statusBand.Width = 395;
            // 
            // colBillCode
            // 
            this.colBillCode.AppearanceCell.Options.UseTextOptions = true;
            this.colBillCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillCode.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colBillCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colBillCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBillCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "序号" (serial number), bound to ID and read-only.
            this.colBillCode.Caption = "序号";
            this.colBillCode.FieldName = "ID";
            this.colBillCode.Name = "dbID";
            this.colBillCode.OptionsColumn.ReadOnly = true;
            // This column has no Visible = true line, so it starts hidden. Its 20-pixel width
            // applies only if the user shows it, for example through the customization form.
            this.colBillCode.Width = 20;
            // 
            // colSenderName
            // 
            this.colSenderName.AppearanceCell.Options.UseTextOptions = true;
            this.colSenderName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderName.AppearanceHeader.Options.UseTextOptions = true;
            this.colSenderName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "运单编号" (waybill number), bound to BILL_CODE.
            this.colSenderName.Caption = "运单编号";
            this.colSenderName.FieldName = "BILL_CODE";
            this.colSenderName.Name = "dbBILL_CODE";
            this.colSenderName.Visible = true;
            this.colSenderName.Width = 107;
            // 
            // colSenderPhone
            // 
            this.colSenderPhone.AppearanceCell.Options.UseTextOptions = true;
            this.colSenderPhone.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.colSenderPhone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderPhone.Caption = "寄件时间";
            // Together with FormatType DateTime, this shows the SEND_DATE value as year-month-day
            // only and drops any time part. The stored value keeps its time.
            this.colSenderPhone.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.colSenderPhone.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colSenderPhone.FieldName = "SEND_DATE";
            this.colSenderPhone.Name = "dbSEND_DATE";
            this.colSenderPhone.ToolTip = "寄件时间";
            this.colSenderPhone.Visible = true;
            this.colSenderPhone.Width = 107;
            // 
            // colSenderAddress
            // 
            this.colSenderAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colSenderAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSenderAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colSenderAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件网点" (sending site), bound to SEND_SITE.
            this.colSenderAddress.Caption = "寄件网点";
            this.colSenderAddress.FieldName = "SEND_SITE";
            this.colSenderAddress.Name = "dbSEND_SITE";
            this.colSenderAddress.ToolTip = "寄件网点";
            this.colSenderAddress.Visible = true;
            this.colSenderAddress.Width = 116;
            // 
            // colImportResult
            // 
            this.colImportResult.AppearanceCell.Options.UseTextOptions = true;
            this.colImportResult.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colImportResult.AppearanceHeader.Options.UseTextOptions = true;
            this.colImportResult.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "订单类型" (order type), bound to ORDER_TYPE. The text shown may be rewritten by
            // the CustomColumnDisplayText handler.
            this.colImportResult.Caption = "订单类型";
            this.colImportResult.FieldName = "ORDER_TYPE";
            this.colImportResult.Name = "dbORDER_TYPE";
            this.colImportResult.Visible = true;
            this.colImportResult.Width = 65;
            // 
            // noteBand
            // 
            this.noteBand.AppearanceHeader.Options.UseTextOptions = true;
            this.noteBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件人信息" (sender info). It holds the sender's name, phone, province, city,
            // county and detailed address.
            this.noteBand.Caption = "寄件人信息";
            this.noteBand.Columns.Add(this.colReceiverName);
            this.noteBand.Columns.Add(this.colReceiverPhone);
            this.noteBand.Columns.Add(this.colReceiverAddress);
            this.noteBand.Columns.Add(this.colGoodsName);
            this.noteBand.Columns.Add(this.colGoodsWeight);
            this.noteBand.Columns.Add(this.colGoodsVolume);
            this.noteBand.MinWidth = 520;
            this.noteBand.Name = "gridBand2";
            // Its columns add up to 55 + 119 + 54 + 54 + 54 + 182 = 518, two pixels short of the
            // band's 520. The band still lays out at 520.
            this.noteBand.Width = 520;
            // 
            // colReceiverName
            // 
            this.colReceiverName.AppearanceCell.Options.UseTextOptions = true;
            this.colReceiverName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colReceiverName.AppearanceHeader.Options.UseTextOptions = true;
            this.colReceiverName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件人" (sender), bound to SEND_MAN.
            this.colReceiverName.Caption = "寄件人";
            this.colReceiverName.FieldName = "SEND_MAN";
            this.colReceiverName.Name = "dbSEND_MAN";
            this.colReceiverName.ToolTip = "寄件人";
            this.colReceiverName.Visible = true;
            this.colReceiverName.Width = 55;
            // 
            // colReceiverPhone
            // 
            this.colReceiverPhone.AppearanceCell.Options.UseTextOptions = true;
            this.colReceiverPhone.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colReceiverPhone.AppearanceHeader.Options.UseTextOptions = true;
            this.colReceiverPhone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "寄件电话" (sender phone), bound to SEND_PHONE.
            this.colReceiverPhone.Caption = "寄件电话";
            this.colReceiverPhone.FieldName = "SEND_PHONE";
            this.colReceiverPhone.Name = "dbSEND_PHONE";
            this.colReceiverPhone.ToolTip = "寄件电话";
            this.colReceiverPhone.Visible = true;
            this.colReceiverPhone.Width = 119;
            // 
            // colReceiverAddress
            // 
            this.colReceiverAddress.AppearanceCell.Options.UseTextOptions = true;
            this.colReceiverAddress.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colReceiverAddress.AppearanceHeader.Options.UseTextOptions = true;
            this.colReceiverAddress.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colReceiverAddress.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // The caption "省份" (province) repeats in the receiver band. The tooltip "寄件省份" tells
            // the two apart as the sender's province.
            this.colReceiverAddress.Caption = "省份";
            this.colReceiverAddress.FieldName = "SEND_PROVINCE";
            this.colReceiverAddress.Name = "dbSEND_PROVINCE";
            this.colReceiverAddress.ToolTip = "寄件省份";
            this.colReceiverAddress.Visible = true;
            this.colReceiverAddress.Width = 54;
            // 
            // colGoodsName
            // 
            this.colGoodsName.AppearanceCell.Options.UseTextOptions = true;
            this.colGoodsName.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsName.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colGoodsName.AppearanceHeader.Options.UseTextOptions = true;
            this.colGoodsName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsName.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "城市" (city) with tooltip "寄件城市" (sender city), bound to SEND_CITY.
            this.colGoodsName.Caption = "城市";
            this.colGoodsName.FieldName = "SEND_CITY";
            this.colGoodsName.Name = "dbSEND_CITY";
            this.colGoodsName.ToolTip = "寄件城市";
            this.colGoodsName.Visible = true;
            this.colGoodsName.Width = 54;
            // 
            // colGoodsWeight
            // 
            this.colGoodsWeight.AppearanceCell.Options.UseTextOptions = true;
            this.colGoodsWeight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsWeight.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colGoodsWeight.AppearanceHeader.Options.UseTextOptions = true;
            this.colGoodsWeight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsWeight.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "区县" (county) with tooltip "寄件区县" (sender county), bound to SEND_COUNTY.
            this.colGoodsWeight.Caption = "区县";
            this.colGoodsWeight.FieldName = "SEND_COUNTY";
            this.colGoodsWeight.Name = "dbSEND_COUNTY";
            this.colGoodsWeight.ToolTip = "寄件区县";
            this.colGoodsWeight.Visible = true;
            this.colGoodsWeight.Width = 54;
            // 
            // colGoodsVolume
            // 
            this.colGoodsVolume.Caption = "详细地址";
            this.colGoodsVolume.FieldName = "LOAD_DEPARTURE";
            this.colGoodsVolume.Name = "dbLOAD_DEPARTURE";
            this.colGoodsVolume.ToolTip = "寄件详细地址";
            this.colGoodsVolume.Visible = true;
            this.colGoodsVolume.Width = 182;
            // 
            // paymentBand
            // 
            this.paymentBand.AppearanceHeader.Options.UseTextOptions = true;
            this.paymentBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "收件人信息" (receiver info). It holds the receiver's name, phone, province,
            // city, county and detailed address.
            this.paymentBand.Caption = "收件人信息";
            this.paymentBand.Columns.Add(this.colPayType);
            this.paymentBand.Columns.Add(this.colFreight);
            this.paymentBand.Columns.Add(this.colInsuredValue);
            this.paymentBand.Columns.Add(this.colRemark);
            this.paymentBand.Columns.Add(this.colCreateTime);
            this.paymentBand.Columns.Add(this.colStatus);
            this.paymentBand.MinWidth = 520;
            this.paymentBand.Name = "gridBand3";
            // 520 matches its columns exactly: 61 + 116 + 61 + 61 + 73 + 148 = 520.
            this.paymentBand.Width = 520;
            // 
            // colPayType
            // 
            this.colPayType.AppearanceCell.Options.UseTextOptions = true;
            this.colPayType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPayType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colPayType.AppearanceHeader.Options.UseTextOptions = true;
            this.colPayType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPayType.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "收件人" (receiver), bound to RECEIVE_MAN.
            this.colPayType.Caption = "收件人";
            this.colPayType.FieldName = "RECEIVE_MAN";
            this.colPayType.Name = "dbRECEIVE_MAN";
            this.colPayType.ToolTip = "收件人";
            this.colPayType.Visible = true;
            this.colPayType.Width = 61;
            // 
            // colFreight
            // 
            this.colFreight.AppearanceCell.Options.UseTextOptions = true;
            this.colFreight.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFreight.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colFreight.AppearanceHeader.Options.UseTextOptions = true;
            this.colFreight.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colFreight.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "收件电话" (receiver phone), bound to RECEIVE_PHONE.
            this.colFreight.Caption = "收件电话";
            this.colFreight.FieldName = "RECEIVE_PHONE";
            this.colFreight.Name = "dbRECEIVE_PHONE";
            this.colFreight.ToolTip = "收件电话";
            this.colFreight.Visible = true;
            this.colFreight.Width = 116;
            // 
            // colInsuredValue
            // 
            this.colInsuredValue.AppearanceCell.Options.UseTextOptions = true;
            this.colInsuredValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInsuredValue.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colInsuredValue.AppearanceHeader.Options.UseTextOptions = true;
            this.colInsuredValue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colInsuredValue.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "省份" with tooltip "收件省份" (receiver province), bound to RECEIVE_PROVINCE.
            this.colInsuredValue.Caption = "省份";
            this.colInsuredValue.FieldName = "RECEIVE_PROVINCE";
            this.colInsuredValue.Name = "dbRECEIVE_PROVINCE";
            this.colInsuredValue.ToolTip = "收件省份";
            this.colInsuredValue.Visible = true;
            this.colInsuredValue.Width = 61;
            // 
            // colRemark
            // 
            this.colRemark.AppearanceCell.Options.UseTextOptions = true;
            this.colRemark.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRemark.AppearanceHeader.Options.UseTextOptions = true;
            this.colRemark.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRemark.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "城市" with tooltip "收件城市" (receiver city), bound to RECEIVE_CITY.
            this.colRemark.Caption = "城市";
            this.colRemark.FieldName = "RECEIVE_CITY";
            this.colRemark.Name = "dbRECEIVE_CITY";
            this.colRemark.ToolTip = "收件城市";
            this.colRemark.Visible = true;
            this.colRemark.Width = 61;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AppearanceCell.Options.UseTextOptions = true;
            this.colCreateTime.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreateTime.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCreateTime.AppearanceHeader.Options.UseTextOptions = true;
            this.colCreateTime.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCreateTime.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "区县" with tooltip "收件区县" (receiver county), bound to RECEIVE_COUNTY.
            this.colCreateTime.Caption = "区县";
            this.colCreateTime.FieldName = "RECEIVE_COUNTY";
            this.colCreateTime.Name = "dbRECEIVE_COUNTY";
            this.colCreateTime.ToolTip = "收件区县";
            this.colCreateTime.Visible = true;
            this.colCreateTime.Width = 73;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "详细地址";
            this.colStatus.FieldName = "LOAD_DESTINATION";
            this.colStatus.Name = "dbLOAD_DESTINATION";
            this.colStatus.ToolTip = "收件详细地址";
            this.colStatus.Visible = true;
            this.colStatus.Width = 148;
            // 
            // goodsBand
            // 
            this.goodsBand.AppearanceHeader.Options.UseTextOptions = true;
            this.goodsBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "其他" (other). It holds goods type, piece count, weight, insured value,
            // freight, to-pay amount, collection amount, return bill code, pickup person and
            // remark.
            this.goodsBand.Caption = "其他";
            this.goodsBand.Columns.Add(this.colGoodsType);
            this.goodsBand.Columns.Add(this.colRowNo);
            this.goodsBand.Columns.Add(this.colCourierCode);
            this.goodsBand.Columns.Add(this.colOrderNo);
            this.goodsBand.Columns.Add(this.colCustomerNo);
            this.goodsBand.Columns.Add(this.colTotalCount);
            this.goodsBand.Columns.Add(this.colNote1);
            this.goodsBand.Columns.Add(this.colNote2);
            this.goodsBand.Columns.Add(this.colNote3);
            this.goodsBand.Columns.Add(this.colNote4);
            // The band cannot shrink below 650 pixels. Its set width of 800 is the widest of the
            // six bands.
            this.goodsBand.MinWidth = 650;
            this.goodsBand.Name = "gridBand4";
            // Counting 75 pixels, the default column width, for the three unsized columns: 66 + 75
            // + 69 + 75 + 75 + 83 + 91 + 97 + 76 + 93 = 800.
            this.goodsBand.Width = 800;
            // 
            // colGoodsType
            // 
            this.colGoodsType.AppearanceCell.Options.UseTextOptions = true;
            this.colGoodsType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsType.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colGoodsType.AppearanceHeader.Options.UseTextOptions = true;
            this.colGoodsType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colGoodsType.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colGoodsType.Caption = "物品类型";
            this.colGoodsType.FieldName = "GOODS_NAME";
            this.colGoodsType.Name = "dbGOODS_NAME";
            this.colGoodsType.ToolTip = "物品类型";
            this.colGoodsType.Visible = true;
            this.colGoodsType.Width = 66;
            // 
            // colRowNo
            // 
            this.colRowNo.AppearanceCell.Options.UseTextOptions = true;
            this.colRowNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRowNo.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colRowNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colRowNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colRowNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "件数" (piece count), bound to INER_NUM. It sets no Width, so it takes the
            // default.
            this.colRowNo.Caption = "件数";
            this.colRowNo.FieldName = "INER_NUM";
            this.colRowNo.Name = "dbINER_NUM";
            this.colRowNo.Visible = true;
            // 
            // colCourierCode
            // 
            this.colCourierCode.AppearanceCell.Options.UseTextOptions = true;
            this.colCourierCode.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCourierCode.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCourierCode.AppearanceHeader.Options.UseTextOptions = true;
            this.colCourierCode.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCourierCode.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "重量" (weight), bound to FEE_WEIGHT.
            this.colCourierCode.Caption = "重量";
            this.colCourierCode.FieldName = "FEE_WEIGHT";
            this.colCourierCode.Name = "dbFEE_WEIGHT";
            // The Sum item puts the column total in the footer, for example 1.5 and 2 give 3.5. It
            // works only if the field is numeric, and it updates when the bound rows change.
            this.colCourierCode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colCourierCode.ToolTip = "重量";
            this.colCourierCode.Visible = true;
            this.colCourierCode.Width = 69;
            // 
            // colOrderNo
            // 
            this.colOrderNo.AppearanceCell.Options.UseTextOptions = true;
            this.colOrderNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOrderNo.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colOrderNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colOrderNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOrderNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "保价金额" (insured value), bound to STORE_PRICE. It sets neither Width nor
            // ToolTip.
            this.colOrderNo.Caption = "保价金额";
            this.colOrderNo.FieldName = "STORE_PRICE";
            this.colOrderNo.Name = "dbSTORE_PRICE";
            // Footer total of the insured values across all rows.
            this.colOrderNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colOrderNo.Visible = true;
            // 
            // colCustomerNo
            // 
            this.colCustomerNo.AppearanceCell.Options.UseTextOptions = true;
            this.colCustomerNo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomerNo.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colCustomerNo.AppearanceHeader.Options.UseTextOptions = true;
            this.colCustomerNo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCustomerNo.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "运费" (freight), bound to TRAN_FEE. It has default width and a footer Sum.
            this.colCustomerNo.Caption = "运费";
            this.colCustomerNo.FieldName = "TRAN_FEE";
            this.colCustomerNo.Name = "dbTRAN_FEE";
            this.colCustomerNo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colCustomerNo.ToolTip = "运费";
            this.colCustomerNo.Visible = true;
            // 
            // colTotalCount
            // 
            this.colTotalCount.AppearanceCell.Options.UseTextOptions = true;
            this.colTotalCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalCount.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTotalCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colTotalCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colTotalCount.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "到付款" (payment on delivery), bound to TOPAYMENT.
            this.colTotalCount.Caption = "到付款";
            this.colTotalCount.FieldName = "TOPAYMENT";
            this.colTotalCount.Name = "dbTOPAYMENT";
            // Footer total of the payment-on-delivery amounts.
            this.colTotalCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colTotalCount.ToolTip = "到付款";
            this.colTotalCount.Visible = true;
            this.colTotalCount.Width = 83;
            // 
            // colNote1
            // 
            this.colNote1.AppearanceCell.Options.UseTextOptions = true;
            this.colNote1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNote1.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "代收货款" (collected goods payment), bound to GOODS_PAYMENT.
            this.colNote1.Caption = "代收货款";
            this.colNote1.FieldName = "GOODS_PAYMENT";
            this.colNote1.Name = "dbGOODS_PAYMENT";
            // Footer total. It is the fifth and last column in the view with a Sum summary.
            this.colNote1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            this.colNote1.ToolTip = "代收货款";
            this.colNote1.Visible = true;
            this.colNote1.Width = 91;
            // 
            // colNote2
            // 
            this.colNote2.AppearanceCell.Options.UseTextOptions = true;
            this.colNote2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNote2.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "回单编号" (return bill number), bound to RETURN_BILL_CODE.
            this.colNote2.Caption = "回单编号";
            this.colNote2.FieldName = "RETURN_BILL_CODE";
            this.colNote2.Name = "dbRETURN_BILL_CODE";
            this.colNote2.ToolTip = "回单编号";
            this.colNote2.Visible = true;
            this.colNote2.Width = 97;
            // 
            // colNote3
            // 
            this.colNote3.AppearanceCell.Options.UseTextOptions = true;
            this.colNote3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote3.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colNote3.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote3.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "揽件人" (pickup person), bound to TAKE_MAN.
            this.colNote3.Caption = "揽件人";
            this.colNote3.FieldName = "TAKE_MAN";
            this.colNote3.Name = "dbTAKE_MAN";
            this.colNote3.ToolTip = "揽件人";
            this.colNote3.Visible = true;
            this.colNote3.Width = 76;
            // 
            // colNote4
            // 
            this.colNote4.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote4.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "备注" (remark), bound to REMARK. It sets header alignment but no cell
            // alignment, so its cells use the default.
            this.colNote4.Caption = "备注";
            this.colNote4.FieldName = "REMARK";
            this.colNote4.Name = "dbRemark";
            this.colNote4.ToolTip = "备注";
            this.colNote4.Visible = true;
            this.colNote4.Width = 93;
            // 
            // receiverBand
            // 
            this.receiverBand.AppearanceHeader.Options.UseTextOptions = true;
            this.receiverBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "短信通知寄件人" (SMS to sender). Its single column is drawn as a checkbox.
            this.receiverBand.Caption = "短信通知寄件人";
            this.receiverBand.Columns.Add(this.colNote5);
            this.receiverBand.MinWidth = 100;
            this.receiverBand.Name = "gridBand5";
            // The only column is 50 pixels wide, half the band's 100, so it stretches to fill the
            // band's width.
            this.receiverBand.Width = 100;
            // 
            // colNote5
            // 
            this.colNote5.AppearanceCell.Options.UseTextOptions = true;
            this.colNote5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote5.AppearanceHeader.Options.UseTextOptions = true;
            this.colNote5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colNote5.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "签收" (signed for), with tooltip "签收发寄件人" (notify sender on sign-off). The
            // checkbox editor reads SEND_SIGN_TYPE.
            this.colNote5.Caption = "签收";
            this.colNote5.ColumnEdit = this.checkEditRepository;
            this.colNote5.FieldName = "SEND_SIGN_TYPE";
            this.colNote5.Name = "dbSEND_SIGN_TYPE";
            // Read-only at column level as well as at view and editor level. The box only shows
            // the stored value.
            this.colNote5.OptionsColumn.ReadOnly = true;
            this.colNote5.ToolTip = "签收发寄件人";
            this.colNote5.Visible = true;
            this.colNote5.Width = 50;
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
            // senderBand
            // 
            this.senderBand.AppearanceHeader.Options.UseTextOptions = true;
            this.senderBand.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Caption "短信通知收件人" (SMS to receiver). It holds the pickup and dispatch notice flags.
            this.senderBand.Caption = "短信通知收件人";
            this.senderBand.Columns.Add(this.colSelect);
            this.senderBand.Columns.Add(this.colCheckState);
            this.senderBand.MinWidth = 200;
            this.senderBand.Name = "gridBand6";
            // 200 pixels covers two columns of 48 and 50, so both stretch to about twice their set
            // width.
            this.senderBand.Width = 200;
            // 
            // colSelect
            // 
            this.colSelect.AppearanceCell.Options.UseTextOptions = true;
            this.colSelect.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSelect.AppearanceHeader.Options.UseTextOptions = true;
            this.colSelect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSelect.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "揽件" (pickup), with tooltip "揽件发收件人" (notify receiver on pickup), bound to
            // DISP_RECEIVE_TYPE.
            this.colSelect.Caption = "揽件";
            this.colSelect.ColumnEdit = this.checkEditRepository;
            this.colSelect.FieldName = "DISP_RECEIVE_TYPE";
            this.colSelect.Name = "dbDISP_RECEIVE_TYPE";
            this.colSelect.OptionsColumn.ReadOnly = true;
            this.colSelect.ToolTip = "揽件发收件人";
            this.colSelect.Visible = true;
            this.colSelect.Width = 48;
            // 
            // colCheckState
            // 
            this.colCheckState.AppearanceCell.Options.UseTextOptions = true;
            this.colCheckState.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheckState.AppearanceHeader.Options.UseTextOptions = true;
            this.colCheckState.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCheckState.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            // Caption "派件" (dispatch), with tooltip "派件发收件人" (notify receiver on dispatch), bound
            // to DISP_DISPA_TYPE.
            this.colCheckState.Caption = "派件";
            this.colCheckState.ColumnEdit = this.checkEditRepository;
            this.colCheckState.FieldName = "DISP_DISPA_TYPE";
            this.colCheckState.Name = "dbDISP_DISPA_TYPE";
            this.colCheckState.OptionsColumn.ReadOnly = true;
            this.colCheckState.ToolTip = "派件发收件人";
            this.colCheckState.Visible = true;
            this.colCheckState.Width = 50;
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
            // helpBarItem
            // 
            this.helpBarItem.Caption = "下载运单Excel导入模板";
            // Description is only descriptive text shown with the item. Setting it to "Ctrl+M"
            // does not bind that key combination.
            this.helpBarItem.Description = "Ctrl+M";
            this.helpBarItem.Glyph = GetDownloadIcon();
            this.helpBarItem.Id = 12;
            this.helpBarItem.Name = "btnDownLoadBillTemplate";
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
