/*
 * Passes each non-empty packet received on a split-flow session, decoded to a string, to the
 * host's Handler.ReceiveEvent when one is set, then continues with the base NetSession handling.
 */
using NewLife.Data;
using NewLife.Net;
using DRARELOR.Scan.ClientData.Common;

namespace DRARELOR.Scan.ClientData.Services.SplitFlow
{
    public class SplitFlowSenderSession : NetSession<SplitFlowSenderServer>
    {
        protected override void OnReceive(ReceivedEventArgs e)
        {
            if (e.Packet == null || e.Packet.Total == 0)
            {
                return;
            }
            if (Host.IsNotNull() && Host.Handler.IsNotNull())
            {
                Host?.Handler.ReceiveEvent?.Invoke(e.Packet.ToStr());
            }
            base.OnReceive(e);
        }
    }
}
