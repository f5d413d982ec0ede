using System.Drawing;
using System.IO;
using System.Net;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 商品图片：网络地址下载，本地路径读取(读入内存，不锁文件)
    /// </summary>
    public static class ImageExtensions
    {
        public static Image GetImageFromNet(string url, IWebProxy proxy = null, ICredentials credentials = null)
        {
            using (WebClient client = new WebClient())
            {
                client.Proxy = proxy ?? client.Proxy;
                client.Credentials = credentials;
                return Image.FromStream(new MemoryStream(client.DownloadData(url)));
            }
        }

        public static Image GetImageFromFile(string path)
        {
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
