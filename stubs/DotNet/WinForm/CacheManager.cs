// Stand-in for DotNet.WinForm.CacheManager / ChildFormManagement / IBaseMainForm, written from this code's calls:
// forms are found by name in a named assembly (loaded from the exe folder; "DotNet.WinForm" is this framework) and
// kept one per name; LoadMdiForm shows one as an MDI child of the main form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DotNet.WinForm
{
    public interface IBaseMainForm
    {
        void InitForm();
        void CheckMenu();
    }

    public class CacheManager
    {
        private static readonly CacheManager instance = new CacheManager();
        private readonly Dictionary<string, Form> forms = new Dictionary<string, Form>(StringComparer.OrdinalIgnoreCase);

        public static CacheManager Instance
        {
            get { return instance; }
        }

        /// <summary>The message window (reminders and notices), made by CallMessager.</summary>
        public static FrmMessage frmMessage;

        /// <summary>The signed-in user (BaseSystemInfo.UserInfo).</summary>
        public static BaseUserInfo UserInfo
        {
            get { return BaseSystemInfo.UserInfo; }
            set { BaseSystemInfo.UserInfo = value; }
        }

        /// <summary>The message window; shown when asked.</summary>
        public static FrmMessage CallMessager(bool show = true)
        {
            if (frmMessage == null || frmMessage.IsDisposed)
            {
                frmMessage = new FrmMessage();
            }
            if (show)
            {
                frmMessage.Show();
            }
            return frmMessage;
        }

        /// <summary>Loads an assembly by name: this framework for DotNet.*, else the one of that name beside the exe.</summary>
        public static Assembly LoadAssembly(string assemblyName)
        {
            if (string.IsNullOrEmpty(assemblyName) || assemblyName.StartsWith("DotNet", StringComparison.OrdinalIgnoreCase))
            {
                return typeof(CacheManager).Assembly;
            }
            foreach (var loaded in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (string.Equals(loaded.GetName().Name, assemblyName, StringComparison.OrdinalIgnoreCase)) return loaded;
            }
            foreach (string extension in new[] { ".dll", ".exe" })
            {
                string file = Path.Combine(BaseSystemInfo.StartupPath, assemblyName + extension);
                if (File.Exists(file)) return Assembly.LoadFrom(file);
            }
            return Assembly.Load(assemblyName);
        }

        /// <summary>The type of a form by its class name (or full name) in the assembly.</summary>
        public static Type GetFormType(string formName, string assemblyName)
        {
            Assembly assembly = LoadAssembly(assemblyName);
            Type type = assembly.GetType(formName, false, true);
            if (type == null)
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException exception) { types = exception.Types.Where(t => t != null).ToArray(); }
                type = types.FirstOrDefault(t => typeof(Form).IsAssignableFrom(t) && string.Equals(t.Name, formName, StringComparison.OrdinalIgnoreCase));
            }
            if (type == null)
            {
                throw new TypeLoadException(formName + " not found in " + assemblyName);
            }
            return type;
        }

        /// <summary>A new instance of the named form.</summary>
        public Form CreateForm(string formName, string assemblyName)
        {
            return (Form)Activator.CreateInstance(GetFormType(formName, assemblyName));
        }

        /// <summary>The named form, made once and kept until it is disposed.</summary>
        public Form GetForm(string formName, string assemblyName)
        {
            string key = assemblyName + "/" + formName;
            Form form;
            if (!forms.TryGetValue(key, out form) || form == null || form.IsDisposed)
            {
                form = CreateForm(formName, assemblyName);
                forms[key] = form;
            }
            return form;
        }

        public Form GetForm(string formName)
        {
            return GetForm(formName, "DotNet.WinForm");
        }
    }

    public static class ChildFormManagement
    {
        /// <summary>Shows the named form of the named assembly as an MDI child of the main form (activates it when already open).</summary>
        public static Form LoadMdiForm(Form mainForm, string formName, string assemblyName)
        {
            Type type = CacheManager.GetFormType(formName, assemblyName);
            if (mainForm != null)
            {
                foreach (Form child in mainForm.MdiChildren)
                {
                    if (child.GetType() == type && !child.IsDisposed)
                    {
                        child.WindowState = FormWindowState.Maximized;
                        child.Activate();
                        return child;
                    }
                }
            }
            var form = (Form)Activator.CreateInstance(type);
            if (mainForm != null && mainForm.IsMdiContainer)
            {
                form.MdiParent = mainForm;
                form.WindowState = FormWindowState.Maximized;
            }
            form.Show();
            return form;
        }

        public static Form LoadMdiForm(Form mainForm, Type formType)
        {
            return LoadMdiForm(mainForm, formType.FullName, formType.Assembly.GetName().Name);
        }
    }
}
