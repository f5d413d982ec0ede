using System.Collections.Generic;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public interface ICommonService
    {
        /// <summary>
        /// 下载图片
        /// </summary>
        /// <returns></returns>
        IList<ImgModel> downIMG();

        /// <summary>
        /// 问题反馈
        /// </summary>
        /// <param name="userFeedBackModel"></param>
        /// <returns></returns>
        bool UserFeedBack(UserFeedBackModel userFeedBackModel);
    }
}
