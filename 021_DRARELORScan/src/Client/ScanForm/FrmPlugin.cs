/*
 * Lists plugins and other market items from the basic data service, merges them with the locally
 * saved install records, and lets the user download, install, update, uninstall, launch and toggle
 * start-up launch for the selected row. Init builds LVSource, a list of FrmPluginLVVO rows that
 * each carry their own button states, and rewrites the local plugin configuration through
 * PluginManagerTools. BindLV turns LVSource into ListView rows whose Tag holds the row object. The
 * selection handler reads that Tag to enable buttons, and each action handler reads the same Tag,
 * does file or process work, updates the saved configuration, reports the action through
 * Basic.PluginInstallOperation and then calls Init followed by BindLV to refresh. Install and
 * update both download a zip through FrmProcess and unzip it into the plugin folder resolved by
 * PathHelper.
 */
using CxFlatUI.Controls;
using DRARELOR.Scan.ClientData.Properties;
using NewLife;
using NewLife.Log;
using NewLife.Reflection;
using NewLife.Xml;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.VO;
using DRARELOR.Scan.ClientData.ScanForm.Widget;
using DRARELOR.Scan.Interface;
using DRARELOR.Scan.Models;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.ScanForm.Widget;
using NewLife.Log;
using DRARELOR.Scan.ClientData.Models.VO;
using System.Diagnostics;
using CxFlatUI;
using System.IO;

namespace DRARELOR.Scan.Client.ScanForm
{
    /// <summary>
    /// 市场
    /// </summary>
    public class FrmPlugin : BaseForm, IScanStatHandler
    {
        /// <summary>
        /// Label that ScanStat reports as the feature name; both constructors leave it at the same
        /// text.
        /// </summary>
        private string Feature = "插件管理";
        /// <summary>
        /// Set when the form loads; ScanStat measures elapsed seconds from this moment.
        /// </summary>
        private DateTime OpenTime;
        /// <summary>
        /// Builds only the controls; LVSource and LastSource keep their field initialisers and no
        /// scan service is passed to the base form.
        /// </summary>
        public FrmPlugin()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the scan service to BaseForm and resets the list source and last source before
        /// the controls are created.
        /// </summary>
        public FrmPlugin(IScanService scan) : base(scan)
        {
            Feature = "插件管理";
            LastSource = "";
            LVSource = new List<FrmPluginLVVO>();
            InitializeComponent();
        }

        /// <summary>
        /// Records the opening time and gives the list a 1x35 image list, because a details
        /// ListView takes its row height from the SmallImageList image height; rows become 35 px
        /// tall while the 1 px wide image takes almost no room.
        /// </summary>
        private void FrmPlugin_Load(object sender, EventArgs e)
        {
            OpenTime = GlobalCfg.GetSystemCurrentDate();
            ImageList image_list = new ImageList();
            image_list.ImageSize = new Size(1, 35); // 设置高度   
            listView1.SmallImageList = image_list;
        }
        /// <summary>
        /// 激活
        /// </summary>
        public override void Cus_Activated()
        {
            // Runs on every activation so the list reflects the server and disk state each time;
            // Init must finish before BindLV because BindLV reads the LVSource that Init replaces.
            Init();

            BindLV();
            base.Cus_Activated();
        }

        #region load
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // When no basic data service is available, Init returns at once and LVSource keeps
            // whatever it held, so BindLV redraws the previous rows.
            var basicService = Basic;
            if (basicService == null)
            {
                return;
            }
            try
            {
                // 加载名单
                var list = basicService.GetPluginManagers();
                XLogHelper.LogDebug($"市场列表:" + JsonNetHelper.SerializeObject(list));
                var plugins = new List<ScanPluginModel>();
                var marketItems = new List<ScanPluginModel>();
                // Rows whose category passes isPlugin are managed plugins with install buttons;
                // every other row is a market item that can only be downloaded.
                foreach (var item in list)
                {
                    if (isPlugin(item.Category))
                    {
                        plugins.Add(item);
                    }
                    else
                    {
                        marketItems.Add(item);
                    }
                }

                // 有效的本地插件
                var hasPlugins = PluginManagerTools.GetCfgData();
                // 合并插件配置，进入安装历史文件的插件可能已经被删除了，确认是否存在
                XLogHelper.LogDebug($"已安装插件:" + JsonNetHelper.SerializeObject(hasPlugins));
                var installItems = new List<ScanPluginModel>();
                // 读取本地数据；跳过自己
                foreach (var item in hasPlugins.Where(d => d.ID != PluginManagerTools.BARCODE2019ID).GroupBy(d => d.ID))
                {
                    var old = item.ToList().First();
                    installItems.Add(old);
                }
                // Descriptive and path fields on each local record are refreshed from the server
                // copy, while Version and the install fields stay local, so checkVer below
                // compares the installed version with the server version.
                foreach (var item in plugins)
                {
                    var local = installItems.FirstOrDefault(d => d.ID == item.ID);
                    if (local != null)
                    {
                        local.FactoryName = item.FactoryName;
                        local.FactoryTel = item.FactoryTel;
                        local.PlugName = item.PlugName;
                        local.AppName = item.AppName;
                        local.FileFolder = item.FileFolder;
                        local.Category = item.Category;
                        local.PlugType = item.PlugType;
                        local.DownLoadPath = item.DownLoadPath;
                        local.UpgradePath = item.UpgradePath;
                        local.Description = item.Description;//remark
                    }
                }

                List<ScanPluginModel> flushPluginModel = new List<ScanPluginModel>();
                var vos = new List<FrmPluginLVVO>();
                // 处理插件
                foreach (var item in plugins)
                {
                    var vo = new FrmPluginLVVO { ID = item.ID };
                    // Copies the server plugin's matching properties onto the row; the install
                    // fields are then set from disk and the local record below.
                    Reflect.Copy(vo, item);

                    var dirName = item.FileFolder?.Trim();
                    var appName = item.AppName?.Trim();
                    // Item1 is true when FileFolder/AppName exists on disk after PathHelper
                    // resolves the folder; Item2 is that full path even when it is missing.
                    var is_install = IsInstall(dirName, appName);

                    var local = installItems.FirstOrDefault(d => d.ID == item.ID);
                    // Four cases follow. No record with the file present: treated as installed and
                    // a new record is built. No record and no file: only Install is offered.
                    // Record with the file present: installed, Update enabled only when the local
                    // version is lower. Record without the file: only logged, and the record is
                    // not added to flushPluginModel, so it is absent from the list passed to Save.
                    if (local == null)
                    {
                        // 未安装，匹配是否已存在
                        if (is_install.Item1)
                        {
                            vo.InstallPath = is_install.Item2;
                            vo.BtnInstallEnabled = false;
                            vo.BtnUpdateEnabled = false;
                            vo.BtnUnInstallEnabled = true;

                            // A plugin found on disk without a record gets the current time, a
                            // fixed user label and start-up launch switched on.
                            vo.InstallTime = DateTime.Now;
                            vo.InstallUserName = "扫描端";
                            vo.AutoStart = true;
                            // 构建本地安装记录
                            var scanPluginItem = new ScanPluginModel();
                            // The new record copies the server values, including the server
                            // Version, since no local version is known.
                            Reflect.Copy(scanPluginItem, item);
                            scanPluginItem.InstallPath = is_install.Item2;
                            scanPluginItem.InstallTime = DateTime.Now;
                            scanPluginItem.InstallUserName = "扫描端";
                            scanPluginItem.AutoStart = true;
                            flushPluginModel.Add(scanPluginItem);//保存服务器上最新的配置信息
                        }
                        else
                        {
                            vo.InstallPath = "";
                            vo.BtnInstallEnabled = true;
                            vo.BtnUpdateEnabled = false;
                            vo.BtnUnInstallEnabled = false;
                        }
                    }
                    else
                    {
                        // 已安装
                        if (is_install.Item1)
                        {
                            // 文件存在
                            vo.InstallPath = is_install.Item2;
                            vo.BtnInstallEnabled = false;
                            vo.BtnUnInstallEnabled = true;

                            // Example: local "V1.2" and server "1.10" give true, because
                            // components are compared as numbers (2 < 10) after the leading V is
                            // removed.
                            var isUpdate = checkVer(local.Version, item.Version);//本地版本,是否需要升级
                            vo.BtnUpdateEnabled = isUpdate;
                            vo.InstallTime = local.InstallTime;
                            vo.InstallUserCode = local.InstallUserCode;
                            vo.InstallUserName = local.InstallUserName;
                            vo.AutoStart = local.AutoStart;
                             // The saved record is copied from the local record rather than the
                             // server item, so the stored Version stays the installed one and the
                             // next Init can still offer the update.
                             var scanPluginItem = new ScanPluginModel();
                             Reflect.Copy(scanPluginItem, local);
                             scanPluginItem.InstallPath = is_install.Item2;
                            flushPluginModel.Add(scanPluginItem);//保存服务器上最新的配置信息


                        } else
                        {
                            // 文件不存在
                            XTrace.WriteLine($"baseid:{item.ID},插件flodler:{local.FileFolder},appname:{local?.AppName},upload url:{item.FileFolder},{item?.AppName}");
                        }
                    }

                    // Every server plugin gets a row, whether or not it is installed.
                    vos.Add(vo);
                }

                // 补充市场
                
                foreach(var item in installItems)
                {
                    var plugins_group=  plugins.Where(d => d.ID == item.ID).FirstOrDefault();
                    if (plugins_group != null) continue;
                        //遍历完以上数据都没有找到需要补充的数据

                        //补充是否已经安装了
                        var dirName = item.FileFolder?.Trim();
                        var appName = item.AppName?.Trim();
                        var is_install = IsInstall(dirName, appName);
                        // A local-only record whose file is gone gets no row and is not added to
                        // flushPluginModel.
                        if (!is_install.Item1)
                        {
                            continue;
                        }
                        XTrace.WriteLine($"baseid is {item.ID} , flodler :{dirName} appname is {appName}，在服务器中找不到，被强错进来了");
                        var vo = new FrmPluginLVVO { ID = item.ID };
                        Reflect.Copy(vo, item);
                        vo.InstallTime = item.InstallTime;
                        vo.InstallPath = is_install.Item2;
                        vo.InstallUserCode = item.InstallUserCode;
                        vo.InstallUserName = item.InstallUserName;
                        vo.AutoStart = item.AutoStart;
                        vo.BtnInstallEnabled = false;
                        vo.BtnUpdateEnabled = false;
                        vo.BtnUnInstallEnabled = true;
                        vos.Add(vo);
                        var scanPluginItem = new ScanPluginModel();
                        Reflect.Copy(scanPluginItem, item);
                        scanPluginItem.InstallPath = is_install.Item2;
                        flushPluginModel.Add(scanPluginItem);//保存服务器上最新的配置信息
                  
                }
                


                // Only the records collected above are handed to Save; when none were collected
                // the local configuration is deleted instead.
                if (flushPluginModel.Any())
                {
                    PluginManagerTools.Save(flushPluginModel);//保存最新配置
                }
                else
                {
                    PluginManagerTools.Delete();//顺便清理掉配置
                }

                // 其他插件
                foreach (var item in marketItems)
                {
                    var vo = new FrmPluginLVVO { ID = item.ID };
                    Reflect.Copy(vo, item);
                    vo.BtnInstallEnabled = false;
                    vo.BtnUpdateEnabled = false;
                    vo.BtnUnInstallEnabled = false;
                    vos.Add(vo);
                }

                // Row numbers start at 1 and follow the build order: server plugins, then
                // local-only plugins, then market items.
                for (int i = 0; i < vos.Count; i++)
                {
                    vos[i].No = i + 1;
                }

                // LVSource is replaced only when the whole build succeeds; on an exception the old
                // list stays and the error is only logged.
                LVSource = vos;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        #endregion

        #region ScanStat
        /// <summary>
        /// 本界面扫描日志
        /// </summary>
        /// <returns></returns>
        public ScanStatModel ScanStat()
        {
            // Elapsed seconds since the form opened; anything above 864000 seconds (10 days) is
            // reported as 0.
            var sd = (int)(DateTime.Now - OpenTime).TotalSeconds;
            if (sd > 864000)
            {
                sd = 0;
            }
            string feature = Feature;
            // ScanCount is the sum of the success, ready and failed counters of DataService;
            // Source falls back to an empty string when LastSource is null.
            return new ScanStatModel()
            {
                Feature = feature,
                Cost = sd,
                ScanCount = DataService.Success + DataService.Ready + DataService.Fail,
                Source = LastSource ?? ""
            };
        }
        #endregion

        #region ListView

        /// <summary>
        /// Rebuilds every row from LVSource. The first sub-item is empty to fill the zero-width
        /// hidden column, and each row's Tag holds its row object for the selection and button
        /// handlers.
        /// </summary>
        private void BindLV()
        {
            XTrace.WriteLine("bind lsit view");
            try
            {
                // Layout is suspended while rows are cleared and added in one AddRange, and the
                // finally block resumes it even when building a row throws.
                listView1.SuspendLayout();
                if (listView1.Items.Count > 0)
                {
                    listView1.Items.Clear();
                }
                List<ListViewItem> item_list = new List<ListViewItem>();
                foreach (var item in LVSource)
                {
                    // Install times before the year 2000 are shown blank, which covers
                    // DateTime.MinValue written on uninstall and rows that were never installed.
                    string installTime = item.InstallTime.Year < 2000 ? "" : item.InstallTime.ToFullString();

                    ListViewItem lvitem = new ListViewItem(new string[]{
                        string.Empty,
                        item.No.ToString() ,
                        item.FactoryName ,
                        item.PlugName ,
                        item.Category ,
                        item.PlugType ,
                        item.InstallPath ,
                        item.Version ,
                        item.Description ,
                        installTime ,
                        item.InstallUserName ,
                        item.AutoStart?"已启用":"未启用"
                    })
                    {
                        Tag = item,
                    };
                    item_list.Add(lvitem);
                }
                this.listView1.Items.AddRange(item_list.ToArray());
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
            finally
            {
                listView1.ResumeLayout();
            }
        }
       

        /// <summary>
        /// Column 1 gets a fixed 50 px and columns 2 to 11 share what is left after a 2.5% margin,
        /// by percentage. Example: width 1000 gives a margin of 25 and a shared width of 1000 - 50
        /// - 25 = 925, so column 3 (10) gets 92 px. The percentages add up to 62, so these columns
        /// take about 62% of the shared width. Widths under 200 px are left unchanged, and column 0
        /// is never touched.
        /// </summary>
        private void FrmPlugin_Resize(object sender, EventArgs e)
        {
            var totalWidth = this.listView1.Width;
            if (totalWidth < 200)
            {
                return;
            }
            var fixedWidths = new Dictionary<int, int>
            {
                { 1, 50 }
            };
            try
            {
                // The list is hidden while columns are resized one by one and shown again in the
                // finally block, even after an exception.
                listView1.Visible = false;
                var dynamicUsedWidth = fixedWidths.Sum(d => d.Value);
                foreach (var item in fixedWidths)
                {
                    this.listView1.Columns[item.Key].Width = item.Value;
                }

                var currentTotal = totalWidth;
                #region 动态列
                // 其他列的动态宽度
                var dynamicWidths = new Dictionary<int, int>
                {
                    {2, 4 },
                    { 3, 10 },
                    { 4, 6 },
                    { 5, 6 },
                    { 6, 7 },
                    { 7, 7 },
                    { 8, 6 },
                    { 9, 6 },
                    { 10, 6 },
                    { 11, 4 },
                };
                #endregion
                var blank_look = (int)(totalWidth / 100d * 2.5); //一周空白
                var dynamicTotal = currentTotal - dynamicUsedWidth - blank_look;

                foreach (var item in dynamicWidths)
                {
                    var col = this.listView1.Columns[item.Key];
                    var percent = item.Value;
                    var width = dynamicTotal * (percent / 100d);

                    col.Width = (int)width;
                }
                listView1.Visible = true;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            finally
            {
                listView1.Visible = true;
            }
        }

        /// <summary>
        /// Moves the selected row's state onto the toolbar. Market items enable only Download.
        /// Plugins take Install, Update and Uninstall from the row flags, and the folder and
        /// start-up buttons depend on a non-empty InstallPath. With no selection, or a Tag of
        /// another type, the buttons keep their last state.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var item = items[0].Tag as FrmPluginLVVO;
            if (item == null)
            {
                return;
            }

            if (!isPlugin(item.Category))
            {
                btnInstall.Enabled = false;
                btnUpdate.Enabled = false;
                btnUnInstall.Enabled = false;
                btnOpenPluginDir.Enabled = false;
                btnEnabled.Enabled = false;
                btnUnEnabled.Enabled = false;
                btnDownload.Enabled = true;
            }
            else
            {
                btnDownload.Enabled = false;
                //安装
                btnInstall.Enabled = item.BtnInstallEnabled;
                //更新
                btnUpdate.Enabled = item.BtnUpdateEnabled;
                //卸载
                btnUnInstall.Enabled = item.BtnUnInstallEnabled;
                //打开插件目录
                btnOpenPluginDir.Enabled = !item.InstallPath.IsNullOrEmpty();
                //开机自启动插件
                if (item.InstallPath.IsNullOrEmpty())
                {
                    btnEnabled.Enabled = false;
                    btnUnEnabled.Enabled = false;
                }
                else
                {
                    // Only the button that changes the current start-up setting is enabled, so the
                    // two are never both on.
                    btnEnabled.Enabled = !item.AutoStart;
                    btnUnEnabled.Enabled = item.AutoStart;
                }
            }
        }

        #endregion



        /// <summary>
        /// Works only for market items. The download URL must be set; the Download action is
        /// reported before the URL is handed to the shell, so the report is sent even when opening
        /// the URL throws.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                var items = listView1.SelectedItems;
                if (items.Count == 0)
                {
                    return;
                }
                var item = items[0].Tag as FrmPluginLVVO;
                if (item == null)
                {
                    return;
                }
                if (isPlugin(item.Category))
                {
                    return;
                }
                string DownLoadPath = item.DownLoadPath?.Trim();
                if (DownLoadPath.IsNullOrEmpty())
                {
                    MBOX.Show($"插件ID:{item.ID}的下载地址未配置", "错误");
                    return;
                }
                Basic.PluginInstallOperation(new PluginInstallInfoRequest
                {
                    action = PluginActionType.Download.GetDescription(),
                    path = item.DownLoadPath,
                    plug_id = item.ID,
                    status = true,
                    version = item.Version,
                });
                // Process.Start on a URL opens it with the system's default handler rather than
                // downloading it here.
                System.Diagnostics.Process.Start(DownLoadPath);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show($"异常:" + ex.Message, "错误");
            }

        }

        /// <summary>
        /// Installs the selected plugin. The download URL, folder and app name are checked in that
        /// order, each with its own message, before the confirmation dialog; any failure or a
        /// cancelled dialog returns with nothing changed.
        /// </summary>
        private void btnInstall_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }

            if (!isPlugin(vo.Category))
            {
                return;
            }
            var desc = "确定要安装插件\r\n厂商:" + vo.FactoryName + "\r\n联系方式:" + vo.FactoryTel;


            var button = btnInstall;
            var http_url = vo.DownLoadPath?.Trim();
            if (http_url.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}的下载地址未配置", "错误");
                return;
            }
            var dirName = vo.FileFolder?.Trim();
            if (dirName.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}没有保存路径", "错误");
                return;
            }
            var appName = vo.AppName?.Trim();
            if (appName.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}没有文件名", "错误");
                return;
            }
            if (MBOX.Show(desc, "错误", true) != DialogResult.OK)
            {
                return;
            }

            #region 关闭扫描端；兼容已安装的场景
            try
            {
                // Before downloading, the OldBarCodeSwitch setting is cleared and saved to the XML
                // configuration.
                Setting setting_key = XmlConfig<Setting>.Current;
                setting_key.OldBarCodeSwitch = 0;
                setting_key.Save();
                // Each status text is set while the button is enabled and the button is then
                // disabled again; the same three steps repeat for every status change here and in
                // UpgradePlugin.
                button.Enabled = true;
                button.Text = "正在下载插件包";
                button.Enabled = false;
                // The zip is saved as AppName + ".zip" resolved by PathHelper, and its directory
                // is created first so the download has a place to write.
                var message = appName + ".zip";
                message = PathHelper.GetFullPath(message);
                var file = new FileInfo(message);
                if (!file.Directory.Exists)
                {
                    file.Directory.Create();
                }

                // FrmProcess runs the download as a modal dialog: No means it failed and LastError
                // holds the reason, which is rethrown and ends the install; OK closes the dialog.
                var fm = new FrmProcess(vo.PlugName, http_url, message);
                var dr = fm.ShowDialog();
                if (dr == DialogResult.No)
                {
                    var lastError = fm.LastError;
                    fm.Dispose();
                    throw new Exception("下载文件\r\n原因:" + lastError + "\r\n\r\n插件安装取消");
                }
                if (dr == DialogResult.OK)
                {
                    fm.Close();
                }
                fm.Dispose();
                #endregion

                var saveFileName = PathHelper.GetFullPath(dirName);
                #region 解压文件；先覆盖文件,拷贝到指定的文件中去
                button.Enabled = true;
                button.Text = "正在安装插件包";
                button.Enabled = false;
                try
                {
                    // Unzips over the plugin folder, so existing files are overwritten; an
                    // extraction failure is rethrown with its message and handled by the outer
                    // catch.
                    SharpZipLibTools.UnZip(message, saveFileName);
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                    throw new Exception("解压文件失败\r\n原因:" + ex.Message);
                }
                #endregion

                button.Enabled = true;
                button.Text = "插件包安装完成";
                button.Enabled = false;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                var whileError = ex;
                // When an AggregateException wraps the real error, the inner message is shown; the
                // button is re-enabled with its original text before the error is shown.
                if (ex is AggregateException aggregateException)
                {
                    if (aggregateException.InnerException != null)
                    {
                        whileError = aggregateException.InnerException;
                    }
                }
                button.Enabled = true;
                button.Text = "安装";
                MBOX.Show(whileError.Message, "错误", false);
                return;
            }
            #region 显示结果
            FrmPluginLVVO find_vo = null;
            try
            {
                // After a successful unzip, the row in LVSource and the saved configuration are
                // updated in place; InstallPath becomes the resolved folder joined with AppName.
                find_vo = LVSource.FirstOrDefault(d => d.ID == vo.ID);
                if (find_vo == null)
                {
                    MBOX.Show($"在本地列表中无法找到插件ID:{vo.ID}", "错误");
                    return;
                }
                var now = DateTime.Now;
                var userinfo = User?.Current;
                var dirName2 = PathHelper.GetFullPath(dirName);
                find_vo.Version = vo.Version;
                find_vo.InstallTime = now;
                find_vo.InstallPath = Path.Combine(dirName2, appName);
                find_vo.InstallUserCode = userinfo?.UserCode ?? "";
                find_vo.InstallUserName = userinfo?.NickName ?? "";
                var hasCfgPlugins = PluginManagerTools.GetCfgData();
                // The configuration record for this ID is added when missing, or has its version
                // and install fields overwritten when present.
                var current_hasCfgPlugin = hasCfgPlugins.FirstOrDefault(d => d.ID == find_vo.ID);
                if (current_hasCfgPlugin == null)
                {
                    var a = new ScanPluginModel();
                    Reflect.Copy(a, find_vo);
                    hasCfgPlugins.Add(a);
                }
                else
                {
                    current_hasCfgPlugin.Version = find_vo.Version;
                    current_hasCfgPlugin.InstallTime = find_vo.InstallTime;
                    current_hasCfgPlugin.InstallPath = find_vo.InstallPath;
                    current_hasCfgPlugin.InstallUserCode = find_vo.InstallUserCode;
                    current_hasCfgPlugin.InstallUserName = find_vo.InstallUserName;
                }
                XTrace.WriteLine("本地配置： " + JsonNetHelper.SerializeObject(hasCfgPlugins));
                PluginManagerTools.Save(hasCfgPlugins);
                // Init runs after Save so the new record is read back. find_vo still points at the
                // row from the previous LVSource, so its InstallPath set above is still used for
                // the launch below.
                Init();
                BindLV();
                

                // When the user chooses to launch but the path is empty or the file is missing,
                // the method returns here, which also skips the install report after this block.
                var a_dr = System.Windows.Forms.MessageBox.Show("要现在就使用该插件吗？", "设置", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (a_dr == DialogResult.Yes)
                {
                    var pluginPath = find_vo?.InstallPath;
                    if (pluginPath.IsNullOrEmpty())
                    {
                        return;
                    }
                    if (!File.Exists(pluginPath))
                    {
                        return;
                    }
                    openPlugin(pluginPath);
                }
                // 上报安装信息
                Basic.PluginInstallOperation(new PluginInstallInfoRequest
                {
                    action = PluginActionType.Install.GetDescription(),
                    path = vo.DownLoadPath,
                    plug_id = vo.ID,
                    status = true,
                    version = vo.Version,
                });

            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            #endregion

        }

        /// <summary>
        /// Updates the selected plugin from UpgradePath. The checks and confirmation follow the
        /// same order as install. UpgradePlugin refuses while the plugin is running and returns
        /// false on any failure, in which case nothing is saved or reported.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }
            if (!isPlugin(vo.Category))
            {
                return;
            }

            var desc = "是否更新插件？";
            var button = btnUpdate;
            var http_url = vo.UpgradePath?.Trim();
            if (http_url.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}的更新地址未配置", "错误");
                return;
            }
            var dirName = vo.FileFolder?.Trim();
            if (dirName.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}没有保存路径", "错误");
                return;
            }
            var appName = vo.AppName?.Trim();
            if (appName.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}没有文件名", "错误");
                return;
            }
            if (MBOX.Show(desc, "错误", true) != DialogResult.OK)
            {
                return;
            }

            var isUpdate = UpgradePlugin(dirName, http_url, appName, vo.PlugName, button);
            if (!isUpdate)
            {
                return;
            }

            try
            {
                var find_vo = LVSource.FirstOrDefault(d => d.ID == vo.ID);
                if (find_vo == null)
                {
                    MBOX.Show($"在本地列表中无法找到插件ID:{vo.ID}", "错误");
                    return;
                }//本地的配置

                // Updates the row and the saved configuration through the shared helper, then
                // reloads from the saved data.
                SaveInstallConfig(dirName, appName, find_vo, vo, User);
                Init();
                BindLV();
                // 上报安装信息
                InstallPluginHistory(Basic, vo, PluginActionType.Upgrade);

            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }
        /// <summary>
        /// Reports an action for a plugin; unlike the install report, the path sent is the plugin's
        /// FileFolder, not its download URL.
        /// </summary>
        public static void InstallPluginHistory(IBasicDataService Basic, ScanPluginModel scanPluginModel, PluginActionType actionType)
        {
            // 上报安装信息
            Basic.PluginInstallOperation(new PluginInstallInfoRequest
            {
                action = actionType.GetDescription(),
                path = scanPluginModel.FileFolder,
                plug_id = scanPluginModel.ID,
                status = true,
                version = scanPluginModel.Version,
            });
        }
        /// <summary>
        /// Writes the remote version, the current time, InstallPath and the current user onto the
        /// local row, then adds or updates the matching record in the saved configuration. With no
        /// user service, the user code and name are empty strings.
        /// </summary>
        public static void SaveInstallConfig(string dirName, string appName, ScanPluginModel local, ScanPluginModel remote, IUserService User = null)
        {

            var now = DateTime.Now;
            var userinfo = User?.Current;
            var dirName2 = PathHelper.GetFullPath(dirName);
            local.Version = remote.Version;
            local.InstallTime = now;
            local.InstallPath = Path.Combine(dirName2, appName);
            local.InstallUserCode = userinfo?.UserCode ?? "";
            local.InstallUserName = userinfo?.NickName ?? "";
            var hasCfgPlugins = PluginManagerTools.GetCfgData();
            var current_hasCfgPlugin = hasCfgPlugins.FirstOrDefault(d => d.ID == local.ID);
            if (current_hasCfgPlugin == null)
            {
                var a = new ScanPluginModel();
                Reflect.Copy(a, local);
                hasCfgPlugins.Add(a);
            }
            else
            {
                current_hasCfgPlugin.Version = local.Version;
                current_hasCfgPlugin.InstallTime = local.InstallTime;
                current_hasCfgPlugin.InstallPath = local.InstallPath;
                current_hasCfgPlugin.InstallUserCode = local.InstallUserCode;
                current_hasCfgPlugin.InstallUserName = local.InstallUserName;
            }
            XTrace.WriteLine("本地配置： " + JsonNetHelper.SerializeObject(hasCfgPlugins));
            PluginManagerTools.Save(hasCfgPlugins);

        }
        /// <summary>
        /// 杀掉进程
        /// </summary>
        /// <param name="appName"></param>
        /// <returns></returns>
        public static bool KillApp(string appName)
        {
            // Kills at most the first process whose name matches the app file name without its
            // extension, and returns true only when one was killed; no match or an exception gives
            // false.
            bool is_kill = false;
            try
            {
                var process = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName));
                if (process.IsNotNull())
                {
                    foreach (var p in process)
                    {
                        p.Kill();
                        is_kill = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return is_kill;
        }

        /// <summary>
        /// Refuses to run while a process named like the app is running; that message appears only
        /// when a button is passed. Otherwise it downloads AppName.zip through FrmProcess and
        /// unzips it over the folder. It returns true on success; failures are logged, shown in a
        /// message box, and return false.
        /// </summary>
        public static bool UpgradePlugin(string dirName, string url, string appName, string pluginName, CxFlatButton btn = null)
        {
            //1、下载
            //2、覆盖原有数据中类库
            //3、结束后恢复地名按钮内容
            var proceses = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName));
            if (proceses.Length > 0)
            {
                if (btn.IsNotNull())
                {
                    MBOX.Show($"杀掉进程才能执行更新", "错误");
                }
                return false;
            }
            string message = string.Empty;
            try
            {
                if (btn.IsNotNull())
                {
                    btn.Enabled = true;
                    btn.Text = "正在更新";
                    btn.Enabled = false;
                }

                // The zip path matches the one used by install, so both download to the same
                // resolved AppName.zip.
                string downFileName = appName + ".zip";
                // 兼容不存在目录
                downFileName = PathHelper.GetFullPath(downFileName);
                var file = new FileInfo(downFileName);
                if (!file.Directory.Exists)
                {
                    file.Directory.Create();
                }

                var fm2 = new FrmProcess(pluginName, url, downFileName);
                var dr = fm2.ShowDialog();
                if (dr == DialogResult.No)
                {
                    throw new Exception($"文件下载失败:{fm2.LastError}");
                }
                if (dr == DialogResult.OK)
                {
                    fm2.Close();
                }

                message = PathHelper.GetFullPath(dirName);

                if (btn.IsNotNull())
                {
                    btn.Enabled = true;
                    btn.Text = "正在解压文件";
                    btn.Enabled = false;
                }

                #region 先覆盖文件
                // 拷贝到指定的文件中去
                try
                {
                    // Unzipping overwrites existing files; any error is rethrown with its message
                    // and handled by the outer catch.
                    SharpZipLibTools.UnZip(downFileName, message);
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                    throw new Exception($"解压文件失败:{ex.Message}");
                }

                #endregion


                // On success the button shows the update text again but stays disabled.
                if (btn.IsNotNull())
                {
                    btn.Enabled = true;
                    btn.Text = "更新";
                    btn.Enabled = false;
                }

                return true;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                var whileError = ex;
                if (ex is AggregateException aggregateException)
                {
                    if (aggregateException.InnerException != null)
                    {
                        whileError = aggregateException.InnerException;
                    }
                }
                // On failure the button is re-enabled with the update text; with no button passed,
                // only the message box and log show the error.
                if (btn.IsNotNull())
                {
                    btn.Enabled = true;
                    btn.Text = "更新";
                }
                MBOX.Show(whileError.Message, "错误", false);
            }
            return false;
        }

        /// <summary>
        /// Uninstalls the selected plugin. Folder and app name must be set and the user must
        /// confirm. The plugin process must not be running, and the whole plugin folder is then
        /// deleted recursively. Only after the delete succeeds is the configuration record removed,
        /// the row cleared, the list reloaded and the uninstall reported.
        /// </summary>
        private void btnUnInstall_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }
            if (!isPlugin(vo.Category))
            {
                return;
            }

            //卸载
            var button = btnUnInstall;
            var dirName = vo.FileFolder?.Trim();
            if (dirName.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}的文件夹未配置", "错误");
                return;
            }
            var appName = vo.AppName?.Trim();
            if (appName.IsNullOrEmpty())
            {
                MBOX.Show($"插件ID:{vo.ID}的插件名未配置", "错误");
                return;
            }

            if (MBOX.Show($"请确定要卸载插件\r\n厂商:{vo.FactoryName}\r\n联系方式:{vo.FactoryTel}\r\n\r\n确定点击‘是’；取消点击‘否’", "错误", true) != DialogResult.OK)
            {
                return;
            }

            var proceses = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(appName));
            if (proceses.Length > 0)
            {
                MBOX.Show("请result将插件关闭后再试", "错误");
                return;
            }

            try
            {

                button.Enabled = true;
                button.Text = "正在卸载";
                button.Enabled = false;
                string message = PathHelper.GetFullPath(dirName);
                var dir = new DirectoryInfo(message);
                if (dir.Exists)
                {
                    dir.Delete(true);
                }

                MBOX.Show("卸载成功");

                button.Enabled = true;
                button.Text = "卸载";
                button.Enabled = false;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show(vo.AppName + "卸载失败:" + ex.Message, "错误", false);
                button.Enabled = true;
                button.Text = "卸载";
                return;
            }
            #region 处理本地

            try
            {
                #region 处理本地配置
                var hasCfgPlugins = PluginManagerTools.GetCfgData();
                // With an empty configuration nothing is saved; otherwise every record with this
                // ID is dropped from the saved list.
                if (hasCfgPlugins.Any())
                {
                    PluginManagerTools.Save(hasCfgPlugins.Where(d => d.ID != vo.ID).ToList());
                }
                #endregion

                // The row's install fields are cleared, and MinValue makes BindLV show a blank
                // install time; Init then replaces LVSource anyway.
                var current_vo = LVSource.FirstOrDefault(d => d.ID == vo.ID);
                if (current_vo != null)
                {
                    current_vo.InstallTime = DateTime.MinValue;
                    current_vo.InstallPath = "";
                    current_vo.InstallUserCode = "";
                    current_vo.InstallUserName = "";
                }

                Init();
                BindLV();
                //卸载插件的上报
                Basic.PluginInstallOperation(new PluginInstallInfoRequest
                {
                    action = PluginActionType.UnInstall.GetDescription(),
                    path = vo.FileFolder,
                    plug_id = vo.ID,
                    status = true,
                    version = vo.Version,
                });

            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show("处理本地异常" + ex.Message, "错误");
            }

            #endregion
        }

        /// <summary>
        /// InstallPath holds the executable path, so the folder that contains it is opened, and
        /// only when that file exists.
        /// </summary>
        private void btnOpenPluginDir_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }
            if (!isPlugin(vo.Category))
            {
                return;
            }
            var dirName = vo.InstallPath;
            if (dirName.IsNullOrEmpty())
            {
                return;
            }
            var dir = new FileInfo(dirName);
            if (dir.Exists)
            {
                System.Diagnostics.Process.Start(dir.DirectoryName);
            }
        }

        /// <summary>
        /// Sets AutoStart on every saved record with this ID, saves, reloads the list, and then
        /// reports the change; it needs a non-empty InstallPath.
        /// </summary>
        private void btnEnabled_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }
            if (!isPlugin(vo.Category))
            {
                return;
            }
            if (vo.InstallPath.IsNullOrEmpty())
            {
                MBOX.Show($"未安装、无法开机启动", "错误");
                return;
            }



            try
            {
                var hasCfgPlugins = PluginManagerTools.GetCfgData();
                foreach (var item in hasCfgPlugins)
                {
                    if (item.ID == vo.ID)
                    {
                        item.AutoStart = true;
                    }
                }
                PluginManagerTools.Save(hasCfgPlugins);






                MBOX.Show("启动该插件开机自动执行成功");
                Init();
                BindLV();
                //开启自动 执行 的上报
                Basic.PluginInstallOperation(new PluginInstallInfoRequest
                {
                    action = PluginActionType.AutoStart.GetDescription(),
                    path = vo.FileFolder,
                    plug_id = vo.ID,
                    status = true,
                    version = vo.Version,
                });


            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show($"启用开始自动启动失败:" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Mirror of the enable handler: clears AutoStart on every saved record with this ID,
        /// saves, reloads and reports.
        /// </summary>
        private void btnUnEnabled_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }
            if (!isPlugin(vo.Category))
            {
                return;
            }
            if (vo.InstallPath.IsNullOrEmpty())
            {
                MBOX.Show($"未安装、无法停止开机启动", "错误");
                return;
            }



            try
            {
                var hasCfgPlugins = PluginManagerTools.GetCfgData();
                foreach (var item in hasCfgPlugins)
                {
                    if (item.ID == vo.ID)
                    {
                        item.AutoStart = false;
                    }
                }
                PluginManagerTools.Save(hasCfgPlugins);






                MBOX.Show("停止该插件开机自动执行成功");
                Init();
                BindLV();

                // 上报安装信息
                Basic.PluginInstallOperation(new PluginInstallInfoRequest
                {
                    action = PluginActionType.CloseAutoStart.GetDescription(),
                    path = vo.FileFolder,
                    plug_id = vo.ID,
                    status = true,
                    version = vo.Version,
                });
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
                MBOX.Show($"停止开始自动启动失败:" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Launches the row's InstallPath; unlike the other handlers it does not check the
        /// category, and nothing happens when the path is empty.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            var items = listView1.SelectedItems;
            if (items.Count == 0)
            {
                return;
            }
            var vo = items[0].Tag as FrmPluginLVVO;
            if (vo == null)
            {
                return;
            }
            var dirName = vo.InstallPath;
            if (dirName.IsNullOrEmpty())
            {
                return;
            }
            openPlugin(dirName);
        }
        /// <summary>
        /// 打开插件
        /// </summary>
        /// <param name="installPath"></param>
        public static void openPlugin(string installPath)
        {
            try
            {
                string value = PathHelper.GetFullPath(installPath);
                if (File.Exists(value))
                {
                    System.Diagnostics.Process.Start(new ProcessStartInfo(value)
                    {
                        WorkingDirectory = Path.GetDirectoryName(value)
                    });
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
        }

        /// <summary>
        /// verCurrent &lt; verRemote return true
        /// </summary>
        /// <param name="verCurrent"></param>
        /// <param name="verRemote"></param>
        /// <returns></returns>
        private static bool checkVer(string verCurrent, string verRemote)
        {
            // Empty or null versions never ask for an update.
            if (verCurrent.IsNullOrEmpty() || verRemote.IsNullOrEmpty())
            {
                return false;
            }
            try
            {
                // Leading V or v is removed before parsing. System.Version treats a missing
                // component as lower than zero, so "1.2" is lower than "1.2.0". Text that Version
                // cannot parse is logged and gives false.
                verCurrent = verCurrent.TrimStart('V').TrimStart('v').Trim();
                verRemote = verRemote.TrimStart('V').TrimStart('v').Trim();

                var v1 = new Version(verCurrent);
                var v2 = new Version(verRemote);
                return v1 < v2;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }
            return false;
        }


        /// <summary>
        /// tuple item1=true安装了；日志路径+程序集名称
        /// </summary>
        /// <param name="dirName"></param>
        /// <param name="appName"></param>
        /// <returns></returns>
        public static Tuple<bool, string> IsInstall(string dirName, string appName)
        {
            // Either part empty means not installed, with an empty path.
            if (dirName.IsNullOrEmpty() || appName.IsNullOrEmpty())
            {
                return Tuple.Create<bool, string>(false, "");
            }
            var appFileName = Path.Combine(PathHelper.GetFullPath(dirName), appName);
            return Tuple.Create<bool, string>(File.Exists(appFileName), appFileName);
        }
        /// <summary>
        /// True only for a non-empty path to an existing file.
        /// </summary>
        private bool isInstall(string filePath)
        {
            if (filePath.IsNullOrEmpty())
            {
                return false;
            }
            return File.Exists(filePath);
        }
        /// <summary>
        /// 获取包版本号
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string getVersion(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return "";
                }

                FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
                if (info == null)
                {
                    return string.Empty;
                }

                return $"{info.FileMajorPart}.{info.FileMinorPart}.{info.FileBuildPart}.{info.FilePrivatePart}";
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return "";
        }

        /// <summary>
        /// Only a category equal to "插件下载", ignoring case and surrounding spaces, marks a managed
        /// plugin; null, empty and any other category count as market items.
        /// </summary>
        private static bool isPlugin(string category)
        {
            category = category?.Trim();
            if (category.IsNullOrEmpty())
            {
                return false;
            }
            return category.EqualIgnoreCase("插件下载");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 is the hidden column with width 0 that receives BindLV's empty first sub-item,
        /// so column indexes in BindLV and FrmPlugin_Resize are shifted by one from the visible
        /// order. The two start-up launch buttons start invisible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPlugin));
            this.listView1 = new System.Windows.Forms.ListView();
            this.lvColHidden = new System.Windows.Forms.ColumnHeader();
            this.lvColNo = new System.Windows.Forms.ColumnHeader();
            this.lvColVendor = new System.Windows.Forms.ColumnHeader();
            this.lvColPluginName = new System.Windows.Forms.ColumnHeader();
            this.lvColExeType = new System.Windows.Forms.ColumnHeader();
            this.lvColPluginType = new System.Windows.Forms.ColumnHeader();
            this.lvColInstallPath = new System.Windows.Forms.ColumnHeader();
            this.lvColPluginVersion = new System.Windows.Forms.ColumnHeader();
            this.lvColPluginRemark = new System.Windows.Forms.ColumnHeader();
            this.lvColInstallTime = new System.Windows.Forms.ColumnHeader();
            this.lvColInstallUserName = new System.Windows.Forms.ColumnHeader();
            this.lvColStatus = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnOpen = new CxFlatUI.Controls.CxFlatButton();
            this.btnDownload = new CxFlatUI.Controls.CxFlatButton();
            this.btnUnEnabled = new CxFlatUI.Controls.CxFlatButton();
            this.btnEnabled = new CxFlatUI.Controls.CxFlatButton();
            this.btnOpenPluginDir = new CxFlatUI.Controls.CxFlatButton();
            this.btnUnInstall = new CxFlatUI.Controls.CxFlatButton();
            this.btnInstall = new CxFlatUI.Controls.CxFlatButton();
            this.btnUpdate = new CxFlatUI.Controls.CxFlatButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvColHidden,
            this.lvColNo,
            this.lvColVendor,
            this.lvColPluginName,
            this.lvColExeType,
            this.lvColPluginType,
            this.lvColInstallPath,
            this.lvColPluginVersion,
            this.lvColPluginRemark,
            this.lvColInstallTime,
            this.lvColInstallUserName,
            this.lvColStatus});
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(2524, 929);
            this.listView1.TabIndex = 10;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // lvColHidden
            // 
            this.lvColHidden.DisplayIndex = 10;
            this.lvColHidden.Text = "";
            this.lvColHidden.Width = 0;
            // 
            // lvColNo
            // 
            this.lvColNo.DisplayIndex = 0;
            this.lvColNo.Text = "序号";
            // 
            // lvColVendor
            // 
            this.lvColVendor.DisplayIndex = 1;
            this.lvColVendor.Text = "厂商";
            this.lvColVendor.Width = 100;
            // 
            // lvColPluginName
            // 
            this.lvColPluginName.DisplayIndex = 2;
            this.lvColPluginName.Text = "插件名称";
            this.lvColPluginName.Width = 300;
            // 
            // lvColExeType
            // 
            this.lvColExeType.DisplayIndex = 3;
            this.lvColExeType.Text = "应用程序名";
            this.lvColExeType.Width = 150;
            // 
            // lvColPluginType
            // 
            this.lvColPluginType.DisplayIndex = 4;
            this.lvColPluginType.Text = "插件类型";
            this.lvColPluginType.Width = 150;
            // 
            // lvColInstallPath
            // 
            this.lvColInstallPath.DisplayIndex = 5;
            this.lvColInstallPath.Text = "安装路径";
            this.lvColInstallPath.Width = 100;
            // 
            // lvColPluginVersion
            // 
            this.lvColPluginVersion.DisplayIndex = 6;
            this.lvColPluginVersion.Text = "插件版本";
            this.lvColPluginVersion.Width = 100;
            // 
            // lvColPluginRemark
            // 
            this.lvColPluginRemark.DisplayIndex = 7;
            this.lvColPluginRemark.Text = "备注";
            this.lvColPluginRemark.Width = 100;
            // 
            // lvColInstallTime
            // 
            this.lvColInstallTime.DisplayIndex = 8;
            this.lvColInstallTime.Text = "安装时间";
            this.lvColInstallTime.Width = 150;
            // 
            // lvColInstallUserName
            // 
            this.lvColInstallUserName.DisplayIndex = 9;
            this.lvColInstallUserName.Text = "安装人";
            this.lvColInstallUserName.Width = 100;
            // 
            // lvColStatus
            // 
            this.lvColStatus.Text = "开机自启动";
            this.lvColStatus.Width = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1924, 75);
            this.panel2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnOpen);
            this.panel4.Controls.Add(this.btnDownload);
            this.panel4.Controls.Add(this.btnUnEnabled);
            this.panel4.Controls.Add(this.btnEnabled);
            this.panel4.Controls.Add(this.btnOpenPluginDir);
            this.panel4.Controls.Add(this.btnUnInstall);
            this.panel4.Controls.Add(this.btnInstall);
            this.panel4.Controls.Add(this.btnUpdate);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(2020, 75);
            this.panel4.TabIndex = 83;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpen.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnOpen.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnOpen.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOpen.Location = new System.Drawing.Point(1024, 12);
            this.btnOpen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Radius = 10;
            this.btnOpen.Size = new System.Drawing.Size(142, 45);
            this.btnOpen.TabIndex = 87;
            this.btnOpen.Text = "启动";
            this.btnOpen.TextColor = System.Drawing.Color.White;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDownload.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnDownload.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnDownload.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnDownload.Location = new System.Drawing.Point(201, 12);
            this.btnDownload.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Radius = 10;
            this.btnDownload.Size = new System.Drawing.Size(150, 45);
            this.btnDownload.TabIndex = 86;
            this.btnDownload.Text = "获取";
            this.btnDownload.TextColor = System.Drawing.Color.White;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnUnEnabled
            // 
            this.btnUnEnabled.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUnEnabled.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnUnEnabled.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnUnEnabled.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnUnEnabled.Location = new System.Drawing.Point(1286, 12);
            this.btnUnEnabled.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUnEnabled.Name = "btnUnEnabled";
            this.btnUnEnabled.Radius = 10;
            this.btnUnEnabled.Size = new System.Drawing.Size(150, 45);
            this.btnUnEnabled.TabIndex = 85;
            this.btnUnEnabled.Text = "取消自启动";
            this.btnUnEnabled.TextColor = System.Drawing.Color.White;
            this.btnUnEnabled.Visible = false;
            this.btnUnEnabled.Click += new System.EventHandler(this.btnUnEnabled_Click);
            // 
            // btnEnabled
            // 
            this.btnEnabled.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEnabled.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnEnabled.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnEnabled.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnEnabled.Location = new System.Drawing.Point(1112, 12);
            this.btnEnabled.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnEnabled.Name = "btnEnabled";
            this.btnEnabled.Radius = 10;
            this.btnEnabled.Size = new System.Drawing.Size(150, 45);
            this.btnEnabled.TabIndex = 84;
            this.btnEnabled.Text = "启用自启动";
            this.btnEnabled.TextColor = System.Drawing.Color.White;
            this.btnEnabled.Visible = false;
            this.btnEnabled.Click += new System.EventHandler(this.btnEnabled_Click);
            // 
            // btnOpenPluginDir
            // 
            this.btnOpenPluginDir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpenPluginDir.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnOpenPluginDir.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnOpenPluginDir.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOpenPluginDir.Location = new System.Drawing.Point(723, 12);
            this.btnOpenPluginDir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOpenPluginDir.Name = "btnOpenPluginDir";
            this.btnOpenPluginDir.Radius = 10;
            this.btnOpenPluginDir.Size = new System.Drawing.Size(204, 45);
            this.btnOpenPluginDir.TabIndex = 83;
            this.btnOpenPluginDir.Text = "打开插件目录";
            this.btnOpenPluginDir.TextColor = System.Drawing.Color.White;
            this.btnOpenPluginDir.Click += new System.EventHandler(this.btnOpenPluginDir_Click);
            // 
            // btnUnInstall
            // 
            this.btnUnInstall.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUnInstall.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnUnInstall.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnUnInstall.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnUnInstall.Location = new System.Drawing.Point(549, 12);
            this.btnUnInstall.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUnInstall.Name = "btnUnInstall";
            this.btnUnInstall.Radius = 10;
            this.btnUnInstall.Size = new System.Drawing.Size(150, 45);
            this.btnUnInstall.TabIndex = 82;
            this.btnUnInstall.Text = "卸载";
            this.btnUnInstall.TextColor = System.Drawing.Color.White;
            this.btnUnInstall.Click += new System.EventHandler(this.btnUnInstall_Click);
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnInstall.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnInstall.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnInstall.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnInstall.Location = new System.Drawing.Point(27, 12);
            this.btnInstall.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Radius = 10;
            this.btnInstall.Size = new System.Drawing.Size(150, 45);
            this.btnInstall.TabIndex = 80;
            this.btnInstall.Text = "安装";
            this.btnInstall.TextColor = System.Drawing.Color.White;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnUpdate.ButtonType = CxFlatUI.ButtonType.Stroke;
            this.btnUpdate.CustomizedColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(121)))), ((int)(((byte)(255)))));
            this.btnUpdate.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnUpdate.Location = new System.Drawing.Point(375, 12);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Radius = 10;
            this.btnUpdate.Size = new System.Drawing.Size(150, 45);
            this.btnUpdate.TabIndex = 81;
            this.btnUpdate.Text = "更新";
            this.btnUpdate.TextColor = System.Drawing.Color.White;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 75);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1924, 929);
            this.panel3.TabIndex = 11;
            // 
            // FrmPlugin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1924, 1004);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmPlugin";
            this.Text = "插件管理";
            this.Load += new System.EventHandler(this.FrmPlugin_Load);
            this.Resize += new System.EventHandler(this.FrmPlugin_Resize);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region inner class
        /// <summary>
        /// Rows shown in the list. Init replaces the whole list, BindLV reads it, and the install,
        /// update and uninstall handlers change its rows in place.
        /// </summary>
        private IList<FrmPluginLVVO> LVSource = new List<FrmPluginLVVO>();

        /// <summary>
        /// Reported by ScanStat as the source; it is only ever set to an empty string.
        /// </summary>
        private string LastSource = "";

        private IContainer components;
        private ListView listView1;
        private ColumnHeader lvColNo;
        private ColumnHeader lvColVendor;
        private ColumnHeader lvColPluginName;
        private ColumnHeader lvColExeType;
        private ColumnHeader lvColPluginType;
        private ColumnHeader lvColInstallPath;
        private ColumnHeader lvColPluginVersion;
        private ColumnHeader lvColPluginRemark;
        private ColumnHeader lvColInstallTime;
        private ColumnHeader lvColInstallUserName;
        private ColumnHeader lvColHidden;
        private Panel panel2;
        private CxFlatButton btnUnInstall;
        private CxFlatButton btnUpdate;
        private CxFlatButton btnInstall;
        private Panel panel3;
        private Panel panel4;
        private CxFlatButton btnOpenPluginDir;
        private CxFlatButton btnUnEnabled;
        private CxFlatButton btnEnabled;
        private ColumnHeader lvColStatus;
        private CxFlatButton btnDownload;
        private CxFlatButton btnOpen;
        #endregion
    }
}
