/*
 * Loads a batch of bills for one scan kind from an .xlsx or text file, validates them, shows the
 * OK and failed rows in a virtual ListView, and queues the OK rows as bills. btnSlectFile_Click
 * reads the file through LoadDataFromExcel or ImportParseHelper and passes the records to
 * ImportHelper.Check. The result, split into OKData and FailData, is kept in checkResult;
 * LoadToDgv_vn turns it into ListViewItems in cacheList, which listView1_RetrieveVirtualItem
 * serves on demand. btnUpload_Click stamps and queues the OK rows through ScanService and
 * DataService, then reloads only the failures. LoadHeadColumns and InitLvColumnWidth must walk the
 * same per-kind column order, and ScanStat reports open time, last upload count and source to
 * StateService.
 */
using CxFlatUI;
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.IO;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Services;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>扫描导入窗体</summary>
    public partial class FrmImport : Form, IScanStatHandler
    {
        /// <summary>
        /// Chosen in the constructor, this drives every per-kind switch in the form: template and
        /// guide names, expected header cell count, column layout and how cells map to fields.
        /// </summary>
        ScanKinds scanKind;//扫描类型

        /// <summary>
        /// Import feature tag from CommonTools.GetImportFeture for the scan kind; it is stamped on
        /// every uploaded bill and reported by ScanStat.
        /// </summary>
        String Feature;

        /// <summary>
        /// Set on Load; ScanStat measures elapsed seconds from it.
        /// </summary>
        DateTime OpenTime;//扫描开始时间
        /// <summary>最后数据来源</summary>
        static String LastSource = "";
        /// <summary>
        /// Number of bills in the most recent upload. Each upload replaces it rather than adding to
        /// it, and ScanStat reports it as ScanCount.
        /// </summary>
        Int32 UploadCount;

        /// <summary>工厂</summary>
        public IServiceFactory Factory;

        /// <summary>基础数据接口</summary>
        public IBasicDataService Basic { get; set; }

        /// <summary>扫描用户接口</summary>
        public IUserService User { set; get; }

        /// <summary>扫描服务接口</summary>
        public IScanService ScanService { get; set; }

        /// <summary>设备服务接口</summary>
        public IDeviceService Device { get; set; }

        /// <summary>数据服务接口</summary>
        public DataService Data { get; set; }

        /// <summary>
        /// Callback supplied by the creator, invoked with false right after an upload has been
        /// queued and added to Data.
        /// </summary>
        Action<Boolean> RefreshUI;
        #region ★★窗体生命周期★★
        /// <summary>构造函数</summary>
        public FrmImport()
        {
            // Only builds the controls: scanKind keeps its default and no services or Feature are
            // assigned, and the import and upload handlers rely on those.
            InitializeComponent();
        }
        /// <summary>构造函数</summary>
        /// <param name="kind"></param>
        /// <param name="user"></param>
        /// <param name="dbServer"></param>
        /// <param name="scanService"></param>
        /// <param name="device"></param>
        /// <param name="data"></param>
        /// <param name="refreshUI"></param>
        public FrmImport(ScanKinds kind, IUserService user, IBasicDataService dbServer, IScanService scanService, IDeviceService device, DataService data, Action<Boolean> refreshUI)
        {
            // InitializeComponent must run first because the lines below write into btnDownTmp and
            // label1, which it creates.
            InitializeComponent();
            //传值
            scanKind = kind;
            Feature = CommonTools.GetImportFeture(scanKind);
            // The factory comes from the user service; Load and FormClosed pass it to
            // StateService.ScanFrmStat.
            Factory = user._Factory;

            User = user;
            Basic = dbServer;
            ScanService = scanService;
            Device = device;
            Data = data;
            RefreshUI = refreshUI;
            // The kind's description fills both the template download link text and the
            // instructions label.
            var desc = scanKind.GetDescription();
            btnDownTmp.Text = "下载" + desc + "导入模版";
            label1.Text = "模版设计说明：标红色的为必填项，灰色的为选填项，不要随意删除标题栏，可刷新添加列数据，" + desc + "导入模版";
            StartPosition = FormStartPosition.CenterScreen;
            // The icon is read from MainFormNew's resources, replacing the one InitializeComponent
            // loaded from this form's own resources.
            var resources = new ComponentResourceManager(typeof(MainFormNew));
            Icon = (Icon)(resources.GetObject("$this.Icon"));
        }
        /// <summary>窗体加载</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmImport_Load(object sender, EventArgs e)
        {
            // OpenTime comes from GlobalCfg.GetSystemCurrentDate, while ScanStat subtracts it from
            // DateTime.Now, so any gap between those two clocks shows up in the reported cost.
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            // The form is handed over as an IScanStatHandler with true on load and with false on
            // close.
            StateService.ScanFrmStat(Factory, true, this);
            // Columns are added here rather than in the constructor; FrmImport_Resize skips sizing
            // until this has added them.
            LoadHeadColumns();
        }
        /// <summary>扫描窗体关闭</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmImport_FormClosed(object sender, FormClosedEventArgs e)
        {
            StateService.ScanFrmStat(Factory, false, this);
        }
        #endregion
        #region ★★查询模块★★
        /// <summary>
        /// 按钮-选择要导入的文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSlectFile_Click(object sender, EventArgs e)
        {
            #region 判空
            // In virtual mode Items.Count follows VirtualListSize, so this blocks while rows from
            // an earlier import remain. LoadToDgv_vn only appends to cacheList, so importing again
            // without clearing would mix two files in one list.
            if (listView1.Items.Count > 0)
            {
                MessageBox.Show("请先清空列表再选择要导入的文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var minute = GlobalCfg.ServerTimespan;
            // Only a ServerTimespan above 2400 blocks the import, which the message presents as 40
            // minutes. Zero and negative values pass because of the minute > 0 test.
            if (minute > 0 && minute > 2400)
            {
                MessageBox.Show("系统与服务器的时间误差不能大于40分钟！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            #endregion

            // Any exception from reading or checking, including the header count check in
            // LoadDataFromExcel, lands in the catch below, which logs it and shows its message.
            try
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog()
                {
                    Filter = "Excel文件(*.xlsx)|*.xlsx|文本文件(*.txt)|*.txt"
                })
                {
                    if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string fileName = openFileDialog.FileName;
                        if (MessageBox.Show("确定导入吗？该操作不可回滚！", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {
                            IList<ImportModel> data = new List<ImportModel>();
                            // The extension picks the reader: .xlsx goes to LoadDataFromExcel, and
                            // any other name (the filter offers only .txt) goes to
                            // ImportParseHelper for the same scan kind.
                            if (fileName.EndsWithIgnoreCase(".xlsx"))
                            {
                                data = LoadDataFromExcel(fileName);
                            }
                            else
                            {
                                ImportParseHelper helper = new ImportParseHelper(scanKind, fileName);
                                data = helper.Parse();
                            }
                            //验证
                            checkResult = ImportHelper.Check(scanKind, data, Basic, User);

                            //加工
                            labOk.Text = string.Format("OK：{0}件", checkResult.OKCount);
                            // These counts come from this check only; btnUpload_Click later
                            // rebuilds the list but never updates the two labels.
                            labFail.Text = string.Format("异常：{0}件", checkResult.FailCount);
                            labOk.Visible = labFail.Visible = true;

                            //加载到DGV上
                            List<ImportModel> datas = new List<ImportModel>();
                            // Failed rows go in first, so they appear at the top ahead of the rows
                            // that passed.
                            datas.AddRange(checkResult.FailData);
                            datas.AddRange(checkResult.OKData);
                            LoadToDgv_vn(datas);
                            // The upload button appears only when at least one row passed.
                            // btnUpload and btnUploadDisable sit at the same position in the
                            // designer layout, so toggling both swaps one for the other.
                            if (checkResult.OKCount > 0)
                            {
                                btnUpload.Visible = true;
                                btnUploadDisable.Visible = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The log gets the full exception text, while the user sees only ex.Message.
                XTrace.WriteException(new Exception("导入代码异常：" + ex));
                MessageBox.Show(ex.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        /// <summary>
        /// 加载数据到DGV Version2
        /// </summary>
        /// <param name="data"></param>
        private void LoadToDgv_vn(IList<ImportModel> data)
        {
            // Each case adds one item per record: an empty item text, a 1-based sequence number
            // counted within data, then kind-specific subitems. The per-kind cell count equals the
            // column count LoadHeadColumns builds (IN 10, OUT 11, TRANSHIP 10, THREECHECK 9). A
            // kind outside these four adds nothing.
            switch (scanKind)
            {
                case ScanKinds.IN://收件
                    for (int i = 0; i < data.Count; i++)
                    {
                        var d = data[i];
                        ListViewItem item = new ListViewItem("");
                        item.SubItems.Add((i + 1).ToString());
                        item.SubItems.Add(d.Code);
                        item.SubItems.Add((d.UserCode.IsNullOrEmpty() ? "" : d.UserName + "(" + d.UserCode + ")") ?? "");
                        item.SubItems.Add(d.LWH ?? "");
                        item.SubItems.Add(d.WeightKG ?? "");
                        item.SubItems.Add(d.GoodsName);
                        item.SubItems.Add(d.ClassName);
                        item.SubItems.Add(d.IsOK ? "正常" : "异常");
                        item.SubItems.Add(d.Msg);
                        // The row keeps its ImportModel in Tag.
                        item.Tag = d;
                        if (!d.IsOK)
                        {
                            // Failed rows get a light red background so they stand out from rows
                            // that passed.
                            item.BackColor = Color.FromArgb(255, 228, 225);
                        }
                        // Rows are appended, never replaced, so callers must reset cacheList
                        // first, as btnClear_Click and btnUpload_Click do.
                        cacheList.Add(item);
                    }
                    break;
                case ScanKinds.OUT://发件
                    for (int i = 0; i < data.Count; i++)
                    {
                        var d = data[i];
                        ListViewItem item = new ListViewItem("");
                        item.SubItems.Add((i + 1).ToString());
                        item.SubItems.Add(d.Code);
                        item.SubItems.Add(d.Owner);
                        item.SubItems.Add((d.LinkCode.IsNullOrEmpty() ? "" : d.LinkName + "(" + d.LinkCode + ")") ?? "");
                        item.SubItems.Add(d.LWH ?? "");
                        item.SubItems.Add(d.WeightKG ?? "");
                        item.SubItems.Add(d.GoodsName);
                        item.SubItems.Add(d.ClassName);
                        item.SubItems.Add(d.IsOK ? "正常" : "异常");
                        item.SubItems.Add(d.Msg);
                        item.Tag = d;
                        if (!d.IsOK)
                        {
                            item.BackColor = Color.FromArgb(255, 228, 225);
                        }

                        cacheList.Add(item);
                    }
                    break;
                case ScanKinds.TRANSHIP://中转
                    for (int i = 0; i < data.Count; i++)
                    {
                        var d = data[i];
                        ListViewItem item = new ListViewItem("");
                        item.SubItems.Add((i + 1).ToString());
                        item.SubItems.Add(d.Code);
                        item.SubItems.Add((d.LinkCode.IsNullOrEmpty() ? "" : d.LinkName + "(" + d.LinkCode + ")") ?? "");
                        item.SubItems.Add(d.LWH ?? "");
                        item.SubItems.Add(d.WeightKG ?? "");
                        item.SubItems.Add(d.GoodsName);
                        item.SubItems.Add(d.ClassName);
                        item.SubItems.Add(d.IsOK ? "正常" : "异常");
                        item.SubItems.Add(d.Msg);
                        item.Tag = d;
                        if (!d.IsOK)
                        {
                            item.BackColor = Color.FromArgb(255, 228, 225);
                        }

                        cacheList.Add(item);
                    }
                    break;
                case ScanKinds.THREECHECK://三检
                    for (int i = 0; i < data.Count; i++)
                    {
                        var d = data[i];
                        ListViewItem item = new ListViewItem("");
                        item.SubItems.Add((i + 1).ToString());
                        item.SubItems.Add(d.Code);
                        item.SubItems.Add((d.UserCode.IsNullOrEmpty() ? "" : d.UserName + "(" + d.UserCode + ")") ?? "");
                        item.SubItems.Add(d.WeightKG ?? "");
                        item.SubItems.Add(d.GoodsName);
                        item.SubItems.Add(d.ClassName);
                        item.SubItems.Add(d.IsOK ? "正常" : "异常");
                        item.SubItems.Add(d.Msg);
                        item.Tag = d;
                        if (!d.IsOK)
                        {
                            item.BackColor = Color.FromArgb(255, 228, 225);
                        }

                        cacheList.Add(item);
                    }

                    break;
            }
            // VirtualListSize must equal cacheList.Count, because RetrieveVirtualItem indexes
            // cacheList directly with each requested index.
            listView1.VirtualListSize = cacheList.Count;
        }

        #region ◆◆◆方法定义▲▲▲
        /// <summary>
        /// 清除要发送的数据按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // A new list replaces the old one. Setting VirtualListSize to 0 on the next line stops
            // the ListView from requesting any item.
            cacheList = new List<ListViewItem>();
            listView1.VirtualListSize = cacheList.Count;
            // VirtualListSize 0 has emptied the list; Mono's ListView throws on Items.Clear in virtual mode even then.
            if (!listView1.VirtualMode) listView1.Items.Clear();
            // Dropping checkResult means only a new import can make anything uploadable again, and
            // btnUpload is hidden at the same moment.
            checkResult = null;
            btnUpload.Visible = false;
            btnUploadDisable.Visible = true;
            labOk.Visible = labFail.Visible = false;
        }

        /// <summary>
        /// Latest validation result, set by btnSlectFile_Click. btnUpload_Click reads OKData and
        /// FailData from it, and btnClear_Click sets it to null.
        /// </summary>
        ImportResultModel checkResult;
        /// <summary>
        /// 确定上传数据按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                #region ★★★Version2
                // Guards a second click: after a successful upload OKData is replaced below with
                // an empty list, so this message shows instead of the same bills being queued
                // twice.
                if (checkResult.OKData.Count < 1)
                {
                    MessageBox.Show("没有正常的数据可上传！", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                /////执行导入
                var result = checkResult.OKData.Select(d => d.ToView()).ToList();
                XTrace.WriteLine("正常数据：{0}条", result.Count);
                // Each converted record goes into both lists, typed as BillModel for the scan
                // queue and as BillView for DataService, so the value from ToView must serve as
                // both.
                var _list = new List<BillModel>();
                var _list_ = new List<BillView>();
                foreach (var d in result)
                {
                    // Every bill gets a new Id from ScanService.CreateId and the form's Feature
                    // before either list holds it.
                    d.Id = ScanService.CreateId();
                    d.Feature = Feature;
                    _list.Add(d);
                    _list_.Add(d);
                }
                // The order is queue, then local data, then RefreshUI(false). If AddToQueue
                // throws, the catch shows the error before the list or checkResult has been
                // changed.
                ScanService.AddToQueue(_list.ToArray());
                Data.Add(_list_);
                RefreshUI(false);
                UploadCount = result.Count;
                // LastSource is static, so once any FrmImport instance uploads, ScanStat on every
                // instance reports this source.
                LastSource = "导入";
                XTrace.WriteLine("已添加并推送{0}件", result.Count);

                // Only the failures stay on screen. They are reloaded through LoadToDgv_vn, so
                // their sequence numbers restart at 1. For example, with 3 failures and 7 OK rows,
                // the list drops from 10 rows to the 3 failures numbered 1 to 3.
                var badData = checkResult.FailData;

                // This is the same reset as btnClear_Click; the cache must be emptied first
                // because LoadToDgv_vn appends.
                cacheList = new List<ListViewItem>();
                listView1.VirtualListSize = cacheList.Count;
                if (!listView1.VirtualMode) listView1.Items.Clear();
                //重新加载DGV数据
                LoadToDgv_vn(badData);
                //清空已上传的数据
                checkResult.OKData = new List<ImportModel>();
                // The upload button is hidden again; only a new import with OK rows brings it
                // back.
                btnUpload.Visible = false;
                btnUploadDisable.Visible = true;
                #endregion

            }
            catch (Exception ex)
            {
                XTrace.WriteException(new Exception("上传代码异常：" + ex));
                MessageBox.Show(ex.Message, "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }
        #endregion



        #endregion

        /// <summary>
        /// 根据类型加载表头的列
        /// </summary>
        private void LoadHeadColumns()
        {
            // The first column has width 0 and receives each row's empty item text;
            // InitLvColumnWidth starts at index 1 and never resizes it.
            ColumnHeader header1 = new ColumnHeader() { Text = "序号", Width = 0 };
            ColumnHeader header2 = new ColumnHeader() { Text = "运单号", Width = 100, TextAlign = HorizontalAlignment.Center };
            // Three common leading columns, then kind-specific ones, then five common trailing
            // ones: IN ends with 10 columns, OUT 11, TRANSHIP 10, THREECHECK 9, and any other kind
            // 8.
            ColumnHeader header = new ColumnHeader() { Text = "用户", Width = 180, TextAlign = HorizontalAlignment.Center };
            listView1.Columns.AddRange(new ColumnHeader[] { header1, header2, header });
            if (scanKind == ScanKinds.IN)
            {
                var _h5 = new ColumnHeader() { Text = "重量/体积", Width = 170, TextAlign = HorizontalAlignment.Center };
                var _h6 = new ColumnHeader() { Text = "目的地", Width = 170, TextAlign = HorizontalAlignment.Center };
                // For IN and TRANSHIP, 目的地 is added before 重量/体积, while OUT adds 重量/体积 first.
                // InitLvColumnWidth passes the same values for both, so only the header order
                // differs.
                listView1.Columns.Add(_h6);
                listView1.Columns.Add(_h5);
            }
            else if (scanKind == ScanKinds.THREECHECK)
            {
                var _h5 = new ColumnHeader() { Text = "重量/体积", Width = 170, TextAlign = HorizontalAlignment.Center };
                listView1.Columns.Add(_h5);
            }
            else if (scanKind == ScanKinds.OUT)
            {
                var _h5 = new ColumnHeader() { Text = "重量/体积", Width = 110, TextAlign = HorizontalAlignment.Center };
                var _h6 = new ColumnHeader() { Text = "目的地", Width = 150, TextAlign = HorizontalAlignment.Center };
                var _h7 = new ColumnHeader() { Text = "收件人", Width = 170, TextAlign = HorizontalAlignment.Center };
                listView1.Columns.Add(_h5);
                listView1.Columns.Add(_h6);
                listView1.Columns.Add(_h7);
            }
            else if (scanKind == ScanKinds.TRANSHIP)
            {
                var _h5 = new ColumnHeader() { Text = "重量/体积", Width = 170, TextAlign = HorizontalAlignment.Center };
                var _h6 = new ColumnHeader() { Text = "目的地", Width = 170, TextAlign = HorizontalAlignment.Center };
                listView1.Columns.Add(_h6);
                listView1.Columns.Add(_h5);
            }
            var _h7_ = new ColumnHeader() { Text = "重量", Width = 100, TextAlign = HorizontalAlignment.Center };
            var _h8_ = new ColumnHeader() { Text = "重量/体积", Width = 120, TextAlign = HorizontalAlignment.Center };
            var _h9_ = new ColumnHeader() { Text = "货物名称", Width = 100, TextAlign = HorizontalAlignment.Center };
            var _h10_ = new ColumnHeader() { Text = "品名分类", Width = 100, TextAlign = HorizontalAlignment.Center };
            var _h11_ = new ColumnHeader() { Text = "信息", Width = 200, TextAlign = HorizontalAlignment.Center };
            listView1.Columns.AddRange(new ColumnHeader[] { _h7_, _h8_, _h9_, _h10_, _h11_ });
            // The columns are sized as soon as they exist, and FrmImport_Resize repeats this on
            // every resize.
            InitLvColumnWidth();
        }

        private void btnDownTmp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The template is looked up under the modul folder, resolved through
                // PathHelper.GetFullPath, and then copied to wherever the user picks.
                var pathp = "modul/";
                var name = "";
                switch (scanKind)
                {
                    case ScanKinds.IN://收件
                        name = "收件模版.xlsx";
                        break;
                    case ScanKinds.OUT://发件
                        name = "发件模版.xlsx";
                        break;
                    case ScanKinds.THREECHECK://三检
                        name = "安检模版.xlsx";
                        break;
                    case ScanKinds.TRANSHIP://中转
                        name = "中转模版.xlsx";
                        break;
                }

                var path = PathHelper.GetFullPath(pathp + name);
                // For a kind outside the four cases, name stays empty and the path names the
                // folder itself. File.Exists returns false for a directory, so the user gets the
                // not-found message through the catch.
                if (!File.Exists(path))
                    throw new FileNotFoundException("没有找到导入模版！", path);

                using (var sfd = new SaveFileDialog
                {
                    Title = "选择要保存的路径",
                    FileName = name,
                    Filter = "Excel文档(*.xlsx)|*.xlsx",
                    AddExtension = true
                })
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Overwriting is allowed because the SaveFileDialog's default overwrite
                        // prompt has already asked the user.
                        File.Copy(path, sfd.FileName, true);
                        if (MessageBox.Show("操作成功，是否需要打开文件？", "温馨提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // Process.Start receives the saved copy rather than the bundled
                            // template, so editing the opened file leaves the template unchanged.
                            System.Diagnostics.Process.Start(sfd.FileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("下载导入模版报错！" + ex.Message);
                MBOX.Show(ex.Message, "下载失败", false);
            }
        }


        private void lblSimple_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var name = "";
                switch (scanKind)
                {
                    case ScanKinds.IN://收件
                        name = "收件模版操作指南.pdf";
                        break;
                    case ScanKinds.OUT://发件
                        name = "发件模版操作指南.pdf";
                        break;
                    case ScanKinds.THREECHECK://三检
                        name = "安检模版操作指南.pdf";
                        break;
                    case ScanKinds.TRANSHIP://中转
                        name = "中转模版操作指南.pdf";
                        break;
                }

                var path = PathHelper.GetFullPath("帮助/" + name);
                // A missing guide is silently ignored here, whereas the template link reports a
                // missing file.
                if (File.Exists(path))
                {
                    System.Diagnostics.Process.Start(path);
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("操作指南查看出错！" + ex.Message);
                MBOX.Show(ex.Message, "查看失败", false);
            }
        }


        /// <summary>
        /// 从excel加载数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private IList<ImportModel> LoadDataFromExcel(String fileName)
        {
            // The first non-null row is the header and must have exactly the expected number of
            // cells. Every later row becomes one ImportModel marked IsOK, left for
            // ImportHelper.Check to judge.
            var list = new List<ImportModel>();
            XTrace.WriteLine("开始读取Excel文件数据！");

            String[] heads = null;//列头
            // The using block disposes the reader even when the header check throws partway
            // through.
            using (ExcelReader reader = new ExcelReader() { FileName = fileName })
            {
                foreach (var item in reader.ReadAll())
                {
                    // Rows the reader returns as null are skipped, and they never count as the
                    // header.
                    if (item != null)
                    {
                        if (heads == null)
                        {
                            heads = item;
                            // Expected header cells are IN 6, OUT 7, THREECHECK 2, TRANSHIP 6, and
                            // 6 for any other kind; each figure matches the number of cells read
                            // for that kind below.
                            int num = 6;
                            switch (scanKind)
                            {
                                case ScanKinds.IN://收件
                                    num = 6;
                                    break;
                                case ScanKinds.OUT://发件
                                    num = 7;
                                    break;
                                case ScanKinds.THREECHECK://三检
                                    num = 2;
                                    break;
                                case ScanKinds.TRANSHIP://中转
                                    num = 6;
                                    break;
                            }
                            // A mismatch aborts the whole read, and btnSlectFile_Click catches it
                            // and shows the message.
                            if (heads.Length != num)
                                throw new Exception("不是可识别的标准导入模版！");
                        }
                        else
                        {
                            var d = new ImportModel() { Kind = scanKind, IsOK = true };
                            switch (scanKind)
                            {
                                case ScanKinds.IN://收件
                                    // Cells are read by position. Trim runs before Trim('"'), so
                                    // outer spaces go first and quotes second: cell ` "AB12" `
                                    // becomes AB12, but `" AB12 "` keeps its inner spaces as `
                                    // AB12 `. A row shorter than the header leaves later fields
                                    // unset; WeightKG and LWH fall back to empty only when the
                                    // cell exists but is null.
                                    if (item.Length >= 1)
                                        d.Code = item[0]?.Trim()?.Trim('"');
                                    if (item.Length >= 2)
                                        d.UserCode = item[1]?.Trim()?.Trim('"');
                                    if (item.Length >= 3)
                                        d.WeightKG = item[2]?.Trim()?.Trim('"') ?? "";
                                    if (item.Length >= 4)
                                        d.LWH = item[3]?.Trim()?.Trim('"') ?? "";
                                    if (item.Length >= 5)
                                        d.GoodsName = item[4]?.Trim()?.Trim('"');
                                    if (item.Length >= 6)
                                        d.ClassName = item[5]?.Trim()?.Trim('"');

                                    break;
                                case ScanKinds.OUT://发件
                                    if (item.Length >= 1)
                                        d.Code = item[0]?.Trim()?.Trim('"');
                                    if (item.Length >= 2)
                                        d.Owner = item[1]?.Trim()?.Trim('"');
                                    if (item.Length >= 3)
                                        d.LinkCode = item[2]?.Trim()?.Trim('"');
                                    if (item.Length >= 4)
                                        d.WeightKG = item[3]?.Trim()?.Trim('"') ?? "";
                                    if (item.Length >= 5)
                                        d.LWH = item[4]?.Trim()?.Trim('"') ?? "";
                                    if (item.Length >= 6)
                                        d.GoodsName = item[5]?.Trim()?.Trim('"');
                                    if (item.Length >= 7)
                                        d.ClassName = item[6]?.Trim()?.Trim('"');
                                    break;
                                case ScanKinds.TRANSHIP://中转
                                    if (item.Length >= 1)
                                        d.Code = item[0]?.Trim()?.Trim('"');
                                    if (item.Length >= 2)
                                        d.LinkCode = item[1]?.Trim()?.Trim('"');
                                    if (item.Length >= 3)
                                        d.WeightKG = item[2]?.Trim()?.Trim('"') ?? "";
                                    if (item.Length >= 4)
                                        d.LWH = item[3]?.Trim()?.Trim('"') ?? "";
                                    if (item.Length >= 5)
                                        d.GoodsName = item[4]?.Trim()?.Trim('"');
                                    if (item.Length >= 6)
                                        d.ClassName = item[5]?.Trim()?.Trim('"');
                                    break;
                                case ScanKinds.THREECHECK://三检
                                    if (item.Length >= 1)
                                        d.Code = item[0]?.Trim()?.Trim('"');
                                    if (item.Length >= 2)
                                        d.UserCode = item[1]?.Trim()?.Trim('"');
                                    break;
                            }
                            // Records keep file order, which is also the order ImportHelper.Check
                            // receives them in.
                            list.Add(d);
                        }
                    }
                }
                XTrace.WriteLine("Excel文件数据读取完成！");
                return list;
            }
        }

        #region ◆◆◆◆列表虚拟化代码▲▲▲▲
        //定义一个缓存，用于临时缓存ListView的数据
        IList<ListViewItem> cacheList = new List<ListViewItem>();
        /// <summary>
        /// 需要显示某个项目时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            //e.ItemIndex:需要显示的索引
            if (cacheList != null)
                e.Item = cacheList[e.ItemIndex];//显示缓存中的数据
            else
                e.Item = (new ListViewItem(e.ItemIndex.ToString()));
        }
        #endregion

        #region ◆◆列宽自适应◆◆
        /// <summary>
        /// Resize can fire before Load has added any columns, so the count check keeps
        /// InitLvColumnWidth from indexing an empty collection.
        /// </summary>
        private void FrmImport_Resize(object sender, EventArgs e)
        {
            if (listView1.Columns.Count > 0)
                InitLvColumnWidth();
        }
        private void InitLvColumnWidth()
        {
            // Starts at 1 to leave the hidden first column alone. Each call takes the next index,
            // so the branches must match LoadHeadColumns exactly: one call too many for a kind
            // would index past its last column.
            var i = 1;
            //序号
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 5, 0);
            //运单号
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 20, 0);
            //1:收件
            if (scanKind == ScanKinds.IN)
            {
                //重量/体积
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
                //目的地
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            }
            //4:三检
            else if (scanKind == ScanKinds.THREECHECK)
            {
                //重量/体积
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            }
            //2:发件
            else if (scanKind == ScanKinds.OUT)
            {
                //重量/体积
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
                //目的地
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
                //收件人
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            }
            //3:中转
            else if (scanKind == ScanKinds.TRANSHIP)
            {
                //重量/体积
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
                //目的地
                LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            }
            //重量
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            //重量/体积
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            //货物名称
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            //品名分类
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
            //信息
            LvHelper.SetLvColumnWidth(listView1, listView1.Columns[i++], 10, 0);
        }
        #endregion
        /// <summary>扫描窗体处理扫描统计</summary>
        /// <returns></returns>
        public ScanStatModel ScanStat()
        {
            // Elapsed seconds since OpenTime; anything above 864000 (10 days of 86400 seconds) is
            // reported as 0. For example, a form open for one hour reports Cost 3600.
            var cost = (Int32)(DateTime.Now - OpenTime).TotalSeconds;
            if (cost > 864000) //最近10天
                cost = 0;

            // ScanCount reflects only the latest upload from this form, and Source stays empty
            // until some instance has uploaded.
            return new ScanStatModel()
            {
                Feature = Feature,
                Cost = cost,
                ScanCount = UploadCount,
                Source = LastSource ?? "",
            };
        }
    }
}
