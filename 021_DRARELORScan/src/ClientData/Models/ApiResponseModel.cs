/*
 * Generic reply envelope: Status flags success, Msg and ApiErrEnum explain the outcome, and Data
 * holds the typed payload.
 */
namespace DRARELOR.Scan.ClientData.Models
{
    public class ApiResponseModel<T>
    {
        public bool Status { get; set; }
        public string Msg { get; set; }
        /// <summary>
        /// 错误枚举
        /// </summary>
        public ApiErrEnum ApiErrEnum { get; set; }
        public T Data { get; set; }
    }
}
