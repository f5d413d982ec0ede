/*
 * Flat organize record returned by the TBase keyword search. It links the organize to its parent,
 * province, city, district, street and management area by code, not by numeric Id. Nature,
 * SecondCategory and Enable are plain ints.
 */
namespace DRARELOR.Platform.API.Server.Outlet.Response
{
    public class TBaseOrganizeItem
    {
        public long Id { get; set; }
        public string OrgCode { get; set; }
        public string FullName { get; set; }
        public string ParentCode { get; set; }
        public string ProvinceCode { get; set; }
        public string CityCode { get; set; }
        public string DistrictCode { get; set; }
        public string StreetCode { get; set; }
        public string ManageAreaCode { get; set; }
        public int Nature { get; set; }
        public int SecondCategory { get; set; }
        public int Enable { get; set; }
    }
}
