/*
 * Stores the list of ScanPluginModel entries as a serialized list in one local file. GetCfgData
 * reads the list, Save overwrites it, GetPluginByID searches a fresh read of it, and Delete
 * removes a file. GetCfgData and Save each make sure the directory exists on every call. There is
 * no locking, and every method logs and swallows its exceptions.
 */
namespace DRARELOR.Scan.ClientData.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using NewLife;
    using DRARELOR.Scan.Models;
    using System.IO;

    /// <summary>
    /// 插件运行时类
    /// </summary>
    public class PluginManagerTools
    {
        public const int BARCODE2019ID = 2019;

        /// <summary>
        /// Starts from an empty list, so a missing or empty file, or any exception, yields an empty
        /// list instead of null.
        /// </summary>
        public static IList<ScanPluginModel> GetCfgData()
        {
            IList<ScanPluginModel> ls = new List<ScanPluginModel>();
            try
            {
                createConfigDir();
                var p = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1234203343 ^ 1234253507));
                var fileInfo = new FileInfo(p);
                if (fileInfo.Exists)
                {
                    string cfgStr = File.ReadAllText(p);
                    if (!string.IsNullOrEmpty(cfgStr))
                    {
                        // Replaces the empty default with whatever the deserializer returns.
                        ls = cfgStr.DeserializeList<ScanPluginModel>();
                    }
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return ls;
        }

        public static void Save(IList<ScanPluginModel> ls)
        {
            try
            {
                createConfigDir();
                string cfgStr = ls.SerializeObject();
                // Overwrites the whole file on every call. Passing an empty list still writes its
                // serialized form.
                File.WriteAllText(PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1234203343 ^ 1234253507)), cfgStr);
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        public static ScanPluginModel GetPluginByID(int id)
        {
            try
            {
                // Reads and deserializes the file on every lookup. Nothing is cached.
                var ls = GetCfgData();
                // If the deserialized list came back null, Any throws, and the catch below also
                // yields null.
                if (!ls.Any()) return null;
                // When several entries share the id, the first one in file order wins.
                return ls.FirstOrDefault(d => d.ID == id);
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
            return null;
        }


        public static void Delete()
        {
            try
            {
                // Resolves its path from its own lookup argument, separate from the one GetCfgData
                // and Save share.
                var filePath = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-689497044 ^ -689547232));
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                NewLife.Log.XTrace.WriteException(ex);
            }
        }

        #region [- Private -]

        /// <summary>
        /// Creates the directory only when it is absent. Exceptions go to the caller's catch.
        /// </summary>
        private static void createConfigDir()
        {
            string p = PathHelper.GetFullPath(SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1521865957 ^ 1521876883));
            if (!Directory.Exists(p))
            {
                Directory.CreateDirectory(p);
            }
        }

        #endregion
    }
}
