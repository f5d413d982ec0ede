/*
 * Pairs one sort line detail record with an entity state value.
 */
using DRARELOR.Scan.ClientData.Common.Enums;

namespace DRARELOR.Scan.ClientData.Models.SortingLine
{
    public class SortLineDataModel
    {
        public EntityStateEnum EntityState { get; set; }
        public SortLineDataDetailModel Data { get; set; }
    }
}
