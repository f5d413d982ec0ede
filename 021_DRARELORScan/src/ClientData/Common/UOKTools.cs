/*
 * Keeps an append-only UTF-8 text file that lists, one per line, the keys of bill records already
 * uploaded. Save appends keys made by GetUniqueKey, GetData reads them back into a set, and Delete
 * removes the file. RuntimeTools uses that set to skip uploaded records and clears it once its
 * pass is done. The static constructor creates the directory and ignores any error.
 */
namespace DRARELOR.Scan.ClientData.Common
{
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using DRARELOR.Scan.Models;
    using System.IO;
    using NewLife;

    public class UOKTools
    {
        /// <summary>
        /// Used only for reading in GetData. Save's AppendAllLines uses its own default UTF-8, so
        /// changing this value alters reading only.
        /// </summary>
        public static System.Text.Encoding DefEncoding = System.Text.Encoding.UTF8;
        private static object lockObj = new object();
        static UOKTools()
        {
            createDir();
        }

        /// <summary>
        /// The path is resolved on every call and is never cached.
        /// </summary>
        public static string GetFile()
        {
            return PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-912198292 ^ 912148797));
        }

        /// <summary>获取已上传的单号条码</summary>
        /// <returns></returns>
        public static HashSet<string> GetData()
        {
            // Blank lines are skipped and lines are trimmed, so duplicates collapse into one
            // entry. The read does not take lockObj.
            HashSet<string> vs = new HashSet<string>();
            try
            {
                var filePath = GetFile();
                if (File.Exists(filePath))
                {
                    using (StreamReader sr = new StreamReader(filePath, DefEncoding))
                    {
                        string tmpStr;
                        while ((tmpStr = sr.ReadLine()) != null)
                        {
                            if (tmpStr.IsNullOrWhiteSpace()) continue;
                            vs.Add(tmpStr.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return vs;
        }

        /// <summary>
        /// Adds one key per record. An empty list writes nothing, and a null list throws into the
        /// catch.
        /// </summary>
        public static void Save(IList<BillModel> ls)
        {
            try
            {
                List<string> vs = new List<string>();
                foreach (var item in ls) vs.Add(GetUniqueKey(item));
                if (vs.Any())
                {
                    string vsTabPath = GetFile();
                    lock (lockObj)
                    {
                        // AppendAllLines creates the file if it is missing and adds each key on
                        // its own line.
                        File.AppendAllLines(vsTabPath, vs);
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        public static void Delete()
        {
            try
            {
                var filePath = GetFile();
                if (File.Exists(filePath))
                {
                    lock (lockObj)
                    {
                        File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        /// <summary>获取快件唯一识别码</summary>
        public static string GetUniqueKey(BillModel m)
        {
            // Combines Kind, Code and Time through the resolved format string. Saving and checking
            // both go through this method, so changing the format stops existing lines from
            // matching.
            return string.Format(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1415387458 ^ -1415338636), m.Kind, m.Code, m.Time);
        }

        #region [- Private -]
        /// <summary>
        /// Errors are swallowed so the static constructor cannot fail. Later file calls would then
        /// fail inside their own catch.
        /// </summary>
        private static void createDir()
        {
            try
            {
                var p = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~764868590 ^ -764821229));
                if (!Directory.Exists(p))
                {
                    Directory.CreateDirectory(p);
                }
            }
            catch { }
        }
        #endregion
    }
}
