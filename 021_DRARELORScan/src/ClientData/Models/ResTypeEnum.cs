/*
 * Lists four result kinds; OK is value 0, so it is the default.
 */
namespace DRARELOR.Scan.ClientData.Models
{
    public enum ResTypeEnum
    {
        OK,
        R404,
        Arrearage,
        Unknown,
    }
}
