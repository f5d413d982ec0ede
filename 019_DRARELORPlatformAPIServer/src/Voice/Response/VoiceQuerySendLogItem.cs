/*
 * Holds a list of VoiceSendLogItem entries together with an integer TotalCount.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Voice.Response
{
  public class VoiceQuerySendLogItem
  {
    public List<VoiceSendLogItem> VoiceLogs { get; set; }

    public int TotalCount { get; set; }
  }
}
