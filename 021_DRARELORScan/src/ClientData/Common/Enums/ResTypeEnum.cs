/*
 * Response type codes numbered 0 to 6, where OK is 0.
 */
namespace DRARELOR.Scan.ClientData.Common.Enums
{
    public enum ResTypeEnum
    {
        OK = 0,
        R404 = 1,
        Arrearage = 2,
        Unknown = 3,
        DEVICEACCOUNT = 4,
        R00 = 5,
        其他异常 = 6
    }
}
