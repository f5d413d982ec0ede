/*
 * A problem-item scan panel that records waybill numbers together with a chosen problem type and
 * uploads them. On load it fills a DataTable from the local scan database with a fixed query,
 * binds it to the grid and configures the columns. The operator picks a problem type in the reason
 * box, by code, by name or by prefix completion, and that sets the three shared problem fields.
 * Pressing Enter in the waybill box checks the number, appends a row to the same DataTable and
 * queues one entity for the client upload and one for the server upload. The interval combo reads
 * and sets the shared upload interval of the task queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DotNet.Utilities;
using System.Data;
using System.Text.RegularExpressions;
using DRARELOR.Scan.Business;
using DRARELOR.Scan.AttachUpload.Task;
using DRARELOR.Scan.Utilities;
using DRARELOR.GatewayAgent;

namespace DRARELOR.Scan.UserControls
{
    public partial class UCScanProb : UserControl
    {
        SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        string cmdStr = UCHelper.cmdStrForScanProb;

        /// <summary>
        /// Waybill numbers accepted in this session, keyed by the running scanCount; the Enter
        /// handler checks it alongside the database repeat check.
        /// </summary>
        public Dictionary<int, string> myDictionary = new Dictionary<int, string>();
        
        /// <summary>
        /// Shared with the host form through currentlyDataTable, so rows added here are also in the
        /// form's table.
        /// </summary>
        public DataTable dt = null;
        
        string currentlyTableName = string.Empty;
        string strBillCode = string.Empty;
        string scanTypeDescription = string.Empty;
        string scanTypeName = string.Empty;
        FrmBarcodeReaderScan frmBarcodeReaderScan = null;
        /// <summary>
        /// Set only by the reason box's Leave handler and cleared by its Delete button; the Enter
        /// handler copies these three values into each new row and entity.
        /// </summary>
        public string problemTypeCode = string.Empty;
        public string problemTypeName = string.Empty;
        public string problemReason = string.Empty;
        /// <summary>
        /// Starts at 0 and is incremented before each insert, so dictionary keys run 1, 2, 3 and so
        /// on.
        /// </summary>
        int scanCount = 0;

        public UCScanProb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The Enter handler reads currentlyTableName and currentlyScanTypeDescription from this
        /// form, and the parameterless constructor leaves it null.
        /// </summary>
        public UCScanProb(FrmBarcodeReaderScan frmBarcodeReaderScan) : this()
        {
            this.frmBarcodeReaderScan = frmBarcodeReaderScan;
            this.Dock = DockStyle.Fill;
        }


        /// <summary>
        /// 加载表格数据
        /// </summary>
        private void UCScanProb_Load(object sender, EventArgs e)
        {
            // Binding must happen first, because the column settings below look columns up by the
            // names that the bound DataTable provides.
            try
            {
                //绑定表格数据
                GridDataBind();
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            //对运单编号汇总计数
            gridViewScanProb.Columns["运单编号"].SummaryItem.SummaryType = SummaryItemType.Count;
            gridViewScanProb.Columns["运单编号"].SummaryItem.DisplayFormat = "总计：{0}";
            //设置列宽
            gridViewScanProb.Columns["运单编号"].Width = 125;
            gridViewScanProb.Columns["扫描时间"].Width = 165;
            //设置格式化字符
            gridViewScanProb.Columns["扫描时间"].DisplayFormat.FormatString = "yyyy/MM/dd HH:mm";
            //不能编辑
            gridViewScanProb.Columns["扫描时间"].OptionsColumn.AllowEdit = false;
            //不能修改
            for (int i = 0; i < gridViewScanProb.Columns.Count; i++)
            {
                gridViewScanProb.Columns[i].OptionsColumn.ReadOnly = true;
            }

            gridViewScanProb.Columns["运单编号"].Fixed = FixedStyle.Left;

            gridViewScanProb.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9f);
            gridViewScanProb.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            //网点数据采集
            SiteOperationLogAgent siteOperationLogAgent = new SiteOperationLogAgent();
            siteOperationLogAgent.CollectWTJScanOperationLog();
        }

        

        /// <summary>
        /// 绑定表格数据
        /// </summary>
        public void GridDataBind() 
        {
            //加载数据库中的数据
            dt = dbHelperForDrarelorScan.Fill(cmdStr);
            // The grid update goes through Invoke so it runs on the control's thread, which
            // requires the control handle to exist, as it does during Load.
            Invoke(new EventHandler((sender1, e1) =>
            {
                //表格绑定数据
                this.gridControlScanProb.DataSource = dt;
                // Focuses the newest row, so the last scanned waybill is visible after a reload.
                gridViewScanProb.MoveLast();
            }));
                      
        }

        /// <summary>
        /// Compares the typed waybill with the first column of each data row, moves focus and
        /// selection to the first match and stops there; with no match the selection is left
        /// unchanged.
        /// </summary>
        private void SelectRepeatedRow(DevExpress.XtraGrid.Views.Grid.GridView currentlyGridView)
        {
            for (int i = 0; i < currentlyGridView.DataRowCount; i++)
            {
                DataRow curRow = currentlyGridView.GetDataRow(i);

                //判断两个单号是否相同，如果相同则选中此行
                if (txtBillCode.Text == curRow[0].ToString())
                {
                    // Clears the previously focused row's selection first, because MultiSelect is
                    // on and the old row would otherwise stay highlighted.
                    currentlyGridView.UnselectRow(currentlyGridView.FocusedRowHandle);
                    currentlyGridView.FocusedRowHandle = i;
                    //当前行选
                    currentlyGridView.SelectRow(currentlyGridView.FocusedRowHandle);
                    break;
                }
            }
        }

        private void gridViewScanProb_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the grid returns focus to the waybill box so scanning can continue.
            if (e.KeyCode == Keys.Return)
            {
                this.txtBillCode.Focus();
            }
        }

        private void btnEditProbReason_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {  
            // Only the two buttons created in the designer carry the tags "Select" and "Delete";
            // any untagged button does nothing.
            if (e.Button.Tag == null) return;
            if (e.Button.Tag.ToString().Equals("Select", StringComparison.OrdinalIgnoreCase))
            {
                // The dialog receives this control and is shown modally, so control returns here
                // only after it closes.
                FrmProblemType frmProblemType = new FrmProblemType(this);
                frmProblemType.ShowDialog();
            }
            else if (e.Button.Tag.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase)) 
            {
                // Clears the text and all three problem fields together, so no stale type is
                // attached to later scans.
                problemTypeCode = string.Empty;
                problemTypeName = string.Empty;
                problemReason = string.Empty;
                this.btnEditProbReason.Text = string.Empty;
            }
        }

        private void btnEditProbReason_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete and Backspace are ignored, so the completion below does not immediately
            // refill text the user is erasing.
            if (e.KeyCode != Keys.Delete && e.KeyCode != Keys.Back)
            {
                if (e.KeyCode == Keys.Return )
                {
                    if (!string.IsNullOrEmpty(btnEditProbReason.Text))
                    {
                        //移动焦点：单号输入框
                        txtBillCode.Focus();
                        //全选文本
                        txtBillCode.SelectAll();
                    }
                }
                // Space completes the typed prefix to the first enabled, non-deleted problem type
                // name that starts with it; ExecuteScalar returns only the first column of the
                // first row found.
                if (e.KeyCode == Keys.Space)
                {
                    if (!string.IsNullOrEmpty(btnEditProbReason.Text))
                    {
                        object outputValue = null;
                        string simpleName = this.btnEditProbReason.Text.Trim();
                        if (simpleName != string.Empty)
                        {
                            //查出此问题件类型
                            outputValue = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT ITEMNAME FROM ITEMSPROBLEMTYPE WHERE ITEMNAME LIKE '" + simpleName.Replace("'", "''") + "%' AND DELETIONSTATECODE = 0 AND ENABLED = 1");
                        }
                        if(outputValue != null)
                        {
                            this.btnEditProbReason.Text = outputValue.ToString();
                            // The selection starts after the typed prefix, so the completed part
                            // is highlighted and further typing replaces it.
                            btnEditProbReason.SelectionStart = simpleName.Length;
                            btnEditProbReason.Select(simpleName.Length, this.btnEditProbReason.Text.Length);
                        }
                    }
                }
            }
        }

        //离开编辑框事件
        private void btnEditProbReason_Leave(object sender, EventArgs e)
        {
            // The three problem fields are reset before the lookup, so text that matches nothing
            // leaves them empty and also blanks the box.
            IDataReader rdr = null;

            problemTypeCode = string.Empty;
            problemTypeName = string.Empty;
            problemReason = string.Empty;
            string problemStr = this.btnEditProbReason.Text.Trim();
            // Text made only of letters and digits is treated as a type code, and anything else is
            // treated as an exact type name.
            if (Regex.IsMatch(problemStr, "^[A-Za-z0-9]+$"))
            {
                rdr = dbHelperForDrarelorUserCenter.ExecuteReader("SELECT ITEMCODE, ITEMNAME, ITEMVALUE FROM ITEMSPROBLEMTYPE WHERE ITEMCODE = '" + problemStr + "' AND DELETIONSTATECODE = 0 AND ENABLED = 1");
                // If several rows match, the last row read wins.
                while (rdr.Read())
                {
                    problemTypeCode = rdr[0].ToString();
                    problemTypeName = rdr[1].ToString();
                    problemReason = rdr[2].ToString();
                }
                rdr.Close();
                //按代码输入
                this.btnEditProbReason.Text = problemTypeName;
            }
            else
            {
                //按名称查询
                rdr = dbHelperForDrarelorUserCenter.ExecuteReader("SELECT ITEMCODE, ITEMNAME, ITEMVALUE FROM ITEMSPROBLEMTYPE WHERE ITEMNAME = '" + problemStr.Replace("'", "''") + "' AND DELETIONSTATECODE = 0 AND ENABLED = 1");
                // The name lookup escapes single quotes before building the query, the same way as
                // the prefix query in the KeyUp handler.
                while (rdr.Read())
                {
                    problemTypeCode = rdr[0].ToString();
                    problemTypeName = rdr[1].ToString();
                    problemReason = rdr[2].ToString();
                }
                rdr.Close();
                // Writes back the canonical name found, or an empty string when there is no match,
                // which makes the Enter handler ask for a reason.
                this.btnEditProbReason.Text = problemTypeName;
            }
        }

        /// <summary>
        /// 按键事件
        /// </summary>
        private void txtBillCode_KeyPress(object sender, KeyPressEventArgs e)
        {                                     
            // The whole Enter handling runs through Invoke on the control's own thread; other keys
            // fall through without effect.
            this.Invoke(new Action(() => 
            {              
                if (e.KeyChar == (char)Keys.Return && !string.IsNullOrEmpty(txtBillCode.Text))
                {
                    //获取扫描件中的单号
                    strBillCode = txtBillCode.Text.Trim();
                    // The table name and description are read from the host form at each scan, so
                    // the repeat check follows the form's current scan type.
                    currentlyTableName = frmBarcodeReaderScan.currentlyTableName;
                    scanTypeDescription = frmBarcodeReaderScan.currentlyScanTypeDescription;
                    scanTypeName = "问题件";

                    //检查此单号是非合法
                    if (!UCHelper.CheckBillRules(txtBillCode.Text.Trim()))
                    {
                        // 播放错配音
                        SoundAlert.PlayWrongSound();
                        // An invalid number stops processing here, and the text is selected so the
                        // next scan overwrites it.
                        DevExpress.XtraEditors.XtraMessageBox.Show("警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：000 - 55501234 - 0000", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //移动焦点：单号输入框
                        txtBillCode.Focus();
                        //全选文本
                        txtBillCode.SelectAll();
                        return;
                    }
                    //检查此多单是否重复扫描
                    if (UCHelper.CheckBillRepeat(txtBillCode.Text.Trim(), currentlyTableName) == true || myDictionary.ContainsValue(txtBillCode.Text.Trim()))
                    {
                        // 播放重复扫描提示音
                        SoundAlert.PlayWrongSound();
                        //提示重复扫描
                        DevExpress.XtraEditors.XtraMessageBox.Show("已扫描，请勿重复操作。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        //移动焦点：单号输入框
                        txtBillCode.Focus();
                        //全选文本
                        txtBillCode.SelectAll();
                        // A repeat is found either in the current scan table or in this session's
                        // dictionary; no row is added, and the existing row is highlighted in the
                        // grid.
                        SelectRepeatedRow(this.gridViewScanProb);
                        
                    }
                    
                    else if (string.IsNullOrEmpty(btnEditProbReason.Text))
                    {
                        // With a valid, new number but no reason, focus moves to the reason box
                        // and the number stays in its box for a retry.
                        SoundAlert.PlayWrongSound();
                        this.btnEditProbReason.Focus();
                        //提示输入问题件原因
                        DevExpress.XtraEditors.XtraMessageBox.Show("请输入问题件原因。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }                    
                    else
                    {
                        //创建新行
                        DataRow dr = dt.NewRow();
                        //添加数据
                        dr["运单编号"] = strBillCode;
                        // These values come from the last Leave lookup of the reason box, not from
                        // its current text.
                        dr["问题件类型编号"] = problemTypeCode;
                        dr["问题件类型名称"] = problemTypeName;
                        dr["问题件原因"] = problemReason;
                        // CompanyId is converted to decimal for both the row and the entity; a
                        // non-numeric id makes Convert.ToDecimal throw.
                        dr["登记网点ID"] = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                        dr["扫描时间"] = DateTime.Now;
                        dr["登记网点编号"] = BaseSystemInfo.UserInfo.CompanyCode;
                        dr["登记网点名称"] = BaseSystemInfo.UserInfo.CompanyName;
                        dr["登记人"] = BaseSystemInfo.UserInfo.RealName;
                        dr["登记人编号"] = BaseSystemInfo.UserInfo.Code;
                        //将新行添加到数据集中
                        dt.Rows.Add(dr);
                        //刷新数据
                        gridViewScanProb.RefreshData();

                        // The entity repeats the row's values under its own property names; the
                        // two copies are filled separately and must be kept in step.
                        DRARELOR_SCAN_PROBLEMEntity zentity = new DRARELOR_SCAN_PROBLEMEntity();
                        //往实体中添加数据
                        zentity.BILL_CODE = strBillCode;
                        //放到字典里
                        if (!myDictionary.ContainsValue(strBillCode))
                        {
                            // The ContainsValue guard keeps the dictionary free of duplicate
                            // values even though a repeat scan never reaches this branch.
                            scanCount++;
                            myDictionary.Add(scanCount, strBillCode);
                        }
                        zentity.TYPE_CODE = problemTypeCode;
                        zentity.TYPE_NAME = problemTypeName;
                        zentity.REASON = problemReason;
                        zentity.SCAN_DATE = DateTime.Now;
                        zentity.REGISTER_MAN_CODE = BaseSystemInfo.UserInfo.Code;
                        zentity.REGISTER_MAN = BaseSystemInfo.UserInfo.RealName;
                        zentity.REGISTER_SITE_CODE = BaseSystemInfo.UserInfo.CompanyCode;
                        zentity.REGISTER_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
                        zentity.REGISTER_SITE = BaseSystemInfo.UserInfo.CompanyName;

                        //放在队列内，上传至网点客户端
                        TaskQueue.AddClientQueue<DRARELOR_SCAN_PROBLEMEntity>(zentity, typeof(FrmBarcodeReaderScan).Name, typeof(UCScanProb).Name, TaskQueue.ModifyFlag.Add);
                        //放在队列内，上传至中央服务器
                        TaskQueue.AddSerQueue<DRARELOR_SCAN_PROBLEMEntity>(zentity, typeof(FrmBarcodeReaderScan).Name, typeof(UCScanProb).Name);
                        // 播放正确提示音
                        SoundAlert.PlayRightSound();

                        // Only assigning the table to the host form is guarded; a failure shows
                        // its message, and the row stays queued and in the grid.
                        try
                        {
                            //赋值给FrmBarcodeReaderScan窗体中的DataTable
                            frmBarcodeReaderScan.currentlyDataTable = this.dt;
                        }
                        catch (Exception ex)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                        //移动焦点：单号输入框
                        txtBillCode.Focus();
                        //全选文本
                        txtBillCode.SelectAll();
                    }
                }
            }));
        }

        /// <summary>
        /// Filtering runs only once the text reaches 16 characters, the maximum the mask allows, so
        /// a complete scanned number is filtered once before Enter.
        /// </summary>
        private void txtBillCode_TextChanged(object sender, EventArgs e)
        {
            if ((!string.IsNullOrEmpty(txtBillCode.Text)) && (txtBillCode.Text.Length == 16))
            {
                txtBillCode.Text = BillCodeFilter.FilterBillCode(txtBillCode.Text.Trim());
                txtBillCode.Refresh();
            }
        }

        /// <summary>
        /// The choices are 5, 10, 30 and 60 seconds, and text that is not a number falls back to
        /// 30.
        /// </summary>
        private void cmbInterval_SelectedValueChanged(object sender, EventArgs e)
        {
            int sec;
            if (!int.TryParse(this.cmbInterval.Text, out sec))
            {
                sec = 30;
            }
            TaskQueue.SetUpLoadInterval(sec);
            // Focus goes back to the waybill box so that changing the interval does not interrupt
            // scanning.
            this.txtBillCode.Focus();
        }

        /// <summary>
        /// Reloads the combo from the task queue on every entry, so it shows the interval currently
        /// in force, which may be shared with other scan panels.
        /// </summary>
        private void UCScanProb_Enter(object sender, EventArgs e)
        {
            this.cmbInterval.Text = TaskQueue.UpLoadInterval.ToString();
        }
    }
}
