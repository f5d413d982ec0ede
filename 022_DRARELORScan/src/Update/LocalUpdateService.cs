/*
 * Reads the local version mark from the JSON file named LocalUpdate in the given directory and
 * returns it trimmed. A missing file, an empty mark or any exception, including a null
 * deserialization result, yields "0", and the cause is logged at Info level.
 */
using System;
using System.IO;

namespace DRARELOR.Scan.Update
{
    public class LocalUpdateService
    {
	    public static string GetCfg(string drarelorScanDirPath)
	    {
		    try
		    {
			    var path = Path.Combine(drarelorScanDirPath, "LocalUpdate");
			    if (!File.Exists(path))
			    {
				    XLogHelper.LogInfo($"LocalUpdate 文件不存在！");
				    return "0";
			    }

			    var forceStr = File.ReadAllText(path);
			    var model = JsonNetHelper.DeserializeObject<LocalModel>(forceStr);
			    var str = model.VersionMark?.Trim();
			    if (string.IsNullOrEmpty(str)) str = "0";
			    return str;
		    }
		    catch (Exception e)
		    {
			    XLogHelper.LogInfo(($@"{e}"));
		    }

		    return "0";
	    }
	}

    public class LocalModel
    {
	    /// <summary>
	    /// 本地版本标识
	    /// </summary>
	    public string VersionMark { get; set; }
    }
}
