/*
 * Split-flow plugin settings: a typed config with a protocol enum and IP, its string-typed
 * counterpart as written in the config file, a wrapper holding the typed config, a rocker-arm
 * response shape, and integer result codes.
 */
namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    /// <summary>
    /// 分拣动作配置
    /// </summary>
    public class SplitFlowCfg
    {
        public SplitPluginProtocolEnum Protocol { get; set; }

        public string IP { get; set; }


    }

    /// <summary>
    /// 原始配置（配置文件上所看到的特定协议的配置格）
    /// </summary>
    public class SplitFlowOrignalCfg
    {
        /// <summary>
        /// Kept as raw text here, unlike the enum in SplitFlowCfg.
        /// </summary>
        public string Protocol { get; set; }

        public string IP { get; set; }
    }

    public class SplitPluginLocalConfig
    {
        public SplitFlowCfg SplitFlowCfg { get; set; }

    }

    public class SplitFlowXJRockerArmResp
    {
        /// <summary>
        /// Held as a string, while the SplitFlowCode constants are ints.
        /// </summary>
        public string code { get; set; }

        public XJRockerArmStateEnum stateCode { get; set; }
        public string message { get; set; }
    }

    public class SplitFlowCode
    {
        public const int Success = 0;

        public const int InvalidRequest = 401;

        public const int UnAuthorize = 403;

        public const int InnerException = 500;
    }
}
