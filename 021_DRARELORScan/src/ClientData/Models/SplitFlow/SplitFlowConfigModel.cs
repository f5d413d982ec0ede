namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    /// <summary>
    /// 格口配置数据
    /// </summary>
    public class SplitFlowConfigModel : SplitFlowBaseModel
    {
        /// <summary>
        /// 数据 格口号
        /// </summary>
        public string data { get; set; }
    }
}
