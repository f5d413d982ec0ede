namespace DRARELOR.Scan.ClientData
{
    /// <summary>
    /// Template description: Status true means the common template is used; Msg holds a file path,
    /// while Message holds error text.
    /// </summary>
    public class CommonModel
    {
        /// <summary>
        /// （二维码/ 播报/ 图片) 模板代码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// （二维码/ 播报/ 图片) 模板名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 状态（1 使用通用模板/ 0 不使用次模板）
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// TXT 或PDF 的路径
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 错误消息
        /// </summary>
        public string Message { get; set; }
    }
}
