/*
 * Pairs a network-error flag with a long cost value, neither checked.
 */
namespace DRARELOR.Scan.ClientData.Models.VO
{
    public class NetWorkErrorVO
    {
        public bool NetWorkErrorStatus { get; set; }
        public long NetWorkErrorCost { get; set; }
    }
}
