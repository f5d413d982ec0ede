/*
 * Rocker-arm state codes; the only value, 10, shows a non-local chute.
 */
using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    public enum XJRockerArmStateEnum
    {
        /// <summary>
        /// 显示非本地格口
        /// </summary>
        [Description("非本地格口")]
        NoLocalMouth = 10,
        
    }
}
