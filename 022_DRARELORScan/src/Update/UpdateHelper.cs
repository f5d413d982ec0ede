/*
 * Reads a saved check-version response from a marker file and returns its result entity. It
 * returns null and logs the reason when the file is missing, empty, parses to null, has a false
 * status or has no result. The file holds a CheckVersionRes directly, not wrapped in the server's
 * outer data field.
 */
using System;
using NewLife.Log;
using Newtonsoft.Json;
using System.IO;
using DRARELOR.Scan.Update.Models;

namespace DRARELOR.Scan.Update
{
    public class UpdateHelper
    {

        /// <summary>
        /// 校验标记文件
        /// </summary>
        /// <param name="checkVersionPath"></param>
        public static VersionEntity CheckFile(string checkVersionPath)
        {
            XLogHelper.LogInfo("更新程序检查标记文件是否完整");
            if (!File.Exists(checkVersionPath))
            {
                XLogHelper.LogInfo("文件不存在");
                return null;
            }
            // The whole file is read as text in one call; there is no size limit.
            var result = File.ReadAllText(checkVersionPath);

            if (string.IsNullOrEmpty(result))
            {
                XLogHelper.LogInfo("响应result为空");
                return null;
            }

            // A file holding only "null" parses to null, which is treated like the other invalid
            // cases and returns null.
            var model = System.JsonNetHelper.DeserializeObject<CheckVersionRes>(result);

            // Both a true status and a non-null result are required; a true status with no result
            // still counts as failure.
            if (model == null || !model.status || model.result == null)
            {
                XLogHelper.LogInfo($"响应参数异常status={model?.status} result={model?.result}");
                return null;
            }
            XLogHelper.LogInfo("检查完成，标记文件完整");
            return model.result;
        }
    }

}
