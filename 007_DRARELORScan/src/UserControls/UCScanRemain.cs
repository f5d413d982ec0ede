/*
 * Runs the scan screen for parcels kept in the warehouse (留仓): a bill-number box, a reason picker
 * and a grid of scanned rows read from the local scan SQLite database. On load the grid is filled
 * from the query in cmdStr and its columns are formatted. The reason box turns a typed code or
 * name into remainTypeCode, remainTypeName and remainReason by looking it up in the
 * ITEMSPROBLEMTYPE table of the user-center database. Pressing Enter in the bill box checks the
 * number, rejects duplicates and a blank reason, appends a row to dt, records the number in
 * myDictionary and queues an entity for display and for background upload through TaskQueue. The
 * parent FrmBarcodeReaderScan supplies the table name and the goods and fast types for each scan,
 * and it receives the updated table afterwards.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.Scan.Business;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using DRARELOR.Scan.Utilities;

using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.AttachUpload;

namespace DRARELOR.Scan.UserControls
{
    /// <summary>
    /// 用户控件。
    /// 本地作业 / 扫描。
    /// 留仓件
    /// </summary>
    public partial class UCScanRemain : UserControl
    {
        #region 字段与属性

        /// <summary>
        /// One helper per SQLite database: the user-center one is queried for reason types, and the
        /// scan one fills the grid.
        /// </summary>
        private SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        /// <summary>
        /// The result set of this query fixes the columns that the load handler and the Enter
        /// handler address by name, such as 运单编号, 扫描时间 and 留仓原因.
        /// </summary>
        private string cmdStr = UCHelper.cmdStrForScanRemain;

        /// <summary>
        /// 记录扫描过的单号。
        /// </summary>
        public Dictionary<int, string> myDictionary = new Dictionary<int, string>();

        /// <summary>
        /// Null until GridDataBind runs. The Enter handler appends rows to this same object and
        /// then hands it to the parent form.
        /// </summary>
        public DataTable dt = null;

        /// <summary>
        /// Copied from the parent form on each Enter press and passed to UCHelper.CheckBillRepeat.
        /// </summary>
        private string currentlyTableName = string.Empty;

        /// <summary>
        /// Trimmed bill number of the scan currently being processed; it is used for both the grid
        /// row and the upload entity.
        /// </summary>
        private string strBillCode = string.Empty;
            
        /// <summary>
        /// 当前扫描类型描述。
        /// </summary>
        private string scanTypeDescription = string.Empty;

        /// <summary>
        /// 扫描类型名称。
        /// </summary>
        private string scanTypeName = string.Empty;

        /// <summary>
        /// Copied from the parent form on each scan and written to both the grid row and the
        /// entity.
        /// </summary>
        private string goodsTypeName = string.Empty;
        private string goodsTypeCode = string.Empty;

        /// <summary>
        /// Same handling as the goods type: refreshed from the parent on each scan.
        /// </summary>
        private string fastTypeName = string.Empty;
        private string fastTypeCode = string.Empty;

        /// <summary>
        /// 父窗体。
        /// </summary>
        private FrmBarcodeReaderScan frmBarcodeReaderScan = null;

        /// <summary>
        /// 留仓类型编号
        /// </summary>
        public string remainTypeCode = string.Empty;

         /// <summary>
        /// 留仓类型名称
        /// </summary>
        public string remainTypeName = string.Empty;

         /// <summary>
        /// 留仓原因
        /// </summary>
        public string remainReason = string.Empty;

        /// <summary>
        /// 已扫描条数。
        /// 扫描记录数。
        /// </summary>
        private int scanCount = 0;

        #endregion

        #region UCScanRemain()

        /// <summary>
        /// 构造函数。
        /// </summary>
        public UCScanRemain()
        {
            // Builds the controls and wires their handlers. When this constructor is used alone,
            // frmBarcodeReaderScan stays null, but the Enter handler reads from it.
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="frmBarcodeReaderScan"></param>
        public UCScanRemain(FrmBarcodeReaderScan frmBarcodeReaderScan)
            : this()
        {
            // The Enter handler reads the current table name and the goods and fast types from
            // this form on every scan.
            this.frmBarcodeReaderScan = frmBarcodeReaderScan;

            // Fills the host container.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
        } 

        #endregion

        #region 控件事件

        /// <summary>
        /// If binding fails, the message is shown and the column setup is skipped, because the
        /// named columns exist only after a table is bound.
        /// </summary>
        private void UCScanRemain_Load(object sender, EventArgs e)
        {
            //获取表格数据源
            try
            {
                // Must run before the column lookups below.
                GridDataBind();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //设置列宽
            gridViewScanRemain.Columns["运单编号"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
            // The footer counts rows in the bill-number column: 12 rows display as 总计：12.
            gridViewScanRemain.Columns["运单编号"].SummaryItem.DisplayFormat = "总计：{0}";
            gridViewScanRemain.Columns["运单编号"].Width = 125;
            gridViewScanRemain.Columns["扫描类型"].Width = 100;
            gridViewScanRemain.Columns["扫描时间"].Width = 165;
            // Affects display only; the stored value keeps full precision.
            gridViewScanRemain.Columns["扫描时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";//时间格式化
            gridViewScanRemain.Columns["扫描时间"].OptionsColumn.AllowEdit = false;
            // Every column is made read-only, so the grid only displays scans; rows are added
            // through the bill box.
            for (int i = 0; i < this.gridViewScanRemain.Columns.Count; i++)
            {
                this.gridViewScanRemain.Columns[i].OptionsColumn.ReadOnly = true;//不可修改
            }
            //固定列
            gridViewScanRemain.Columns["运单编号"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            //字体
            gridViewScanRemain.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            // Header text is centred; row fonts come from the designer.
            gridViewScanRemain.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center; //标题水平居中

            // 记录 扫描日志
            var soa = new DRARELOR.GatewayAgent.SiteOperationLogAgent();
            // Writes a scan-operation log entry after setup. This line is not reached when binding
            // fails.
            soa.CollectLCScanOperationLog();
        }

        /// <summary>
        /// 绑定表格数据。
        /// </summary>
        public void GridDataBind()
        {
            // Fill runs on the calling thread and replaces dt with a new table. Any rows that were
            // added to the old table only in memory are not carried over.
            dt = dbHelperForDrarelorScan.Fill(cmdStr);
            // The grid is bound on the thread that owns the control. Invoke waits until the
            // bind and MoveLast have run, so dt and the grid agree when this returns (under Mono,
            // BeginInvoke + EndInvoke on the control's own thread never returns).
            this.Invoke(new EventHandler(delegate(object _sender, EventArgs _e)
            {
                gridControlScanRemain.DataSource= dt;
                // Focuses the final row so the most recent scan is in view.
                gridViewScanRemain.MoveLast();
            }));
        }

        /// <summary>
        /// 扫描时检查有无扫描重复的行，有重复则选中重复行
        /// </summary>
        /// <param name="currentlyGridView">当前扫描用的表格。</param>
        private void SelectRepeatedRow(GridView currentlyGridView)
        {
            // Walks the data rows in order, and the first match ends the loop, so only one row is
            // selected.
            for (int i = 0; i < currentlyGridView.DataRowCount; i++)
            {
                DataRow dr = currentlyGridView.GetDataRow(i);

                // Compares against column 0, so the bill number must stay the first column of the
                // query in cmdStr. The box text is trimmed here, as the stored values are.
                if (txtBillCode.Text.Trim() == dr[0].ToString())
                {
                    // The previously focused row is unselected first so that the highlight moves
                    // to the match instead of adding to it, since MultiSelect is on.
                    currentlyGridView.UnselectRow(currentlyGridView.FocusedRowHandle);
                    currentlyGridView.FocusedRowHandle = i;
                    currentlyGridView.SelectRow(currentlyGridView.FocusedRowHandle); //选中行
                    break;
                }
            }
        }

        /// <summary>
        /// 表格 回车事件。
        /// 注意：FocusedRowChanged 事件不能使用，当焦点发生变化时，FocusedRowChanged自动触发“回车”事件。
        /// </summary>
        /// <param name="sender">事件对象。</param>
        /// <param name="e">事件参数。</param>
        private void gridViewScanRemain_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //处理回车事件
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Enter in the grid sends focus back to the bill box so scanning can continue.
                txtBillCode.Focus();
            }
        }

        /// <summary>
        /// 编辑数据事件。
        /// 留仓原因。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditOtherReason_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The Select and Delete tags are set on the two editor buttons in the designer; a
            // button without a tag does nothing.
            if (e.Button.Tag == null)
                return;

            if (e.Button.Tag.ToString().Equals("Select", StringComparison.OrdinalIgnoreCase))
            {
               // The dialog is given this control, and ShowDialog blocks until it closes.
               var frmSelectRemainType = new FrmProblemType(this);
               frmSelectRemainType.ShowDialog();
            }
            else if (e.Button.Tag.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Delete clears the three reason fields and the box text together, so none of them
                // keeps an old value.
                this.remainTypeCode = string.Empty;
                this.remainTypeName = string.Empty;
                this.remainReason = string.Empty;
                this.btnEditRemainReason.Text = string.Empty;
            }
        }

        /// <summary>
        /// Delete and Backspace are skipped so that autocompletion does not refill text the user is
        /// erasing.
        /// </summary>
        private void btnEditRemainReason_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back)
            {
                //回车
                if (e.KeyCode == Keys.Return && !string.IsNullOrEmpty(btnEditRemainReason.Text))//回车 且 "留仓原因"已输入值
                {
                    txtBillCode.Focus();
                    //末尾键入回车，直接选中单号部分（便于用户直接扫描）

                    txtBillCode.SelectAll();
                }
                //空格
                if (e.KeyCode == Keys.Space && !string.IsNullOrEmpty(btnEditRemainReason.Text))
                {
                    object getObj = null;
                    // The trimmed box text is used as the prefix for the lookup.
                    string four = btnEditRemainReason.Text.Trim();
                    if (four != string.Empty)
                    {
                        // Prefix search: LIKE 'text%' over enabled, undeleted types, and
                        // ExecuteScalar returns the first name found; single quotes are doubled.
                        // For example, typed "ab" can complete to a name beginning with "ab".
                        getObj = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT ITEMNAME FROM ITEMSPROBLEMTYPE WHERE ITEMNAME LIKE '"
                            + four.Replace("'", "''") + "%' AND DELETIONSTATECODE = 0 AND ENABLED = 1");
                    }
                    if (getObj != null)
                    {
                        this.btnEditRemainReason.Text = getObj.ToString();
                        // Selects from the typed length to the end, so only the completed suffix
                        // is highlighted and further typing replaces it. For example, typed "ab"
                        // completed to "abcd" selects from position 2.
                        btnEditRemainReason.SelectionStart = four.Length;
                        btnEditRemainReason.Select(four.Length, this.btnEditRemainReason.Text.Length);
                    }
                }
            }
        }

        /// <summary>
        /// On leaving the box, the three fields are reset first, so text that matches no type
        /// leaves them all empty and also clears the box.
        /// </summary>
        private void btnEditRemainReason_Leave(object sender, EventArgs e)
        {
            IDataReader dr = null;

            remainTypeCode = string.Empty;
            remainTypeName = string.Empty;
            remainReason = string.Empty;

            string remainType = this.btnEditRemainReason.Text.Trim();

            //判断是否字母数字编码
            if (Regex.IsMatch(remainType, "^[A-Za-z0-9]+$"))
            {
                dr = dbHelperForDrarelorUserCenter.ExecuteReader("SELECT ITEMCODE, ITEMNAME, ITEMVALUE FROM ITEMSPROBLEMTYPE WHERE ITEMCODE = '" + remainType
                    + "' AND DELETIONSTATECODE = 0 AND ENABLED = 1");
                // If several rows match, the last row read sets the fields.
                while (dr.Read())
                {
                    this.remainTypeCode = dr[0].ToString();
                    this.remainTypeName = dr[1].ToString();
                    this.remainReason = dr[2].ToString();
                }
                // The box shows the name, so a typed code is replaced by its name, and a code with
                // no match empties the box.
                this.btnEditRemainReason.Text = this.remainTypeName;
            }
            else //值
            {
                dr = dbHelperForDrarelorUserCenter.ExecuteReader("SELECT ITEMCODE, ITEMNAME, ITEMVALUE FROM ITEMSPROBLEMTYPE WHERE ITEMNAME = '" + remainType.Replace("'", "''")
                    + "' AND DELETIONSTATECODE = 0 AND ENABLED = 1");
                while (dr.Read())
                {
                    this.remainTypeCode = dr[0].ToString();
                    this.remainTypeName = dr[1].ToString();
                    this.remainReason = dr[2].ToString();
                }
                // Same outcome as the code branch: the matched name, or empty text when nothing
                // matched.
                this.btnEditRemainReason.Text = this.remainTypeName;
            }
            // Both branches assign dr before this line.
            dr.Dispose();
        }

        /// <summary>
        /// “运单编号”。
        /// 回车后，添加表格行并加入上传队列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The whole handler runs through Invoke on the control's thread. Each return below
            // leaves only the lambda, which ends the handling of that key press.
            this.Invoke(new Action(() =>
            {
                // Only Enter with non-empty text acts; other keys go to the editor and its RegEx
                // mask.
                if (e.KeyChar == (char)Keys.Return && !string.IsNullOrEmpty(txtBillCode.Text)) //回车
                {
                    #region
                    strBillCode = txtBillCode.Text.Trim();

                    // Parent values are read again on every scan, so a change made on the parent
                    // form applies to the next scan.
                    currentlyTableName = frmBarcodeReaderScan.currentlyTableName;

                    scanTypeDescription = frmBarcodeReaderScan.currentlyScanTypeDescription;
                    // The scan type is fixed for this screen.
                    scanTypeName = "留仓";

                    goodsTypeName = frmBarcodeReaderScan.currentlyGoodsTypeName;
                    goodsTypeCode = frmBarcodeReaderScan.currentlyGoodsTypeCode;

                    fastTypeName = frmBarcodeReaderScan.currentlyFastTypeName;
                    fastTypeCode = frmBarcodeReaderScan.currentlyFastTypeCode;

                    // Rule check first; on failure the text is left selected so the next scan
                    // overwrites it.
                    if (!UCHelper.CheckBillRules(txtBillCode.Text.Trim()))
                    {
                        SoundAlert.PlayWrongSound();
                        XtraMessageBox.Show("警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：000 - 00000000 - 0000", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtBillCode.Focus();
                        txtBillCode.SelectAll();
                        return;
                    }

                    //检测是否重复
                    if (UCHelper.CheckBillRepeat(txtBillCode.Text.Trim(), currentlyTableName) || myDictionary.ContainsValue(txtBillCode.Text.Trim()))
                    {
                        SoundAlert.PlayWrongSound();
                        XtraMessageBox.Show("已扫描，请勿重复操作。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtBillCode.Focus();
                        txtBillCode.SelectAll();
                        //重复选中
                        SelectRepeatedRow(gridViewScanRemain);
                        return;
                    }

                    //检测是否已录入 “留仓原因”
                    if (string.IsNullOrEmpty(btnEditRemainReason.Text))
                    {
                        SoundAlert.PlayWrongSound();
                        btnEditRemainReason.Focus();
                        XtraMessageBox.Show("请输入留仓原因。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //添加内存表中的行
                    DataRow newRow = dt.NewRow();
                    newRow["运单编号"] = strBillCode;
                    newRow["留仓类型编号"] = remainTypeCode;
                    newRow["留仓类型名称"] = remainTypeName;
                    newRow["留仓原因"] = remainReason;
                    newRow["扫描网点"] = BaseSystemInfo.UserInfo.CompanyName;
                    newRow["扫描人员"] = BaseSystemInfo.UserInfo.RealName;
                    newRow["货物类型编号"] = goodsTypeCode;
                    newRow["物品类型"] = goodsTypeName;
                    newRow["扫描时间"] = DateTime.Now;
                    newRow["扫描类型"] = scanTypeName;
                    //新增字段
                    newRow["快件类型编号"] = fastTypeCode;
                    newRow["快件类型"] = fastTypeName;

                    dt.Rows.Add(newRow);
                    // Makes the grid show the new row.
                    gridViewScanRemain.RefreshData();

                    DRARELOR_SCAN_REMAINEntity entity = new DRARELOR_SCAN_REMAINEntity();
                    entity.BILL_CODE = strBillCode;
                    // Duplicates were already rejected above, so this test passes here and
                    // scanCount numbers the accepted scans 1, 2, 3 and so on.
                    if (!myDictionary.ContainsValue(strBillCode))
                    {
                        scanCount++;
                        myDictionary.Add(scanCount, strBillCode);
                    }

                    entity.TYPE_CODE = remainTypeCode;
                    entity.TYPE_NAME = remainTypeName;
                    entity.REASON = remainReason;
                    // A second DateTime.Now call, so this time can differ slightly from the grid
                    // row's 扫描时间.
                    entity.SCAN_DATE = System.DateTime.Now;
                    entity.SCAN_TYPE =scanTypeName;
                    entity.GOODS_TYPE = goodsTypeName;
                    entity.GOODS_TYPE_CODE = goodsTypeCode;
                    entity.FAST_TYPE = fastTypeName;
                    entity.FAST_TYPE_CODE = fastTypeCode;

                    // Scanner and site details come from the logged-in user, the same as the grid
                    // row's 扫描网点 and 扫描人员.
                    entity.SCAN_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                    entity.SCAN_MAN = BaseSystemInfo.UserInfo.RealName;
                    entity.SCAN_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                    entity.SCAN_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
                    entity.SCAN_SITE = BaseSystemInfo.UserInfo.CompanyName;

                    //添加界面显示记录队列
                    TaskQueue.AddClientQueue<DRARELOR_SCAN_REMAINEntity>(entity, typeof(FrmBarcodeReaderScan).Name, typeof(UCScanRemain).Name, TaskQueue.ModifyFlag.Add);
                    //添加后台任务数据
                    TaskQueue.AddSerQueue<DRARELOR_SCAN_REMAINEntity>(entity, typeof(FrmBarcodeReaderScan).Name, typeof(UCScanRemain).Name);

                    // The success sound plays after both queue calls return.
                    SoundAlert.PlayRightSound();
                    //保存临时数据表
                    try
                    {
                        // The parent form gets the same table object, not a copy of its rows.
                        frmBarcodeReaderScan.currentlyDataTable = dt;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Focus and selection return to the bill box, ready for the next scan.
                    txtBillCode.Focus();
                    txtBillCode.SelectAll();
                    #endregion
                }
            }));
        }

        /// <summary>
        /// 过滤输入的单号
        /// </summary>
        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            // Filtering applies only at exactly 16 characters, the maximum the mask allows, so a
            // complete scan is passed through BillCodeFilter.
            if ((!string.IsNullOrEmpty(txtBillCode.Text)) && txtBillCode.Text.Length == 16)
            {
                txtBillCode.Text = BillCodeFilter.FilterBillCode(txtBillCode.Text.Trim());
                txtBillCode.Refresh();
            }
        }

        /// <summary>
        /// 重设上传表格的时间
        /// </summary>
        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            int IntervalValue = 0;
            // The list holds 5, 10, 30 and 60 with the text editor hidden; text that does not
            // parse falls back to 30, the designer default.
            if (!int.TryParse(cmbInterval.Text, out IntervalValue))
            {
                IntervalValue = 30;
            }

            // The value is in seconds, as the label next to the combo shows.
            TaskQueue.SetUpLoadInterval(IntervalValue);
            this.txtBillCode.Focus();
        }

        /// <summary>
        /// 控件进入时，显示当前的上传间隔。
        /// </summary>
        /// <param name="sender">事件源。</param>
        /// <param name="e">事件数据。</param>
        private void UCScanRemain_Enter(object sender, EventArgs e)
        {
            // Entering the control shows TaskQueue's current interval, which may have been changed
            // elsewhere.
            this.cmbInterval.Text = TaskQueue.UpLoadInterval.ToString();
        } 
        
        #endregion
    }
}
