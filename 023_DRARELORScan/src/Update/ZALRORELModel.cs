namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 返回模型
    /// </summary>
    public class ZALRORELModel
    {
        /// <summary>
        /// 返回码
        /// </summary>
        public int code { get; set; }
        /// <summary>
        /// 返回数据
        /// </summary>
        public string data { get; set; }
    }
}
