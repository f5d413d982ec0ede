/*
 * Join mode codes: Unknown, None, Direct, then five numbered join levels, holding values 0 through
 * 7.
 */
namespace DRARELOR.Platform.API.Server.Basic.Response
{
    /// <summary>
    /// 加盟方式
    /// </summary>
    public enum JoinMode
    {
        Unknown = 0,
        None = 1,
        Direct = 2,
        FirstLevelJoin = 3,
        SecondLevelJoin = 4,
        ThirdLevelJoin = 5,
        FourthLevelJoin = 6,
        FifthLevelJoin = 7,
    }
}
