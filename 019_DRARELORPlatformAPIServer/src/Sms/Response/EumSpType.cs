/*
 * SMS provider choices, each with a Display name. None is 0 and the others use 2 to 6, 8 and 9,
 * leaving 1 and 7 unassigned.
 */
using DRARELOR.Platform.API.Server.Sms.Response;
using System.ComponentModel.DataAnnotations;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
    public enum EumSpType
    {
        [Display(Name = "未选择")]
        None = 0,
        [Display(Name = "深圳梦网")]
        MengWang = 2,
        [Display(Name = "大汉三通")]
        SanTong = 3,
        [Display(Name = "高斯通")]
        Gausstel = 4,
        [Display(Name = "亿美")]
        EMay = 5,
        [Display(Name = "云信留客")]
        WinnerLook = 6,
        [Display(Name = "阿里大鱼")]
        DaYu = 8,
        [Display(Name = "菜鸟物流云")]
        Cainiao = 9,
    }
}
