/*
 * Makes sure a copy of symbol2019.bin sits at the path that GetFullPath resolves for that name. If
 * the file is already there, the method returns at once; otherwise it looks for the file in two
 * registry-named directories, then in a fixed list of folders, and copies the first match it
 * finds. Failures from registry or file access are logged rather than thrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using NewLife;
using NewLife.Log;

namespace DRARELOR.Scan.ClientData
{
    /// <summary>
    /// 设备相关工具
    /// </summary>
    public static class DeviceTools
    {
        /// <summary>
        /// 2017-7-12新加 用于更改Zebra条码读取内核
        /// </summary>
        public static void DetectBarCode2019()
        {
            try
            {

                var f = "symbol2019.bin".GetFullPath();
                //如已经存在，跳过
                if (File.Exists(f)) return;

                //尝试从多个位置读取 symbol2019.bin

                // 如果注册表能找到SymbolVolume，取其目录下的文件；
                var bsn = "";
                if (bsn.IsNullOrEmpty())
                {
                    // Each registry source tries the plain key first, then the WOW6432Node view
                    // that 64-bit Windows uses for 32-bit entries; when both are missing the key
                    // is null and this source is skipped.
                    var cfg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Intermec\Intelligent Device Library\Symbol");
                    if (cfg == null) cfg = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\Intermec\Intelligent Device Library\Symbol");
                    if (cfg != null) using (cfg)
                    {
                        // A missing value becomes an empty string, so CombinePath still gets a
                        // non-null base; the directory is used only if the file really exists
                        // inside it.
                        var vol = cfg.GetValue("SymbolVolume")?.ToString() ?? "";
                        if (File.Exists(vol.CombinePath("symbol2019.bin"))) bsn = vol.CombinePath("symbol2019.bin");
                    }
                }

                if (bsn.IsNullOrEmpty())
                {
                    // This second source is consulted only when the first gave no existing file,
                    // so the earlier source always wins.
                    var cfg = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\HONEYWELL\BarCode Manager");
                    if (cfg == null) cfg = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node\HONEYWELL\BarCode Manager");
                    if (cfg != null) using (cfg)
                    {
                        var vol = cfg.GetValue("BSN_EXECUTABLE_DIRECTORY")?.ToString() ?? "";
                        if (File.Exists(vol.CombinePath("symbol2019.bin"))) bsn = vol.CombinePath("symbol2019.bin");
                    }
                }

                //尝试直接指定判断位置
                if (bsn.IsNullOrEmpty())
                {
                    // The rooted folders are checked in this order, and the loop stops at the
                    // first one that holds the file.
                    foreach (var d in new[] { @"\windows", @"\Temp", @"\StorageCard", @"\disk" })
                        if (File.Exists(d.CombinePath("symbol2019.bin")))
                        {
                            bsn = d.CombinePath("symbol2019.bin");
                            break;
                        }
                }

                //如果有找到，拷贝到根目录
                if (!bsn.IsNullOrEmpty())
                {
                    //复制文件到应用程序目录
                    var tgt = "symbol2019.bin".GetFullPath();
                    XTrace.WriteLine("将 {0}，拷贝到 {1}", bsn, tgt);
                    // Overwrite is enabled, but it only matters in a race, because an existing
                    // target already caused an early return.
                    File.Copy(bsn, tgt, true);

                }
            }
            catch (Exception ex)
            {
                // Any exception, such as denied registry access or a failed copy, is logged and
                // swallowed, so callers carry on without the file.
                XTrace.WriteException(ex);
            }
        }
    }
}
