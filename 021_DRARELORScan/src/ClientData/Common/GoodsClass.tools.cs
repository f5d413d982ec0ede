/*
 * Keeps one BasicDTO object as serialized text in a single local file, and reads it back,
 * overwrites it or removes it. The static constructor creates the directory once, before any
 * member runs, so Save does not have to check for it. GetData, Save and Delete guard only the disk
 * call itself, using one shared static lock. Each of them logs and swallows its exceptions, so
 * callers get null or nothing instead of an exception.
 */
using System;
using System.IO;
using NewLife;
using DRARELOR.Scan.Models.DTO;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>
    /// 手扫基础资料缓存类
    /// </summary>
    public class GoodsClassesTools
    {
        /// <summary>
        /// Shared by GetData, Save and Delete so that, within this process, a read cannot run in
        /// the middle of a write or delete made by another thread.
        /// </summary>
        private static object lockObj = new object();
        static GoodsClassesTools()
        {
            createConfigDir();
        }

        /// <summary>
        /// Returns null when the file is missing or empty, or when any step throws. Callers must
        /// treat null as "no cached data".
        /// </summary>
        public static BasicDTO GetData() {
            try
            {
                var p = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-1753625146 ^ 1753708155));
                var fileInfo = new FileInfo(p);
                if (fileInfo.Exists)
                {
                    string cfgStr = "";
                    // Only the read is locked. The existence check runs before the lock, so a
                    // Delete that runs between the two makes ReadAllText throw, and the catch
                    // turns that into null.
                    lock (lockObj)
                    {
                        cfgStr = File.ReadAllText(p);
                    }
                    if (!string.IsNullOrEmpty(cfgStr))
                    {
                        return cfgStr.DeserializeObject<BasicDTO>();
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return null;
        }

        public static void Save(BasicDTO m)
        {
            try
            {
                string cfgStr = m.SerializeObject();
                var p = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1937990830 << 3 ^ 1675992786)));
                lock (lockObj)
                {
                    // WriteAllText replaces the whole file, so the last Save wins.
                    File.WriteAllText(p, cfgStr);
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
                var filePath = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1415387458 ^ -1415339268));
                if (File.Exists(filePath))
                {
                    lock (lockObj)
                    {
                        // The existence check above runs before the lock, so a concurrent delete
                        // can still make this call throw. The catch logs that case.
                        File.Delete(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        #region [Private]

        /// <summary>
        /// Called only from the static constructor. It has no try/catch, so an exception here
        /// surfaces as a type initialization failure on first use of the class.
        /// </summary>
        private static void createConfigDir() {
            string p = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1255406614 ^ -1255397220)));
            if (!Directory.Exists(p))
            {
                Directory.CreateDirectory(p);
            }
        }

        #endregion
    }
}
