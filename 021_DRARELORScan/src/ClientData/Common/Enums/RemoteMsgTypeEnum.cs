namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>
    /// Default keeps the prompt shown by the client; the others name specific alert causes.
    /// </summary>
    public enum RemoteMsgTypeEnum
    {
        /// <summary>
        /// 默认，展示原提示客户端
        /// </summary>
        Default = 0,
        /// <summary>
        /// 磁盘空间不足
        /// </summary>
        DiskFulling = 1,
        /// <summary>
        /// 网络信号弱
        /// </summary>
        NetWorkWeak = 2,
        /// <summary>
        /// 累计件超限
        /// </summary>
        OverStock = 3
    }
}
