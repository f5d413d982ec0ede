namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// 服务端响应结果对象，http客户端一般使用此对象接收REST接口返回的结果
    /// </summary>
    /// <typeparam name="T">响应结果对象的类型</typeparam>
    public class ResponseResult<T>
    {
        /// <summary>
        /// 状态码
        /// </summary>
        public string StatusCode { get; set; }

        /// <summary>
        /// true表示操作成功，false表示操作不成功
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 如果操作未成功（status为false），此时描述错误原因
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// json返回识别类型
        /// </summary>
        public T Result { get; set; }
    }
}
