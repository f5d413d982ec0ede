/*
 * Truck task states: Default is 0, Started 1 and Finished 2.
 */
namespace DRARELOR.Scan.ClientData.Common.Enums
{
    public enum TruckTaskEnum
    {
        Default = 0,
        Started,
        Finished
    }
}
