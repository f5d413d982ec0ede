/*
 * Holds a list of SmsSendLogItem entries with an integer TotalCount.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Sms.Response
{
  public class SmsQuerySendLogItem
  {
    public List<SmsSendLogItem> SendLogs { get; set; }

    public int TotalCount { get; set; }
  }
}
