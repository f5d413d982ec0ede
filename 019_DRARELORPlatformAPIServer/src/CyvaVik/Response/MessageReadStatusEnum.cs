using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    /// <summary>
    /// 消息已读状态
    /// </summary>
    public enum MessageReadStatusEnum
    {
        /// <summary>
        /// 待读
        /// </summary>
        Wait = 0,

        /// <summary>
        /// 已读
        /// </summary>
        Done = 1
    }
}
