/*
 * Reads the local version mark from app.json in a given folder. It falls back to fixed version
 * strings when the file is absent, the mark is blank, or reading throws.
 */
using System;
using System.IO;
using NewLife;

namespace DRARELOR.Scan.Update
{
    public class LocalUpdateService
    {
       
        public static string GetCfg(string drarelorScanDirPath)
        {
            try
            {
                var jsonPath = Path.Combine(drarelorScanDirPath, "app.json");
                if (!File.Exists(jsonPath))
                {
                    XLogHelper.LogInfo("无本地配置文件");
                    return "1.0.0.0";
                }
              
                
                var cfg = JsonNetHelper.DeserializeObject<LocalModel>(File.ReadAllText(jsonPath)).VersionMark?.Trim();
                if (string.IsNullOrEmpty(cfg))
                {
                    cfg = "1.0.0.0";
                }
                return cfg;
            }
            catch (Exception e)
            {
               XLogHelper.LogInfo(string.Format("获取本地版本异常{0}", e));
            }
            return "1.0.0.1";

        }
    }
}
