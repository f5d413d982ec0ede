/*
 * Lets the user filter and page through weight records from the loadometer service, open a
 * tare-saving dialog for one record, and watch two live video feeds. SearchCondition turns the
 * filter controls into a WeightRequest. BingDataSourse sends it to GetWeightListByTare, binds the
 * returned page to dgvHuiPi and writes the total labels. The search and pager handlers then enable
 * or grey out the four page buttons. The current and total page numbers are kept only as "N页" text
 * in lblCurrentPage and lblTotalPage, which the pager handlers parse back. Switching the video
 * radio on logs into two devices through CHCNetSDK and plays into panelVideo1 and panelVideo2.
 * Dispose or switching off releases those sessions, and a helper prunes old backup picture
 * folders.
 */
namespace DRARELOR.TruckWeight
{
    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraSplashScreen;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;
    using DRARELOR.TruckWeight.Model;
    using DRARELOR.TruckWeight.Utilities;

    public class FrmHuiPi : Form
    {
        private static readonly List<Dictionary<string, bool>> CkDefaultValues = new List<Dictionary<string, bool>>();
        /// <summary>
        /// Preview handles returned by NET_DVR_RealPlay_V40 for the two panels. -1 means no preview
        /// is running, and both Dispose and the video-off branch only stop a handle that is not
        /// negative.
        /// </summary>
        private int m_lRealHandle1 = -1;
        private int m_lRealHandle2 = -1;
        /// <summary>
        /// Channel numbers read from configuration each time the video radio changes. They are
        /// parsed as short before a preview starts, and are handed to FrmSaveHuiPi through
        /// ParamterEntity.
        /// </summary>
        public string Chanel1 = string.Empty;
        public string Chanel2 = string.Empty;
        private IContainer components;
        private DataGridViewTextBoxColumn CreateBy;
        private DataGridViewTextBoxColumn CreateOnStr;
        private Button btnFirstPage;
        private Button btnLastPage;
        private Button btnNextPage;
        private Button btnPrePage;
        private Button btnSearch;
        private ComboBox cmbInserType;
        private ComboBox cmbTruckType;
        private DateTimePicker dtpEnd;
        private DateTimePicker dtpStart;
        private DataGridView dgvHuiPi;
        private DataGridViewTextBoxColumn GrossWeight;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridView gridSearchSite;
        private GridControl gcSearchCenter;
        private GridView gvSearchCenter;
        private DataGridViewTextBoxColumn Id;
        private DataGridViewTextBoxColumn InserTypeStr;
        private Label lblCenterId;
        private LabelControl lblCenter;
        private LabelControl lblInsertType;
        private LabelControl lblStart;
        private Label lblCurrentPage;
        private LabelControl lblEnd;
        private Label lblSiteId;
        private LabelControl lblSite;
        private LabelControl lblTruckNumber;
        private LabelControl lblTruckType;
        private LabelControl lblVideo;
        private Label lblTotalCount;
        private Label lblTotalPage;
        /// <summary>
        /// One service instance serves both the weight-page query and the site lookup behind the
        /// site search popup.
        /// </summary>
        private LoadometerService loadometerService = new LoadometerService();
        private DataGridViewTextBoxColumn NetWeight;
        private DataGridViewTextBoxColumn OwnerCenter;
        private DataGridViewTextBoxColumn OwnerSite;
        private DataGridViewTextBoxColumn OwnerSiteId;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel panelVideo2;
        private Panel panelVideo1;
        private DataGridViewTextBoxColumn RecordDateStr;
        private DataGridViewTextBoxColumn RecordSite;
        private DataGridViewTextBoxColumn TareWeight;
        private DataGridViewTextBoxColumn TruckId;
        private DataGridViewTextBoxColumn TruckNumber;
        private DataGridViewTextBoxColumn TruckTypeStr;
        private TextBox txtTruckNumber;
        public ButtonEdit txtCenter;
        public ButtonEdit txtSite;
        private Label label1;
        private Label label3;
        private Label label5;
        private Label label6;
        private SplashScreenManager splashScreen;
        private RadioGroup radioListVideo;
        /// <summary>
        /// Session ids from NET_DVR_Login_V30 for the two devices, or -1 when not logged in. They
        /// are passed to FrmSaveHuiPi, which therefore receives -1 while video is off.
        /// </summary>
        private int userId = -1;
        private int userId2 = -1;
        private GridControl gcSearchSite;
        /// <summary>
        /// The constructor fixes the center filter, fills both combo boxes, greys out the pager,
        /// adds the operation button column, initialises the video SDK and finally sets the video
        /// radio, which can start the feeds.
        /// </summary>
        public FrmHuiPi()
        {
            this.InitializeComponent();
            // The center is pinned to the logged-in user's company and the box is disabled.
            // lblCenterId is a hidden holder for the id that SearchCondition reads.
            this.lblCenterId.Text = BaseSystemInfo.UserInfo.CompanyId;
            this.txtCenter.Text = BaseSystemInfo.UserInfo.CompanyName;
            this.txtCenter.Enabled = false;
            this.lblSiteId.Visible = false;
            this.lblCenterId.Visible = false;
            // Only the start date is reset to today. dtpEnd keeps whatever date it opens with, and
            // its custom format always shows 23:59:59.
            this.dtpStart.Text = DateTime.Now.ToString("yyyy-MM-dd 00:00:00");
            List<ListItem> list = new List<ListItem>();
            // Each ListItem shows Key in the drop-down, while Value is the code SearchCondition
            // sends. The first entry in both lists carries an empty Value.
            list.Add(new ListItem("全部", ""));
            list.Add(new ListItem("出港", "0"));
            list.Add(new ListItem("进港", "1"));
            List<ListItem> source = list;
            this.cmbInserType.DataSource = source;
            this.cmbInserType.DisplayMember = "Key";
            this.cmbInserType.ValueMember = "Value";
            this.cmbInserType.SelectedIndex = 0;
            List<ListItem> list3 = new List<ListItem>();
            list3.Add(new ListItem("全部", ""));
            list3.Add(new ListItem("计费班车", "0"));
            list3.Add(new ListItem("网络班车", "1"));
            List<ListItem> list4 = list3;
            this.cmbTruckType.DataSource = list4;
            this.cmbTruckType.DisplayMember = "Key";
            this.cmbTruckType.ValueMember = "Value";
            this.cmbTruckType.SelectedIndex = 0;
            // No page is loaded yet, so all four pager buttons start disabled and grey. The search
            // handlers re-enable them according to TotalPage.
            this.btnFirstPage.Enabled = false;
            this.btnFirstPage.BackColor = Color.LightGray;
            this.btnPrePage.Enabled = false;
            this.btnPrePage.BackColor = Color.LightGray;
            this.btnLastPage.Enabled = false;
            this.btnLastPage.BackColor = Color.LightGray;
            this.btnNextPage.Enabled = false;
            this.btnNextPage.BackColor = Color.LightGray;
            // With auto-generation off, only the fifteen designer columns bind, each by its
            // DataPropertyName, plus the button column added below.
            this.dgvHuiPi.AutoGenerateColumns = false;
            this.dgvHuiPi.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The button column has no bound data, so NullValue supplies the caption shown in
            // every cell. Its Name is the key that dgvHuiPi_CellContentClick checks.
            DataGridViewButtonColumn column = new DataGridViewButtonColumn();
            column.Name = "btnHuiPi";
            column.HeaderText = "操作";
            column.DefaultCellStyle.NullValue = "回皮";
            this.dgvHuiPi.Columns.Add(column);
            this.dgvHuiPi.AllowUserToOrderColumns = true;
            // The button column is last in the collection. With 15 designer columns plus this one,
            // ColumnCount is 16 and index 15 is moved to display position 0 and frozen. Its Index
            // stays 15, so the data cells 0 to 4 keep their positions.
            int columnCount = this.dgvHuiPi.ColumnCount;
            this.dgvHuiPi.Columns[columnCount - 1].DisplayIndex = 0;
            this.dgvHuiPi.Columns[columnCount - 1].Frozen = true;
            this.dgvHuiPi.ReadOnly = true;
            this.dgvHuiPi.ClearSelection();
            base.Load += new EventHandler(this.FrmHuiPi_Load);
            // A failed SDK initialisation only shows a message. The form is still built, and any
            // later login simply fails and reports its own error code.
            if (!CHCNetSDK.NET_DVR_Init())
            {
                XtraMessageBox.Show("视频播放初始化失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The designer's EditValue 0 selects the second item, so moving to index 0 raises
            // SelectedIndexChanged. The handler then runs now and, if DVR addresses are
            // configured, tries to log in and start both previews.
            this.radioListVideo.SelectedIndex = 0;
            this.DeleteBackUpPicture();
        }

        /// <summary>
        /// Rebuilds the request from the current filter controls, so edited filters take effect on
        /// navigation, then loads page 1. A null result means the query failed and the pager is
        /// left as it was.
        /// </summary>
        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            TruckWeight.Model.WeightRequest request = this.SearchCondition();
            request.CurrentPage = 1;
            TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> modePage = this.BingDataSourse(request);
            if (modePage == null)
            {
                return;
            }
            // All four buttons are enabled first and then selectively greyed out, so the final
            // state depends only on TotalPage and the requested page.
            this.lblCurrentPage.Text = 1 + "页";
            this.btnFirstPage.Enabled = true;
            this.btnFirstPage.BackColor = Color.CornflowerBlue;
            this.btnPrePage.Enabled = true;
            this.btnPrePage.BackColor = Color.CornflowerBlue;
            this.btnLastPage.Enabled = true;
            this.btnLastPage.BackColor = Color.CornflowerBlue;
            this.btnNextPage.Enabled = true;
            this.btnNextPage.BackColor = Color.CornflowerBlue;
            // A single page greys out every button. Otherwise page 1 is showing, so only first and
            // previous are greyed out.
            if (modePage.TotalPage == 1)
            {
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
                this.btnLastPage.Enabled = false;
                this.btnLastPage.BackColor = Color.LightGray;
                this.btnNextPage.Enabled = false;
                this.btnNextPage.BackColor = Color.LightGray;
            }
            else if (request.CurrentPage == 1)
            {
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Jumps to the last page, using the total shown in lblTotalPage rather than a stored
        /// number.
        /// </summary>
        private void btnLastPage_Click(object sender, EventArgs e)
        {
            TruckWeight.Model.WeightRequest request = this.SearchCondition();
            // Drops the one-character suffix before parsing, for example "5页" becomes "5" and page
            // 5 is requested. This relies on BingDataSourse writing the label as a number followed
            // by exactly one character.
            int num = int.Parse(this.lblTotalPage.Text.Substring(0, this.lblTotalPage.Text.Length - 1));
            request.CurrentPage = num;
            TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> modePage = this.BingDataSourse(request);
            if (modePage == null)
            {
                return;
            }
            this.lblCurrentPage.Text = num + "页";
            this.btnFirstPage.Enabled = true;
            this.btnFirstPage.BackColor = Color.CornflowerBlue;
            this.btnPrePage.Enabled = true;
            this.btnPrePage.BackColor = Color.CornflowerBlue;
            this.btnLastPage.Enabled = true;
            this.btnLastPage.BackColor = Color.CornflowerBlue;
            this.btnNextPage.Enabled = true;
            this.btnNextPage.BackColor = Color.CornflowerBlue;
            // Zero or one page greys out everything. When the requested page equals the total,
            // only last and next are greyed out, leaving first and previous usable.
            if (modePage.TotalPage == 1 || modePage.TotalPage == 0)
            {
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
                this.btnLastPage.Enabled = false;
                this.btnLastPage.BackColor = Color.LightGray;
                this.btnNextPage.Enabled = false;
                this.btnNextPage.BackColor = Color.LightGray;
            }
            else if (modePage.TotalPage == num)
            {
                this.btnLastPage.Enabled = false;
                this.btnLastPage.BackColor = Color.LightGray;
                this.btnNextPage.Enabled = false;
                this.btnNextPage.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Requests the page after the one shown in lblCurrentPage.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            TruckWeight.Model.WeightRequest request = this.SearchCondition();
            // Same suffix stripping as the last-page handler, for example "3页" yields 3 and page 4
            // is requested.
            int num = int.Parse(this.lblCurrentPage.Text.Substring(0, this.lblCurrentPage.Text.Length - 1));
            request.CurrentPage = num + 1;
            TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> dto = this.BingDataSourse(request);
            if (dto == null)
            {
                return;
            }
            this.lblCurrentPage.Text = request.CurrentPage + "页";
            this.btnFirstPage.Enabled = true;
            this.btnFirstPage.BackColor = Color.CornflowerBlue;
            this.btnPrePage.Enabled = true;
            this.btnPrePage.BackColor = Color.CornflowerBlue;
            this.btnLastPage.Enabled = true;
            this.btnLastPage.BackColor = Color.CornflowerBlue;
            this.btnNextPage.Enabled = true;
            this.btnNextPage.BackColor = Color.CornflowerBlue;
            // The same rule as the last-page handler, compared against the newly requested page
            // instead of the parsed total.
            if ((dto.TotalPage == 1) || (dto.TotalPage == 0))
            {
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
                this.btnLastPage.Enabled = false;
                this.btnLastPage.BackColor = Color.LightGray;
                this.btnNextPage.Enabled = false;
                this.btnNextPage.BackColor = Color.LightGray;
            }
            else if (dto.TotalPage == request.CurrentPage)
            {
                this.btnLastPage.Enabled = false;
                this.btnLastPage.BackColor = Color.LightGray;
                this.btnNextPage.Enabled = false;
                this.btnNextPage.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Requests the page before the one shown in lblCurrentPage, then greys out first and
        /// previous if that page is 1.
        /// </summary>
        private void btnPrePage_Click(object sender, EventArgs e)
        {
            TruckWeight.Model.WeightRequest request = this.SearchCondition();
            int num = int.Parse(this.lblCurrentPage.Text.Substring(0, this.lblCurrentPage.Text.Length - 1));
            request.CurrentPage = num - 1;
            TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> modePage = this.BingDataSourse(request);
            if (modePage == null)
            {
                return;
            }
            this.lblCurrentPage.Text = request.CurrentPage + "页";
            this.btnFirstPage.Enabled = true;
            this.btnFirstPage.BackColor = Color.CornflowerBlue;
            this.btnPrePage.Enabled = true;
            this.btnPrePage.BackColor = Color.CornflowerBlue;
            this.btnLastPage.Enabled = true;
            this.btnLastPage.BackColor = Color.CornflowerBlue;
            this.btnNextPage.Enabled = true;
            this.btnNextPage.BackColor = Color.CornflowerBlue;
            if (modePage.TotalPage == 1)
            {
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
                this.btnLastPage.Enabled = false;
                this.btnLastPage.BackColor = Color.LightGray;
                this.btnNextPage.Enabled = false;
                this.btnNextPage.BackColor = Color.LightGray;
            }
            else if (request.CurrentPage == 1)
            {
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// Every page load goes through here. It locks the search button, shows the wait form,
        /// calls GetWeightListByTare, writes the totals, binds the list and always unlocks search
        /// again. It returns the page, or null when the service call or binding threw.
        /// </summary>
        private TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> BingDataSourse(TruckWeight.Model.WeightRequest WeightRequest)
        {
            this.btnSearch.Enabled = false;
            this.btnSearch.BackColor = Color.LightGray;
            TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> weightListByTare = null;
            try
            {
                // The wait form is only shown if one is not already up. Its top-left corner is
                // placed at the centre of the primary screen.
                if (!this.splashScreen.IsSplashFormVisible)
                {
                    int width = SystemInformation.PrimaryMonitorSize.Width;
                    int height = SystemInformation.PrimaryMonitorSize.Height;
                    Point point = new Point(width / 2, height / 2);
                    this.splashScreen.SplashFormLocation = point;
                    this.splashScreen.SplashFormStartPosition = SplashFormStartPosition.Manual;
                    this.splashScreen.ShowWaitForm();
                }
                // Lets pending window messages run so the wait form can paint before the blocking
                // service call.
                Application.DoEvents();
                this.splashScreen.SetWaitFormCaption("请稍后");
                this.splashScreen.SetWaitFormDescription("正在查询数据…………");
                // If anything in the try block throws, the exception is logged and the method
                // returns null. The finally block still closes the wait form and re-enables
                // search.
                weightListByTare = this.loadometerService.GetWeightListByTare(WeightRequest);
                // Writes both totals as a number plus a single-character suffix. lblTotalPage is
                // parsed back by btnLastPage_Click, so changing this suffix breaks that parse.
                this.lblTotalCount.Text = weightListByTare.TotalRow + "条数据";
                this.lblTotalPage.Text = weightListByTare.TotalPage + "页";
                // Greys out last and next for a single page. The calling handlers then apply their
                // own enable rules on top of this.
                if (weightListByTare.TotalPage == 1)
                {
                    this.btnLastPage.Enabled = false;
                    this.btnLastPage.BackColor = Color.LightGray;
                    this.btnNextPage.Enabled = false;
                    this.btnNextPage.BackColor = Color.LightGray;
                }
                this.dgvHuiPi.DataSource = weightListByTare.List;
                this.dgvHuiPi.ReadOnly = true;
                this.dgvHuiPi.ClearSelection();
                // DoubleBuffered is protected on DataGridView, so it is set through reflection on
                // the instance to reduce flicker when scrolling.
                this.dgvHuiPi.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.dgvHuiPi, true, null);
            }
            catch (Exception exception)
            {
                new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + exception.Message);
            }
            finally
            {
                this.splashScreen.CloseWaitForm();
                this.btnSearch.Enabled = true;
                this.btnSearch.BackColor = Color.CornflowerBlue;
            }
            return weightListByTare;
        }

        /// <summary>
        /// Runs a fresh query from page 1 after a network check. When offline, only a message is
        /// shown and the grid keeps its old data.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (!NetWorkHelper.IsConnectedInternet())
            {
                XtraMessageBox.Show("当前电脑未连接网络，无法查询。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                TruckWeight.Model.WeightRequest request = this.SearchCondition();
                request.CurrentPage = 1;
                TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> modePage = this.BingDataSourse(request);
                if (modePage == null)
                {
                    return;
                }
                // A new search always starts on page 1, so first and previous are greyed out in
                // every case.
                this.lblCurrentPage.Text = 1 + "页";
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
                // Zero or one page also greys out next and last. Otherwise they keep whatever
                // state BingDataSourse and earlier clicks left them in.
                if ((modePage.TotalPage == 1) || (modePage.TotalPage == 0))
                {
                    this.btnLastPage.Enabled = false;
                    this.btnLastPage.BackColor = Color.LightGray;
                    this.btnNextPage.Enabled = false;
                    this.btnNextPage.BackColor = Color.LightGray;
                }
                else if (this.lblCurrentPage.Text == "1")
                {
                    this.btnFirstPage.Enabled = false;
                    this.btnFirstPage.BackColor = Color.LightGray;
                    this.btnPrePage.Enabled = false;
                    this.btnPrePage.BackColor = Color.LightGray;
                }
                else
                {
                    this.btnLastPage.Enabled = true;
                    this.btnLastPage.BackColor = Color.CornflowerBlue;
                    this.btnNextPage.Enabled = true;
                    this.btnNextPage.BackColor = Color.CornflowerBlue;
                }
            }
        }

        /// <summary>
        /// Keeps the backup picture folders for today and the 29 days before it. For every other
        /// folder under bak\pic it deletes only the TruckTare subfolder, leaving the dated folder
        /// itself in place.
        /// </summary>
        private void DeleteBackUpPicture()
        {
            string backupFolder = Application.StartupPath + @"\bak\pic\";
            ArrayList list = new ArrayList();
            // With i from 0 to 29, thirty folder paths named yyyy-MM-dd are listed. A folder under
            // bak\pic whose name is not one of these dates, dated or not, has its TruckTare
            // subfolder removed.
            for (int i = 0; i < 30; i++)
            {
                string dayFolder = backupFolder + DateTime.Now.AddDays(-i).ToString("yyyy-MM-dd");
                list.Add(dayFolder);
            }
            if (Directory.Exists(backupFolder))
            {
                string[] directories = Directory.GetDirectories(backupFolder);
                foreach (string directory in directories)
                {
                    // The comparison is on full paths. GetDirectories returns entries prefixed
                    // with backupFolder, so backupFolder must keep its trailing backslash for the names to match.
                    if (!list.Contains(directory))
                    {
                        string tareFolder = directory + @"\TruckTare";
                        if (Directory.Exists(tareFolder))
                        {
                            try
                            {
                                // Deletes recursively. A failure, such as a file in use, is
                                // swallowed so the remaining folders are still processed.
                                Directory.Delete(tareFolder, true);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts only to clicks on the "btnHuiPi" button column. It reads the clicked row's key
        /// values and opens FrmSaveHuiPi modally with a page-1 request built from the current
        /// filters, this form and the video session state.
        /// </summary>
        private void dgvHuiPi_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                string name = this.dgvHuiPi.Columns[e.ColumnIndex].Name;
                if (name == "btnHuiPi")
                {
                    // Cells are read by position, matching the designer order Id, OwnerSiteId,
                    // OwnerSite, TruckId, TruckNumber. Reordering the designer's column list would
                    // change what each index returns. Clicking a cell makes its row CurrentRow, so
                    // these values come from the clicked row.
                    string weightId = this.dgvHuiPi.CurrentRow.Cells[0].Value.ToString();
                    string ownerSiteId = this.dgvHuiPi.CurrentRow.Cells[1].Value.ToString();
                    string ownerSite = this.dgvHuiPi.CurrentRow.Cells[2].Value.ToString();
                    string truckId = this.dgvHuiPi.CurrentRow.Cells[3].Value.ToString();
                    string truckNumber = this.dgvHuiPi.CurrentRow.Cells[4].Value.ToString();
                    TruckWeight.Model.WeightRequest weightSearch = this.SearchCondition();
                    weightSearch.CurrentPage = 1;
                    ParamterEntity paramterEntity = new ParamterEntity();
                    paramterEntity.Chanel1 = this.Chanel1;
                    paramterEntity.Chanel2 = this.Chanel2;
                    paramterEntity.UserId = this.userId;
                    paramterEntity.UserId2 = this.userId2;
                    // The dialog receives the channel numbers and the user ids, which are -1 while
                    // video is off.
                    FrmSaveHuiPi pi = new FrmSaveHuiPi(weightSearch, this, paramterEntity)
                    {
                        StartPosition = FormStartPosition.Manual
                    };
                    int width = SystemInformation.PrimaryMonitorSize.Width;
                    int height = SystemInformation.PrimaryMonitorSize.Height;
                    // Places the dialog with its top-left corner one third of the way across and
                    // down the primary screen.
                    pi.Location = new Point(width / 3, height / 3);
                    pi.txtWeightId.Text = weightId;
                    pi.txtTruckId.Text = truckId;
                    pi.txtTruckNumber.Text = truckNumber;
                    pi.txtSiteId.Text = ownerSiteId;
                    pi.txtOwnerSite.Text = ownerSite;
                    // The id fields are filled but hidden. Only the plate number and site name
                    // stay visible in the dialog.
                    pi.txtTruckId.Visible = false;
                    pi.txtSiteId.Visible = false;
                    pi.txtWeightId.Visible = false;
                    pi.txtWeightId.Visible = false;
                    pi.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Numbers each row header from 1, based on the row's position in the grid. The number is
        /// rewritten whenever a row's state changes.
        /// </summary>
        private void dgvHuiPi_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// Runs the backup cleanup again on load, this time logging any exception instead of
        /// letting it escape.
        /// </summary>
        private void FrmHuiPi_Load(object sender, EventArgs e)
        {
            try
            {
                this.DeleteBackUpPicture();
            }
            catch (Exception exception)
            {
                new LogHelper().WriteLog(DateTime.Now.ToString() + ":" + exception.Message);
            }
        }

        /// <summary>
        /// Writes a 1-based row number into the site popup's indicator column. Negative row handles
        /// are skipped because they do not refer to data rows.
        /// </summary>
        private void gridSearchSite_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && (e.RowHandle >= 0))
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// In the site popup, Enter copies the focused row into the site box and Escape closes the
        /// popup and returns focus to the center box.
        /// </summary>
        private void gvSearchSite_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SetSiteInfo();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.gcSearchSite.Visible = false;
                this.txtCenter.Focus();
            }
        }

        /// <summary>
        /// Same 1-based indicator numbering as the site popup, applied to the center popup.
        /// </summary>
        private void gvSearchCenter_CustomDrawRowIndicator(object sender, RowIndicatorCustomDrawEventArgs e)
        {
            if (e.Info.IsRowIndicator && (e.RowHandle >= 0))
            {
                e.Info.DisplayText = (e.RowHandle + 1).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// In the center popup, Enter copies the focused row into the center box and Escape closes
        /// the popup.
        /// </summary>
        private void gvSearchCenter_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.SetCenterInfo();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.gcSearchCenter.Visible = false;
                this.txtCenter.Focus();
            }
        }

        /// <summary>
        /// Releases the video resources before the normal component cleanup, and does so whether or
        /// not disposing is true. Each preview is stopped before its session is logged out, and
        /// each value is reset to -1 so a second call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.m_lRealHandle1 >= 0)
            {
                CHCNetSDK.NET_DVR_StopRealPlay(this.m_lRealHandle1);
                this.m_lRealHandle1 = -1;
            }
            if (this.m_lRealHandle2 >= 0)
            {
                CHCNetSDK.NET_DVR_StopRealPlay(this.m_lRealHandle2);
                this.m_lRealHandle2 = -1;
            }
            if (this.userId >= 0)
            {
                CHCNetSDK.NET_DVR_Logout(this.userId);
                this.userId = -1;
            }
            if (this.userId2 >= 0)
            {
                CHCNetSDK.NET_DVR_Logout(this.userId2);
                this.userId2 = -1;
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The start and end pickers use fixed custom formats that always
        /// show 00:00:00 and 23:59:59, and ShowCheckBox lets a date be left out of the filter. The
        /// two DevExpress grids are hidden popups placed over the results for choosing a center or
        /// site. The radio group holds the on item first, with value 1, and the off item second,
        /// with value 0.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FrmHuiPi));
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.gcSearchSite = new GridControl();
            this.gridSearchSite = new GridView();
            this.gridColumn5 = new GridColumn();
            this.gridColumn6 = new GridColumn();
            this.gcSearchCenter = new GridControl();
            this.gvSearchCenter = new GridView();
            this.gridColumn2 = new GridColumn();
            this.gridColumn1 = new GridColumn();
            this.dgvHuiPi = new DataGridView();
            this.Id = new DataGridViewTextBoxColumn();
            this.OwnerSiteId = new DataGridViewTextBoxColumn();
            this.OwnerSite = new DataGridViewTextBoxColumn();
            this.TruckId = new DataGridViewTextBoxColumn();
            this.TruckNumber = new DataGridViewTextBoxColumn();
            this.InserTypeStr = new DataGridViewTextBoxColumn();
            this.GrossWeight = new DataGridViewTextBoxColumn();
            this.TareWeight = new DataGridViewTextBoxColumn();
            this.NetWeight = new DataGridViewTextBoxColumn();
            this.CreateBy = new DataGridViewTextBoxColumn();
            this.RecordSite = new DataGridViewTextBoxColumn();
            this.RecordDateStr = new DataGridViewTextBoxColumn();
            this.OwnerCenter = new DataGridViewTextBoxColumn();
            this.CreateOnStr = new DataGridViewTextBoxColumn();
            this.TruckTypeStr = new DataGridViewTextBoxColumn();
            this.panel5 = new Panel();
            this.label5 = new Label();
            this.label1 = new Label();
            this.label6 = new Label();
            this.lblCurrentPage = new Label();
            this.lblTotalPage = new Label();
            this.lblTotalCount = new Label();
            this.label3 = new Label();
            this.btnLastPage = new Button();
            this.btnNextPage = new Button();
            this.btnPrePage = new Button();
            this.btnFirstPage = new Button();
            this.panel2 = new Panel();
            this.lblVideo = new LabelControl();
            this.radioListVideo = new RadioGroup();
            this.txtSite = new ButtonEdit();
            this.txtCenter = new ButtonEdit();
            this.cmbTruckType = new ComboBox();
            this.cmbInserType = new ComboBox();
            this.btnSearch = new Button();
            this.txtTruckNumber = new TextBox();
            this.dtpEnd = new DateTimePicker();
            this.dtpStart = new DateTimePicker();
            this.lblTruckType = new LabelControl();
            this.lblInsertType = new LabelControl();
            this.lblTruckNumber = new LabelControl();
            this.lblCenter = new LabelControl();
            this.lblEnd = new LabelControl();
            this.lblStart = new LabelControl();
            this.lblSite = new LabelControl();
            this.lblSiteId = new Label();
            this.lblCenterId = new Label();
            this.panel4 = new Panel();
            this.panelVideo2 = new Panel();
            this.panelVideo1 = new Panel();
            this.splashScreen = new SplashScreenManager(this, typeof(FrmWait), true, true);
            this.gridColumn3 = new GridColumn();
            this.gridColumn4 = new GridColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.gcSearchSite).BeginInit();
            ((ISupportInitialize)this.gridSearchSite).BeginInit();
            ((ISupportInitialize)this.gcSearchCenter).BeginInit();
            ((ISupportInitialize)this.gvSearchCenter).BeginInit();
            ((ISupportInitialize)this.dgvHuiPi).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.radioListVideo.Properties).BeginInit();
            ((ISupportInitialize)this.txtSite.Properties).BeginInit();
            ((ISupportInitialize)this.txtCenter.Properties).BeginInit();
            this.panel4.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x4cd, 0x231);
            this.panel1.TabIndex = 0;
            this.panel3.BackColor = Color.FromArgb(0xcf, 0xdd, 0xee);
            this.panel3.Controls.Add(this.gcSearchSite);
            this.panel3.Controls.Add(this.gcSearchCenter);
            this.panel3.Controls.Add(this.dgvHuiPi);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.lblSiteId);
            this.panel3.Controls.Add(this.lblCenterId);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0x155, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x378, 0x231);
            this.panel3.TabIndex = 0xf7;
            this.gcSearchSite.Location = new Point(0x1ad, 0x9b);
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn5.Caption = "所属网点";
            this.gridColumn5.FieldName = "FullName";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.ReadOnly = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 0xc6;
            this.gridColumn6.Caption = "Id";
            this.gridColumn6.FieldName = "Id";
            this.gridColumn6.Name = "gridColumn6";
            this.gcSearchSite.MainView = this.gridSearchSite;
            this.gcSearchSite.Name = "gcSearchSite";
            this.gcSearchSite.Size = new Size(0xc6, 0xda);
            this.gcSearchSite.TabIndex = 0x149;
            this.gcSearchSite.ViewCollection.AddRange(new BaseView[] { this.gridSearchSite });
            this.gcSearchSite.Visible = false;
            this.gridSearchSite.Columns.AddRange(new GridColumn[] { this.gridColumn5, this.gridColumn6 });
            this.gridSearchSite.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gridSearchSite.GridControl = this.gcSearchSite;
            this.gridSearchSite.IndicatorWidth = 20;
            this.gridSearchSite.Name = "gridSearchSite";
            this.gridSearchSite.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gridSearchSite.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.gridSearchSite.OptionsBehavior.Editable = false;
            this.gridSearchSite.OptionsBehavior.ReadOnly = true;
            this.gridSearchSite.OptionsView.ColumnAutoWidth = false;
            this.gridSearchSite.OptionsView.EnableAppearanceEvenRow = true;
            this.gridSearchSite.OptionsView.EnableAppearanceOddRow = true;
            this.gridSearchSite.OptionsView.ShowGroupPanel = false;
            this.gridSearchSite.CustomDrawRowIndicator += new RowIndicatorCustomDrawEventHandler(this.gridSearchSite_CustomDrawRowIndicator);
            this.gridSearchSite.KeyUp += new KeyEventHandler(this.gvSearchSite_KeyUp);
            this.gcSearchCenter.Location = new Point(0x47, 190);
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn2.Caption = "所属中心";
            this.gridColumn2.FieldName = "FullName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.ReadOnly = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 100;
            this.gridColumn1.Caption = "Id";
            this.gridColumn1.FieldName = "Id";
            this.gridColumn1.Name = "gridColumn1";
            this.gcSearchCenter.MainView = this.gvSearchCenter;
            this.gcSearchCenter.Name = "gcSearchCenter";
            this.gcSearchCenter.Size = new Size(0x13b, 0xb7);
            this.gcSearchCenter.TabIndex = 0x147;
            this.gcSearchCenter.ViewCollection.AddRange(new BaseView[] { this.gvSearchCenter });
            this.gcSearchCenter.Visible = false;
            this.gvSearchCenter.Columns.AddRange(new GridColumn[] { this.gridColumn2, this.gridColumn1 });
            this.gvSearchCenter.FocusRectStyle = DrawFocusRectStyle.RowFocus;
            this.gvSearchCenter.GridControl = this.gcSearchCenter;
            this.gvSearchCenter.IndicatorWidth = 20;
            this.gvSearchCenter.Name = "gvSearchCenter";
            this.gvSearchCenter.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this.gvSearchCenter.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this.gvSearchCenter.OptionsBehavior.Editable = false;
            this.gvSearchCenter.OptionsBehavior.ReadOnly = true;
            this.gvSearchCenter.OptionsView.ColumnAutoWidth = false;
            this.gvSearchCenter.OptionsView.EnableAppearanceEvenRow = true;
            this.gvSearchCenter.OptionsView.EnableAppearanceOddRow = true;
            this.gvSearchCenter.OptionsView.ShowGroupPanel = false;
            this.dgvHuiPi.AllowUserToAddRows = false;
            this.dgvHuiPi.AllowUserToDeleteRows = false;
            this.dgvHuiPi.BackgroundColor = SystemColors.Window;
            this.dgvHuiPi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHuiPi.Columns.AddRange(new DataGridViewColumn[] { 
                this.Id, this.OwnerSiteId, this.OwnerSite, this.TruckId, this.TruckNumber, this.InserTypeStr, this.GrossWeight, this.TareWeight, this.NetWeight, this.CreateBy, 
                this.RecordSite, this.RecordDateStr, this.OwnerCenter, this.CreateOnStr, this.TruckTypeStr
             });
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("Tahoma", 9f);
            style.ForeColor = Color.FromArgb(0x20, 0x1f, 0x35);
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.False;
            this.dgvHuiPi.DefaultCellStyle = style;
            this.dgvHuiPi.Dock = DockStyle.Fill;
            this.dgvHuiPi.GridColor = SystemColors.GradientActiveCaption;
            this.dgvHuiPi.Location = new Point(0, 0x79);
            this.dgvHuiPi.Name = "dgvHuiPi";
            this.dgvHuiPi.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.dgvHuiPi.RowTemplate.Height = 0x17;
            this.dgvHuiPi.Size = new Size(0x378, 0x191);
            this.dgvHuiPi.TabIndex = 0x14a;
            this.dgvHuiPi.CellContentClick += new DataGridViewCellEventHandler(this.dgvHuiPi_CellContentClick);
            this.dgvHuiPi.RowStateChanged += new DataGridViewRowStateChangedEventHandler(this.dgvHuiPi_RowStateChanged);
            this.Id.DataPropertyName = "Id";
            this.Id.HeaderText = "Id";
            this.Id.Name = "Id";
            this.Id.Visible = false;
            this.OwnerSiteId.DataPropertyName = "OwnerSiteId";
            this.OwnerSiteId.HeaderText = "所属网点ID";
            this.OwnerSiteId.Name = "OwnerSiteId";
            this.OwnerSiteId.Visible = false;
            this.OwnerSite.DataPropertyName = "OwnerSite";
            style2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style2.BackColor = Color.White;
            this.OwnerSite.DefaultCellStyle = style2;
            this.OwnerSite.HeaderText = "所属网点";
            this.OwnerSite.Name = "OwnerSite";
            this.OwnerSite.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TruckId.DataPropertyName = "TruckId";
            this.TruckId.HeaderText = "班车ID";
            this.TruckId.Name = "TruckId";
            this.TruckId.Visible = false;
            this.TruckNumber.DataPropertyName = "TruckNumber";
            this.TruckNumber.HeaderText = "班车牌号";
            this.TruckNumber.Name = "TruckNumber";
            this.TruckNumber.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.InserTypeStr.DataPropertyName = "InserTypeStr";
            this.InserTypeStr.HeaderText = "登记类型";
            this.InserTypeStr.Name = "InserTypeStr";
            this.InserTypeStr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.GrossWeight.DataPropertyName = "GrossWeight";
            this.GrossWeight.HeaderText = "毛重(KG)";
            this.GrossWeight.Name = "GrossWeight";
            this.GrossWeight.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TareWeight.DataPropertyName = "TareWeight";
            this.TareWeight.HeaderText = "皮重(KG)";
            this.TareWeight.Name = "TareWeight";
            this.TareWeight.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.NetWeight.DataPropertyName = "NetWeight";
            this.NetWeight.HeaderText = "实重(KG)";
            this.NetWeight.Name = "NetWeight";
            this.NetWeight.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CreateBy.DataPropertyName = "CreateBy";
            this.CreateBy.HeaderText = "录入人";
            this.CreateBy.Name = "CreateBy";
            this.CreateBy.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RecordSite.DataPropertyName = "RecordSite";
            this.RecordSite.HeaderText = "录入站点";
            this.RecordSite.Name = "RecordSite";
            this.RecordSite.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RecordDateStr.DataPropertyName = "RecordDateStr";
            this.RecordDateStr.HeaderText = "录入日期";
            this.RecordDateStr.Name = "RecordDateStr";
            this.RecordDateStr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.RecordDateStr.Width = 200;
            this.OwnerCenter.DataPropertyName = "OwnerCenter";
            this.OwnerCenter.HeaderText = "所属中心";
            this.OwnerCenter.Name = "OwnerCenter";
            this.OwnerCenter.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CreateOnStr.DataPropertyName = "CreateOnStr";
            this.CreateOnStr.HeaderText = "上传日期";
            this.CreateOnStr.Name = "CreateOnStr";
            this.CreateOnStr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CreateOnStr.Width = 200;
            this.TruckTypeStr.DataPropertyName = "TruckTypeStr";
            this.TruckTypeStr.HeaderText = "班车类型";
            this.TruckTypeStr.Name = "TruckTypeStr";
            this.TruckTypeStr.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.lblCurrentPage);
            this.panel5.Controls.Add(this.lblTotalPage);
            this.panel5.Controls.Add(this.lblTotalCount);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.btnLastPage);
            this.panel5.Controls.Add(this.btnNextPage);
            this.panel5.Controls.Add(this.btnPrePage);
            this.panel5.Controls.Add(this.btnFirstPage);
            this.panel5.Dock = DockStyle.Bottom;
            this.panel5.Location = new Point(0, 0x20a);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(0x378, 0x27);
            this.panel5.TabIndex = 0x145;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0xfc, 12);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x13, 14);
            this.label5.TabIndex = 0x150;
            this.label5.Text = "共";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x234, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x5d, 14);
            this.label1.TabIndex = 0x14f;
            this.label1.Text = "每页显示：20条";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x14f, 12);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x2b, 14);
            this.label6.TabIndex = 0x14c;
            this.label6.Text = "当前第";
            this.lblCurrentPage.AutoSize = true;
            this.lblCurrentPage.Location = new Point(0x17d, 12);
            this.lblCurrentPage.Name = "lblCurrentPage";
            this.lblCurrentPage.Size = new Size(0x26, 14);
            this.lblCurrentPage.TabIndex = 0x14d;
            this.lblCurrentPage.Text = "0页，";
            this.lblTotalPage.AutoSize = true;
            this.lblTotalPage.Location = new Point(0x115, 12);
            this.lblTotalPage.Name = "lblTotalPage";
            this.lblTotalPage.Size = new Size(0x26, 14);
            this.lblTotalPage.TabIndex = 0x14e;
            this.lblTotalPage.Text = "0页，";
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Location = new Point(0x1e5, 12);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new Size(0x3e, 14);
            this.lblTotalCount.TabIndex = 330;
            this.lblTotalCount.Text = "0条数据。";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0x1cd, 12);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x1f, 14);
            this.label3.TabIndex = 0x14b;
            this.label3.Text = "共：";
            this.btnLastPage.BackColor = Color.CornflowerBlue;
            this.btnLastPage.Font = new Font("宋体", 7f);
            this.btnLastPage.Location = new Point(0xbb, 6);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new Size(0x37, 0x1b);
            this.btnLastPage.TabIndex = 0x146;
            this.btnLastPage.Text = ">>|";
            this.btnLastPage.UseVisualStyleBackColor = false;
            this.btnLastPage.Click += new EventHandler(this.btnLastPage_Click);
            this.btnNextPage.BackColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.btnNextPage.Font = new Font("宋体", 7f);
            this.btnNextPage.Location = new Point(0x88, 6);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new Size(0x2f, 0x1b);
            this.btnNextPage.TabIndex = 0x147;
            this.btnNextPage.Text = ">>";
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Click += new EventHandler(this.btnNextPage_Click);
            this.btnPrePage.BackColor = Color.FromArgb(0x80, 0x80, 0xff);
            this.btnPrePage.Font = new Font("宋体", 7f);
            this.btnPrePage.Location = new Point(0x52, 6);
            this.btnPrePage.Name = "btnPrePage";
            this.btnPrePage.Size = new Size(0x2f, 0x1b);
            this.btnPrePage.TabIndex = 0x148;
            this.btnPrePage.Text = "<<";
            this.btnPrePage.UseVisualStyleBackColor = false;
            this.btnPrePage.Click += new EventHandler(this.btnPrePage_Click);
            this.btnFirstPage.BackColor = Color.CornflowerBlue;
            this.btnFirstPage.Font = new Font("宋体", 7f);
            this.btnFirstPage.Location = new Point(20, 6);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new Size(0x37, 0x1b);
            this.btnFirstPage.TabIndex = 0x149;
            this.btnFirstPage.Text = "|<<";
            this.btnFirstPage.UseVisualStyleBackColor = false;
            this.btnFirstPage.Click += new EventHandler(this.btnFirstPage_Click);
            this.panel2.Controls.Add(this.lblVideo);
            this.panel2.Controls.Add(this.radioListVideo);
            this.panel2.Controls.Add(this.txtSite);
            this.panel2.Controls.Add(this.txtCenter);
            this.panel2.Controls.Add(this.cmbTruckType);
            this.panel2.Controls.Add(this.cmbInserType);
            this.panel2.Controls.Add(this.btnSearch);
            this.panel2.Controls.Add(this.txtTruckNumber);
            this.panel2.Controls.Add(this.dtpEnd);
            this.panel2.Controls.Add(this.dtpStart);
            this.panel2.Controls.Add(this.lblTruckType);
            this.panel2.Controls.Add(this.lblInsertType);
            this.panel2.Controls.Add(this.lblTruckNumber);
            this.panel2.Controls.Add(this.lblCenter);
            this.panel2.Controls.Add(this.lblEnd);
            this.panel2.Controls.Add(this.lblStart);
            this.panel2.Controls.Add(this.lblSite);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x378, 0x79);
            this.panel2.TabIndex = 0;
            this.lblVideo.Location = new Point(0x12f, 0x57);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new Size(60, 14);
            this.lblVideo.TabIndex = 0x126;
            this.lblVideo.Text = "视频控制：";
            this.radioListVideo.EditValue = (short)0;
            this.radioListVideo.Location = new Point(0x174, 80);
            this.radioListVideo.Name = "radioListVideo";
            this.radioListVideo.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem((short)1, "开启"), new RadioGroupItem((short)0, "关闭") });
            this.radioListVideo.Size = new Size(0xc5, 0x1a);
            this.radioListVideo.TabIndex = 0x125;
            this.radioListVideo.SelectedIndexChanged += new EventHandler(this.radioListVideo_SelectedIndexChanged);
            this.txtSite.Location = new Point(80, 0x52);
            this.txtSite.Name = "txtSite";
            this.txtSite.Properties.Appearance.BackColor = Color.LemonChiffon;
            this.txtSite.Properties.Appearance.Options.UseBackColor = true;
            this.txtSite.Properties.AutoHeight = false;
            EditorButton[] temporary3 = new EditorButton[] { new EditorButton() };
            this.txtSite.Properties.Buttons.AddRange(temporary3);
            this.txtSite.Size = new Size(0xc6, 0x17);
            this.txtSite.TabIndex = 0x124;
            this.txtSite.TextChanged += new EventHandler(this.txtSite_TextChanged);
            this.txtSite.KeyUp += new KeyEventHandler(this.txtSite_KeyUp);
            this.txtCenter.Location = new Point(80, 0x2c);
            this.txtCenter.Name = "txtCenter";
            this.txtCenter.Properties.Appearance.BackColor = Color.LemonChiffon;
            this.txtCenter.Properties.Appearance.Options.UseBackColor = true;
            this.txtCenter.Properties.AutoHeight = false;
            EditorButton[] temporary4 = new EditorButton[] { new EditorButton() };
            this.txtCenter.Properties.Buttons.AddRange(temporary4);
            this.txtCenter.Size = new Size(0xc6, 0x17);
            this.txtCenter.TabIndex = 0x123;
            this.cmbTruckType.BackColor = Color.White;
            this.cmbTruckType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTruckType.ForeColor = SystemColors.WindowText;
            this.cmbTruckType.FormattingEnabled = true;
            this.cmbTruckType.Location = new Point(0x292, 0x2b);
            this.cmbTruckType.Name = "cmbTruckType";
            this.cmbTruckType.Size = new Size(140, 0x16);
            this.cmbTruckType.TabIndex = 0x119;
            this.cmbInserType.BackColor = Color.White;
            this.cmbInserType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbInserType.ForeColor = SystemColors.WindowText;
            this.cmbInserType.FormattingEnabled = true;
            this.cmbInserType.Location = new Point(0x292, 12);
            this.cmbInserType.Name = "cmbInserType";
            this.cmbInserType.Size = new Size(0x8b, 0x16);
            this.cmbInserType.TabIndex = 280;
            this.btnSearch.BackColor = Color.CornflowerBlue;
            this.btnSearch.Location = new Point(0x24f, 0x4d);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(0x55, 0x1d);
            this.btnSearch.TabIndex = 0x11a;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.txtTruckNumber.Location = new Point(0x174, 0x2e);
            this.txtTruckNumber.Multiline = true;
            this.txtTruckNumber.Name = "txtTruckNumber";
            this.txtTruckNumber.Size = new Size(0xc4, 0x17);
            this.txtTruckNumber.TabIndex = 0x122;
            this.dtpEnd.CalendarForeColor = SystemColors.Highlight;
            this.dtpEnd.CalendarTitleForeColor = SystemColors.Highlight;
            this.dtpEnd.CustomFormat = "yyyy-MM-dd 23:59:59";
            this.dtpEnd.Format = DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new Point(0x174, 12);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.ShowCheckBox = true;
            this.dtpEnd.Size = new Size(0xc4, 0x16);
            this.dtpEnd.TabIndex = 0x117;
            this.dtpStart.CalendarForeColor = SystemColors.Highlight;
            this.dtpStart.CalendarTitleForeColor = SystemColors.Highlight;
            this.dtpStart.CustomFormat = "yyyy-MM-dd 00:00:00";
            this.dtpStart.Format = DateTimePickerFormat.Custom;
            this.dtpStart.Location = new Point(80, 12);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowCheckBox = true;
            this.dtpStart.Size = new Size(0xc6, 0x16);
            this.dtpStart.TabIndex = 0x116;
            this.lblTruckType.Location = new Point(0x24f, 0x2f);
            this.lblTruckType.Name = "lblTruckType";
            this.lblTruckType.Size = new Size(60, 14);
            this.lblTruckType.TabIndex = 0x121;
            this.lblTruckType.Text = "班车类型：";
            this.lblInsertType.Location = new Point(590, 0x10);
            this.lblInsertType.Name = "lblInsertType";
            this.lblInsertType.Size = new Size(60, 14);
            this.lblInsertType.TabIndex = 0x120;
            this.lblInsertType.Text = "登记类型：";
            this.lblTruckNumber.Location = new Point(0x13a, 0x33);
            this.lblTruckNumber.Name = "lblTruckNumber";
            this.lblTruckNumber.Size = new Size(0x30, 14);
            this.lblTruckNumber.TabIndex = 0x11f;
            this.lblTruckNumber.Text = "车牌号：";
            this.lblCenter.Location = new Point(12, 0x2f);
            this.lblCenter.Name = "lblCenter";
            this.lblCenter.Size = new Size(60, 14);
            this.lblCenter.TabIndex = 0x11e;
            this.lblCenter.Text = "所属中心：";
            this.lblEnd.Location = new Point(0x12f, 0x11);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new Size(60, 14);
            this.lblEnd.TabIndex = 0x11d;
            this.lblEnd.Text = "结束日期：";
            this.lblStart.Location = new Point(12, 15);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new Size(60, 14);
            this.lblStart.TabIndex = 0x11c;
            this.lblStart.Text = "开始日期：";
            this.lblSite.Location = new Point(13, 0x55);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new Size(60, 14);
            this.lblSite.TabIndex = 0x11b;
            this.lblSite.Text = "所属网点：";
            this.lblSiteId.AutoSize = true;
            this.lblSiteId.Location = new Point(960, 0x59);
            this.lblSiteId.Name = "lblSiteId";
            this.lblSiteId.Size = new Size(0, 14);
            this.lblSiteId.TabIndex = 0x113;
            this.lblCenterId.AutoSize = true;
            this.lblCenterId.Location = new Point(0x373, 0x59);
            this.lblCenterId.Name = "lblCenterId";
            this.lblCenterId.Size = new Size(0, 14);
            this.lblCenterId.TabIndex = 0x113;
            this.panel4.BackColor = SystemColors.GradientInactiveCaption;
            this.panel4.Controls.Add(this.panelVideo2);
            this.panel4.Controls.Add(this.panelVideo1);
            this.panel4.Dock = DockStyle.Left;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(0x155, 0x231);
            this.panel4.TabIndex = 0xf8;
            this.panelVideo2.BackColor = SystemColors.Window;
            this.panelVideo2.Dock = DockStyle.Fill;
            this.panelVideo2.Location = new Point(0, 280);
            this.panelVideo2.Name = "panelVideo2";
            this.panelVideo2.Size = new Size(0x155, 0x119);
            this.panelVideo2.TabIndex = 13;
            this.panelVideo1.BackColor = SystemColors.Window;
            this.panelVideo1.Dock = DockStyle.Top;
            this.panelVideo1.Location = new Point(0, 0);
            this.panelVideo1.Name = "panelVideo1";
            this.panelVideo1.Size = new Size(0x155, 280);
            this.panelVideo1.TabIndex = 12;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn3.Caption = "班车牌号";
            this.gridColumn3.FieldName = "TruckNumber";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.ReadOnly = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 100;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn4.Caption = "所属网点";
            this.gridColumn4.FieldName = "OwnerSite";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.ReadOnly = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 100;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(0xeb, 0xec, 0xef);
            base.ClientSize = new Size(0x4cd, 0x231);
            base.Controls.Add(this.panel1);
            this.Font = new Font("Tahoma", 9f);
            this.ForeColor = Color.FromArgb(0x20, 0x1f, 0x35);
            base.Icon = (Icon)manager.GetObject("$this.Icon");
            base.Name = "FrmHuiPi";
            this.Text = "回皮查询";
            base.Load += new EventHandler(this.FrmHuiPi_Load);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)this.gcSearchSite).EndInit();
            ((ISupportInitialize)this.gridSearchSite).EndInit();
            ((ISupportInitialize)this.gcSearchCenter).EndInit();
            ((ISupportInitialize)this.gvSearchCenter).EndInit();
            ((ISupportInitialize)this.dgvHuiPi).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.radioListVideo.Properties).EndInit();
            ((ISupportInitialize)this.txtSite.Properties).EndInit();
            ((ISupportInitialize)this.txtCenter.Properties).EndInit();
            this.panel4.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Reruns a page-1 search with a request supplied by the caller instead of the filter
        /// controls. Only PageSize and CenterId are overwritten, and the pager is then reset
        /// exactly as btnSearch_Click does.
        /// </summary>
        public void ReSearch(TruckWeight.Model.WeightRequest weightRequest)
        {
            if (!NetWorkHelper.IsConnectedInternet())
            {
                XtraMessageBox.Show("当前电脑未连接网络，无法查询。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                TruckWeight.Model.WeightRequest request = this.ReSearchCondition(weightRequest);
                request.CurrentPage = 1;
                TruckWeight.Model.PageDTO<TruckWeight.Model.WeightDTO> modePage = this.BingDataSourse(request);
                if (modePage == null)
                {
                    return;
                }
                this.lblCurrentPage.Text = 1 + "页";
                this.btnFirstPage.Enabled = false;
                this.btnFirstPage.BackColor = Color.LightGray;
                this.btnPrePage.Enabled = false;
                this.btnPrePage.BackColor = Color.LightGray;
                if ((modePage.TotalPage == 1) || (modePage.TotalPage == 0))
                {
                    this.btnLastPage.Enabled = false;
                    this.btnLastPage.BackColor = Color.LightGray;
                    this.btnNextPage.Enabled = false;
                    this.btnNextPage.BackColor = Color.LightGray;
                }
                else if (this.lblCurrentPage.Text == "1")
                {
                    this.btnFirstPage.Enabled = false;
                    this.btnFirstPage.BackColor = Color.LightGray;
                    this.btnPrePage.Enabled = false;
                    this.btnPrePage.BackColor = Color.LightGray;
                }
                else
                {
                    this.btnLastPage.Enabled = true;
                    this.btnLastPage.BackColor = Color.CornflowerBlue;
                    this.btnNextPage.Enabled = true;
                    this.btnNextPage.BackColor = Color.CornflowerBlue;
                }
            }
        }

        /// <summary>
        /// Modifies and returns the same request instance. The caller's object therefore carries
        /// page size 20 and the user's company id afterwards.
        /// </summary>
        private TruckWeight.Model.WeightRequest ReSearchCondition(TruckWeight.Model.WeightRequest weightRequest)
        {
            weightRequest.PageSize = 20;
            weightRequest.CenterId = BaseSystemInfo.UserInfo.CompanyId;
            return weightRequest;
        }

        /// <summary>
        /// Reads the DVR settings from the BaseParameter table in the local SQLite store on every
        /// change. Both device addresses must be present before anything else happens. Index 0 logs
        /// into both devices and starts a preview on each, and any other index stops the previews
        /// and logs out.
        /// </summary>
        private void radioListVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            BaseParameterManager manager = new BaseParameterManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorTruckWeightSqliteConnection), "BaseParameter");
            
            // If either address is missing, a message is shown and neither login nor logout runs,
            // so switching off with missing configuration leaves any open sessions untouched.
            if (string.IsNullOrEmpty(manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrUrl")))
            {
                XtraMessageBox.Show("请先配置视频播放参数。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (string.IsNullOrEmpty(manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrUrl2")))
            {
                XtraMessageBox.Show("请先配置视频播放参数。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                uint num;
                string dvrUrl = manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrUrl");
                string dvrUrl2 = manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrUrl2");
                short port = 0x1f40;
                short port2 = 0x1f40;
                short.TryParse(manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrPort"), out port);
                short.TryParse(manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrPort2"), out port2);
                short lPort = port;
                short lPort2 = port2;
                string sDVRUserName = manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrUserName");
                string sDVRUserName2 = manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrUserName2");
                string sDVRPassword = manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrPassword");
                string sDVRPassword2 = manager.GetParameter("BaseParameter", "User", "PortConfig", "DvrPassword2");
                // The channel strings are refreshed into the public fields here, so FrmSaveHuiPi
                // sees the values from the last radio change.
                this.Chanel1 = manager.GetParameter("BaseParameter", "User", "PortConfig", "Channel1");
                this.Chanel2 = manager.GetParameter("BaseParameter", "User", "PortConfig", "Channel2");
                // Index 0 is the first radio item, the one added with value 1.
                if (this.radioListVideo.SelectedIndex == 0)
                {
                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 struDeviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    CHCNetSDK.NET_DVR_DEVICEINFO_V30 struDeviceInfo2 = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                    // Both logins are attempted independently. One device failing only produces
                    // its own message and still lets the other feed start.
                    this.userId = CHCNetSDK.NET_DVR_Login_V30(dvrUrl, lPort, sDVRUserName, sDVRPassword, ref struDeviceInfo);
                    this.userId2 = CHCNetSDK.NET_DVR_Login_V30(dvrUrl2, lPort2, sDVRUserName2, sDVRPassword2, ref struDeviceInfo2);
                    if (this.userId < 0)
                    {
                        num = CHCNetSDK.NET_DVR_GetLastError();
                        XtraMessageBox.Show("视频打开失败1。error code=" + num, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (this.userId2 < 0)
                    {
                        num = CHCNetSDK.NET_DVR_GetLastError();
                        XtraMessageBox.Show("视频打开失败2。error code=" + num, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    short channel1;
                    if (this.userId >= 0 && short.TryParse(this.Chanel1, out channel1))
                    {
                        // The preview is drawn directly into the panel's window handle, so the
                        // panel must already have a handle, which reading Handle creates if
                        // needed.
                        CHCNetSDK.NET_DVR_PREVIEWINFO lpPreviewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
                        lpPreviewInfo.hPlayWnd = this.panelVideo1.Handle;
                        // When the configured channel is empty or not a number, the check above
                        // fails and no preview then starts for this feed.
                        lpPreviewInfo.lChannel = channel1;
                        lpPreviewInfo.dwStreamType = 0;
                        lpPreviewInfo.dwLinkMode = 0;
                        lpPreviewInfo.bBlocked = true;
                        // A negative handle means the preview did not start. The SDK error code is
                        // shown and the panel is repainted to clear it.
                        this.m_lRealHandle1 = CHCNetSDK.NET_DVR_RealPlay_V40(this.userId, ref lpPreviewInfo, null, IntPtr.Zero);
                        if (this.m_lRealHandle1 < 0)
                        {
                            num = CHCNetSDK.NET_DVR_GetLastError();
                            XtraMessageBox.Show("视频1播放失败。error code=" + num, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.panelVideo1.Refresh();
                        }
                    }
                    short channel2;
                    if (this.userId2 >= 0 && short.TryParse(this.Chanel2, out channel2))
                    {
                        CHCNetSDK.NET_DVR_PREVIEWINFO net_dvr_previewinfo2 = new CHCNetSDK.NET_DVR_PREVIEWINFO();
                        net_dvr_previewinfo2.hPlayWnd = this.panelVideo2.Handle;
                        net_dvr_previewinfo2.lChannel = channel2;
                        net_dvr_previewinfo2.dwStreamType = 0;
                        net_dvr_previewinfo2.dwLinkMode = 0;
                        net_dvr_previewinfo2.bBlocked = true;
                        this.m_lRealHandle2 = CHCNetSDK.NET_DVR_RealPlay_V40(this.userId2, ref net_dvr_previewinfo2, null, IntPtr.Zero);
                        if (this.m_lRealHandle2 < 0)
                        {
                            num = CHCNetSDK.NET_DVR_GetLastError();
                            XtraMessageBox.Show("视频2播放失败。error code=" + num, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.panelVideo2.Refresh();
                        }
                    }
                }
                else
                {
                    // Each feed is closed only if its session is open. Its preview is stopped, the
                    // session logged out and both values reset to -1 so Dispose does not release
                    // them again.
                    if (this.userId >= 0)
                    {
                        if (!CHCNetSDK.NET_DVR_StopRealPlay(this.m_lRealHandle1))
                        {
                            num = CHCNetSDK.NET_DVR_GetLastError();
                        }
                        CHCNetSDK.NET_DVR_Logout(this.userId);
                        this.userId = -1;
                        this.m_lRealHandle1 = -1;
                        this.panelVideo1.Refresh();
                    }
                    if (this.userId2 >= 0)
                    {
                        if (!CHCNetSDK.NET_DVR_StopRealPlay(this.m_lRealHandle2))
                        {
                            num = CHCNetSDK.NET_DVR_GetLastError();
                        }
                        CHCNetSDK.NET_DVR_Logout(this.userId2);
                        this.userId2 = -1;
                        this.m_lRealHandle2 = -1;
                        this.panelVideo2.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the focused row of the center popup into the visible box and the hidden id label,
        /// then hides the popup. The focused row handle is converted to a data-source index before
        /// the cells are read.
        /// </summary>
        public void SetCenterInfo()
        {
            int focusedDataSourceRowIndex = this.gvSearchCenter.GetFocusedDataSourceRowIndex();
            string str = this.gvSearchCenter.GetRowCellValue(focusedDataSourceRowIndex, "Id").ToString();
            this.txtCenter.Text = this.gvSearchCenter.GetRowCellValue(focusedDataSourceRowIndex, "FullName").ToString();
            this.lblCenterId.Text = str;
            this.gcSearchCenter.Visible = false;
        }

        /// <summary>
        /// Copies the focused row of the site popup into txtSite and the hidden lblSiteId, then
        /// hides the popup. lblSiteId is the only place SearchCondition takes the site id from.
        /// </summary>
        public void SetSiteInfo()
        {
            int focusedDataSourceRowIndex = this.gridSearchSite.GetFocusedDataSourceRowIndex();
            string str = this.gridSearchSite.GetRowCellValue(focusedDataSourceRowIndex, "Id").ToString();
            this.txtSite.Text = this.gridSearchSite.GetRowCellValue(focusedDataSourceRowIndex, "FullName").ToString();
            this.lblSiteId.Text = str;
            this.gcSearchSite.Visible = false;
        }

        /// <summary>
        /// Builds a WeightRequest from the filter controls with a page size of 20, matching the
        /// "每页显示：20条" label. The page number is left for the caller to set.
        /// </summary>
        private TruckWeight.Model.WeightRequest SearchCondition()
        {
            TruckWeight.Model.WeightRequest request = new TruckWeight.Model.WeightRequest();
            // The date filters are used only when their check box is ticked. The text is parsed in
            // the picker's custom format, so the start always carries 00:00:00 and the end
            // 23:59:59, whatever time was picked.
            if (this.dtpStart.Checked && (this.dtpStart.Text != ""))
            {
                request.StartTime = DateTime.Parse(this.dtpStart.Text);
            }
            if (this.dtpEnd.Checked && (this.dtpEnd.Text != ""))
            {
                request.EndTime = DateTime.Parse(this.dtpEnd.Text);
            }
            if (this.txtTruckNumber.Text != "")
            {
                request.TruckNumber = this.txtTruckNumber.Text;
            }
            if (this.cmbTruckType.SelectedValue != null)
            {
                request.TruckType = this.cmbTruckType.SelectedValue.ToString();
            }
            if (this.cmbInserType.SelectedValue != null)
            {
                request.InserType = this.cmbInserType.SelectedValue.ToString();
            }
            if (this.txtCenter.Text != "")
            {
                // Any value set here is replaced further down, so CenterId always ends up as the
                // logged-in user's company id.
                request.CenterId = this.lblCenterId.Text;
            }
            if (this.txtSite.Text != "")
            {
                // The site id comes from the hidden label, which only SetSiteInfo fills. Typed
                // site text that was never confirmed in the popup sends whatever id the label last
                // held.
                request.SiteId = this.lblSiteId.Text;
            }
            request.PageSize = 20;
            request.CenterId = BaseSystemInfo.UserInfo.CompanyId;
            return request;
        }

        /// <summary>
        /// On Enter with non-blank text, fills the center popup with a fixed two-entry list and
        /// opens it just below the center box, focused so its own key handler takes over.
        /// </summary>
        private void txtCenter_KeyUp(object sender, KeyEventArgs e)
        {
            string str = this.txtCenter.Text;
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtCenter.Text.Trim() == "")
                {
                    str = "";
                }
                else
                {
                    BaseOrganizeEntity item = new BaseOrganizeEntity();
                    item.Id = "4567";
                    item.FullName = "上海";
                    BaseOrganizeEntity entity = new BaseOrganizeEntity();
                    entity.Id = "41567";
                    entity.FullName = "北京";
                    List<BaseOrganizeEntity> list = new List<BaseOrganizeEntity>();
                    list.Add(item);
                    list.Add(entity);
                    this.gcSearchCenter.DataSource = list;
                    this.gcSearchCenter.Visible = true;
                    this.gcSearchCenter.Left = this.txtCenter.Left;
                    this.gcSearchCenter.Top = this.txtCenter.Top + 0x19;
                    this.gcSearchCenter.Focus();
                }
            }
        }

        /// <summary>
        /// On Enter with non-blank text, searches organisations by the typed text through the
        /// service and opens the results just below the site box. Focus moves to the popup so Enter
        /// and Escape reach gvSearchSite_KeyUp.
        /// </summary>
        private void txtSite_KeyUp(object sender, KeyEventArgs e)
        {
            string name = this.txtSite.Text;
            if (e.KeyCode == Keys.Return)
            {
                if (this.txtSite.Text.Trim() == "")
                {
                    name = "";
                }
                else
                {
                    List<BaseOrganizeDTO> baseOrganizeBySearch = this.loadometerService.GetBaseOrganizeBySearch(name);
                    this.gcSearchSite.DataSource = baseOrganizeBySearch;
                    this.gcSearchSite.Visible = true;
                    this.gcSearchSite.Left = this.txtSite.Left;
                    this.gcSearchSite.Top = this.txtSite.Top + 0x16;
                    this.gcSearchSite.Focus();
                }
            }
        }

        /// <summary>
        /// Clearing the site text hides the popup. Because SearchCondition skips the site id when
        /// the text is empty, an empty box also removes the site filter.
        /// </summary>
        private void txtSite_TextChanged(object sender, EventArgs e)
        {
            if (this.txtSite.Text == "")
            {
                this.gcSearchSite.Visible = false;
            }
        }

        /// <summary>
        /// Key/value pair bound to the combo boxes, with Key as the shown text and Value as the
        /// code sent in the request. ToString returns Key, so the text still shows where no
        /// DisplayMember is set.
        /// </summary>
        public class ListItem
        {
            public ListItem(string strKey, string strValue)
            {
                this.Key = strKey;
                this.Value = strValue;
            }

            public override string ToString()
            {
                return this.Key;
            }

            public string Key { get; set; }

            public string Value { get; set; }
        }
    }
}
