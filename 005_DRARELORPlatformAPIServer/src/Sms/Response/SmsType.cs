using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    public enum EumDeductionType
    {
        None = -1,

        /// <summary>
        /// 条数
        /// </summary>
        Number,

        /// <summary>
        /// 币
        /// </summary>
        Coins,

        /// <summary>
        /// 系统冲减
        /// </summary>
        Sys,
    }


    /// <summary>
    /// 短信的类型
    /// </summary>
    public enum EumMsgType
    {
        Message,

        ValidateCode,
        Password,
        AccountName,

        /// <summary>
        /// 充值
        /// </summary>
        Recharge
    }

    /// <summary>
    /// 通道供应商
    /// </summary>
    public enum EumSpType
    {
        /// <summary>
        /// 未选择
        /// </summary>
        [Display(Name = "未选择")]
        None = 0,

        /// <summary>
        /// 深圳梦网
        /// </summary>
        [Display(Name = "深圳梦网")]
        MengWang = 2,

        /// <summary>
        /// 大汉三通
        /// </summary>
        [Display(Name = "大汉三通")]
        SanTong = 3,

        /// <summary>
        /// 高斯通
        /// </summary>
        [Display(Name = "高斯通")]
        Gausstel = 4,

        /// <summary>
        /// 亿美
        /// </summary>
        [Display(Name = "亿美")]
        EMay = 5,

        /// <summary>
        /// 云信留客
        /// </summary>
        [Display(Name = "云信留客")]
        WinnerLook = 6,

        /// <summary>
        /// 阿里大鱼
        /// </summary>
        [Display(Name = "阿里大鱼")]
        DaYu = 8,
        /// <summary>
        /// 菜鸟物流云
        /// </summary>
        [Display(Name = "菜鸟物流云")]
        Cainiao = 9,
    }
}
