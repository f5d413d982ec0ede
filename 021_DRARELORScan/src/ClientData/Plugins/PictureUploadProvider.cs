/*
 * Scans a root directory for image files, decrypts and compresses them, uploads each one whose
 * name yields a valid bill code through IPictureUploadCDNService, and then deletes or renames the
 * uploaded original. UploadFile walks the tree with nested Parallel.ForEach calls through
 * DodUploadFiles, and each file passes through CheckAndUploadSingleFile, which chains
 * DeletedOrIgnoreImage, CheckImage, ResolveAndCompressFile and UploadFileToRemote. Paths already
 * handled are marked in MemorycacheHelper. Directories past the upload age limit go into an ignore
 * list and failed deletions into an error dictionary, and both are persisted as comma-separated
 * strings in the shared PictureUploadSetting. After each scan CheckDeleteExpireDic queues expired
 * ignored directories for a background loop, started by the constructor, that deletes them, while
 * partner file names can rewrite the shared client setting used when building upload records.
 */
using NewLife.Log;
using NewLife.Xml;
using QRCoder;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Services.PictureUpload;
using DRARELOR.Scan.Client.Utilities;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.csvHelper;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.ClientData.Models.PictureUpload;
using DRARELOR.Scan.ClientData.Services.ImgEnc;
using DRARELOR.Scan.ClientData.Utilities;

namespace DRARELOR.Scan.ClientData.Plugins
{
    /// <summary>
    /// Each instance starts an endless delete loop in its constructor that is never stopped; the
    /// ignore bag, error dictionary and delete queue are per instance, while the decryption tool
    /// and the sort-line path are static.
    /// </summary>
    public class PictureUploadProvider
    {
        #region 字段
        /// <summary>
        /// Sort-line change history read by SetSortLineHistory; whether this file exists also
        /// decides, in ResolveAndCompressFile, if non-scan-client files are checked against it.
        /// </summary>
        private static String sortLineFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UploadConfig", "sortLineHistory.csv");

        /// <summary>
        /// Taken from the CDN service in InitUploadConfig; changes to IgnoreFilePath and
        /// ErrorFilePath on this object are persisted with Save.
        /// </summary>
        private Models.PictureUpload.PictureUploadSetting pictureUploadSetting;
        /// <summary>
        /// Extensions, lowercased and with the dot, that DeletedOrIgnoreImage accepts as images; a
        /// file with any other extension is cached as not a candidate.
        /// </summary>
        private static string[] PrefixArr = new string[] { ".jpg", ".jpeg", ".png", ".jfif", ".gif", ".bmp", ".tif", ".jpe", ".tiff", ".heic" };
        /// <summary>
        /// Search patterns used only by FileOrDirectory when counting images.
        /// </summary>
        private static string[] PrefixPattern = new string[] { "*.jpg", "*.jpeg", "*.png", "*.gif" };
        /// <summary>
        /// Extensions that send a file through the VendorImageEncEnum lookup in
        /// ResolveAndCompressFile, compared with the exact case of the file's extension.
        /// </summary>
        private static string[] EncryPrefixArr = new string[] { ".jpg", ".jpeg", ".png", ".jfif", ".ztcode", ".dat" };
        /// <summary>
        /// Marker put into a file name by FileAddFlag after a partner-company upload;
        /// DeletedOrIgnoreImage skips any name containing it.
        /// </summary>
        private static readonly string UploadFlag = "_Already";
        /// <summary>
        /// Suffix of the compressed copy written next to the original; when that copy exists
        /// ResolveAndCompressFile reuses its bytes instead of compressing again.
        /// </summary>
        private static readonly string UploadPrefix = "_ImageUpload.jpeg";
        /// <summary>
        /// Suffix of the decrypted intermediate file written for DrarelorOldSecurityImage sources.
        /// </summary>
        private static readonly string DecImagePrefix = "_DecImageUpload.jpeg";

        /// <summary>
        /// Created once per process by GetZTImgEnc and shared by every instance.
        /// </summary>
        private static DRARELOR.Scan.ClientData.Services.ImgEnc.IZTImgScanAndEnc EncryFileTool = GetZTImgEnc();

        /// <summary>
        /// Supplies settings, bill-code rules, heartbeats and the upload call itself; assigned in
        /// the constructor before InitUploadConfig reads its UploadSetting.
        /// </summary>
        public IPictureUploadCDNService PictureUploadCDNService;
        private bool isScanClientUpload;
        /// <summary>
        /// True selects the parent client config when building upload records and the scan-client
        /// expiry days when deleting; false enables the file-name based device settings in
        /// ResolveAndCompressFile.
        /// </summary>
        public bool IsScanClientUpload { get => isScanClientUpload; set => isScanClientUpload = value; }

        private bool uploadPartnerCompany;
        /// <summary>
        /// Passed to BaseDataUtil.CheckBillRules when CheckImage validates bill codes.
        /// </summary>
        public bool UploadPartnerCompany { get => uploadPartnerCompany; set => uploadPartnerCompany = value; }

        private bool stopCompressImage;
        /// <summary>
        /// When set, every directory loop in DodUploadFiles logs the skip and calls Break, so no
        /// further entries of that directory are started.
        /// </summary>
        public bool StopCompressImage { get => stopCompressImage; set => stopCompressImage = value; }

        private bool stopUploadImage;
        /// <summary>
        /// Set from the server's programSwitch in UploadTotalFile; while true, files are counted
        /// for the heartbeat but not checked, compressed or uploaded.
        /// </summary>
        public bool StopUploadImage { get => stopUploadImage; set => stopUploadImage = value; }

        /// <summary>
        /// 图片上传过期时间
        /// </summary>
        private DateTime uploadTotalTimeExpire = DateTime.MinValue;
        /// <summary>
        /// Time of the last heartbeat; DateTime.MinValue makes the first UploadTotalFile call
        /// contact the service.
        /// </summary>
        public DateTime UploadTotalTimeExpire { get => uploadTotalTimeExpire; set => uploadTotalTimeExpire = value; }
        /// <summary>
        /// 本地保存忽略的文件路径，不再进行图片压缩和上传
        /// </summary>
        private ConcurrentBag<string> ignoreFilePathList = new ConcurrentBag<string>();
        /// <summary>
        /// 压缩文件或者目录处理失败，后续不再进行压缩操作
        /// </summary>
        private ConcurrentDictionary<string, byte> errorFilePathDict = new ConcurrentDictionary<string, byte>();
        /// <summary>
        /// 删除目录的队列
        /// </summary>
        private ConcurrentDictionary<string, byte> queuedPathDict = new ConcurrentDictionary<string, byte>();
        /// <summary>
        /// 正在删除的队列
        /// </summary>
        private ConcurrentQueue<DirectoryInfo> deleteDirectoryQueue = new ConcurrentQueue<DirectoryInfo>();
        #endregion

        #region 构造方法
        /// <summary>
        /// 图片上传构造
        /// </summary>
        /// <param name="isSanClientUpload">是否扫描客户端上传</param>
        public PictureUploadProvider(bool isSanClientUpload)
        {
            string channel = GetChannel();
            this.IsScanClientUpload = isSanClientUpload;
            // Must come before InitUploadConfig, which reads this service's UploadSetting; the
            // delete loop starts last, once the setting it persists into is loaded.
            this.PictureUploadCDNService = Client.Services.PictureUpload.PictureUploadCDNService.Instance(channel, isSanClientUpload);

            //初始化本地缓存目录
            InitUploadConfig();

            //启动删除文件子线程
            StartDeleteProcessor();
        }

        /// <summary>
        /// 根据进程位数获取解密工具
        /// </summary>
        /// <returns></returns>
        private static IZTImgScanAndEnc GetZTImgEnc()
        {
            // Picks the 32-bit or 64-bit decryption wrapper to match the running process.
            if (!Environment.Is64BitProcess)
            {
                return new ZTImgScanAndEnc32();
            }
            return new ZTImgScanAndEnc64();
        }

        /// <summary>
        /// 初始化保存配置信息
        /// </summary>
        private void InitUploadConfig()
        {
            // Restores the persisted comma-separated ignore list, keeping only directories that
            // still exist and whose last write day lies more than MaxUploadPicDate days back.
            // Example: MaxUploadPicDate 3 and a last write at 10:00 on some day give 23:59:59 that
            // day plus 4 days, and the entry is kept only once now is past that moment; other
            // entries are dropped from memory but stay in the stored string until it is rewritten.
            pictureUploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(pictureUploadSetting.IgnoreFilePath))
            {
                string[] temps = pictureUploadSetting.IgnoreFilePath.Split(',');
                foreach (string temp in temps)
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(temp);
                    if (directoryInfo.Exists)
                    {
                        DateTime maxTime = GetMaxTimeOfDate(directoryInfo.LastWriteTime);
                        if (maxTime.AddDays(pictureUploadSetting.MaxUploadPicDate + 1) < DateTime.Now)
                        {
                            //超过设置时间的不再进行图片上传
                            ignoreFilePathList.Add(temp);
                        }
                    }
                }
            }
            // Error directories are restored under the same age rule; a restored entry stops both
            // scanning of that directory and, through CheckDeleteExpireDic, any further deletion
            // attempt.
            if (Extensions.IsNotNull(pictureUploadSetting.ErrorFilePath))
            {
                string[] temps = pictureUploadSetting.ErrorFilePath.Split(',');
                foreach (string temp in temps)
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(temp);
                    if (directoryInfo.Exists)
                    {
                        DateTime maxTime = GetMaxTimeOfDate(directoryInfo.LastWriteTime);
                        if (maxTime.AddDays(pictureUploadSetting.MaxUploadPicDate + 1) < DateTime.Now)
                        {
                            //超过设置时间的不再进行图片上传
                            errorFilePathDict.TryAdd(temp, 0);
                        }
                    }
                }
            }
        }
        #endregion

        #region 图片压缩上传
        /// <summary>
        /// 图片压缩上传CDN
        /// </summary>
        /// <param name="rootPath">文件或者目录</param>
        public unsafe void UploadFile(string rootPath, Action<int> report)
        {
            int totalFile = 0;
            // The counter lives on this stack frame and only its address is handed to the lambdas
            // and recursive calls, so all of them can use Interlocked.Increment on one int; the
            // address stays valid because Parallel.ForEach blocks until every iteration ends.
            int* totalFilePtr = &totalFile;
            try
            {
                // Only a directory is accepted as root; a file path or missing path returns at
                // once, yet the finally block still sends a heartbeat with zero and runs the
                // cleanup.
                if (!Directory.Exists(rootPath))
                {
                    return;
                }
                DirectoryInfo fileDirectory = new DirectoryInfo(rootPath);
                List<FileSystemInfo> paths = null;
                try
                {
                    // Listing errors such as access denied are logged and leave paths null, which
                    // ends the scan below.
                    paths = fileDirectory.GetFileSystemInfos().ToList();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
                //下面需确认具体的上传文件目录还是文件
                if (Extensions.IsNull(paths) || !paths.Any())
                {
                    return;
                }
                //排序
                paths.Sort((i, ix) =>
                {
                    // Newest creation time first, so the most recent entries are handed out first;
                    // equal times compare as 1 and this comparer never returns 0.
                    if (i.CreationTime > ix.CreationTime) return -1;
                    else return 1;
                });
                //Directory.GetFiles遇到系统文件夹，例如"隐藏的应用程序数据"会抛异常
                Parallel.ForEach(paths, new ParallelOptions { MaxDegreeOfParallelism = pictureUploadSetting.MultThreadNum }, (filePath, state) =>
                {
                    if (MemorycacheHelper.Exists(filePath.FullName))
                    {
                        return;
                    }
                    if (ignoreFilePathList.Count > 0 && ignoreFilePathList.Contains(filePath.FullName))
                    {
                        return;
                    }
                    // Each top-level entry starts with the full worker count, and DodUploadFiles
                    // passes 1 to subdirectories, so only the first two levels of the tree are
                    // processed in parallel.
                    DodUploadFiles(rootPath, filePath, totalFilePtr, pictureUploadSetting.MultThreadNum, 1, report);
                });
            }
            finally
            {
                //总条码数上报
                UploadTotalFile(totalFile);
                // Runs after every scan, even one that returned early, to prune the ignore list
                // and queue old directories for deletion.
                CheckDeleteExpireDic(rootPath);
            }
        }

        /// <summary>
        /// 处理文件或者目录
        /// </summary>
        /// <param name="rootPath"></param>
        public unsafe void DodUploadFiles(string rootPath, FileSystemInfo path, int* refTotalFile, int maxParall, int recursiveLevel, Action<int> report)
        {
            //目录处理
            if ((path.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
            {
                // A directory is skipped when it is cached as handled, failed deletion earlier, or
                // is on the ignore list.
                if (MemorycacheHelper.Exists(path.FullName))
                {
                    return;
                }
                if (errorFilePathDict.Count > 0 && errorFilePathDict.ContainsKey(path.FullName))
                {
                    return;
                }
                if (ignoreFilePathList.Count > 0 && ignoreFilePathList.Contains(path.FullName))
                {
                    return;
                }
                DirectoryInfo fileDirectory = new DirectoryInfo(path.FullName);
                FileSystemInfo[] fileSystemInfos = null;
                try
                {
                    // As at the root, a listing error is logged and leaves nothing to process.
                    fileSystemInfos = fileDirectory.GetFileSystemInfos();
                }
                catch (Exception ex)
                {
                    XTrace.WriteException(ex);
                }
                if (Extensions.IsNull(fileSystemInfos) || !fileSystemInfos.Any())
                {
                    return;
                }
                // Children of this directory run with maxParall workers; an exception in one entry
                // is logged and does not stop its siblings.
                Parallel.ForEach(fileSystemInfos, new ParallelOptions { MaxDegreeOfParallelism = maxParall }, (fileSystemInfo, state) =>
                {
                    try
                    {
                        if (StopCompressImage)
                        {
                            XLogHelper.WriteLine("跳过图片压缩:" + fileSystemInfo.FullName, LogLevelEnum.Info);
                            // Break stops new iterations of this loop only; iterations already
                            // running and loops in other directories continue until they check the
                            // flag themselves.
                            state.Break();
                            return;
                        }
                        // The parent path is rechecked on every entry because
                        // CheckAndUploadSingleFile caches it when one of its files is past the age
                        // limit, which makes the remaining siblings skip.
                        if (MemorycacheHelper.Exists(fileSystemInfo.FullName) || MemorycacheHelper.Exists(path.FullName))
                        {
                            return;
                        }
                        if ((fileSystemInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory)
                        {
                            // Subdirectories recurse with a single worker.
                            DodUploadFiles(rootPath, fileSystemInfo, refTotalFile, 1, recursiveLevel++, report);
                        }
                        else
                        {
                            // With uploads switched off by the server the file is still counted
                            // for the heartbeat total but left untouched.
                            if (StopUploadImage)
                            {
                                Interlocked.Increment(ref *refTotalFile);
                                return;
                            }
                            // The directory path goes in as fileRootPath, so one expired file can
                            // mark its whole directory in the cache.
                            if (CheckAndUploadSingleFile(rootPath, path.FullName, fileSystemInfo, report))
                            {
                                // Counted only when compression gave a result and an upload was
                                // attempted, whatever the upload's outcome.
                                Interlocked.Increment(ref *refTotalFile);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        XTrace.WriteLine(String.Format("文件处理异常：文件名称[{0}]，{1}", fileSystemInfo.FullName, e));
                    }
                });
            }
            else
            {
                //文件处理
                if (StopUploadImage)
                {
                    Interlocked.Increment(ref *refTotalFile);
                    return;
                }
                // For a path given directly as a file, fileRootPath is the file's own path, so
                // caching it affects only this file.
                if (CheckAndUploadSingleFile(rootPath, path.FullName, path, report))
                {
                    Interlocked.Increment(ref *refTotalFile);
                }
            }
        }
        /// <summary>
        /// 判断文件是否符合要求 并且压缩上传
        /// </summary>
        /// <param name="rootPath"></param>
        /// <param name="fileRootPath"></param>
        /// <param name="path"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        private bool CheckAndUploadSingleFile(string rootPath, string fileRootPath, FileSystemInfo path, Action<int> report)
        {
            // When called from a directory loop fileRootPath is the parent directory, so a cached
            // directory blocks all of its files here.
            try
            {
                //判断缓存中是否已存在
                if (MemorycacheHelper.Exists(fileRootPath))
                {
                    return false;
                }
                if (MemorycacheHelper.Exists(path.FullName))
                {
                    return false;
                }
                // Item1 means the image is past the age limit; Item2 means it is not a candidate
                // (missing or unsupported extension, flagged name, or expired directly under the
                // root).
                Tuple<bool, bool> tuple = DeletedOrIgnoreImage(rootPath, fileRootPath, path);
                //如果已经上传过，或者不是图片
                if (tuple.Item1)
                {
                    // Caching the parent directory makes DodUploadFiles skip the remaining files
                    // of that directory.
                    MemorycacheHelper.Set(fileRootPath, 1);
                    return false;
                }
                if (tuple.Item2)
                {
                    MemorycacheHelper.Set(path.FullName, 1);
                    return false;
                }
                // The bill rules are fetched from the service for each file; on success Item2
                // carries the bill code used as both picId and billCode.
                DRARELORRegexVO drarelorRegexVO = PictureUploadCDNService.GetDRARELORRegex();
                Tuple<bool, string> checkResult = CheckImage(path.FullName, drarelorRegexVO);
                if (checkResult.Item1)
                {
                    // A null result means decryption failed or an exception occurred; the file is
                    // not cached, so a later scan tries it again.
                    PictureUploadFileInfo uploadFileInfo = ResolveAndCompressFile(path);
                    if (Extensions.IsNotNull(uploadFileInfo))
                    {
                        uploadFileInfo.FullName = path.FullName;
                        uploadFileInfo.BillCode = checkResult.Item2;
                        uploadFileInfo.OrignalFileLength = uploadFileInfo.OrignalFileLength;
                        // report receives 1 when the service accepted the upload and 0 otherwise.
                        int result = UploadFileToRemote(uploadFileInfo);
                        //添加上传统计数据
                        report(result);
                        return true;
                    }
                }
                else
                {
                    // Names without a valid bill code are cached so they are not checked again.
                    MemorycacheHelper.Set(path.FullName, 1);
                }
            }
            catch
            {
            }
            // Any exception in this chain is swallowed and reported as not uploaded.
            return false;
        }
        /// <summary>
        /// 文件头心跳 上传文件数量
        /// </summary>
        /// <param name="total"></param>
        public void UploadTotalFile(int total)
        {
            // The service is contacted at once on the first call and then at most once per 60
            // seconds; totals passed in between are not sent.
            if (UploadTotalTimeExpire == DateTime.MinValue || UploadTotalTimeExpire.AddSeconds(60) < DateTime.Now)
            {
                //同步配置文件任意上传总数
                var result = PictureUploadCDNService.FileUploadHeartBeat(total);
                //控制总上传开关
                if (Extensions.IsNotNull(result) && Extensions.IsNotNull(result.result))
                {
                    // The reply carries a JSON PictureServiceConfig; programSwitch 1 turns uploads
                    // off and any other value turns them back on.
                    PictureServiceConfig config = Newtonsoft.Json.JsonConvert.DeserializeObject<PictureServiceConfig>(result.result);
                    if (Extensions.IsNotNull(config))
                    {
                        this.StopUploadImage = config.programSwitch == 1;
                    }
                }
                // The timestamp advances even when the call returned nothing, so a failed
                // heartbeat also waits the full minute.
                UploadTotalTimeExpire = DateTime.Now;
            }
        }

        /// <summary>
        /// 上传文件到远端
        /// </summary>
        /// <param name="uploadFileInfo"></param>
        public int UploadFileToRemote(PictureUploadFileInfo uploadFileInfo)
        {
            // A null info yields 0 without calling the service.
            if (Extensions.IsNull(uploadFileInfo))
            {
                XTrace.WriteLine("上传模型数据为空");
                return 0;
            }
            List<PictureUploadModel> uploadFiles = GetPictureUploadDFS(uploadFileInfo);

            return StartUpload(uploadFiles);
        }

        /// <summary>
        /// 封装字段
        /// </summary>
        /// <param name="uploadFileInfo"></param>
        /// <returns></returns>
        private List<PictureUploadModel> GetPictureUploadDFS(PictureUploadFileInfo uploadFileInfo)
        {
            List<PictureUploadModel> list = new List<PictureUploadModel>();
            try
            {
                Client.Setting setting = null;
                // Scan clients always use the parent config; other clients prefer the setting
                // parsed from the file name by SetDrarelorClientSetting and fall back to the local
                // client setting.
                if (IsScanClientUpload)
                {
                    setting = PictureUploadCDNService.DrarelorClientSetting.GetParentConfig();
                }
                else
                {
                    if (Extensions.IsNotNull(uploadFileInfo.ResolveSetting))
                    {
                        setting = uploadFileInfo.ResolveSetting;
                    }
                    else
                    {
                        setting = PictureUploadCDNService.DrarelorClientSetting;
                    }
                }

                // One record per file; fileFullName and orignalFileFullName both hold the source
                // path, not the compressed copy, and ext is the source extension without its dot.
                PictureUploadModel uploadModel = new PictureUploadModel
                {
                    source = setting.DeviceKey,
                    DeviceSN = setting.DeviceKey,
                    siteId = setting.SiteID,
                    siteCode = setting.SiteCode,
                    manCode = setting.UserCode,
                    picId = uploadFileInfo.BillCode,
                    billCode = uploadFileInfo.BillCode,
                    fileFullName = uploadFileInfo.FullName,
                    ext = Path.GetExtension(uploadFileInfo.FullName).Substring(1),
                    orignalFileFullName = uploadFileInfo.FullName,
                    fileBuffer = uploadFileInfo.FileBuffer,
                    orignalFileLength = uploadFileInfo.OrignalFileLength
                };
                list.Add(uploadModel);
            }
            catch (Exception e)
            {
                // Any failure here is logged and leaves the list empty, which is still passed to
                // StartUpload.
                XTrace.WriteException(e);
            }
            return list;
        }

        /// <summary>
        ///  上传文件
        /// </summary>
        /// <param name="uploadFiles"></param>
        /// <returns></returns>
        private int StartUpload(List<PictureUploadModel> uploadFiles)
        {
            int uploadCount = 0;
            try
            {
                // A null or empty reply counts as 0.
                var result = PictureUploadCDNService.PictureUploadCDN(uploadFiles);
                if (Extensions.IsNull(result) || result.Count == 0)
                {
                    return uploadCount;
                }
                var successResult = result.Where(item => item.status).ToList();
                if (successResult.Any())
                {
                    // The count is at most 1 however many details succeeded, since each call
                    // carries the single record built above.
                    uploadCount += 1;
                    //更新文件信息
                    UpdateFileInfo(successResult.ToList());
                }
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
            return uploadCount;
        }

        /// <summary>
        /// 检查配置字典，清除过期缓存
        /// </summary>
        public void CheckDeleteExpireDic(string rootPath)
        {
            List<string> ignoreList = new List<string>();
            bool forceSave = false;
            foreach (string path in ignoreFilePathList)
            {
                // Entries that failed deletion, equal the scan root or the configured
                // ImgUploadPath, or no longer exist are left out of the rebuilt list and force a
                // save.
                if (errorFilePathDict.ContainsKey(path))
                {
                    forceSave = true;
                    continue;
                }
                if (rootPath.Equals(path, StringComparison.OrdinalIgnoreCase))
                {
                    forceSave = true;
                    continue;
                }
                if (path.Equals(pictureUploadSetting.ImgUploadPath, StringComparison.OrdinalIgnoreCase))
                {
                    forceSave = true;
                    continue;
                }
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                if (!directoryInfo.Exists)
                {
                    forceSave = true;
                    continue;
                }
                // Expiry counts whole days from the directory's creation time; with 7 days, a
                // directory created 8 days ago is queued.
                int expireDay = pictureUploadSetting.VendorExpiredDate;
                if (IsScanClientUpload)
                {
                    expireDay = pictureUploadSetting.ScanClientExpiredDate;
                }
                //大于过期时间,清理目录文件
                if (directoryInfo.CreationTime.AddDays(expireDay) < DateTime.Now)
                {
                    // queuedPathDict keeps a directory from being queued twice while the delete
                    // loop still holds it.
                    if (queuedPathDict.TryAdd(path, 0))
                    {
                        deleteDirectoryQueue.Enqueue(directoryInfo);
                    }
                }
                // Independently of deletion, an entry stays in the rebuilt list only while its
                // last write day lies more than MaxUploadPicDate days back.
                DateTime maxTime = GetMaxTimeOfDate(directoryInfo.LastWriteTime);
                if (maxTime.AddDays(pictureUploadSetting.MaxUploadPicDate + 1) < DateTime.Now)
                {
                    //超过设置时间的不再进行图片上传
                    ignoreList.Add(path);
                }
            }

            // The list is rewritten only when an entry was dropped or nothing is stored yet;
            // otherwise the in-memory bag keeps every entry added during the scan without saving.
            if (ignoreList.Count > 0 && (forceSave || Extensions.IsNull(pictureUploadSetting.IgnoreFilePath)))
            {
                // At most 500 entries are stored, the surplus taken from the front of the list;
                // 620 entries lose the first 120.
                if (ignoreList.Count > 500)
                {
                    ignoreList.RemoveRange(0, ignoreList.Count - 500);
                }
                pictureUploadSetting.IgnoreFilePath = String.Join(",", ignoreList);
                ignoreFilePathList = new ConcurrentBag<string>(ignoreList);
                XLogHelper.WriteLine("保存忽略压缩目录:" + rootPath, LogLevelEnum.Info);
                pictureUploadSetting.Save();
            }
        }

        /// <summary>
        /// 文件删除子线程
        /// </summary>
        private void StartDeleteProcessor()
        {
            // Runs for the life of the process with no stop condition, taking one directory at a
            // time and sleeping 20 ms when the queue is empty.
            Task.Run(async () =>
            {
                while (true)
                {
                    if (deleteDirectoryQueue.TryDequeue(out var dir))
                    {
                        try
                        {
                            string dirPath = dir.FullName;
                            // A directory that cannot be deleted is recorded once in the error
                            // dictionary, persisted, and cached so scans and later cleanups skip
                            // it.
                            if (!SafeDeleteDirectory(dir))
                            {
                                if (errorFilePathDict.TryAdd(dirPath, 0))
                                {
                                    List<string> errorDirs = errorFilePathDict.Keys.ToList();
                                    // Only the last 100 keys in enumeration order are stored; the
                                    // in-memory dictionary itself keeps them all.
                                    if (errorDirs.Count > 100)
                                    {
                                        errorDirs.RemoveRange(0, errorDirs.Count - 100);
                                    }
                                    pictureUploadSetting.ErrorFilePath = String.Join(",", errorDirs);
                                    pictureUploadSetting.Save();
                                    MemorycacheHelper.Set(dirPath, 1);
                                    XTrace.WriteLine("不再删除测试目录:" + dirPath);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            XTrace.WriteLine(String.Format("文件处理异常：{0}", ex));
                        }
                        finally
                        {
                            // Removed in finally so a later CheckDeleteExpireDic can queue the
                            // path again, unless it has become an error entry.
                            queuedPathDict.TryRemove(dir.FullName, out _);
                        }
                        continue;
                    }
                    //睡眠，让出cpu
                    Thread.Sleep(20);
                }
            });
        }
        /// <summary>
        /// 保存文件信息
        /// </summary>
        /// <param name="result"></param>
        private void UpdateFileInfo(List<PictureUploadResultDetail> result)
        {
            foreach (var item in result)
            {
                string fullName = item.fileFullName;
                if (!Extensions.IsNull(fullName))
                {
                    try
                    {
                        // Partner-company uploads keep the file under a flagged name; other
                        // uploads delete the source file, while compressed or decrypted siblings
                        // stay in place.
                        if (item.isPatternCompany)
                        {
                            FileAddFlag(item);
                        }
                        else
                        {
                            if (File.Exists(item.orignalFileFullName))
                            {
                                File.Delete(item.orignalFileFullName);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        XTrace.WriteLine(String.Format("文件信息处理异常：FileName：{0}；错误内容：{1}", fullName, e));
                    }
                }
            }
        }
        /// <summary>
        /// 计算目录下图片的数量
        /// </summary>
        /// <param name="path"></param>
        /// <param name="isBreaking"></param>
        /// <returns></returns>
        private int FileOrDirectory(string path, bool isBreaking)
        {
            // Counts files matching PrefixPattern in this directory and every directory below it;
            // a listing error is logged and the count gathered so far at that level is returned.
            int imageCount = 0;
            try
            {
                foreach (var pattern in PrefixPattern)
                {
                    // isBreaking is passed by value and never changed here, so only the caller's
                    // initial value decides whether anything is counted.
                    if (isBreaking)
                    {
                        break;
                    }
                    string[] files = Directory.GetFiles(path, pattern);
                    imageCount += files.Length;
                }
                //Directory.GetDirectories遇到系统文件夹，例如 隐藏的应用程序数据"会抛异常
                var fileDirs = Directory.GetDirectories(path);
                foreach (string freeDir in fileDirs)
                {
                    if (isBreaking)
                    {
                        break;
                    }
                    imageCount += FileOrDirectory(freeDir, isBreaking);
                }
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
            return imageCount;
        }

        /// <summary>
        /// 文件添加标识
        /// </summary>
        /// <param name="item"></param>
        private void FileAddFlag(Models.PictureUpload.PictureUploadResultDetail item)
        {
            // The new name is the source base name plus UploadFlag, ".jpeg" and the record's ext,
            // in the directory of fileFullName; DeletedOrIgnoreImage then never treats it as a
            // candidate.
            string file = item.fileFullName;
            string fileName = Path.GetFileNameWithoutExtension(item.orignalFileFullName);
            string path = Path.Combine(Path.GetDirectoryName(file), fileName + UploadFlag + ".jpeg" + item.ext);
            try
            {
                // Move errors are swallowed and the file keeps its name.
                if (File.Exists(item.orignalFileFullName))
                {
                    File.Move(file, path);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断文件中条码的单号是否符合匹配，并且返回匹配单号
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="regexVo"></param>
        /// <returns></returns>
        private Tuple<bool, string> CheckImage(string imgPath, DRARELORRegexVO regexVo)
        {
            // The bill code is sought in the name without extension, and the whole name is tried
            // first.
            string fileName = Path.GetFileNameWithoutExtension(imgPath);
            if (Extensions.IsNull(regexVo))
            {
                // On failure Item2 holds a message rather than a bill code;
                // CheckAndUploadSingleFile reads Item2 only on success.
                return Tuple.Create(false, "单号配置表获取异常" + fileName);
            }
            if (BaseDataUtil.CheckBillRules(fileName, regexVo, UploadPartnerCompany))
            {
                return Tuple.Create(true, fileName);
            }
            //判断00开头的文件名
            bool fileFornatSuccess = Regex.Match(fileName, ZTPicSplitFactoryService.PrefixDrarelor).Success;
            if (fileFornatSuccess)
            {
                string firstBillCode = string.Empty;
                MatchCollection matchList = Regex.Matches(fileName, @"\d+", RegexOptions.Singleline);
                if (Extensions.IsNull(matchList))
                {
                    return Tuple.Create(false, "文件名符合条码，条码正则异常" + fileName);
                }
                bool haveFirstMatch = false;
                foreach (System.Text.RegularExpressions.Match match in matchList)
                {
                    if (match.Groups.Count > 0)
                    {
                        firstBillCode = match.Groups[0].Value;
                        if (BaseDataUtil.CheckBillRules(firstBillCode, regexVo, UploadPartnerCompany))
                        {
                            haveFirstMatch = true;
                            break;
                        }
                    }
                }
                // If no run passed, firstBillCode still holds the last run tried, but
                // haveFirstMatch is false and the failure result below is returned.
                if (haveFirstMatch && Extensions.IsNotNull(firstBillCode))
                {
                    return Tuple.Create(true, firstBillCode);
                }
            }
            return Tuple.Create(false, "文件名不符合条码，不上传图片" + fileName);
        }

        /// <summary>
        /// 保存图片上传目录配置
        /// </summary>
        /// <param name="imgPath"></param>
        public void SaveUploadSetting(string imgPath)
        {
            // Stores the chosen upload directory; CheckDeleteExpireDic never keeps this path in
            // the ignore list.
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                uploadSetting.ImgUploadPath = imgPath;
                uploadSetting.Save();
            }
        }

        /// <summary>
        /// 保存登录账号（记住我）
        /// </summary>
        public void SaveUploadUserInfoSetting(string userName, bool rememberMe)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                // Only the user name and the remember flag are stored here.
                uploadSetting.UserName = userName;
                uploadSetting.RememberMe = rememberMe;
                uploadSetting.Save();
            }
        }

        /// <summary>
        /// SSO 账号密码登录，令牌保存到上传配置
        /// </summary>
        public bool LoginSSO(string userName, string password)
        {
            // A new SSOService for the current channel exchanges the credentials; success needs an
            // access token in the reply, and both tokens are then stored.
            Models.SSO.AccessTokenModel token = new Services.SSOService(GetChannel()).GetAccessToken(userName, password);
            if (Extensions.IsNull(token) || Extensions.IsNull(token.access_token))
            {
                return false;
            }
            SaveToken(token.access_token, token.refresh_token);
            return true;
        }

        /// <summary>
        /// 用保存的刷新令牌换取新令牌
        /// </summary>
        public bool RefreshToken()
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            // Without a stored refresh token no request is made.
            if (Extensions.IsNull(uploadSetting) || Extensions.IsNull(uploadSetting.RefershToken))
            {
                return false;
            }
            // On success the stored refresh token is replaced by the one in the reply.
            Models.SSO.RefreshTokenModel token = new Services.SSOService(GetChannel()).GetRefreshToken(uploadSetting.RefershToken);
            if (Extensions.IsNull(token) || Extensions.IsNull(token.access_token))
            {
                return false;
            }
            SaveToken(token.access_token, token.refresh_token);
            return true;
        }

        /// <summary>
        /// Overwrites both tokens and persists at once; both callers check the reply before
        /// calling.
        /// </summary>
        private void SaveToken(string accessToken, string refreshToken)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            uploadSetting.AccessToken = accessToken;
            uploadSetting.RefershToken = refreshToken;
            uploadSetting.Save();
        }

        /// <summary>
        /// 重试时间保存
        /// </summary>
        /// <param name="timeTickRetry"></param>
        public void SaveTimeRetrySetting(Boolean timeTickRetry)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                // Stored as the bool's string form, "True" or "False".
                uploadSetting.TimeTickRetry = timeTickRetry.ToString();
                uploadSetting.Save();
            }
        }

        /// <summary>
        /// 图片缓存禁用时间保存
        /// </summary>
        /// <param name="expired"></param>
        public void SaveExpiredDateSetting(int expired)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                // Days after creation before an ignored directory is deleted when
                // IsScanClientUpload is true.
                uploadSetting.ScanClientExpiredDate = expired;
                uploadSetting.Save();
            }
        }
        /// <summary>
        /// 图片供应商缓存禁用时间保存
        /// </summary>
        /// <param name="expired"></param>
        public void SaveVendorExpiredDateSetting(int expired)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                // Same expiry, used when IsScanClientUpload is false.
                uploadSetting.VendorExpiredDate = expired;
                uploadSetting.Save();
            }
        }

        /// <summary>
        /// 图片上传最大天数
        /// </summary>
        /// <param name="maxUploadDate"></param>
        public void SaveMaxUploadDateSetting(int maxUploadDate)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                uploadSetting.MaxUploadPicDate = maxUploadDate;
                // The stored ignore list is cleared because it was built under the old day limit;
                // with it empty, DeletedOrIgnoreImage records expired directories again and
                // CheckDeleteExpireDic persists the new list.
                uploadSetting.IgnoreFilePath = "";
                uploadSetting.Save();
            }
        }

        /// <summary>
        /// 图片上传多线线程
        /// </summary>
        /// <param name="multThread"></param>
        public void SaveMultThreadSetting(int multThread)
        {
            Models.PictureUpload.PictureUploadSetting uploadSetting = PictureUploadCDNService.UploadSetting;
            if (Extensions.IsNotNull(uploadSetting))
            {
                // Used as MaxDegreeOfParallelism for the top-level loop in UploadFile, where
                // ParallelOptions rejects 0 and values below -1.
                uploadSetting.MultThreadNum = multThread;
                uploadSetting.Save();
            }
        }

        #endregion

        #region 文件处理相关方法
        /// <summary>
        /// 检查是否已经删除该文件 或者是否是忽略的图片
        /// </summary>
        /// <param name="rootPath">上传根节点</param>
        /// <param name="fileRootPath">文件名称</param>
        /// <param name="fileSystemInfo">文件目录信息</param>
        /// <returns>true 表示上传过 </returns>
        private Tuple<bool, bool> DeletedOrIgnoreImage(string rootPath, string fileRootPath, FileSystemInfo fileSystemInfo)
        {
            try
            {
                string fileName = fileSystemInfo.Name;
                // Checks run in order; a missing extension, an unsupported extension or a flagged
                // name marks the file as not a candidate.
                if (Extensions.IsNull(fileSystemInfo.Extension))
                {
                    return new Tuple<bool, bool>(false, true);
                }
                if (!PrefixArr.Contains(fileSystemInfo.Extension.ToLower()))
                {
                    return new Tuple<bool, bool>(false, true);
                }
                if (fileName.Contains(UploadFlag))
                {
                    return new Tuple<bool, bool>(false, true);
                }
                // When fileRootPath equals the scan root the age check is skipped and the file
                // goes on to the bill-code check.
                if (fileRootPath.Equals(rootPath))
                {
                    return new Tuple<bool, bool>(false, false);
                }
                if (PrefixArr.Contains(fileSystemInfo.Extension.ToLower()))
                {
                    // Age is judged from the end of the last write day. Example: MaxUploadPicDate
                    // 2 and a write at 09:00 give 23:59:59 that day, and the file expires once now
                    // passes that moment plus 3 days.
                    DateTime lastWriteTime = fileSystemInfo.LastWriteTime;
                    DateTime maxTime = GetMaxTimeOfDate(lastWriteTime);
                    if (maxTime.AddDays(pictureUploadSetting.MaxUploadPicDate + 1) < DateTime.Now)
                    {
                        //超过设置时间的不再进行图片上传
                        if (Extensions.IsNull(pictureUploadSetting.IgnoreFilePath))
                        {
                            // The parent directory is added to the ignore bag only while no ignore
                            // list is stored, and never when it is the scan root; a file directly
                            // under the root is reported as not a candidate so only the file
                            // itself gets cached.
                            String ignorePath = Path.GetDirectoryName(fileRootPath);
                            if (ignorePath.Equals(rootPath))
                            {
                                //根目录下不生成缓存
                                return new Tuple<bool, bool>(false, true);
                            }
                            ignoreFilePathList.Add(ignorePath);
                        }
                        return new Tuple<bool, bool>(true, false);
                    }
                }
                else
                {
                    return new Tuple<bool, bool>(false, true);
                }
            }
            catch (Exception e)
            {
                XTrace.WriteException(e);
            }
            // Exceptions are logged and the file is treated as a normal candidate.
            return new Tuple<bool, bool>(false, false);
        }
        /// <summary>
        /// 压缩指定文件并且转换
        /// </summary>
        /// <param name="orignalFileInfo"></param>
        /// <returns></returns>
        private PictureUploadFileInfo ResolveAndCompressFile(FileSystemInfo orignalFileInfo)
        {
            try
            {
                // Returns null when old-format decryption fails or an exception occurs, otherwise
                // an info object that carries compressed bytes when compression succeeded.
                PictureUploadFileInfo result = new PictureUploadFileInfo();
                string filePath = orignalFileInfo.FullName;
                string fileName = Path.GetFileNameWithoutExtension(filePath);
                string extension = Path.GetExtension(filePath);
                string dir = Path.GetDirectoryName(filePath);
                string newFileName = fileName + UploadPrefix;
                string compressPath = Path.Combine(dir, newFileName);
                //判断文件是否已经压缩并存储
                if (File.Exists(compressPath))
                {
                    // A compressed copy from an earlier pass is reused as is, and
                    // OrignalFileLength keeps its default.
                    result.CreateTime = orignalFileInfo.CreationTime;
                    result.FileBuffer = File.ReadAllBytes(compressPath);
                    return result;
                }
                String zContent = "";
                // The enum member is the first whose description contains the extension text; when
                // none matches, or the value is not defined, an info without bytes is returned.
                if (EncryPrefixArr.Contains(extension))
                {
                    NameValue nameValue = Extensions.GetDescription(typeof(VendorImageEncEnum)).FirstOrDefault(enumitem => enumitem.Description.Contains(extension));
                    if (Extensions.IsNull(nameValue) || !Enum.IsDefined(typeof(VendorImageEncEnum), nameValue.Value))
                    {
                        return result;
                    }
                    VendorImageEncEnum zEncEnum = (VendorImageEncEnum)Enum.Parse(typeof(VendorImageEncEnum), nameValue.Value.ToString());
                    // The key for the in-memory decryptions comes from the member's
                    // EncrptKeyAttribute.
                    EncrptKeyAttribute encAttr = Extensions.GetAttr<EncrptKeyAttribute>(zEncEnum);
                    switch (zEncEnum)
                    {
                        case VendorImageEncEnum.DrarelorOldSecurityImage:
                            {
                                // Decrypts into a sibling file and continues with the normal path
                                // below, which compresses that decrypted file into the
                                // compressPath derived from the original name.
                                String decFile = fileName + DecImagePrefix;
                                zContent = Path.Combine(dir, decFile);
                                //通过DLL解密文件
                                if (!EncryFileTool.DecDrarelorFile(filePath, zContent))
                                {
                                    return null;
                                }
                                filePath = zContent;
                                break;
                            }
                        case VendorImageEncEnum.KangWeiImage:
                            // The device setting is parsed from the name first; the decrypted
                            // bytes are then compressed from memory rather than from a file path.
                            result = SetDrarelorClientSetting(result, VendorImageEncEnum.KangWeiImage, fileName);
                            byte[] decKangWeiByte = EncryFileTool.DecDesFile(filePath, encAttr.Key);
                            byte[] compressImgByte = CompressImage.Compress(decKangWeiByte, 50, 400, true);
                            if (Extensions.IsNotNull(compressImgByte))
                            {
                                result.OrignalFileLength = decKangWeiByte.Length;
                                result.CreateTime = orignalFileInfo.CreationTime;
                                result.FileBuffer = compressImgByte;
                                return result;
                            }
                            break;
                        case VendorImageEncEnum.ZhiWuDaImage:
                            // This member is parsed with the SpecialPrefixFile naming rules.
                            result = SetDrarelorClientSetting(result, VendorImageEncEnum.SpecialPrefixFile, fileName);
                            byte[] decZhiWuDabyte = EncryFileTool.DecDesFile(filePath, encAttr.Key);
                            byte[] compressZhiWuDaByte = CompressImage.Compress(decZhiWuDabyte, 50, 400, true);
                            //上传解析的图片
                            if (Extensions.IsNotNull(compressZhiWuDaByte))
                            {
                                result.OrignalFileLength = decZhiWuDabyte.Length;
                                result.CreateTime = orignalFileInfo.CreationTime;
                                result.FileBuffer = compressZhiWuDaByte;
                                return result;
                            }
                            break;
                    }
                }
                //外部供应商设置唯一设备号
                if (!IsScanClientUpload)
                {
                    //新格式合作商专用
                    if (Regex.Match(fileName, ZTPicSplitFactoryService.PrefixNew, RegexOptions.IgnoreCase).Success)
                    {
                        result = SetDrarelorClientSetting(result, VendorImageEncEnum.SpecialPrefixFile, fileName);
                    }
                    // These name checks run only for clients that are not the scan client; the
                    // else-if pairs with the PrefixZKNew test alone, so a name matching PrefixNew
                    // but not PrefixZKNew also goes through SetSortLineHistory when the CSV
                    // exists.
                    if (Regex.Match(fileName, ZTPicSplitFactoryService.PrefixZKNew, RegexOptions.IgnoreCase).Success)
                    {
                        result = SetDrarelorClientSetting(result, VendorImageEncEnum.ZKSpecialPrefixFile, fileName);
                    }
                    else if (File.Exists(sortLineFilePath))
                    {
                        //这里自动分拣线拍照上传
                        SetSortLineHistory(orignalFileInfo);
                    }
                }
                // Compresses filePath, which is the decrypted sibling for old security images,
                // into compressPath; Item1 becomes the original length and Item2 the bytes that
                // are uploaded.
                Tuple<long, byte[]> tuple = CompressImage.Compress(filePath, compressPath, 50, 400, true);
                if (Extensions.IsNotNull(tuple) && Extensions.IsNotNull(tuple.Item2))
                {
                    result.OrignalFileLength = tuple.Item1;
                    result.FileBuffer = tuple.Item2;
                    result.CreateTime = orignalFileInfo.CreationTime;
                    return result;
                }
                else
                {
                    //删除中间文件，重新进行压缩处理
                    if (Extensions.IsNotNull(zContent) && File.Exists(zContent))
                    {
                        // Removing the decrypted intermediate makes the next scan decrypt the file
                        // again.
                        DeleteFile(zContent);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // This also catches index errors from name parsing in SetDrarelorClientSetting, and
                // null is returned.
                XTrace.WriteLine(String.Format("文件 {0} 解析处理异常：{1}", orignalFileInfo.FullName, ex));
            }
            return null;
        }

        /// <summary>
        /// 根据文件名称 存储客户端拍照对应的配置
        /// </summary>
        /// <param name="uploadFileInfo"></param>
        private PictureUploadFileInfo SetDrarelorClientSetting(PictureUploadFileInfo uploadFileInfo, VendorImageEncEnum vendorImage, string fileName)
        {
            // Builds a temporary setting from the file name and, when it names another device,
            // copies it into the shared local client setting and attaches it as ResolveSetting;
            // otherwise uploadFileInfo comes back unchanged.
            string sortLine = string.Empty;
            DRARELOR.Scan.Client.Setting setting = new Setting();
            switch (vendorImage)
            {
                case VendorImageEncEnum.ZKSpecialPrefixFile:
                    // The part between the first and second '#' gives a device key with a "PDA-"
                    // prefix; for "x#AB-CD" the key is "PDA-AB-CD", SiteCode "AB" and UserCode
                    // "AB001".
                    string[] segments = fileName.Split('#');
                    sortLine = "PDA-" + segments[1];
                    var companyInfo = segments[1].Split('-');
                    setting.DeviceKey = sortLine;
                    //设置本机的site，默认作为文件头部
                    setting.SiteCode = companyInfo[0];
                    setting.UserCode = companyInfo[0] + "001";
                    break;
                //ZT_270041_123359_017
                case VendorImageEncEnum.SpecialPrefixFile:
                    //兼容3090
                    if (fileName.Contains("#"))
                    {
                        // Names containing '#' are cut at the first '&' before splitting on '_'.
                        fileName = fileName.Split('&')[0];
                    }
                    string[] segments1 = fileName.Split('_');
                    // At most three '_' segments are accepted. Example: "XX-S1_123" splits into
                    // "XX-S1" and "123", whose dash parts "XX" and "S1" give DeviceKey "XX-S1-1",
                    // SiteCode "S1" and UserCode "S1001".
                    if (Extensions.IsNull(segments1) || (segments1.Count() > 3))
                    {
                        XLogHelper.WriteLine("图片命名不正确：" + fileName, LogLevelEnum.Info);
                        return uploadFileInfo;
                    }
                    var companyInfo1 = segments1[0].Split('-');
                    if (companyInfo1.Length == 2)
                    {
                        setting.DeviceKey = segments1[0] + "-1";
                    }
                    else if (companyInfo1.Length == 3)
                    {
                        //偶尔出现ZT-SC02-002后面不推送001
                        setting.DeviceKey = segments1[0];
                    }
                    else
                    {
                        XLogHelper.LogError("图片命名不正确：" + fileName);
                        return uploadFileInfo;
                    }
                    setting.SiteCode = companyInfo1[1];
                    //设置本机的site，默认作为文件头部
                    setting.UserCode = setting.SiteCode + "001";
                    // With exactly three segments and "PDA-" in the middle one, that segment
                    // replaces the derived user code.
                    if (segments1.Count() == 3 && segments1[1].Contains("PDA-"))
                    {
                        //确认客户端的真正人员编码PDA-Code
                        setting.UserCode = segments1[1];
                    }
                    break;
                case VendorImageEncEnum.KangWeiImage:
                    string[] segments2 = fileName.Split('_');
                    //DSTB-BDWH-A-007-028_061431_091042_8965
                    if (Extensions.IsNotNull(segments2) && (segments2.Count() == 3))
                    {
                        // Needs exactly three segments; the second dash part of the device key
                        // becomes SiteCode, and this temporary setting is saved to the shared XML
                        // path before the comparison below.
                        setting.ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARELOR", "DRARELOR.Scan.Client.Setting.xml");
                        setting.DeviceKey = segments2[0];
                        setting.SiteCode = setting.DeviceKey.Split('-')[1];
                        setting.UserCode = segments2[1];
                        //会改变
                        setting.Save();
                    }
                    break;
            }
            // When the parsed key equals the local key nothing changes, ResolveSetting stays unset
            // and the upload uses the local setting.
            DRARELOR.Scan.Client.Setting localSetting = PictureUploadCDNService.DrarelorClientSetting;
            if (Extensions.IsNull(setting) || Extensions.IsNull(setting.DeviceKey))
            {
                return uploadFileInfo;
            }
            //分拣线ID识别成功且不一致
            if (localSetting.DeviceKey != setting.DeviceKey && Extensions.IsNotNull(setting.SiteCode) && Extensions.IsNotNull(setting.UserCode))
            {
                //这里存在非法数据的可能性
                if (setting.SiteCode.Length >= 10 || setting.UserCode.Length >= 15 || !setting.UserCode.Contains("001"))
                {
                    // Parsed values are rejected when SiteCode has 10 or more characters, UserCode
                    // 15 or more, or UserCode lacks "001"; "AB001" from the '#' example passes.
                    return uploadFileInfo;
                }
                // The shared local setting is rewritten and saved, so later non-scan-client files
                // without their own parsed setting upload under this device too.
                localSetting.ConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRARELOR", "DRARELOR.Scan.Client.Setting.xml");
                localSetting.DeviceKey = setting.DeviceKey;
                localSetting.SiteCode = setting.SiteCode;
                localSetting.UserCode = setting.UserCode;
                //会改变
                localSetting.Save();
                uploadFileInfo.ResolveSetting = setting;
            }
            return uploadFileInfo;
        }

        /// <summary>
        /// 判断需要保存转换和清理的文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        private void SetSortLineHistory(FileSystemInfo fileInfo)
        {
            // The sorted history is cached in Memorycache3Helper under the CSV path, and the CSV
            // is read only when that cache has no entry.
            var sortlines = Client.Common.Memorycache3Helper.GetAs<List<SortLineChangedHistory>>(sortLineFilePath);
            if (Extensions.IsNull(sortlines))
            {
                var groupBills = CsvFileUtility.GetDataFromCSV<SortLineChangedHistory>(sortLineFilePath);
                if (Extensions.IsNull(groupBills))
                {
                    return;
                }
                //更新时间倒叙
                groupBills.Sort((i, j) =>
                {
                    // Newest open time first, so First() below picks the latest change at or
                    // before the file's creation time.
                    if (i.open > j.open) return -1;
                    else return 1;
                });
                sortlines = groupBills;
                Client.Common.Memorycache3Helper<object>.Set(sortLineFilePath, sortlines);
            }
            if (Extensions.IsNull(sortlines))
            {
                return;
            }
            // Entries opened after the file was created are ignored.
            var changeSortLines = sortlines.Where(i => fileInfo.CreationTime >= i.open);
            if (!changeSortLines.Any() || changeSortLines.Count() == 0)
            {
                return;
            }
            var localSetting = PictureUploadCDNService.DrarelorClientSetting;
            if (Extensions.IsNull(localSetting))
            {
                XLogHelper.WriteLine("获取本地配置为null", LogLevelEnum.Info);
            }
            var changeSortLine = changeSortLines.First();
            if (Extensions.IsNotNull(changeSortLine) && changeSortLine.sortLine.Equals(localSetting.DeviceKey))
            {
                return;
            }
            var sortLine = changeSortLine.sortLine;
            var sortLines = sortLine.Split('-');
            if (sortLines.Length < 2)
            {
                return;
            }
            // A sort line "AB-CD" becomes DeviceKey "AB-CD-1", SiteCode "CD" and UserCode "CD001";
            // one with four or more parts keeps the old DeviceKey but still updates site and user
            // codes.
            if (sortLines.Length == 2)
            {
                sortLine = changeSortLine.sortLine + "-1";
                localSetting.DeviceKey = sortLine;
            }
            else if (sortLines.Length == 3)
            {
                localSetting.DeviceKey = sortLine;
            }
            //设置本机的site，默认作为文件头部
            localSetting.SiteCode = sortLines[1];
            localSetting.UserCode = localSetting.SiteCode + "001";
            localSetting.Save();
        }
        #endregion

        #region 上传图片的客户端 渠道
        /// <summary>
        /// 获取上传渠道
        /// </summary>
        /// <returns></returns>
        public string GetChannel()
        {
            // Points to DRARELOR\DRARELOR.Scan.Client.Setting.xml under the parent of the current
            // working directory, not under the application base directory.
            string parentPath = Path.Combine(Directory.GetParent(Environment.CurrentDirectory).FullName, "DRARELOR", "DRARELOR.Scan.Client.Setting.xml");
            if (Extensions.IsNull(parentPath))
            {
                return null;
            }
            // Loads the file into the static XmlConfig<Setting>.Current instance, so other readers
            // of Current see the values from this file.
            Setting localSetting = XmlConfig<Setting>.Current;
            localSetting.Load(parentPath);
            return localSetting.Channel;
        }

        /// <summary>
        /// 根据配置修改渠道
        /// </summary>
        public void ReloadConfig()
        {
            if (Extensions.IsNull(PictureUploadCDNService))
            {
                return;
            }
            var channel = GetChannel();
            // Re-reads the channel on every call and hands it, with the upload mode, to the
            // service.
            PictureUploadCDNService.ReloadConfig(channel, IsScanClientUpload);
        }
        #endregion

        #region 通用静态方法
        /// <summary>
        /// Deletes the file if present and ignores any error.
        /// </summary>
        private static void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 获取最后一次修改时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        private static DateTime GetMaxTimeOfDate(DateTime dateTime)
        {
            // Formats the date with a fixed 23:59:59 time and parses it back, so 08:15 on some day
            // becomes 23:59:59 on the same day.
            return DateTime.Parse(dateTime.ToString("yyyy-MM-dd 23:59:59"));
        }

        /// <summary>
        /// 安全删除目录及其内容
        /// </summary>
        /// <param name="dir">要删除的目录</param>
        /// <returns>删除是否成功</returns>
        private static bool SafeDeleteDirectory(DirectoryInfo dir)
        {
            // Returns true when the directory is gone, either already missing or deleted
            // recursively; after a failed delete the tree is also scanned by HasZeroByteFile,
            // which only logs, and false is returned either way.
            bool result = false;
            try
            {
                if (!dir.Exists)
                {
                    result = true;
                }
                else
                {
                    dir.Delete(true);
                    result = true;
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("文件目录删除异常：" + dir.FullName + "失败: " + ex.Message);
                result = false;
            }
            // 删除失败时检查是否存在0字节文件
            if (!result && HasZeroByteFile(dir))
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// 检查目录是否存在0字节文件或子目录
        /// </summary>
        /// <param name="dir">要检查的目录</param>
        /// <returns>如果存在0字节文件，则返回true,否则返回false</returns>
        private static bool HasZeroByteFile(DirectoryInfo dir)
        {
            // Walks the tree depth first and stops at the first zero-byte file; a listing error at
            // any level also returns true.
            try
            {
                var files = dir.GetFiles();
                foreach (var file in files)
                {
                    if (file.Length == 0)
                    {
                        XTrace.WriteLine("发现0字节：" + dir.FullName + "由于目录下的" + file.FullName);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("文件检测异常：" + dir.FullName + "检测0字节文件失败：" + ex.Message);
                return true;
            }
            try
            {
                var subdirs = dir.GetDirectories();
                foreach (var subdir in subdirs)
                {
                    if (HasZeroByteFile(subdir))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                XTrace.WriteLine("文件目录异常：" + dir.FullName + "检测子目录是否存在0字节文件失败：" + ex.Message);
                return true;
            }
            return false;
        }
        #endregion
    }
}
