/*
 * Carries a batch operation's outcome: the ids that succeeded, the ids that failed, and a message.
 */
using System.Collections.Generic;

namespace DRARELOR.TruckWeight.Model
{
    public class BatchResultDTO<T>
    {
        public List<T> successIdList { get; set; }
        public List<T> errorIdList { get; set; }
        public string message { get; set; }
    }
}
