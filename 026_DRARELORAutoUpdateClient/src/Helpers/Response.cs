namespace DRARELOR.AutoUpdate.Client.Helpers
{
    /// <summary>
    /// 下载结果：Status 1 成功，-1 异常；Message 为异常信息
    /// </summary>
    public class Response
    {
        public int Status { get; set; }

        public string Message { get; set; }
    }
}
