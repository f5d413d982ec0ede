/*
 * Generic list of T with a Count that is filled separately from the list.
 */
using System.Collections.Generic;

namespace DRARELOR.Platform.API.Server.Sync.Response
{
    public class WayBillResponse<T>
    {
        public List<T> VasNetList { get; set; }

        public int Count { get; set; }
    }
}
