using System.ComponentModel.DataAnnotations;
using DRARELOR.Platform.API.Gateway.Net;

namespace DRARELOR.Platform.API.Server.Sms.Request
{
    /// <summary>
    /// 新增或修改信用余额
    /// </summary>
    public class SmsSetCreditRequest : AbsNetGatewayRequest<NetGatewayResponse>
    {
        /// <summary>
        /// Id must be at least 1, while Credit may be 0, so zero credit is valid.
        /// </summary>
        protected override string ApiName()
        {
            return "sms.Account.SetCredit";
        }
        /// <summary>
        /// 账户,1	int	必填
        /// </summary>
        [Required(ErrorMessage = "账号不能为空")]
        [Range(1,int.MaxValue,ErrorMessage = "账号超出范围")]
        public int Id { get; set; }
        /// <summary>
        /// 信用额度,1000	int	必填
        /// </summary>
        [Required(ErrorMessage = "信用额度不能为空")]
        [Range(0, int.MaxValue, ErrorMessage = "信用额度超出范围")]
        public int Credit { get; set; }
        /// <summary>
        /// 操作备注,到期减完	string	可选
        /// </summary>
        public string Description { get; set; }
    }
}
