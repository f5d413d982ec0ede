namespace DRARELOR.Scan.ClientData.Common.Enums
{
    /// <summary>线路车辆类型（lineTruckType），网点装车为 2</summary>
    public enum SiteTruckType
    {
        SiteLoad = 2,
    }
}
