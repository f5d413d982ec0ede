/*
 * Split-flow envelope whose data payload is a SplitFlowModelDetail.
 */
namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    public class SplitFlowModel : SplitFlowBaseModel
    {
        public SplitFlowModelDetail data { get; set; }
    }
}
