/*
 * Relation scopes, where Default aliases Simple as 0 and no member has value 1.
 */
namespace DRARELOR.Platform.API.Server.Outlet.Relation.Request
{
    public enum  RelationScope
    {
        Default = Simple,
        Simple = 0,
        Standard = 2,
        OragizeArea = 3,
        RelatedOrganizeArea = 4,
        CreateBy = 5,
        ModifiedBy = 6
    }
}
