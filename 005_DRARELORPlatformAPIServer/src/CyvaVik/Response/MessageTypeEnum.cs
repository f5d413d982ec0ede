/*
 * Message categories; the single member BalanceRecord is numbered 1 and has a Display name.
 */
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public enum MessageTypeEnum
    {
        /// <summary>
        /// 结算中心
        /// </summary>
        [Display(Name = "结算中心")]
        BalanceRecord = 1
    }
}
