/*
 * Opens and reuses child windows inside an MDI parent form. Each entry point first scans
 * formMain.MdiChildren for a match (by caption, by runtime type, by Name, or by Name or Text for
 * browser windows) and reuses the first one it finds. Only when nothing matches does it create a
 * form through Activator.CreateInstance; the string-based overloads resolve the type from an
 * assembly loaded through CacheManagerHelper. A public ShowDialogOnly field on a new form makes it
 * open as a modal dialog instead of an MDI child. Four order-list form names are checked first by
 * GetDrarelorOrderInfos, which queries the online shop list and shows a message box when the query
 * fails or returns no shops.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Utilities.YCH;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state beyond the parent's
    /// MdiChildren.
    /// </summary>
    public sealed class ChildFormManagementHelper
    {

        /// <summary>  
        /// 检查窗体是否已经存在  
        /// </summary>  
        /// <param name="formMain">父窗体(带容器的父窗体)</param>
        /// <param name="caption">窗体标题</param>  
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool FormExist(Form formMain, string caption)
        {
            //判断窗体是否存在  
            bool isExist = false;

            //创建所有活动的窗体集合  
            Form[] frmList = (Form[])formMain.MdiChildren;
            // The scan stops at the first child whose caption matches exactly, so later duplicates
            // are ignored. When nothing matches it returns false without creating anything, and
            // the caller decides what to open.
            for (int i = 0; i < frmList.Length; i++)
            {
                Form frm = frmList[i];
                if (frm.Text == caption)
                {
                    // Show comes before Activate so that a hidden child is visible again before it
                    // takes focus.
                    frm.Show();
                    frm.Activate();
                    isExist = true;
                    break;
                }
            }
            return isExist;
        }

        /// <summary>    
        /// 判断窗体是否已经存在 (如果存在则激活且显示)   
        /// </summary>    
        /// <param name="formMain">父窗体(带容器的父窗体)</param>  
        /// <param name="formType">窗体类型</param>  
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Form LoadMdiForm(Form formMain, Type formType)
        {
            //判断窗口是否已存在  
            bool isExist = false;

            Form MyForm = null;

            //创建所有活动的窗体集合  
            Form[] frmList = (Form[])formMain.MdiChildren;
            for (int i = 0; i < frmList.Length; i++)
            {
                Form frm = frmList[i];
                // The runtime types must be equal, so an instance of a subclass of formType is not
                // a match and a new form is created.
                if (frm.GetType() == formType)
                {
                    MyForm = frm;
                    isExist = true;
                    break;
                }
            }

            if (!isExist)
            {
                // formType needs a public parameterless constructor, or CreateInstance throws, and
                // nothing here catches it.
                MyForm = (Form)Activator.CreateInstance(formType);
                MyForm.MdiParent = formMain;
                MyForm.Show();
            }

            // This runs for both reused and new forms, so an existing child is raised above its
            // siblings and focused.
            MyForm.BringToFront();
            MyForm.Activate();
            return MyForm;
        }

        /// <summary>    
        /// 按窗体名称判断窗体是否已经存在 (如果存在则激活且显示)   
        /// </summary>    
        /// <param name="formMain">父窗体(带容器的父窗体)</param>  
        /// <param name="formName">窗体名称</param>  
        /// <param name="assemblyName">程序集名称</param>  
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Form LoadMdiForm(Form formMain, string formName, string assemblyName = "DRARELOR.KDGJPrint")
        {
            //判断窗口是否已存在  
            bool isExist = false;

            Form MyForm = null;

            //创建所有活动的窗体集合  
            Form[] frmList = (Form[])formMain.MdiChildren;
            for (int i = 0; i < frmList.Length; i++)
            {
                Form frm = frmList[i];
                // The match is on the Name property, not the caption, so windows with the same
                // text but different names count as distinct.
                if (frm.Name == formName)
                {
                    MyForm = frm;
                    isExist = true;
                    break;
                }
            }

            if (!isExist)
            {
                //订单列表窗体需要先检查店铺信息
                if (formName == "FrmLocalPrintData"
                    || formName == "FrmNewOnlineOrderPrintData"
                    || formName == "FrmNewAgainOrderPrintData"
                    || formName == "FrmRecycleRecordLocalData")
                {
                    // Any exception from the shop check is swallowed and the form still opens;
                    // only an explicit false result from GetDrarelorOrderInfos stops it.
                    try
                    {
                        if (!GetDrarelorOrderInfos())
                        {
                            // A null return means the caller must handle "no form opened"; the
                            // message box has already been shown by GetDrarelorOrderInfos.
                            return null;
                        }
                    }
                    catch
                    {
                    }
                }

                // The full type name is the assembly name, a dot and the form name; for example,
                // the defaults give DRARELOR.KDGJPrint.FrmLocalPrintData. Because throwOnError is
                // true, a missing type throws here, outside the try below.
                Assembly asm = CacheManagerHelper.Instance.Load(assemblyName);
                Type formType = asm.GetType(assemblyName + "." + formName, true, false);

                try
                {
                    // Only construction failures are caught. They are reported in a message box
                    // and null is returned, so nothing is attached to the parent.
                    MyForm = (Form)Activator.CreateInstance(formType);
                }
                catch (Exception)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("系统检测到您的安装有问题,可能被杀毒软件拦截,请卸载后重新安装,并允许安装程序相关操作", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    return null;
                }

                //反射验证窗体
                FieldInfo field = formType.GetField("ShowDialogOnly");
                // Convert.ToBoolean accepts any convertible value in the field. When the field is
                // missing, the form opens as a normal MDI child.
                bool showDialogOnly = field != null && Convert.ToBoolean(field.GetValue(MyForm));
                if (showDialogOnly)
                {
                    MyForm.HelpButton = false;
                    MyForm.ShowInTaskbar = false;
                    MyForm.MinimizeBox = false;
                    // ShowDialog blocks until the user closes the dialog. The closed form is then
                    // returned without becoming an MDI child, and BringToFront and Activate are
                    // skipped.
                    MyForm.ShowDialog(formMain);
                    return MyForm;
                }

                // Setting MdiParent before Show makes the form open inside formMain's MDI area.
                MyForm.MdiParent = formMain;
                MyForm.Show();
            }

            MyForm.BringToFront();
            MyForm.Activate();
            return MyForm;
        }

        /// <summary>  
        /// 判断窗口是否已存在  
        /// </summary>  
        /// <param name="formMain">父窗体(带容器的父窗体)</param>  
        /// <param name="url">网址</param>  
        /// <param name="title">菜单标题</param>  
        /// <param name="formName">窗体名称</param>  
        /// <param name="assemblyName">程序集名称</param>  
        /// <param name="isClose">是否关闭浏览器窗口</param> 
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Form Navigate(Form formMain, string url, string title = "首页", string formName = "BrowserForm", string assemblyName = "DRARELOR.KDGJPrint", bool isClose = false)
        {
            bool isExist = false;

            Form MyForm = null;

            //创建所有活动的窗体集合  
            Form[] frmList = (Form[])formMain.MdiChildren;
            for (int i = 0; i < frmList.Length; i++)
            {
                // Any child matched by title is cast to IBaseBrowser to load the new url, so every
                // such window must implement that interface.
                Form frm = frmList[i];
                // A window matches by Name or by caption. New browser windows get Text set to
                // title below, so a later call with the same title finds and reuses that window.
                if (frm.Name == title || frm.Text == title)
                {
                    // With isClose set, the matching window is closed and null is returned without
                    // any navigation.
                    if (isClose)
                    {
                        frm.Close();
                        return null;
                    }

                    //如果窗体已经创建，则激活显示
                    MyForm = frm;
                    ((DotNet.Utilities.IBaseBrowser)MyForm).Navigate(url);
                    isExist = true;
                    break;
                }
            }

            if (!isExist)
            {
                Assembly asm = CacheManagerHelper.Instance.Load(assemblyName);
                Type formType = asm.GetType(assemblyName + "." + formName, true, false);

                MyForm = (Form)Activator.CreateInstance(formType);

                //反射验证窗体
                FieldInfo field = formType.GetField("ShowDialogOnly");
                // Here the field value is unboxed directly, so ShowDialogOnly must be a bool field
                // whenever it is present.
                bool showDialogOnly = field != null && (bool)field.GetValue(MyForm);
                if (showDialogOnly)
                {
                    MyForm.HelpButton = false;
                    MyForm.ShowInTaskbar = false;
                    MyForm.MinimizeBox = false;
                    MyForm.ShowDialog(formMain);
                    return MyForm;
                }

                MyForm.MdiParent = formMain;

                // Name and Text are set only on new windows, which lets the title lookup above
                // find this window on later calls.
                MyForm.Name = formName;
                MyForm.Text = title;

                ((DotNet.Utilities.IBaseBrowser)MyForm).Navigate(url);
                // Navigation is requested before the window is first shown.
                MyForm.Show();
            }

            // These settings are applied to both reused and new windows so a reused browser window
            // is maximized again. (Maximized alone fills the MDI area: docked as well, the MDI layout and
            // the maximized bounds resize the window back and forth without end.)
            MyForm.WindowState = FormWindowState.Maximized;
            MyForm.BringToFront();
            MyForm.Activate();
            return MyForm;
        }

        /// <summary>
        /// 获取当前登录用户店铺信息
        /// </summary>
        /// <returns>是否存在店铺信息</returns>    
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool GetDrarelorOrderInfos()
        {
            List<DRARELOR.KDGJBSModel.CS.DrarelorShopInfo> dt = new List<DRARELOR.KDGJBSModel.CS.DrarelorShopInfo>();
            // The result's status, data and msg decide between three outcomes: a failed query, an
            // empty list, or at least one shop.
            var _result = NewOnLineClientHelp.NewOnLineOrdeInfo("");

            if (_result.status)
            {
                // Returns true only when status is set and the list has one or more entries. A
                // null or empty list shows the create-shop prompt and returns false.
                if (_result.data != null && _result.data.Count > 0)
                {
                    dt = _result.data;
                    return true;
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("您还没有创建店铺，请先在【用户中心】-【店铺管理】进行维护!", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                // The error text joins a fixed code and a retry prompt with the server's msg on a
                // new line. Returning false makes LoadMdiForm return null and open no form.
                DevExpress.XtraEditors.XtraMessageBox.Show("S50002--" + "获取店铺信息出错,请重新尝试！" + Environment.NewLine + _result.msg, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

    }
}
