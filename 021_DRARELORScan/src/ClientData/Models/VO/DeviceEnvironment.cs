/*
 * Holds two interval settings, each 3000 unless the caller sets another value.
 */
namespace DRARELOR.Scan.ClientData.Models.VO
{
    public class DeviceEnvironment
    {
        /// <summary>
        /// 线程处理间隔
        /// </summary>
        public int ProcessPeriod { get; set; } = 3000;
        /// <summary>
        ///   批量插入间隔
        /// </summary>
        public int BatchInsertPeriod { get; set; } = 3000;
    }
}
