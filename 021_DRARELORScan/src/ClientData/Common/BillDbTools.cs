/*
 * Static helpers for a CSV file given by path, by default Data\runtime.csv. They check whether the
 * first non-empty line looks like a BillModel header, delete the file or move it to the temp
 * folder when deletion fails, and test whether it holds more than a given number of non-empty
 * lines. Each method resolves the path with GetFullPath on its own and takes no lock.
 */
using NewLife;
using NewLife.IO;
using NewLife.Log;
using System;
using System.Speech.Synthesis;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using CxFlatUI;
using Newtonsoft.Json;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Common
{
    public class BillDbTools
    {
        /// <summary>
        /// Reads only the first non-empty line and reports whether it contains Id, Code and DwCode.
        /// Because matching is by substring, DwCode alone also passes the Code test. A missing or
        /// all-blank file gives false.
        /// </summary>
        public static bool HasTitle(String fileName = @"Data\runtime.csv")
        {
            var file = fileName.GetFullPath();
            if (!File.Exists(file)) { return false; }
            BillModel model = new BillModel();
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))

            using (StreamReader sr = new StreamReader(fs))
            {
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.IsNullOrEmpty()) continue;
                    var str = line.Trim();
                    return (str.Contains("Id") && str.Contains("Code") && str.Contains("DwCode"));
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the file is missing, deleted or moved aside, and false only when both
        /// delete and move fail.
        /// </summary>
        public static bool Remove(String fileName = @"Data\runtime.csv")
        {
            var file = fileName.GetFullPath();

            if (!File.Exists(file))
            {
                return true;
            }
            try
            {
                File.Delete(file);
                return true;
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("发生错误：" + file + "被进程占用 " + ex.Message);
                XTrace.WriteException(ex);
                // GetRandomFileName only builds a name and creates no file, so the move target
                // does not already exist.
                var temp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                try
                {
                    XTrace.WriteLine("移动被进程占用的文件到：{0}", temp);
                    File.Move(file, temp);
                    return true;
                }
                catch (Exception tex)
                {
                    XTrace.WriteLine("发生错误：" + file + "被进程占用 " + tex.Message);
                    XTrace.WriteException(tex);
                    return false;
                }
            }
        }
        /// <summary>
        /// Counts non-empty lines, header included, and stops reading as soon as the count passes
        /// cou; e.g. with cou 12000, the 12001st non-empty line returns true. A missing file gives
        /// false.
        /// </summary>
        public static bool CheckRows(String fileName = @"Data\runtime.csv", int cou = 12000)
        {
            var file = fileName.GetFullPath();
            if (!File.Exists(file)) { return false; }
            int count = 0;
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader sr = new StreamReader(fs))
            {
                string line = null;
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.IsNullOrEmpty()) continue;
                    count++;
                    if (count > cou)
                    {
                        return true;
                    }
                }
            }
            return count > cou;
        }
    }
}
