/*
 * Reads the VersionMark stored in a JSON file named LocalUpdate in the given folder. A missing
 * file, a blank mark or any read or parse error all yield "0", so callers always receive a
 * non-empty string.
 */
using NewLife;
using System;
using System.IO;

namespace DRARELOR.Scan.Update
{
    public class LocalUpdateService
    {
        /// <summary>
        /// 取最后一次 VersionMark
        /// </summary>
        /// <returns></returns>
        public static string GetCfg(string drarelorScanDirPath)
        {
            try
            {
                //取配置文件
                var localFile = Path.Combine(drarelorScanDirPath, "LocalUpdate");
                if (!File.Exists(localFile))
                {
                    XLogHelper.LogInfo("LocalUpdate 文件不存在！");
                    return "0";
                }

                var jsonStr = File.ReadAllText(localFile);
                var model = jsonStr.DeserializeObject<LocalModel>();
                // Trimming first means a mark of only spaces becomes empty and then "0". A null
                // model throws inside the try and so also ends in "0".
                var VersionMark = model.VersionMark?.Trim();
                if (String.IsNullOrEmpty(VersionMark)) VersionMark = "0";

                return VersionMark;

            }
            catch (Exception e)
            {
                XLogHelper.LogInfo($"{e}");
            }
            return "0";
        }
    }

    /// <summary>
    /// Only the VersionMark property of the file is read.
    /// </summary>
    public class LocalModel
    {
        public string VersionMark { get; set; }
    }
}
