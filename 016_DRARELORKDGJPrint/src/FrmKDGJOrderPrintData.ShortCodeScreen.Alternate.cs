/*
 * Builds the order print form's product shortcut menu, checks printer state on load, fills print
 * template variables from a bill, records print or send status, and exposes a set of static
 * cast-and-forward helpers. On load the grid row font is chosen from configuration. The
 * ProductType, BarLocation and BuzMdOption dictionaries from ShortCodeCache are then merged into
 * BarItemEntity trees, which AppendShortCodeItem turns into bar sub-menus. Picking an entry writes
 * its caption onto barBtnProductType, and CheckCmdInfo later reads that caption.
 * UpdatePrintSendStatus uses the search model created in the constructor and the focused grid row,
 * then writes the server's result back into that row and into the order summary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Collections;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DRARELOR.KDGJPrint.Cache;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Model.ServiceProjectParamChildModels;
using DRARELOR.KDGJPrint.Utilities.Util;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities.ElecBill;
using System.Reflection;
using DRARELOR.KDGJModel.Search;
using DotNet.Business;
using DRARELOR.KDGJUtil.Printer;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJOrderPrintData : BaseForm
    {
        /// <summary>
        /// The search model is created here because UpdatePrintSendStatus later reads its
        /// CodeStrings to find which bills to update.
        /// </summary>
        public FrmKDGJOrderPrintData()
        {
            InitializeComponent();
            _searchModel = new OrderPrintOrSendModel();
            //设置打印机默认属性信息
            ManagerHelper.SetDefaultPrinterInfo();
        }
        #region 菜单处理

        /// <summary>
        /// 绑定快捷指令菜单
        /// </summary>
        /// <param name="list"></param>
        private void AppendShortCodeItem(List<BarItemEntity> list)
        {
            // A null or empty list disables the product-type button instead of leaving an empty
            // drop-down. Load only calls this method when at least one product type was found, so
            // from there the list is never empty.
            if (list == null || list.Count == 0)
            {
                this.barBtnProductType.Enabled = false;
                return;
            }

            foreach (var item in list)
            {
                // Each entry becomes one sub-menu named by its Code. The sub-menu is attached only
                // if it ends up with at least one button.
                var subItem = new BarSubItem { Name = item.Code, Caption = item.Name };
                // Entries with Item set, which Load creates from product types, get a single
                // button named Code plus "_1" whose caption is OptionName. Any SubItems on such an
                // entry are not turned into buttons in this branch.
                if (item.Item)
                {
                    var subSubItem = new BarButtonItem
                    {
                        Name = item.Code + "_1",
                        Caption = item.OptionName
                    };
                    subSubItem.ItemClick += shortCodeButton_ItemClick;
                    subItem.AddItem(subSubItem);
                }
                else
                {
                    // Every entry in the whole list whose Code contains this entry's Code as a
                    // substring is added to its SubItems, and the entry itself always matches. For
                    // example, with item Code "A", entries "A", "AB" and "XA" all match. They are
                    // appended after any sub-items Load already attached.
                    item.SubItems.AddRange(list.Where(n => n.Code.IndexOf(item.Code) >= 0).ToArray());
                    item.ResetOptItem();
                    // Sub-items are ordered by priority before buttons are created, so the menu
                    // order follows the Priority values Load copied from BarLocation sequences.
                    DevExpress.XtraBars.Utils.InfoList.SortByPriority(item.SubItems);
                    foreach (var sitem in item.SubItems)
                    {
                        var subSubItem = new BarButtonItem
                        {
                            Name = sitem.Code,
                            Caption = sitem.OptionName
                        };
                        subItem.AddItem(subSubItem);
                        // Every button, in either branch, shares shortCodeButton_ItemClick, which
                        // copies the clicked caption onto barBtnProductType.
                        subSubItem.ItemClick += shortCodeButton_ItemClick;
                    }
                }

                // A sub-menu that received no buttons is dropped, so an empty sub-menu never
                // appears under the product-type button.
                if (subItem.ItemLinks.Count != 0)
                    this.barBtnProductType.AddItem(subItem);
            }
        }

        #endregion



        #region 事件处理

        private void FrmKDGJOrderPrint_Load(object sender, EventArgs e)
        {
            //列表字体大小设置方式

            //default_font：用代码设置的默认字体 190,189
            //windows_font：windows 系统字体
            //custom_font：用户自定义字体
            string fontType = ConfigHelper.GetConfigString("cmdFontType");
            // The config value cmdFontType selects the grid row font. Any unknown or missing value
            // falls back to SimSun, the same as default_font.
            switch (fontType)
            {
                case "default_font":
                    this.gridView1.Appearance.Row.Font = SimSun;
                    break;
                case "windows_font":
                    // The DevExpress default font is cloned, so the grid row appearance gets its
                    // own Font instance instead of the shared default object.
                    this.gridView1.Appearance.Row.Font = (Font)AppearanceObject.DefaultFont.Clone();
                    break;
                case "custom_font":
                    string customFontName = ConfigHelper.GetConfigString("customFontName");
                    float customFontSize = (float)ConfigHelper.GetConfigInt("customFontSize");
                    // An empty font name or a size of zero or less makes the name fall back to
                    // 微软雅黑. Only a size of exactly 0 is then replaced by 9.5. For example, name ""
                    // and size 0 give 微软雅黑 at 9.5 pixels. The size is in pixels because of
                    // GraphicsUnit.Pixel.
                    if (String.IsNullOrEmpty(customFontName) || customFontSize <= 0f)
                        customFontName = "微软雅黑";
                    customFontSize = (customFontSize == 0f ? 9.5F : customFontSize);
                    // A customFontStyle value of 1 means bold. Every other value, including a
                    // missing one, means regular.
                    FontStyle customFontStyle = ConfigHelper.GetConfigInt("customFontStyle") == 1 ? FontStyle.Bold : FontStyle.Regular;
                    this.gridView1.Appearance.Row.Font = new Font(customFontName, customFontSize, customFontStyle, GraphicsUnit.Pixel);
                    this.SmallFontEdit.Properties.NullText = customFontName;
                    break;
                default:
                    this.gridView1.Appearance.Row.Font = SimSun;
                    break;
            }

            //绑定指令
            if (this.barBtnProductType.ItemLinks.Count < 1)
            {
                List<BarItemEntity> barInfos = new List<BarItemEntity>();

                // Each ProductType dictionary row becomes a top-level entry. DictionaryValue
                // becomes Code, DictionaryDesc becomes Name, Priority starts at 0, and Item is
                // true.
                List<DictionaryModel> dictionaryModelList = ShortCodeCache.GetList(Common.KDGJPrint.DataType.ProductType);
                if (dictionaryModelList != null && dictionaryModelList.Count > 0)
                {
                    for (int i = 0; i < dictionaryModelList.Count; i++)
                    {
                        var dModel = dictionaryModelList[i];
                        barInfos.Add(new BarItemEntity
                        {
                            Id = dModel.ID,
                            Code = dModel.DictionaryValue,
                            Name = dModel.DictionaryDesc,
                            Priority = 0,
                            Item = true
                        });
                    }
                }

                var _barLocations = ShortCodeCache.GetList(Common.KDGJPrint.DataType.BarLocation);
                // BarLocation rows only adjust priorities. A row whose DictionaryValue equals an
                // entry's Code copies its Sequence into that entry's Priority, and rows with no
                // matching entry are ignored. If several rows match the same Code, the last one
                // wins.
                if (barInfos.Count() > 0 && _barLocations != null && _barLocations.Count() > 0)
                {
                    for (int i = 0; i < _barLocations.Count; i++)
                    {
                        var dModel = _barLocations[i];
                        var barModel = barInfos.FirstOrDefault(t => t.Code == dModel.DictionaryValue);
                        if (barModel != null)
                        {
                            barModel.Priority = dModel.Sequence;
                        }
                    }
                }

                // Options are merged, and the menu is built, only when at least one product type
                // exists. Otherwise nothing is appended, and the button keeps whatever state the
                // designer gave it.
                if (barInfos.Count() > 0)
                {
                    dictionaryModelList = ShortCodeCache.GetList(Common.KDGJPrint.DataType.BuzMdOption);
                    if (dictionaryModelList != null && dictionaryModelList.Count > 0)
                    {
                        for (int i = 0; i < dictionaryModelList.Count; i++)
                        {
                            bool isExist = false;
                            var dModel = dictionaryModelList[i];
                            string code = dModel.DictionaryValue.ToString();
                            // The part of the option code before the first '-' selects its parent
                            // entry. For example, "P01-2" has prefix "P01". A code without '-' is
                            // its own prefix.
                            string prefox = code.Split('-')[0];
                            // The option is attached to the first entry whose Code equals the
                            // prefix, and the loop stops at the first match.
                            foreach (var item in barInfos)
                            {
                                if (item.Code == prefox)
                                {
                                    isExist = true;
                                    item.SubItems.Add(new BarItemEntity
                                    {
                                        Id = dModel.ID,
                                        Code = code,
                                        Name = dModel.DictionaryDesc,
                                        Item = false
                                    });
                                    break;
                                }
                            }
                            // If no entry has that prefix, a new non-Item entry is created with
                            // the prefix as its Code and this option as its only sub-item. The new
                            // entry is appended to barInfos, so a later option with the same
                            // prefix is attached to it.
                            if (!isExist)
                            {
                                barInfos.Add(new BarItemEntity()
                                {
                                    Id = dModel.ID,
                                    Code = prefox,
                                    Name = dModel.DictionaryDesc,
                                    Item = false,
                                    SubItems = new List<BarItemEntity> { new BarItemEntity() { Code = code, Name = dModel.DictionaryDesc, Item = false } }
                                });
                            }
                        }
                    }

                    AppendShortCodeItem(barInfos);
                }

                // The working list is emptied once the menu is built, because the menu items now
                // hold everything needed.
                barInfos.Clear();
            }




            //打印机检查状态
            try
            {
                // The printer itself is queried only when the server state check, driven by the
                // cached 打印机检查状态设置/DEV_OP_CONTROL value, returns true. The printer name comes from
                // barPrintSet's current EditValue.
                bool isOnLine = PrinterHelper.CheckServerState(ShortCodeCache.GetValueByDescript("打印机检查状态设置", "DEV_OP_CONTROL"));
                if (isOnLine)
                {
                    isOnLine = PrinterHelperExtend.Printer.GetPrinterStatus(this.barPrintSet.EditValue.ToString());
                    if (!isOnLine)
                    {
                        // An offline printer is only logged. The form still finishes loading, and
                        // the user is not told.
                        LogHelper.Info("FrmKDGJOrderPrintData.FrmKDGJOrderPrint_Load===>获取打印机状态失败："+ this.barPrintSet.EditValue.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the printer check, including one raised while reading
                // barPrintSet.EditValue, is logged and load continues.
                LogHelper.Info("FrmKDGJOrderPrintData.FrmKDGJOrderPrint_Load===>获取打印机状态异常", ex);
            }
            
        }

        void shortCodeButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The chosen option's caption replaces the button caption. CheckCmdInfo treats the
            // caption "选择产品" as meaning nothing has been chosen.
            barBtnProductType.Caption = e.Item.Caption;
        }

        #endregion



        #region 工具方法

        /// <summary>
        /// 录入单据信息
        /// </summary>
        /// <param name="billEntity"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private bool WriteBillInfo(DrarelorOrderPrintBillEntity billEntity, int width, int height)
        {
            // The page name is taken from the summary's template path before any variable is set.
            // Route values such as 目的地 and 中转地 come from the summary entity, not from the bill.
            ATemplate.SetPageName(this._summaryEntity.PrintTemplatePath);
            ATemplate.SetVariable("程序名称", this.Text);
            ATemplate.SetVariable("订单号", billEntity.BillCode);
            //目的地
            ATemplate.SetVariable("目的地", this._summaryEntity.DestinationeData);
            //中转地
            ATemplate.SetVariable("中转地", this._summaryEntity.TransferData);

            //发货方
            ATemplate.SetVariable("发货方", billEntity.ShortSendProvince);
            ATemplate.SetVariable("途径地信息", this._summaryEntity.WayNoData);
            // 目的地 and 目的地信息 are both filled from the same DestinationeData value.
            ATemplate.SetVariable("目的地信息", this._summaryEntity.DestinationeData);

            //收件人姓名
            ATemplate.SetVariable("收件_姓名", billEntity.SendMan);
            //收件人地址
            ATemplate.SetVariable("收件地址", billEntity.SendAddress);
            ATemplate.SetVariable("发件公司", billEntity.SendCompany);
            ATemplate.SetVariable("发件_联系电话", billEntity.SendPhone);
            ATemplate.SetVariable("发件_手机", billEntity.SendMobile);

            //收件人姓名
            ATemplate.SetVariable("收件人姓名", billEntity.ReceiveMan);
            //收件人地址
            ATemplate.SetVariable("收件人地址", String.Concat(billEntity.ReceiveProvince, billEntity.ReceiveCity, billEntity.ReceiveCounty, billEntity.ReceiveAddress));
            ATemplate.SetVariable("收件公司", billEntity.ReceiveCompany);
            ATemplate.SetVariable("收件_联系电话", billEntity.ReceivePhone);
            ATemplate.SetVariable("收件_手机", billEntity.ReceiveMobile);

            //品名
            ATemplate.SetVariable("品名", billEntity.GoodsName);
            //总件数
            ATemplate.SetVariable("总件数", billEntity.TotalNumber);

            //备注
            ATemplate.SetVariable("备注", billEntity.Remark);
            //发货日期
            ATemplate.SetVariable("发货日期", billEntity.SendDate);
            //重量
            ATemplate.SetVariable("重量", billEntity.Weight);
            //大笔
            ATemplate.SetVariable("大笔", billEntity.BigPen);
            // The method returns true in every case. No failure from the template calls is turned
            // into false here; any exception simply propagates.
            return true;
        }
        /// <summary>
        /// 修改打印或者发货的状态
        /// </summary>
        private bool UpdatePrintSendStatus(bool isOnlyPrint, bool isPrinsSucc)
        {
            string billStrs = this._searchModel.CodeStrings;
            // The focused row's PrintCount is read before saving. A null cell counts as 1, so the
            // summary delta below is taken against 1 in that case.
            string oldPrintCount = (this.gridView1.GetFocusedRowCellValue("PrintCount") ?? 1).ToString();



            // The status is saved for every bill in CodeStrings, but only the focused grid row is
            // refreshed afterwards.
            var retdata = PrintHelper.SaveOrderPrintSendStatus(billStrs, isOnlyPrint, isPrinsSucc);
            if (retdata.Status)
            {
                string printUpdateDt = retdata.Data.UpdateTime;
                string printCount = retdata.Data.PrintCount.ToString();

                this.gridView1.SetFocusedRowCellValue("PrintUpdateDt", printUpdateDt);
                // The server's update time and print count overwrite the focused row's cells. The
                // count is written as a string.
                this.gridView1.SetFocusedRowCellValue("PrintCount", printCount);

                // The summary total changes by the difference between the new and old counts. For
                // example, old 2 and new 3 add 1, while an old null (taken as 1) and new 1 add 0.
                OrderSummaryEntity.PrintCount += int.Parse(printCount) - int.Parse(oldPrintCount);

                // Collect data is sent only when CollectUpLoad is "1", CollectUpLoadUrl is not
                // empty, printing succeeded, and the action is not print-only. The send result is
                // only logged and never changes the return value.
                if (
                    ConfigHelper.GetConfigString("CollectUpLoad") == "1" &&
                    !string.IsNullOrEmpty(ConfigHelper.GetConfigString("CollectUpLoadUrl")) &&
                    isPrinsSucc &&
                    !isOnlyPrint
                    )
                {
                    var sendresult = GenerateAndSendCollectXmlData();
                    LogHelper.Info("发送XML返回数据：" + sendresult);
                }

                return true;
            }
            // When the server reports failure, the grid and the summary are left untouched.
            return false;
        }

        protected string CreateBillStringXml(OrderSendSummaryEntity summaryEntity)
        {
            // A null summary, null template data or an empty list yields an empty string instead
            // of an XML document.
            if (summaryEntity == null || summaryEntity.PrintTemplateData == null || summaryEntity.PrintTemplateData.Count == 0) return "";
            StringBuilder sbStr = new StringBuilder();
            for (int i = 0; i < summaryEntity.PrintTemplateData.Count; i++)
            {
                var item = summaryEntity.PrintTemplateData[i];
                // Each bill becomes one row with two cells: column 0 holds BillCode and column 1
                // holds ReceiveInfo. Both are escaped with SecurityElement.Escape, so characters
                // such as &, < and quotes cannot break the markup. Every cell carries row="0".
                sbStr.Append("<row><cel col=\"0\" row=\"0\">" + System.Security.SecurityElement.Escape(item.BillCode) + "</cel><cel col=\"1\" row=\"0\">" + System.Security.SecurityElement.Escape(item.ReceiveInfo) + "</cel></row>");
            }
            // The XML declaration and grid header are inserted only after all rows are built, and
            // the closing tag is added last. Two bills therefore give a grid with cols="2" that
            // wraps two row elements.
            sbStr.Insert(0, "<?xml version=\"1.0\" encoding=\"utf-8\" ?><grid cols=\"2\">");
            sbStr.Append("</grid>");
            LogHelper.Info("barcode xml content:" + sbStr.ToString());
            return sbStr.ToString();
        }

        /// <summary>
        /// The value argument is not read. Like SwitchCheckShowBorder, this only rebinds Border to
        /// the grid while IsOpen is true.
        /// </summary>
        protected void SwitchSpinChanged(int value)
        {
            if (IsOpen)
            {
                // Border.Invoke runs the rebind on the thread that owns Border. BeginUpdate and
                // EndUpdate wrap the Bind call so the control is updated once rather than
                // repainting during the bind.
                Border.Invoke(new Action(
                    () =>
                    {
                        Border.BeginUpdate();
                        Border.Bind(this.gridView1);
                        Border.EndUpdate();
                    }));
            }
        }
        protected void SwitchCheckShowBorder()
        {
            if (IsOpen)
            {
                Border.Invoke(new Action(
                    () =>
                    {
                        Border.BeginUpdate();
                        Border.Bind(this.gridView1);
                        Border.EndUpdate();
                    }));
            }
        }

        #region 网络检测

        public bool CheckNetWork()
        {
            var ipInfo = NetworkHelper.GetIpInfo();
            // The network counts as available only if NetworkHelper returns at least one entry and
            // the first entry is IPv4. Later entries are never examined, and a null or empty
            // result gives false.
            return ipInfo != null && ipInfo.Count > 0 && ipInfo[0].Ipv4;
        }

        public bool CheckCmdInfo()
        {
            // The caption still holding "选择产品" means no shortcut option was picked. Answering No
            // moves focus to the product button and returns false, so the caller can stop.
            // Answering Yes lets it continue without a selection.
            if (barBtnProductType.Caption == "选择产品")
            {
                DialogResult dr = XtraMessageBox.Show("指令不能为空，是否继续打印或发货？", "提 示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.No)
                {
                    this.barBtnProductType.Focus();
                    return false;
                }
            }
            return true;
        }
        #endregion 网络检测
        #endregion

        private void alertControl1_AlertClick(object sender, AlertClickEventArgs e)
        {
            var atypes = e.Info.Tag as string[];
            // Only a Tag that is a string array is examined. Any other Tag ends the handler at
            // once.
            if (atypes == null) return;
            switch (atypes[0])
            {
                case "2":
                    break;
                case "5":
                    break;
                case "6":
                    break;
            }
        }
        private void element_Click(object sender, EventArgs e)
        {
            try
            {
                // _isloading flips on each click. While it is true, the caption reads 展示统计 and
                // btnSwitch is checked. While it is false, the caption reads 隐藏统计 and the switch
                // is cleared. Border is rebound in both cases.
                if (this._isloading)
                {
                    this._isloading = false;
                    this.barButtonStatis.Caption = "隐藏统计";
                    this.btnSwitch.Checked = false;
                    SwitchCheckShowBorder();
                }
                else
                {
                    this._isloading = true;
                    this.barButtonStatis.Caption = "展示统计";
                    this.btnSwitch.Checked = true;
                    SwitchCheckShowBorder();
                }
                gridView1.BeginUpdate();

                gridView1.EndUpdate();
                // Any earlier filter on FILTERFIELD is removed first, so repeated clicks never
                // stack filters on that field.
                this.gridView1.ActiveFilter.Remove(Common.KDGJPrint.FILTERFIELD);
                if (this._isloading)
                {
                    // While _isloading is true, a tree filter keeps only rows whose FILTERFIELD is
                    // null or empty.
                    CriteriaOperator calloperator = new FunctionOperator(
                                                                           FunctionOperatorType.IsNullOrEmpty,
                                                                           new OperandProperty(Common.KDGJPrint.FILTERFIELD)
                                                                           );
                    this.gridView1.SetTreeFilter(Common.KDGJPrint.FILTERFIELD, calloperator);
                }

                // User filtering stays enabled whenever IsSplitStatis is set, even after the
                // statistics filter is switched off.
                gridView1.OptionsCustomization.AllowFilter = IsSplitStatis || this._isloading;
            }
            catch (Exception ex)
            {
                // Any exception is logged and ends the handler. Changes made before the failure
                // stay in place.
                LogHelper.Info("FrmKDGJOrderPrintData.element_Click===>切换统计显示异常", ex);
                return;
            }


        }

        #region 调用封装

        /// <summary>
        /// Each helper in this region casts its object arguments to the concrete type and forwards
        /// one call. Passing the wrong type throws InvalidCastException. The apartment state has to
        /// be set before the thread is started, or Thread throws ThreadStateException, so this must
        /// run before StartThread.
        /// </summary>
        internal static void SetThreadApartmentState(object thread, System.Threading.ApartmentState state)
        {
            ((System.Threading.Thread)thread).SetApartmentState(state);
        }

        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread)thread).Start();
        }

        /// <summary>
        /// This returns the same NetworkHelper result that CheckNetWork inspects, untyped.
        /// </summary>
        internal static object GetNetworkIpInfo()
        {
            return DRARELOR.KDGJPrint.Utilities.NetworkHelper.GetIpInfo();
        }

        internal static System.Windows.Forms.DialogResult ShowXtraMessage(object text, object caption)
        {
            // Both arguments must be strings or null. Any other type fails the cast before a
            // message box is shown.
            return DevExpress.XtraEditors.XtraMessageBox.Show((string)text, (string)caption);
        }

        internal static object GetAppearanceDefaultFont()
        {
            return DevExpress.Utils.AppearanceObject.DefaultFont;
        }

        internal static void SetFontDialogFont(object dialog, object font)
        {
            ((System.Windows.Forms.FontDialog)dialog).Font = (System.Drawing.Font)font;
        }

        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        internal static object GetFontDialogFont(object dialog)
        {
            return ((System.Windows.Forms.FontDialog)dialog).Font;
        }

        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        internal static object CreateDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        internal static object StartProcess(object fileName)
        {
            // Process.Start returns the started Process, or null when no new process was created,
            // for example when an already running one handles the file.
            return System.Diagnostics.Process.Start((string)fileName);
        }

        internal static object GetElecUserKehuid(object userInfo)
        {
            return ((DRARELOR.KDGJUtil.DrarelorElecUserInfoEntity)userInfo).Kehuid;
        }

        internal static object GetElecUserPwd(object userInfo)
        {
            return ((DRARELOR.KDGJUtil.DrarelorElecUserInfoEntity)userInfo).Pwd;
        }

        internal static object GetElecBillCount(object userInfo)
        {
            // The user info is cast to DrarelorElecUserInfoEntity before the helper is called.
            return DRARELOR.KDGJPrint.Utilities.DrarelorElecBillHelper.GetElecBillCount((DRARELOR.KDGJUtil.DrarelorElecUserInfoEntity)userInfo);
        }

        internal static System.Windows.Forms.DialogResult ShowFormDialog(object form)
        {
            return ((System.Windows.Forms.Form)form).ShowDialog();
        }

        internal static void DisposeComponent(object component)
        {
            ((System.ComponentModel.Component)component).Dispose();
        }

        internal static decimal GetUserId(object user)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorUserEntity)user).Id;
        }

        internal static void OpenBrowserUrl(object url)
        {
            DRARELOR.KDGJPrint.Utilities.ToolHelper.OpenBrowserUrl((string)url);
        }

        internal static object GetGridSelectedCells(object view)
        {
            return ((DevExpress.XtraGrid.Views.Grid.GridView)view).GetSelectedCells();
        }

        internal static int GetCellRowHandle(object cell)
        {
            return ((DevExpress.XtraGrid.Views.Base.GridCell)cell).RowHandle;
        }

        internal static object GetParentFormOf(object control)
        {
            return ((System.Windows.Forms.ContainerControl)control).ParentForm;
        }

        internal static object GetAlertInfo(object args)
        {
            return ((DevExpress.XtraBars.Alerter.AlertClickEventArgs)args).Info;
        }

        internal static object GetAlertInfoTag(object info)
        {
            return ((DevExpress.XtraBars.Alerter.AlertInfo)info).Tag;
        }

        internal static object GetViewActiveFilter(object view)
        {
            return ((DevExpress.XtraGrid.Views.Base.ColumnView)view).ActiveFilter;
        }

        internal static int AddViewFilter(object filter, object column, object filterInfo)
        {
            // The filter is added for one column, and Add's integer result is passed back to the
            // caller unchanged.
            return ((DevExpress.XtraGrid.Views.Base.ViewFilter)filter).Add((DevExpress.XtraGrid.Columns.GridColumn)column, (DevExpress.XtraGrid.Columns.ColumnFilterInfo)filterInfo);
        }

        /// <summary>
        /// This clears the filters on every column of the view, not just one.
        /// </summary>
        internal static void ClearViewColumnsFilter(object view)
        {
            ((DevExpress.XtraGrid.Views.Base.ColumnView)view).ClearColumnsFilter();
        }

        internal static object GetDisplayTextColumn(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs)args).Column;
        }

        internal static object GetDisplayText(object args)
        {
            return ((DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs)args).DisplayText;
        }

        /// <summary>
        /// The text is cast to string and replaces the text the grid shows for the cell. The
        /// underlying value is not changed.
        /// </summary>
        internal static void SetDisplayText(object args, object text)
        {
            ((DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs)args).DisplayText = (string)text;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((System.Windows.Forms.Control)control).Visible = visible;
        }

        internal static object GetFieldValue(object field, object target)
        {
            // For a static field, target is ignored and may be null. For an instance field it must
            // be an object that declares the field.
            return ((System.Reflection.FieldInfo)field).GetValue(target);
        }

        internal static int GetVScrollPosition(object scrollInfo)
        {
            return ((DevExpress.XtraGrid.Scrolling.ScrollInfo)scrollInfo).VScrollPosition;
        }

        internal static bool FocusControl(object control)
        {
            return ((System.Windows.Forms.Control)control).Focus();
        }

        internal static object SplitString(object text, object separators, System.StringSplitOptions options)
        {
            // StringSplitOptions.RemoveEmptyEntries drops the empty pieces produced by adjacent
            // separators. None keeps them.
            return ((string)text).Split((char[])separators, options);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            // Arguments are passed as objects, so a null becomes empty text and any other value is
            // turned into text with ToString.
            return string.Concat(first, second, third);
        }

        internal static System.TimeSpan SubtractDates(System.DateTime left, System.DateTime right)
        {
            // A negative TimeSpan results when left is earlier than right.
            return left - right;
        }

        internal static object FormatString(object format, object args)
        {
            // args must be an object array whose length covers every placeholder index in format.
            // Otherwise string.Format throws FormatException.
            return string.Format((string)format, (object[])args);
        }

        internal static int GetBillListCount(object list)
        {
            return ((System.Collections.Generic.List<DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity>)list).Count;
        }

        /// <summary>
        /// WinForms adjusts Minimum and Value when a new Maximum would leave them out of range, so
        /// the maximum is usually set before the values.
        /// </summary>
        internal static void SetProgressMaximum(object progressBar, int maximum)
        {
            ((System.Windows.Forms.ProgressBar)progressBar).Maximum = maximum;
        }

        /// <summary>
        /// Value must lie between the bar's Minimum and Maximum, or ProgressBar throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetProgressValue(object progressBar, int value)
        {
            ((System.Windows.Forms.ProgressBar)progressBar).Value = value;
        }

        internal static void SetSearchStoreId(object searchModel, object storeId)
        {
            ((DRARELOR.KDGJModel.Search.OrderPrintOrSendModel)searchModel).StoreId = (string)storeId;
        }

        internal static void SetFormOwner(object form, object owner)
        {
            ((System.Windows.Forms.Form)form).Owner = (System.Windows.Forms.Form)owner;
        }

        internal static void SetCheckEditChecked(object checkEdit, bool isChecked)
        {
            ((DevExpress.XtraEditors.CheckEdit)checkEdit).Checked = isChecked;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((System.Windows.Forms.Control)control).Enabled = enabled;
        }

        internal static void SetBarItemEnabled(object barItem, bool enabled)
        {
            ((DevExpress.XtraBars.BarItem)barItem).Enabled = enabled;
        }

        internal static object GetMDDefaultPrinter(object key)
        {
            return DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetMDDefaultPrinter((string)key);
        }

        internal static object GetMDDefaultTemplatePath(object key)
        {
            return DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetMDDefaultTemplatePath((string)key);
        }

        internal static object GetDZMDDefaultPrintTemplateType()
        {
            // This forwards to ManagerHelper.GetDZMDDefaultPrintTemplatTypee under a differently
            // spelled name.
            return DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetDZMDDefaultPrintTemplatTypee();
        }

        internal static System.Windows.Forms.Keys GetKeyCode(object args)
        {
            return ((System.Windows.Forms.KeyEventArgs)args).KeyCode;
        }

        internal static void SetBillSendDate(object bill, object sendDate)
        {
            ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendDate = (string)sendDate;
        }

        internal static object GetBillReceiveMan(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveMan;
        }

        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        internal static object ConcatStrings(object values)
        {
            // The values must be a string array. Null elements become empty text.
            return string.Concat((string[])values);
        }

        internal static bool MoveNextItem(object enumerator)
        {
            // This returns false once the enumerator has moved past the last element.
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static decimal GetExpressId(object express)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseExpressEntity)express).Id;
        }

        internal static object GetTemplateName(object template)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)template).Name;
        }

        internal static decimal GetTemplateId(object template)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)template).Id;
        }

        internal static object GetTemplateFilePath(object template)
        {
            return ((DRARELOR.KDGJPrint.Model.BaseTemplateEntity)template).FilePath;
        }

        internal static object ConcatObjects(object values)
        {
            // This accepts an object array of mixed types, unlike ConcatStrings, which requires a
            // string array.
            return string.Concat((object[])values);
        }

        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        internal static object GetElecUserInfoExtend()
        {
            return DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetElecUserInfoExtendEntity();
        }

        internal static void AppendRecord(object recordset)
        {
            ((grproLib.IGRRecordset)recordset).Append();
        }

        internal static object GetBillCode(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).BillCode;
        }

        internal static object GetBillSendAddress(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendAddress;
        }

        internal static object GetBillSendCity(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendCity;
        }

        internal static object GetBillSendCounty(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendCounty;
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            // All four arguments are cast to string, so a non-string value throws
            // InvalidCastException, unlike ConcatThree.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetBillSendCompany(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendCompany;
        }

        internal static object GetBillSendPhone(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendPhone;
        }

        internal static object GetBillSendDeparture(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendDeparture;
        }

        internal static object GetBillReceiveAddress(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveAddress;
        }

        internal static object GetBillReceiveProvince(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveProvince;
        }

        internal static object GetBillReceiveCity(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveCity;
        }

        internal static object GetBillReceiveCounty(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveCounty;
        }

        internal static object GetBillReceiveCompany(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveCompany;
        }

        internal static object GetBillReceivePhone(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceivePhone;
        }

        internal static object GetBillReceiveDestination(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).ReceiveDestination;
        }

        internal static object GetBillGoodsName(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).GoodsName;
        }

        internal static object GetBillTotalNumber(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).TotalNumber;
        }

        internal static object GetBillRemark(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).Remark;
        }

        internal static object GetBillSendDate(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).SendDate;
        }

        internal static object GetBillWeight(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).Weight;
        }

        internal static object GetBillBigPen(object bill)
        {
            return ((DRARELOR.KDGJPrint.Model.DrarelorOrderPrintBillEntity)bill).BigPen;
        }

        internal static object GetElecSiteName(object extendInfo)
        {
            return ((DRARELOR.KDGJUtil.DrarelorElecUserInfoExtendEntity)extendInfo).siteName;
        }

        internal static object GetElecSiteCode(object extendInfo)
        {
            return ((DRARELOR.KDGJUtil.DrarelorElecUserInfoExtendEntity)extendInfo).siteCode;
        }

        internal static void PostRecord(object recordset)
        {
            ((grproLib.IGRRecordset)recordset).Post();
        }

        internal static void ShowAlert(object alertControl, object owner, object caption, object text)
        {
            ((DevExpress.XtraBars.Alerter.AlertControl)alertControl).Show((System.Windows.Forms.Form)owner, (string)caption, (string)text);
        }

        internal static object CheckPrinterServerState(object value)
        {
            return DRARELOR.KDGJPrint.Utilities.PrinterHelper.CheckServerState((string)value);
        }

        internal static object GetPrinterStatusOf(object printerName)
        {
            return DRARELOR.KDGJPrint.Utilities.PrinterHelperExtend.Printer.GetPrinterStatus((string)printerName);
        }

        /// <summary>
        /// ISupportInitialize requires a matching EndInit on the same component before the deferred
        /// settings take effect.
        /// </summary>
        internal static void BeginInitComponent(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Layout stays suspended until ResumeLayout is called on the same control, and the calls
        /// nest by count.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static object GetCheckEditProperties(object editor)
        {
            return ((DevExpress.XtraEditors.CheckEdit)editor).Properties;
        }

        internal static object GetMemoEditProperties(object editor)
        {
            return ((DevExpress.XtraEditors.MemoEdit)editor).Properties;
        }

        internal static object GetDateEditProperties(object editor)
        {
            return ((DevExpress.XtraEditors.DateEdit)editor).Properties;
        }

        internal static object GetVistaTimeProperties(object repositoryItem)
        {
            // The repository item must be a RepositoryItemDateEdit, because this reads its
            // VistaTimeProperties.
            return ((DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)repositoryItem).VistaTimeProperties;
        }

        internal static object GetTextEditProperties(object editor)
        {
            return ((DevExpress.XtraEditors.TextEdit)editor).Properties;
        }

        /// <summary>
        /// This takes only an XtraForm, while SuspendControlLayout accepts any Control.
        /// </summary>
        internal static void SuspendFormLayout(object form)
        {
            ((DevExpress.XtraEditors.XtraForm)form).SuspendLayout();
        }

        internal static void SetBarName(object bar, object name)
        {
            ((DevExpress.XtraBars.Bar)bar).BarName = (string)name;
        }

        internal static void SetBarDockCol(object bar, int dockCol)
        {
            ((DevExpress.XtraBars.Bar)bar).DockCol = dockCol;
        }

        internal static void SetBarDockRow(object bar, int dockRow)
        {
            ((DevExpress.XtraBars.Bar)bar).DockRow = dockRow;
        }

        /// <summary>
        /// DockStyle, DockRow and DockCol together place the bar. FloatLocation is the position
        /// used when the bar floats.
        /// </summary>
        internal static void SetBarDockStyle(object bar, DevExpress.XtraBars.BarDockStyle dockStyle)
        {
            ((DevExpress.XtraBars.Bar)bar).DockStyle = dockStyle;
        }

        internal static void SetBarFloatLocation(object bar, System.Drawing.Point location)
        {
            ((DevExpress.XtraBars.Bar)bar).FloatLocation = location;
        }

        internal static object GetBarLinksPersistInfo(object bar)
        {
            return ((DevExpress.XtraBars.Bar)bar).LinksPersistInfo;
        }

        /// <summary>
        /// The items must be a LinkPersistInfo array. Its entries are appended to the bar's
        /// existing persisted links.
        /// </summary>
        internal static void AddLinksPersistRange(object linksInfo, object items)
        {
            ((DevExpress.XtraBars.LinksInfo)linksInfo).AddRange((DevExpress.XtraBars.LinkPersistInfo[])items);
        }

        internal static object GetBarOptions(object bar)
        {
            return ((DevExpress.XtraBars.Bar)bar).OptionsBar;
        }

        internal static void SetAllowQuickCustomization(object options, bool allow)
        {
            ((DevExpress.XtraBars.BarOptions)options).AllowQuickCustomization = allow;
        }

        /// <summary>
        /// AllowQuickCustomization and UseWholeRow are set on the BarOptions object returned by
        /// GetBarOptions, not on the bar itself.
        /// </summary>
        internal static void SetUseWholeRow(object options, bool useWholeRow)
        {
            ((DevExpress.XtraBars.BarOptions)options).UseWholeRow = useWholeRow;
        }

        #endregion
    }
}
