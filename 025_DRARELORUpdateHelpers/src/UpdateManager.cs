/*
 * Checks for updates. CheckUpdate first loads the server and province configuration, then checks
 * permission, and only then compares versions. HasUpdate picks the highest server version of each
 * file and keeps it when the local copy is missing or VersionHelper accepts the version change.
 */
using System.Linq;
using DRARELOR.CyvaVik.Update;

namespace DRARELOR.Update.Helpers
{
    /// <summary> 更新管理
    /// </summary>
    public class UpdateManager
    {
        /// <summary> 检查更新
        /// </summary>
        /// <returns>1：需要更新；2：不需要更新；3：没有权限；-1：获取更新失败</returns>
        public static int CheckUpdate()
        {
            // A download or parse failure is logged inside DownConfig and reported here as -1,
            // ahead of the permission check.
            if (DownConfig())
            {
                if (!PermissionHelper.Validate())
                {
                    return 3;
                }

                return HasUpdate() ? 1 : 2;
            }
            return -1;
        }

        /// <summary> 下载配置
        /// </summary>
        public static bool DownConfig()
        {
            try
            {
                ServerConfig.GetServerConfig();
                // The province settings load only when the server configuration loaded without
                // throwing. Either failure makes DownConfig return false.
                ProvinceConfigHelper.LoadConfig();
                
                return true;
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteException(ex);
                return false;
            }
        }

        /// <summary> 最新版本
        /// </summary>
        public static bool HasUpdate()
        {
            var updateFiles = new System.Collections.Generic.List<FileEntity>();
            foreach (var file in ServerConfig.UpdateFiles)
            {
                FileEntity serverFile;
                // A single version needs no sort. Otherwise the list is sorted in place and its
                // last item is the highest version.
                if (file.Value.Count == 1)
                {
                    serverFile = file.Value[0];
                }
                else
                {
                    //然后取最大
                    file.Value.QuickSort(0, file.Value.Count - 1);
                    serverFile = file.Value[file.Value.Count - 1];
                }

                // The version is compared against the first local entry with the same name. A file
                // with no local entry is always added.
                if (LocalConfig.UpdateEntities.Exists(m => m.Name == serverFile.Name))
                {
                    var entity = LocalConfig.UpdateEntities.First(m => m.Name == serverFile.Name);
                    if (VersionHelper.ValidateVersion(entity.Version, serverFile.Version))
                    {
                        updateFiles.Add(serverFile);
                    }
                    continue;
                }
                updateFiles.Add(serverFile);
            }
            // The local list is replaced by the files that need updating, so entries that are
            // already current no longer appear in it.
            LocalConfig.UpdateEntities = updateFiles;
            // The copies carry only the name, version, path and hash.
            updateFiles.ForEach(file => LocalConfig.SaveEntities.Add(new FileEntity { Name = file.Name, Version = file.Version, Path = file.Path, Hash = file.Hash }));
            return updateFiles.Count > 0;
        }
    }
}
