using System.ComponentModel;

namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    /// <summary>分拣插件消息的动作。大于 6 的交给 OtherEvent</summary>
    public enum SplitActionTypeEnum
    {
        defaultOperate = 0,
        authorize = 1,
        getconfig = 2,
        setconfig = 3,
        ping = 4,
        feedback = 5,
        transsorting = 6,
        transfer = 7,
    }

    /// <summary>分拣格口来源（授权数据的 MouthSource）</summary>
    public enum SplitFlowOperationEnum
    {
        [Description("默认")]
        Default = 0,
        [Description("分拣线")]
        FenJianXian = 1,
        [Description("包层号")]
        BaoCengHao = 2,
    }
}
