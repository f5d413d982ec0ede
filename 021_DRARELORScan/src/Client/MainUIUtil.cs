/*
 * Hosts feature forms for the main window by creating them through reflection from the client
 * assembly, whose loaded Assembly is cached per name. LoadModuleTab embeds a form as a borderless
 * child of a new tab page and treats index 1 as the slot of the current feature, so a different
 * feature replaces it only if the existing form's Cus_Closing agrees. ShowModule and
 * ShowVoiceModule instead open a top-level window owned by the main form, reusing an already open
 * non-modal window of the same name. Tab switches call Cus_Leave on the form recorded in prevForm
 * and Cus_Activated on the newly selected one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DRARELOR.Scan.Client.Services;
using System.Reflection;
using DRARELOR.Scan.ClientData.Models;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.ClientData;
using DRARELOR.Scan.ClientData.Common.Core.Enums;
using DRARELOR.Scan.ClientData.Services;
using DRARELOR.Scan.ClientData.Services.FrmServices;
using DRARELOR.Scan.Services;
using DRARELOR.Scan.Client.ScanForm;

using MenuEnum = DRARELOR.Scan.ClientData.Common.Core.Enums.MenuEnum;

namespace DRARELOR.Scan.Client
{
    /// <summary>
    /// 主界面动态加载页面
    /// </summary>
    public class MainUIUtil
    {
        /// <summary>
        /// 主界面
        /// </summary>
        private Form FrmMain { get; set; }
        /// <summary>
        /// 选项卡
        /// </summary>
        private TabControl tbc { get; set; }
        /// <summary>
        /// 存储程序集
        /// </summary>
        private Hashtable ObjectCacheStore = new Hashtable();

        /// <summary>
        /// 构造主界面
        /// </summary>
        /// <param name="frmMain"></param>
        public MainUIUtil(Form frmMain, TabControl tbc)
        {
            FrmMain = frmMain;
            this.tbc = tbc;
            // Subscribing here means every selection change runs the leave and activate handling,
            // including the ones LoadModuleTab causes by setting SelectedTab.
            tbc.SelectedIndexChanged += Tbc_SelectedIndexChanged;
        }

        /// <summary>
        /// 加载功能模块
        /// </summary>
        /// <param name="menuAttr">菜单属性</param>
        /// <param name="button">按钮选择器</param>
        /// <param name="user">用户服务</param>
        /// <param name="factory">接口工厂</param>
        /// <param name="dbservice">基础核实服务</param>
        /// <param name="scan">本地扫描服务</param>
        public void LoadModuleTab(MainFormNewService mainFormNewService, MenuEnum menuType, MenuAttribute menuAttr, UcButtonItemPro button, List<UcButtonItemPro> buttonList, IUserService user, IServiceFactory factory, IBasicDataService dbservice, IScanService scan, ICommonCheckService commonCheckService)
        {
            try
            {
                string frmName = menuAttr.FrmName;

                // Example: with pages [home, FrmA] and a click on FrmB, page 1 is named FrmA and
                // holds a form, so FrmA decides whether it may close before FrmB is added.
                if (tbc.TabPages.Count > 1 && !tbc.TabPages[1].Name.EqualIgnoreCase(frmName) && tbc.TabPages[1].Controls.Count > 0)
                {
                    // The cast relies on control 0 being a BaseForm, which holds for pages built
                    // below because the form is the only control added to them.
                    BaseForm jumpForm = (BaseForm)tbc.TabPages[1].Controls[0];
                    if (jumpForm.Cus_Closing())
                    {
                        jumpForm.Close();
                        tbc.TabPages.Remove(tbc.TabPages[1]);
                    }
                    else
                    {
                        // Returning from inside try still runs the finally block, so the clicked
                        // menu is saved even though the current form refused to close.
                        return;
                    }
                }

                // Clicking the feature that is already open only reselects its page, matched by
                // exact Name, without creating a second instance.
                foreach (TabPage tmp in tbc.TabPages)
                {
                    if (tmp.Name == frmName)
                    {
                        tbc.SelectedTab = tmp;
                        return;
                    }
                }
                XTrace.WriteLine("添加frm" + menuAttr.FrmTitle);

                TabPage tp = new TabPage();
                // The type name is built from the ScanForm namespace plus FrmName,
                // case-sensitively, and throwOnError makes an unknown name throw into the catch
                // below.
                Type dType = Load("DRARELOR.Scan.Client").GetType("DRARELOR.Scan.Client.ScanForm." + frmName, true, false);
                // The form type needs a constructor taking the scan service; all other services
                // are assigned after construction, so they are not yet set while its constructor
                // runs.
                var form = Activator.CreateInstance(dType, scan) as BaseForm;
                form.MainFormService = mainFormNewService;
                tp.Text = menuAttr.FrmTitle;
                tp.Name = frmName;
                form.Text = menuAttr.FrmTitle;
                form.MenuType = menuType;
                form.MenuAttr = menuAttr;
                form.Factory = factory;
                form.Basic = dbservice;
                form.User = user;
                form.CommonCheckService = commonCheckService;

                // A Form must be non-top-level before WinForms lets it be added to another
                // control's Controls collection.
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                tp.Controls.Add(form);
                tbc.Controls.Add(tp);
                // Selecting the page raises SelectedIndexChanged, so Cus_Activated runs and
                // prevForm is updated before form.Show() below.
                tbc.SelectedTab = tp;

                // All menu buttons are reset to the normal look first so that only the clicked
                // button keeps the highlight colours set next.
                SetButonDefault(buttonList);

                button.IsNormal = false;
                button.BackColor = System.Drawing.Color.FromArgb(9, 109, 217);
                button.TextForeColor = System.Drawing.Color.FromArgb(224, 255, 255);

                // Only forms implementing IScanStatHandler are passed to StateService.ScanFrmStat
                // together with the factory and a true flag.
                if (form is IScanStatHandler scanStateService)
                {
                    StateService.ScanFrmStat(factory, true, scanStateService);
                }


                // Cus_Closing also runs when the form is closing; its return value is not used to
                // cancel that close.
                form.FormClosing += new FormClosingEventHandler((args, sender) => { form.Cus_Closing(); });
                form.Show();
            }
            catch (Exception ex)
            {
                // Failures while resolving, constructing or wiring the form are logged and not
                // rethrown, so the main window keeps running.
                XTrace.WriteException(ex);
            }
            finally
            {
                // Runs on success, early return and failure alike, so the setting always records
                // the last menu clicked, not the last one opened.
                MenuSetting setting = MenuSetting.Current;
                setting.MenuAttribute = menuAttr;
                setting.Save();
            }
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        /// <param name="isModalDialog">是否独立窗体</param>
        /// <param name="formName">窗体名称</param>
        /// <param name="user">用户服务</param>
        /// <param name="factory">功能服务</param>
        /// <param name="dbservice">基础数据服务</param>
        /// <param name="scan">本地扫描服务</param>
        public void ShowModule(bool isModalDialog, string formName, UcButtonItemPro button, List<UcButtonItemPro> buttonList, IUserService user, IServiceFactory factory, IBasicDataService dbservice, IScanService scan)
        {
            // Opens the form as its own window instead of a tab; non-modal requests are
            // deduplicated by window Name, modal ones always create a new instance.
            XTrace.WriteLine("打开窗表格" + formName);

            // 如果已经打开，则只是获取焦点
            if (!isModalDialog && CheckFormIsOpen(formName, out Form openedForm))
            {
                // Restores a minimized window as well as focusing it, and returns without touching
                // the existing form's services.
                openedForm.Focus();
                openedForm.WindowState = FormWindowState.Normal;
                return;
            }

            // Unlike LoadModuleTab there is no catch here, so a failed assembly load or type
            // lookup propagates to the caller.
            Type dType = Load("DRARELOR.Scan.Client").GetType("DRARELOR.Scan.Client.ScanForm." + formName, true, false);
            var form = Activator.CreateInstance(dType, scan) as BaseForm;
            form.Factory = factory;
            form.Basic = dbservice;
            form.User = user;
            form.TopLevel = true;
            // Owned by the main form, the window stays in front of it and is minimized and closed
            // together with it.
            form.Owner = FrmMain;
            form.Dock = DockStyle.Fill;

            form.StartPosition = FormStartPosition.CenterScreen;
            // The same size is used as the minimum, so the window opens at 1366 by 768 and cannot
            // be shrunk below that.
            System.Drawing.Size size = new System.Drawing.Size(1366, 768);
            form.MinimumSize = size;
            form.Size = size;
            // The icon is read from MainFormNew's resources so the separate window shows the main
            // window's icon.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormNew));
            form.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            if (isModalDialog)
            {
                // ShowDialog blocks until the window closes, while Show returns immediately.
                form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }

        /// <summary>
        /// 加载语音窗口
        /// </summary>
        /// <param name="isModalDialog"></param>
        /// <param name="menuAttr"></param>
        /// <param name="button"></param>
        /// <param name="buttonList"></param>
        /// <param name="user"></param>
        /// <param name="factory"></param>
        /// <param name="dbservice"></param>
        /// <param name="scan"></param>
        public void ShowVoiceModule(bool isModalDialog, MenuAttribute menuAttr, UcButtonItemPro button, List<UcButtonItemPro> buttonList, IUserService user, IServiceFactory factory, IBasicDataService dbservice, IScanService scan, IDeviceService deviceService, MainFormNewService mainFormNewService)
        {
            // Same flow as ShowModule, but FrmvoiceConfig is constructed directly and also gets
            // the device service and the menu title; the lookup uses FrmName, so reuse depends on
            // the form's Name matching it.
            string formName = menuAttr.FrmName;
            XTrace.WriteLine("打开窗表格" + formName);

            // 如果已经打开，则只是获取焦点
            if (!isModalDialog && CheckFormIsOpen(formName, out Form openedForm))
            {
                openedForm.Focus();
                openedForm.WindowState = FormWindowState.Normal;
                return;
            }

            var form = new FrmvoiceConfig(scan, mainFormNewService);
            form.Text = menuAttr.FrmTitle;
            form.Factory = factory;
            form.Basic = dbservice;
            form.Device = deviceService;
            form.User = user;
            form.TopLevel = true;
            form.Owner = FrmMain;
            form.Dock = DockStyle.Fill;
            form.StartPosition = FormStartPosition.CenterScreen;
            System.Drawing.Size size = new System.Drawing.Size(1366, 768);
            form.MinimumSize = size;
            form.Size = size;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormNew));
            form.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            if (isModalDialog)
            {
                form.ShowDialog();
            }
            else
            {
                form.Show();
            }
        }

        /// <summary>
        /// 指定的窗口是否已经打开?
        /// </summary>
        /// <param name="Forms"></param>
        /// <param name="form"></param>
        private bool CheckFormIsOpen(string Forms, out Form form)
        {
            bool bIsOpen = false;
            form = null;
            // Scans every open application window and stops at the first whose Name equals the
            // argument exactly; with no match, form stays null and the result is false.
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Name == Forms)
                {
                    bIsOpen = true;
                    form = fm;
                    break;
                }
            }
            return bIsOpen;
        }

        /// <summary>
        /// 动态加载程序集
        /// </summary>
        /// <param name="assemblyName"></param>
        public Assembly Load(string assemblyName)
        {
            Assembly assembly = null;
            // Repeat calls with the same name return the cached Assembly without calling
            // Assembly.Load again.
            if (ObjectCacheStore.ContainsKey(assemblyName))
            {
                assembly = (Assembly)ObjectCacheStore[assemblyName];
            }
            else
            {
                // A failed load throws before anything is cached, so the next call tries the load
                // again.
                assembly = Assembly.Load(assemblyName);
                ObjectCacheStore.Add(assemblyName, assembly);
            }
            return assembly;
        }

        /// <summary>
        /// 最后一个打开的窗体
        /// </summary>
        private BaseForm prevForm = null;
        /// <summary>
        /// 窗体选项卡切换的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tbc_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaving is signalled only when the newly selected page holds a form whose Name
            // differs from prevForm, e.g. moving from FrmA's page to a home page whose first
            // control has another name.
            if (prevForm != null && tbc.TabPages[tbc.SelectedIndex].Controls.Count > 0 &&
                tbc.TabPages[tbc.SelectedIndex].Controls[0].Name != prevForm.Name)
            {
                if (tbc.TabPages.Count > 1)
                {
                    prevForm.Cus_Leave();
                }
            }

            // The home page at index 0 is never activated and does not replace prevForm, so going
            // back from home to FrmA's page skips Cus_Leave but calls Cus_Activated again.
            if (tbc.TabPages.Count <= 1 || tbc.SelectedIndex == 0) return;

            if (tbc.TabPages[tbc.SelectedIndex].Controls.Count < 1) return;

            BaseForm form = (BaseForm)tbc.TabPages[tbc.SelectedIndex].Controls[0];

            form.Cus_Activated();

            prevForm = form;
        }

        /// <summary>
        /// 设置按钮默认值
        /// </summary>
        /// <param name="buttons">按钮菜单集合</param>
        private void SetButonDefault(List<UcButtonItemPro> buttons)
        {
            // Each button is set back to normal and SetLeave is called on it, clearing any hover
            // or selected look.
            buttons.ForEach(s =>
            {
                s.IsNormal = true;
                s.SetLeave();

            });
        }
    }
}
