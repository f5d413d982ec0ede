/*
 * Precision levels run 1 through 10, and DefaultPrecision shares value 5 with Level5, so the two
 * names compare equal.
 */
namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 精度
    /// </summary>
    public enum Precision
    {
        DefaultPrecision = 5,
        Level1 = 1,
        Level2 = 2,
        Level3 = 3,
        Level4 = 4,
        Level5 = 5,
        Level6 = 6,
        Level7 = 7,
        Level8 = 8,
        Level9 = 9,
        Level10 = 10,
    }
}
