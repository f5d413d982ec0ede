/*
 * Creates a Windows shortcut file on the current user's desktop through the Windows Script Host
 * COM shell. The target, working folder, window style, description, icon and hotkey are copied
 * onto the shortcut, which is then saved. A ".lnk" extension is added when the name does not
 * already contain one.
 */
using System;
using IWshRuntimeLibrary;
using Microsoft.CSharp.RuntimeBinder;
namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 快捷方式工具类
    /// </summary>
    public class ShortcutHelper
    {
        /// <summary>
        /// 在桌面上生成快捷方式
        /// </summary>
        /// <param name="lnkName">快捷方式名称</param>
        /// <param name="appPath">快捷方式完整路径</param>
        /// <param name="winStyleID">exe窗体风格</param>
        /// <param name="description">快捷方式描</param>
        /// <param name="iconPath">快捷方式图标路径</param>
        public static void CreShortCut(string lnkName,string appPath, int winStyleID, string description, string iconPath, string hotKey)
        {
            IWshRuntimeLibrary.WshShell shell =new WshShell();
            // The test is case-insensitive and matches ".lnk" anywhere in the name, so "a.LNK" is
            // used as given.
            if(lnkName.ToLower().Contains(".lnk"))
            {
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(@Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\" + lnkName);//会在桌面生成快捷方式 
                shortcut.TargetPath = appPath;
                // The working folder is the text before the last backslash, so "C:\App\run.exe"
                // gives "C:\App"; a path with no backslash makes LastIndexOf return -1 and
                // Substring throw.
                shortcut.WorkingDirectory = appPath.Substring(0, appPath.LastIndexOf(@"\"));
                shortcut.WindowStyle = winStyleID;
                shortcut.Description = description;
                shortcut.IconLocation = iconPath;//图标 可有可无  
                shortcut.Hotkey = hotKey;
                // Nothing is written to disk until Save runs; a shortcut that already has this
                // name is replaced.
                shortcut.Save();
            }
            else
            {
                // Adding the extension here means both branches create a file ending in ".lnk".
                lnkName = lnkName + ".lnk";
                IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(@Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory) + @"\" + lnkName);//会在桌面生成快捷方式 
                shortcut.TargetPath = appPath;
                shortcut.WorkingDirectory = appPath.Substring(0, appPath.LastIndexOf(@"\"));
                shortcut.WindowStyle = winStyleID;
                shortcut.Description = description;
                shortcut.IconLocation = iconPath;//图标 可有可无  
                shortcut.Hotkey = hotKey;
                shortcut.Save();
            }
        }
    }
}
