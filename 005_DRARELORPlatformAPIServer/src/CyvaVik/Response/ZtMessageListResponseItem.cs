/*
 * One page of message records with its PageSize, PageIndex and total RecordCount; Messages is null
 * until assigned.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public class ZtMessageListResponseItem
    {
        public List<ZtMessageItem> Messages { get; set; }
        public int PageSize { get; set; }
        public int PageIndex { get; set; }
        public int RecordCount { get; set; }

    }
}
