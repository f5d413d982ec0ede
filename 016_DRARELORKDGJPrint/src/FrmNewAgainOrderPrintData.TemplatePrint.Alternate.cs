/*
 * Backs the reorder printing form: it sets up the template picker, print page, margins and
 * delegate subscriptions on load, and resolves which express template folder feeds printing.
 * setTemplateName is the hub. The Load handler, the template toolbar buttons and the batch buttons
 * call it to fill settingObj.DataSourcePath and settingObj.TempName. It may hand off to
 * RefleshTempletCode, which can call ReflashTeplet to swap template folders on disk. Handlers that
 * open modal dialogs raise FormClosingEvent while the dialog is up. The save-template menu writes
 * the current editor's settings as JSON on a background task and reports back on the UI thread.
 */
using DotNet.Model;
using DotNet.ScreenShot;
using DotNet.Utilities;
using Newtonsoft.Json;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Handle;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Delegate;
using DRARELOR.KDGJPrint.HttpServicePrint;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint.Properties;
using DevExpress.XtraBars;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 再出订单打印
    /// </summary>
    public partial class FrmNewAgainOrderPrintData : BaseForm
    {
        /// <summary>
        /// 当前应用路径
        /// </summary>
        string currentAppPath = Application.StartupPath;

        /// <summary>
        /// 模板的根路径，当前应用路径拼接模板文件父文件夹名得到此值
        /// </summary>
        string templetePath = Application.StartupPath + "\\" + BaseTemplateHelper.EXPRESS_PARENT_PATH;

        /// <summary>
        /// 站包数据来源的路径
        /// </summary>
        string stationWrapDataSourcePath = "";

        string DataSourcePath = "";

        /// <summary>
        /// 设置打印机最新状态的任务
        /// </summary>
        private static Task<bool> setPrintStatusTask;
        #region 属性



        /// <summary>
        /// 获取所有行的数据
        /// </summary>
        List<DataRow> AllRowsData
        {
            get
            {
                List<DataRow> rows = new List<DataRow>();
                return rows;

            }
        }

        #endregion
        /// <summary>
        /// 已完成预览数量
        /// </summary>
        int isCompleteNum = 0;

        /// <summary>
        /// 已处理打印条数
        /// </summary>
        int numbreh = 0;

        /// <summary>
        /// 打印成功的条数
        /// </summary>
        int intPrintSuccessNum = 0;
        /// <summary>
        /// 不能合并打印的数量
        /// </summary>
        int intPrintErrorJoinNum = 0;

        /// <summary>
        /// 无法打印条数
        /// </summary>
        int intPrintErrorNum = 0;

        /// <summary>
        /// 站包打印成功数
        /// </summary>
        int zbPrintSuccessNum = 0;


        /// <summary>
        /// Sets isLoadData and gives both the template editor button and the grid's image button
        /// the same icon. It also attaches a one-item super tooltip that tells the user to click to
        /// choose a print template.
        /// </summary>
        public FrmNewAgainOrderPrintData()
        {
            InitializeComponent();

            this.isLoadData = true;

            this.Editor1.Properties.Buttons[0].Image = Resources.posi;
            this.repositoryItemImageHw.Buttons[0].Image = Resources.posi;
            DevExpress.Utils.ToolTipItem item = new DevExpress.Utils.ToolTipItem();
            item.Text = "点击选择打印模板";
            item.LeftIndent = 8;
            item.Image = Resources.posi;
            this.Editor1.SuperTip = new DevExpress.Utils.SuperToolTip();
            this.Editor1.SuperTip.Items.Add(item);
        }

        #region 窗体事件
        private void FrmPrintData_Load(object sender, EventArgs e)
        {


            // Page settings are applied first, so lblPageCapacity reads the page size they leave
            // in pageCtrl; a size of 20 shows as "20条/页".
            base.PrintPageSetting(false, true);

            lblPageCapacity.Text = this.pageCtrl.PageSize + "条/页";

            #region 显示默认快递打印模板
            // A null name makes setTemplateName pick the template on its own, from the stored data
            // source path or the default template chain.
            this.setTemplateName(null);
            #endregion

            #region 显示默认的服务站信息
            this.showNetMsg();
            #endregion

            /*用默认模板，绑定打印快递默认模板改变的事件*/
            BusinessDelegateFactory.Shared.GetInstance<IUpdateDefaultTempleteTypeDelegate>("UpdateDefaultTempleteType").OnUpdateDefaultTempleteTypeHandle += FrmNewAgainOrderPrintData_OnUpdateDefaultTempleteTypeHandle;

            /*用默认模板，绑定公司logo图片改变委托*/
            BusinessDelegateFactory.Shared.GetInstance<IUpdateCompanyLogoPathDelegate>("UpdateCompanyLogoPath").OnUpdateCompanyLogoPathHandle += FrmNewAgainOrderPrintData_OnUpdateCompanyLogoPathHandle;

            /*绑定默认模板改变*/
            BusinessDelegateFactory.Shared.GetInstance<IPrintTempleteHandlerDelegate>("PrintTempleteHandler").RecordPrintTHandler += FrmNewAgainOrderPrintData_RecordPrintTHandler;


            #region 让快递单与站包自动切换的预览界面有数据
            this.loadGrid();

            // This static switch turns off cross-thread checking for all controls in the process,
            // not just this form, so background work can touch controls without an
            // InvalidOperationException.
            Control.CheckForIllegalCrossThreadCalls = false;
            #endregion

            #region 配置打印的左边距与上边距
            // Both margin boxes are filled from TBMarginDistance; Convert.ToDecimal throws if its
            // value cannot be read as a number.
            decimal dclTBMarginDistance = Convert.ToDecimal(TBMarginDistance);
            decimal dclLRMarginDistance = Convert.ToDecimal(TBMarginDistance);
            MarginLeft.Text = dclLRMarginDistance.ToString();

            MarginTop.Text = dclTBMarginDistance.ToString();
            #endregion

            #region  添加页码
            this.AddPage();
            #endregion


            #region 添加不可关闭
            // The result grid is made closable before its default data is shown.
            this.tmdResult.IsAntiClosed = false;
            this.showhasDataDefaults(this.tmdResult);

            // The shared static task must already be created and not yet started when Load runs,
            // since Task.Start throws on a task that has run or is running.
            setPrintStatusTask.Start();//获取是否已为新打印机状态。
            #endregion

            #region 字体的大小设置
            this.fontSizeTxt.Text = "9.75";
            #endregion

            #region 初始化全局变量
            // Each dictionary in the global list is emptied, but the list keeps its entries, so
            // code holding those dictionaries sees them cleared rather than replaced.
            foreach (var item in GlobalStaticObj.LstDicTempleteCodeOnLineData)
            {
                item.Clear();
            }
            #endregion
        }



        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="e"></param>
        protected override void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is raised before the result grid is disposed, so handlers watching it can
            // tell that the form is going away.
            this.FormClosingEvent = true;
            (this.tmdResult as IDisposable).Dispose();
            Control.CheckForIllegalCrossThreadCalls = false;

            #region 清空打印输出文件夹
            // The deleted path is built from two config values as "PrintTemplete\OutFile", giving
            // the print output folder that is cleared on every close.
            ToolHelper.DeleteFile(String.Format("{0}\\{1}", DotNet.Utilities.ConfigHelper.GetConfigString("PrintTemplete"), DotNet.Utilities.ConfigHelper.GetConfigString("OutFile")));
            #endregion

            // The base closing logic runs last, after local cleanup.
            base.Form1_FormClosing(sender, e);
        }
        #endregion

        #region 小工具事件
        #region 快递打印打印模式
        /// <summary>
        /// Switches to the new print mode and writes it to the PRINT section of the ini under "模式",
        /// so the choice is kept beyond this form.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.printMode = "新打印模式";
            TemplatePrinterConfigHelper.WriteIniParameter(IniConstant.PRINT, "模式", "新打印模式");
        }

        /// <summary>
        /// Same as the handler above, but stores the classic print mode.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.printMode = "经典打印模式";
            TemplatePrinterConfigHelper.WriteIniParameter(IniConstant.PRINT, "模式", "经典打印模式");
        }
        #endregion
        #region 小工具点击事件
        /// <summary>
        /// 模板打印
        /// </summary>
        private void btnEditOrderAutomaticJoin_Click(object sender, EventArgs e)
        {
            #region 录入快递模板参数
            // Edit is enabled and the bbiKJMX tag is cleared before the dialog opens.
            POrderManageEdit.Enable = true;
            bbiKJMX.Tag = null;
            FrmTemplateSetting frmSetting = new FrmTemplateSetting(false, false);
            // The template is resolved again first, so the settings dialog reads an up-to-date
            // settingObj.
            setTemplateName(null);
            frmSetting.Text = "模板设置";
            frmSetting.Owner = this;
            // ShowDialog blocks until the settings window is closed.
            frmSetting.ShowDialog();
            #endregion

        }
        #endregion
        #region 批量导入excel
        /// <summary>
        /// 批量模板打印
        /// </summary>
        private void btnUploadExcelTemplate_Click(object sender, EventArgs e)
        {
            // FormClosingEvent stays true only while the modal batch dialog is open and is reset
            // once it returns.
            this.FormClosingEvent = true;
            #region 录入快递模板参数

            POrderManageEdit.Enable = true;
            bbiKJMX.Tag = null;
            FrmImportAndDownloadTemplate frmSetting = new FrmImportAndDownloadTemplate(false, true);
            setTemplateName(null);
            frmSetting.Text = "批量预览并打印模板";
            frmSetting.ShowDialog();
            #endregion

            this.FormClosingEvent = false;
        }
        #endregion
        #region 批量导入excel
        /// <summary>
        /// 导入excel快递单
        /// </summary>
        private void btnImportTemplateHuiZong_Click(object sender, EventArgs e)
        {
            #region 编辑快递单明细
            // Looks up rows whose order-code column equals the default express code, using the
            // filter "{column}='{value}'"; only the first match is used.
            DataRow[] printData = CommHelper.curResultOrder.ResultOrderTable.Select(string.Format("{0}='{1}'", AddBillPublic_old.OrderCode, AddBillPublic_old.KD_CODE_DEFAULT));
            if (printData.Length == 0)
            {
                // With no matching row, the exception leaves the click handler and nothing opens.
                throw new Exception("获取不到快递信息,处理失败！");
            }
            DataRow curOrder = printData[0];

            // The preview opens as a modal owned window that is hidden from the taskbar and
            // receives the row and this form.
            var orderToPrint = new FormHtmlDemo(curOrder, "快递单批量打印", true, false, this) { ShowInTaskbar = false };
            orderToPrint.Owner = this;
            orderToPrint.ShowDialog();

            #endregion
        }
        #endregion

        #region 序列化保存模板设置
        /// <summary>
        /// Builds an MTemplateSetting from the currently selected editor template and writes it as
        /// JSON. The work runs on a thread-pool task; the continuation then runs on the UI thread.
        /// </summary>
        private void 保存模板ini文件ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.FormClosingEvent = false;
            Task.Factory.StartNew(
                               () =>
                               {
                                   string BillPath = "";
                                   try
                                   {

                                       var NodeCode = Settings.Default.NodeCode;
                                       var SaveData = new MTemplateSetting();
                                       //保存电子面单模板参数
                                       SaveData.ElecTmpPath = GlobalStaticObj.CurXtraEditor.Text;
                                       // Takes the current editor's file path and cuts it at the
                                       // first CODE_NOPRETYPE marker, then appends "_" +
                                       // TempleteCode + "_" + NodeCode. If the marker is absent,
                                       // IndexOf returns -1 and Remove throws, which ends in the
                                       // error message below.
                                       var temp = GlobalStaticObj.DicEditorProperty[GlobalStaticObj.CurXtraEditor.Text].FilePath;
                                       temp = temp.Remove(temp.IndexOf(BaseTemplateHelper.CODE_NOPRETYPE)) + "_" + settingObj.TempleteCode + "_" + NodeCode;
                                       // The first part of the split name is the base for both the
                                       // stored template value and the output file name.
                                       var fileNames = FileHelper.GetSplitFileByName(temp);
                                       SaveData.ElecTmpValue = String.Format("{0}.xml", fileNames[0]);

                                       var tempPath = String.Format("{0}{1}.xml", settingObj.DataSourcePath, TemplatePrinterConfigHelper.TemplateSettingsName);
                                       // Settings are read only when the settings xml exists in
                                       // the data source folder; otherwise SettingData keeps its
                                       // default.
                                       if (FileHelper.FileIsExists(tempPath))
                                       {
                                           SaveData.SettingData = AppConfigHelper.ReadIniParameter(tempPath);
                                       }
                                       string json = JsonConvert.SerializeObject(SaveData);

                                       var EditorValue = GlobalStaticObj.DicEditorProperty[GlobalStaticObj.CurXtraEditor.Text];

                                       // The target folder comes from the editor's code minus its
                                       // last two characters; for example, "KD_01" is passed as
                                       // "KD_". A code shorter than two characters makes Remove
                                       // throw.
                                       var templePath = $"{ CommHelper.GetNewExpressTemplateFileFirstFolderPath(EditorValue.Code.Remove(EditorValue.Code.Length - 2))}{fileNames[0]}.xml";
                                       File.WriteAllText(templePath, json);
                                   }
                                   catch (Exception ex)
                                   {
                                       throw ex;
                                   }
                               })

                               .ContinueWith((t) =>
                               {
                                   // The continuation is scheduled on the captured UI context, so
                                   // the message box and EndEdit run on the UI thread. The message
                                   // shown is the AggregateException's text.
                                   if (t.Exception != null)
                                   {
                                       Helper.MessageBoxHelper.ShowMessageBoxOk("保存模板错误" + t.Exception.Message);
                                   }

                                   // EndEdit runs whether or not the save succeeded.
                                   tmdResult.RadGridView.EndEdit();
                               }, TaskScheduler.FromCurrentSynchronizationContext());
            }
        #endregion

        private void tbKZZ_Click(object sender, EventArgs e)
        {
            this.FormClosingEvent = true;
        }

        /// <summary>
        /// Each time the form is activated, the closing flag is reset to false.
        /// </summary>
        private void FrmNewAgainOrderPrintData_Activated(object sender, EventArgs e)
        {
            this.FormClosingEvent = false;
        }

        #endregion
        #region 快递模板设置

        #region 设置打印模板名称
        /// <summary>
        /// 创建完后模板重命名
        /// </summary>
        /// <param name="templateName"></param>
        private void setTemplateName(string templateName)
        {
            string defaultTemplatePath = "";
            var temPrinterName = DotNet.Utilities.ConfigHelper.GetConfigString("PrintMachineName");
            // The code is "KD", or "KD_<NodeCode>" when the cached login info has a node code; for
            // example, node "A1" gives "KD_A1".
            var code = "KD";
            var node = SharedService.CacheService.GetMemoryCache<DRARELOR.KDGJPrint.Model.MTemplateInfoEnity>(SharedService.CacheKey.CurrentLoginUserInfo);
            if (node != null && !String.IsNullOrEmpty(node.NodeCode))
            {
                code += ("_" + node.NodeCode);
            }
            // A null name is resolved automatically; a given name is used directly in the else
            // branch.
            if (templateName == null)
            {

                // When the stored data source path is not found, the default template folder is
                // used instead.
                if (!FileHelper.FileIsExists(settingObj.DataSourcePath))
                {
                    var codeType = this.GetDefaultTemplate();
                    if (String.IsNullOrEmpty(codeType))
                    {
                        // Fallback order: GetDefaultTemplate, then GetDefaultTemplateWithPrefix,
                        // then "<code>-顺丰"; with node "A1" the last gives "KD_A1-顺丰".
                        codeType = String.IsNullOrEmpty(GetDefaultTemplateWithPrefix()) ? String.Format("{0}-顺丰", code) : GetDefaultTemplateWithPrefix();
                    }

                    defaultTemplatePath = ManagerHelper.GetMDDefaultTemplatePath(codeType);
                    // The template name is the name of the default template's top folder.
                    templateName = FileHelper.GetFileToTopFolderPath(defaultTemplatePath).Name;
                    settingObj.DataSourcePath = defaultTemplatePath;
                    settingObj.DataSourcePath = defaultTemplatePath + "\\";

                }
                else
                {
                    // Otherwise the folder of the first file found becomes the template. Its
                    // parent and name rebuild the data source path with a trailing backslash.
                    var filesInTem = FileHelper.GetFilesInFolder(settingObj.DataSourcePath);
                    // An empty folder leaves the data source as it is.
                    if (filesInTem.FirstOrDefault() != null && FileHelper.FileIsExists(filesInTem.FirstOrDefault().FullName))
                    {
                        var acc = facadeManager.BaseInfoManager.GetKDPrinterInfoSingle(GlobalStaticObj.UserInf.WarehouseCode,Agents.Code, temPrinterName);
                        var templetePath = FileHelper.GetDirectoryNameWithPath(filesInTem.FirstOrDefault().FullName);
                        var templeteFile = new DirectoryInfo(templetePath);
                        templateName = templeteFile.Name;
                        settingObj.DataSourcePath = String.Format("{0}\\{1}\\", templeteFile.Parent.FullName, templateName);
                        // The printer record's name is replaced by the folder name when it is
                        // empty or does not contain that folder name.
                        if (acc.Name.Length == 0 || !templateName.Contains(acc.Name))
                        {
                            acc.Name = templateName;
                        }
                    }
                }
            }
            else
            {
                // For a given name, the path is templetePath + name + "\". The default-template
                // check then decides whether the code in the name needs realigning.
                var acc = facadeManager.BaseInfoManager.GetKDPrinterInfoSingle(GlobalStaticObj.UserInf.WarehouseCode,Agents.Code, temPrinterName);
                acc.Name = templateName;
                settingObj.DataSourcePath = String.Format("{0}{1}\\", templetePath, templateName);
                if (!settingObj.DataSourcePath.Contains(GlobalStaticObj.GetDefaultTemplateCode))
                {
                    this.RefleshTempletCode(templateName);
                }
            }
            //默认模板
            if (GlobalStaticObj.GetDefaultTemplateObj != null)
            {
                // The global default templates are appended to attrDefaultTemplate on each call.
                attrDefaultTemplate.AddRange(GlobalStaticObj.GetDefaultTemplateObj);
            }

            // The online template caches for express and station packages are refreshed, and the
            // editor property map is cleared.
            Helper.ManagerHelper.RefreshDicTemplateCodeOnLineData();
            Helper.ManagerHelper.RefreshDicZBTemplateCodeOnLineData(true);
            Helper.ManagerHelper.RefreshDicZBTemplateCodeOnLineData();
            GlobalStaticObj.DicEditorProperty = null;


            // Set last, so TempName holds templateName even after RefleshTempletCode assigned one.
            settingObj.TempName = templateName;
        }




        /// <summary>
        /// 重命名模板
        /// </summary>
        /// <param name="templateName"></param>
        private void RefleshTempletCode(string templateName)
        {
            // Realigns the chosen template folder with the default template's model code. It
            // returns early, leaving settingObj unchanged, whenever a needed part is missing.
            var tempPath = String.Format("{0}\\",
            FileHelper.GetAbsolutePath(settingObj.DataSourcePath));
            var tempfile = new DirectoryInfo(tempPath);
            // An empty template folder ends the method with nothing changed.
            var modelFile = FileHelper.GetFilesInFolder(tempPath).FirstOrDefault();
            if (modelFile == null)
            {
                return;
            }
            var modelInfo = FileHelper.GetSplitFileByName(modelFile.FullName);
            // The file name must split into at least four parts; the model code is the third part
            // from the end.
            if (modelInfo.Count() < 4)
            {
                return;
            }
            var tempModelCode = modelInfo[modelInfo.Length - 3];
            // The model code must be digits with at most one dot, such as "12" or "1.5"; anything
            // else stops the method.
            var tempNumer = new System.Text.RegularExpressions.Regex(@"^\d*[.]?\d*$");
            if (!tempNumer.IsMatch(tempModelCode))
            {
                return;
            }
            // The default code type uses the same fallback chain as setTemplateName, but is built
            // from "KD_" and the site code.
            var tempCodeType = this.GetDefaultTemplate();
            if (String.IsNullOrEmpty(tempCodeType))
            {
                tempCodeType = String.IsNullOrEmpty(GetDefaultTemplateWithPrefix()) ? String.Format("{0}-顺丰", "KD_" + GlobalStaticObj.UserInf.SiteCode) : GetDefaultTemplateWithPrefix();
            }

            var defaultTemlatePath = ManagerHelper.GetMDDefaultTemplatePath(tempCodeType);

            // When the default template path exists, only that path is handled and the method
            // returns after it, whether or not anything changed.
            if (FileHelper.FileIsExists(defaultTemlatePath))
            {
                var defaultFiles = FileHelper.GetFilesInFolder(defaultTemlatePath);
                if (defaultFiles.Count() > 0)
                {
                    var elecTempFileInfo = FileHelper.GetSplitFileByName(defaultFiles.FirstOrDefault().FullName);
                    // The default file needs more than four name parts. A folder swap happens only
                    // when its model code differs from the current one.
                    if (elecTempFileInfo.Length > 4 && elecTempFileInfo[elecTempFileInfo.Length - 3] != tempModelCode)
                    {

                        var newName = ReflashTeplet(GlobalStaticObj.GetDefaultTemplateCode, tempPath);
                        settingObj.TempName = newName;
                        settingObj.DataSourcePath = String.Format("{0}{1}\\", FileHelper.GetDirectoryNameWithPath(tempPath),
                            newName);
                    }
                }
                return;
            }

            // Strips innermost parenthesised groups: "KD-X-01(旧)" becomes "KD-X-01", and "a(b(c))"
            // becomes "a(b)", because the pattern rejects parentheses inside a group.
            var codeName = System.Text.RegularExpressions.Regex.Replace(templateName,
                @"\([^\(\)]*\)", "");

            // The stripped name must have at least three dash-separated parts.
            var nameCodeInfo = FileHelper.GetSplitFile(codeName, '-');

            if (nameCodeInfo.Count() < 3)
            {
                return;
            }
            // Only the trailing occurrence of the last part's text is swapped.
            // With code "07", "KD-X-01" becomes "KD-X-07".
            var codeTempName = codeName.Substring(0, codeName.LastIndexOf(nameCodeInfo[nameCodeInfo.Count() - 1])) + tempModelCode;
            if (nameCodeInfo.Count() > 3)
            {
                var dicInfo = new Dictionary<string, int>() { { "CB", 1 }, { "TT", 1 }, { "ZY", 1 }, { "GF", 1 }, { "DB", 1 } };
                if (dicInfo.ContainsKey(nameCodeInfo[nameCodeInfo.Count() - 2]))
                {
                    codeTempName = codeTempName.Replace(nameCodeInfo[nameCodeInfo.Count() - 2],
                            nameCodeInfo[nameCodeInfo.Count() - 2]);
                }
            }
            // Looks among the sibling folders of the template folder for one whose name, with
            // parentheses stripped, equals the rebuilt name. The first match becomes the new
            // template; with no match nothing changes.
            var reflashPath = FileHelper.GetDirectoryNameWithPath(tempPath);
            var allFolder = FileHelper.GetFoldersInFolder(reflashPath);

            var temFile = allFolder.FirstOrDefault(m => System.Text.RegularExpressions.Regex.Replace(m.Name, @"\([^\(\)]*\)", "") == codeTempName);
            if (temFile != null)
            {
                settingObj.TempName = temFile.Name;
                settingObj.DataSourcePath = String.Format("{0}\\{1}\\", reflashPath, temFile.Name);
                return;
            }
        }

        /// <summary>
        /// 刷新快递单
        /// </summary>
        /// <param name="codeTempName">模板编码名称</param>
        /// <param name="reflashPath">刷新路径</param>
        private string ReflashTeplet(string codeTempName, string reflashPath)
        {

            // Looks for a folder under the startup Express folder whose name, with parenthesised
            // groups removed, equals the given code.
            var expressPath = Application.StartupPath + "/Express/";
            var expressFolder = FileHelper.GetFoldersInFolder(expressPath);
            var tempExpress = expressFolder.FirstOrDefault(m => System.Text.RegularExpressions.Regex.Replace(m.Name, @"\([^\(\)]*\)", "") == codeTempName);
            if (tempExpress != null)
            {
                // reflashPath ends in a backslash here, so the destination is that folder plus the
                // matched folder's name.
                var customExpress = reflashPath + tempExpress.Name;

                // The matched Express folder is moved into the template location. The current
                // template's settings xml is then moved back to the Express folder.
                FileHelper.FileMoveToFolder(tempExpress, customExpress);
                var tempPath = String.Format("{0}{1}.xml", settingObj.DataSourcePath, TemplatePrinterConfigHelper.TemplateSettingsName);
                var soureFile = new FileInfo(tempPath);
                FileHelper.FileMoveToFolder(soureFile, expressPath + soureFile.Name);

                // Returns the moved folder's real name, parentheses included; when nothing
                // matched, the code comes back unchanged.
                return tempExpress.Name;
            }
            return codeTempName;
        }

        #endregion




        #endregion

        #region 站包模板设置
        /// <summary>
        /// 站包打印模版
        /// </summary>
        private void btnTemplateZB_Click(object sender, EventArgs e)
        {
            // Like the express template button, but opens the station-package settings dialog. It
            // also raises FormClosingEvent while the dialog is open and does not re-resolve the
            // template first.
            this.FormClosingEvent = true;
            #region 录入快递模板参数
            POrderManageEdit.Enable = true;
            bbiKJMX.Tag = null;
            FrmTemplateSettingZB frmSetting = new FrmTemplateSettingZB(false, false);

            frmSetting.Text = "模板设置";
            frmSetting.Owner = this;
            frmSetting.ShowDialog();
            #endregion
            this.FormClosingEvent = false;
        }

        /// <summary>
        /// 站包批量模板打印
        /// </summary>
        private void btnUploadExcelTemplateZB_Click(object sender, EventArgs e)
        {
            this.FormClosingEvent = true;
            #region 录入快递模板参数

            POrderManageEdit.Enable = true;
            bbiKJMX.Tag = null;
            // Station-package batch import, with the closing flag raised around the modal dialog
            // as in the express batch handler.
            FrmImportAndDownloadTemplate frmSetting = new FrmImportAndDownloadTemplate(false, true, false);
            setTemplateName(null);
            frmSetting.Text = "批量预览并打印模板";
            frmSetting.ShowDialog();
            #endregion

            this.FormClosingEvent = false;
        }

        private void btnzbMDData_Click(object sender, EventArgs e)
        {
            // The switch between the station-package view and the express view is handed to
            // zbSwitchOnclickEvent.
            zbSwitchOnclickEvent();
        }

        #endregion
        #region 众邮电子打印信息对象
        /// <summary>
        /// A single print entity is created with the form and reused by this instance.
        /// </summary>
        DrarelorElecOrderPrintEntity DrarelorElecOrderPrintEntity = new DrarelorElecOrderPrintEntity();


        #endregion
    }
}
