using System.Runtime.CompilerServices;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using Newtonsoft.Json.Serialization;

namespace DRARELOR.KDGJUtil.KDGJ
{
    /// <summary>
    /// 百度地图请求
    /// </summary>
    public class BaiduRequest
    {
        /// <summary>
        /// 地址
        /// </summary>
        public string address { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
