using System;

namespace DRARELOR.Scan.ClientData.Models.Api
{
    public class ServerInfoVO
    {
        /// <summary>
        /// 操作系统
        /// </summary>
        public string OS { get; set; }
        /// <summary>
        /// 操作系统版本（10.0.0）
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// 操作系统架构（X64，X86）
        /// </summary>
        public string Arch { get; set; }
        /// <summary>
        /// Dotnet运行时
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// JVM运行时
        /// </summary>
        public string JVMRuntime { get; set; }
        /// <summary>
        /// 服务端版本
        /// </summary>
        public string ServerVersion { get; set; }
        /// <summary>
        /// 当前服务器时间
        /// </summary>
        public DateTime? CurrentTime { get; set; }
    }
}
