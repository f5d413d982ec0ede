namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>
    /// Interface errors go straight back to the PDA; ClientRequest covers failures in the calling
    /// method.
    /// </summary>
    public enum ApiErrEnum
    {
        /// <summary>
        /// 接口异常,直接返回PDA
        /// </summary>
        Interface = 10,
        /// <summary>
        /// 调用方法异常
        /// </summary>
        ClientRequest = 20
    }
}
