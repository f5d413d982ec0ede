/*
 * Remote split-flow envelope with the same payload type as SplitFlowModel, alongside a separate
 * response detail holding bill, layer, status and message.
 */
namespace DRARELOR.Scan.ClientData.Models.SplitFlow
{
    public class SplitFlowRemoteModel : SplitFlowBaseModel
    {
        public SplitFlowModelDetail data { get; set; } 
    }

    public class SplitFlowResponseModelDetail
    {
        public string Bill { get; set; }

        public string Layer { get; set; }

        public bool Status { get; set; }

        public string Message { get; set; }
    }
}
