using System;
using System.Collections.Generic;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 图片服务
    /// </summary>
    public interface IPictureService
    {
        /// <summary>
        /// 初始化磁盘上传状态
        /// </summary>
        void Init();

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="model"></param>
        IList<PictureModelResult> Upload(List<PictureModel> model);

        /// <summary>
        /// 批量上传指定文件夹下文件
        /// </summary>
        /// <param name="imgDir"></param>
        /// <param name="process"></param>
        void StartUpload(string imgDir, Action<int, int> process);

        /// <summary>
        /// 是否存在未上传文件
        /// </summary>
        /// <param name="imgDir"></param>
        /// <returns></returns>
        bool HasUnUploadFile(string imgDir);
    }
}
