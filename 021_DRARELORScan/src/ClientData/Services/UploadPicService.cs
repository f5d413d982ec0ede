/*
 * Finds image files under a directory whose names pass the bill code rules and do not carry the
 * uploaded marker. It posts them in batches to the remote PictureUpload API as Base64, then
 * renames each file the server reports as uploaded. Init reads the batch size from Setting2;
 * without it, each batch holds one file. StartUpload drives the flow: GetNotUploadFiles collects
 * candidates through checkImgCanUpload, Upload sends each encoded batch, and UpdateFileInfo
 * appends _Upload so later scans skip those files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using NewLife;
using NewLife.Log;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;
using DRARELOR.Scan.Remoting;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 上传图片
    /// </summary>
    public class UploadPicService : DisposeBase, IPictureService
    {
        private readonly IServiceFactory _Factory;

        public UploadPicService(IServiceFactory factory)
        {
            _Factory = factory;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// 每批次上传的数量
        /// </summary>
        private int PageSize = 1;
        /// <summary>
        /// 上传几天前的图片
        /// </summary>
        private int PictureUploadDay = 1;
        /// <summary>
        /// 已上传标识
        /// </summary>
        private const string UPLOADFLAG = "_Upload";

        public void Init()
        {
            // An UploadPicCount below 1 is raised to 1 so the StartUpload loop always advances.
            // PictureUploadDay is stored as configured.
            var setting = Client.Setting2.Current;
            this.PageSize = setting.UploadPicCount;
            if (this.PageSize < 1)
                this.PageSize = 1;
            this.PictureUploadDay = setting.PictureUploadDay;
        }

        /// <summary>
        /// 自有的前缀key
        /// </summary>
        private static readonly string[] PrefixArr =
        {
            "DRARELOR",
            "NotUploadPic",
            "_"
        };
        /// <summary>
        /// 判断是否有未上传的图片
        /// </summary>
        /// <returns></returns>
        public bool HasUnUploadFile(string imgDir)
        {
            // Returns on the first qualifying file. Unlike GetNotUploadFiles, it does not check
            // that imgDir exists and does not catch errors from the scan.
            var regex = GlobalCfg.Regex;
            foreach (var filePath in PrefixArr)
            {
                // The pattern is "*" followed by each PrefixArr entry, so only files whose names
                // end in DRARELOR, NotUploadPic or _ are listed, in all subdirectories.
                foreach (var item in Directory.EnumerateFiles(imgDir, "*" + filePath, SearchOption.AllDirectories))
                {
                    if (checkImgCanUpload(item, regex))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 获取未上传的文件列表
        /// </summary>
        /// <returns></returns>
        public List<string> GetNotUploadFiles(string imgDir)
        {
            var result = new List<string>();
            // Any error during the scan is logged, and the files found before the error are still
            // returned.
            try
            {
                XTrace.WriteLine("在目录中查询图片 " + imgDir);
                if (!Directory.Exists(imgDir))
                {
                    XTrace.WriteLine("目录不存在 " + imgDir);
                    return result;
                }

                var regex = GlobalCfg.Regex;
                foreach (var filePath in PrefixArr)
                {
                    foreach (var item in Directory.EnumerateFiles(imgDir, "*" + filePath, SearchOption.AllDirectories))
                    {
                        if (checkImgCanUpload(item, regex))
                        {
                            result.Add(item);
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

            return result;
        }

        /// <summary>
        /// 开始上传
        /// </summary>
        public void StartUpload(string imgDir, Action<int, int> process)
        {
            var _result = new List<PictureModelResult>();
            var files = GetNotUploadFiles(imgDir);
            XTrace.WriteLine($"共找到{files.Count}张待上传图片");
            var allcount = files.Count;
            var uploadedCount = 0;
            // Steps through the list PageSize files at a time. For example, 5 files with PageSize
            // 2 form batches of 2, 2 and 1, and process receives (5,2), (5,4) and (5,5).
            for (var i = 0; i < allcount; i += PageSize)
            {
                // Each file is read whole into memory and Base64 encoded. BillCode is the file
                // name without its extension and Ext is the extension without its dot, so
                // 123456.jpg gives 123456 and jpg.
                var currentPageFiles = files.Skip(i).Take(PageSize).Select(file =>
                {
                    return new PictureModel
                    {
                        FullPath = file,
                        Base64 = imageConverterBase(file, out var fileSize),
                        BillCode = Path.GetFileNameWithoutExtension(file),
                        FileSize = fileSize,
                        Ext = Path.GetExtension(file).Substring(1)
                    };
                }).ToList();

                var uploadResult = this.Upload(currentPageFiles);
                XTrace.WriteLine("Result=" + JsonNetHelper.SerializeObject(uploadResult));

                // Only results flagged UploadSuccess are renamed. Failed files keep their names,
                // so the next scan picks them up again.
                this.UpdateFileInfo(uploadResult.Where(s => s.UploadSuccess).ToList());

                XTrace.WriteLine($"更换已上传图片后缀成功");
                // Counts every file sent in the batch, whether it succeeded or not, so progress
                // reaches allcount even when uploads fail.
                uploadedCount += currentPageFiles.Count;
                process?.Invoke(allcount, uploadedCount);
            }
        }
        /// <summary>
        /// 更改文件名
        /// </summary>
        /// <param name="result"></param>
        private void UpdateFileInfo(List<PictureModelResult> result)
        {
            Exception exp = null;
            foreach (var file in result)
            {
                try
                {
                    // Inserts _Upload before the extension in the same directory, so 123.jpg
                    // becomes 123_Upload.jpg. An existing file with that name is deleted first,
                    // because File.Move fails when the target exists.
                    var tmpFileName = Path.GetFileNameWithoutExtension(file.FullPath) + UPLOADFLAG + Path.GetExtension(file.FullPath);
                    var tmpFullPath = Path.Combine(Path.GetDirectoryName(file.FullPath), tmpFileName);
                    if (File.Exists(tmpFullPath))
                    {
                        File.Delete(tmpFullPath);
                    }
                    File.Move(file.FullPath, tmpFullPath);
                }
                catch (Exception e)
                {
                    // A failure on one file does not stop the others. Only the last exception is
                    // kept, and it is logged after the loop.
                    exp = e;
                }
            }
            if (exp != null)
            {
                XTrace.WriteException(exp);
            }
        }
        /// <summary>
        /// 判断图片是否可以上传
        /// </summary>
        /// <param name="imgPath"></param>
        /// <param name="regex"></param>
        /// <returns></returns>
        private static bool checkImgCanUpload(string imgPath, DRARELORRegexVO regex)
        {
            // The marker is searched for in the whole path, so files under any folder whose name
            // contains _Upload are skipped as well.
            if (imgPath.Contains(UPLOADFLAG))
                return false;
            var billCode = Path.GetFileNameWithoutExtension(imgPath);
            // Names longer than 20 characters are rejected before the bill rule check runs.
            if (billCode.Length > 20)
                return false;

            //图片文件名不符合规则,不能上传
            if (!Client.Utilities.BaseDataUtil.CheckBillRules(billCode, regex))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 将图像编码为Base64字符串格式
        /// </summary>
        /// <param name="ImagePath">关联的图像文件全名</param>
        /// <returns>编码为Base64串</returns>
        private string imageConverterBase(string ImagePath, out long fileSize)
        {
            byte[] byData = File.ReadAllBytes(ImagePath);
            fileSize = byData.Length;
            return Convert.ToBase64String(byData);
        }

        /// <summary>
        /// 获取[SaveImagePath]配置中的路径配置
        /// </summary>
        /// <returns></returns>
        private string ReadSaveImagePath()
        {
            // Reads the options attribute of the first plug named SaveImagePath in ScanConfig.xml
            // in the current directory. A missing file, node or attribute gives an empty string.
            var configPath = Path.Combine(Environment.CurrentDirectory, "ScanConfig.xml");
            if (!File.Exists(configPath))
                return "";

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, the document loads without fetching external entities or DTDs.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(configPath);
            XmlNodeList nodeList = xmlDoc.SelectNodes("/ScanConfig/PlugsConfig/plug[@name=\"SaveImagePath\"]");
            if (nodeList.Count > 0)
            {
                if (nodeList[0].Attributes.GetNamedItem("options") == null)
                    return "";

                var pathStr = nodeList[0].Attributes["options"].Value;
                // An absolute path is returned as configured. A relative path containing _Info
                // maps to a fixed folder under the current directory, and any other relative value
                // gives an empty string.
                if (Path.IsPathRooted(pathStr))
                {
                    return pathStr;
                }

                if (pathStr.Contains("_Info"))
                {
                    return Path.Combine(Environment.CurrentDirectory, @"EnvData\IO_Sono\SonoSorDevice_0101");
                }
            }

            return "";
        }
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public IList<PictureModelResult> Upload(List<PictureModel> model)
        {
            // Sends the whole batch in one POST and returns the server's per-file results, which
            // StartUpload filters on UploadSuccess.
            return _Factory.GetClient().Post<List<PictureModelResult>>("ScanDeliveryBigCarrierApi/PictureUpload", model);
        }
    }
}
