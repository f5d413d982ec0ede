using DotNet.Utilities;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 按接口路径和方法名访问后台接口
    /// </summary>
    public static class UrlUtilities
    {
        /// <summary>
        /// GET 后台接口 WebApiUrl + path + method，返回应答文本
        /// </summary>
        public static string GetConnectionFile(string path, string method)
        {
            return new HttpUtil().HttpGetStringSync(BaseSystemInfo.WebApiUrl + path + method);
        }
    }
}
