using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.Api
{
    /// <summary>
    /// 扫描验证交互接口 返回VO
    /// </summary>
    public class CommonCheckResponseModel
    {
        /// <summary>
        /// 计费ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 结果类型
        /// </summary>
        public ResultKinds ResultKind { get; set; }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 播报声音
        /// </summary>
        public string Voice { get; set; }

        /// <summary>
        /// 接口异常标识
        /// </summary>
        public bool InterfaceError { get; set; }
    }
}
