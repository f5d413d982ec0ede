/*
 * Keeps the menu display settings as JSON in MenuSetting.cfg under the application base directory.
 * Current reads and deserializes the file on every access and falls back to a new default instance
 * when the file is missing or fails to read or parse. Save writes an instance back to the file.
 * Both hold the same static lock, so within one process a read never overlaps a write.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq.Expressions;
using System.Text;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData
{
    public class MenuSetting
    {
        /// <summary>
        /// Resolved once per process from the base directory, so it does not depend on the current
        /// working directory.
        /// </summary>
        private static readonly string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MenuSetting.cfg");
        /// <summary>
        /// Shared by Current and Save, so they serialize against each other.
        /// </summary>
        private static object locks = new object();

        /// <summary>
        /// 隐藏功能菜单，0=显示功能选项菜单；1=显示小图。2=隐藏。
        /// </summary>
        private int showToolBar;

        /// <summary>
        /// Serialized together with ShowToolBar; it is null in a default instance.
        /// </summary>
        private MenuAttribute menuAttribute;

        /// <summary>
        /// 隐藏功能选项菜单：
        /// 0=显示功能选项菜单；
        /// 1=显示小图。
        /// 2=直接隐藏。
        /// </summary>
        public int ShowToolBar { get => showToolBar; set => showToolBar = value; }
        public MenuAttribute MenuAttribute { get => menuAttribute; set => menuAttribute = value; }

        /// <summary>
        /// Each access returns a new object, so changes made to it persist only when Save is called
        /// on that same instance.
        /// </summary>
        public static MenuSetting Current
        {
            get
            {
                lock (locks)
                {
                    return getConfig();
                }
            }
        }

        private static MenuSetting getConfig()
        {
            if (!System.IO.File.Exists(filePath))
            {
                return new MenuSetting();
            }
            else
            {
                try
                {
                    var configJson = System.IO.File.ReadAllText(filePath);

                    // JSON text of null deserializes to null, which the check below replaces with
                    // a default instance.
                    var result = JsonConvert.DeserializeObject<MenuSetting>(configJson);
                    if (result.IsNull())
                        result = new MenuSetting();

                    return result;
                }
                catch (Exception ex)
                {
                    // Malformed JSON or a read error is logged, and defaults are returned, so
                    // callers never receive null.
                    NewLife.Log.XTrace.WriteException(ex);
                    return new MenuSetting();
                }
            }
        }

        public void Save()
        {
            lock (locks)
            {
                try
                {
                    var json = JsonConvert.SerializeObject(this);
                    // Overwrites the whole file as UTF-8; a failure is only logged, so the caller
                    // cannot tell that the save did not happen.
                    File.WriteAllText(filePath, json, Encoding.UTF8);
                }
                catch (Exception ex)
                {
                    NewLife.Log.XTrace.WriteException(ex);
                }
            }
        }
    }
}
