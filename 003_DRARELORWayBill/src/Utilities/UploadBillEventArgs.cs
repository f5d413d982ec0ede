using System;
using System.Collections.Generic;
using DRARELOR.WayBill.Model;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>Result of a threaded bill upload handed to the entry window: the bills the server accepted.</summary>
    public class UploadBillEventArgs : EventArgs
    {
        public List<DRARELOR_BILLEntityExtend> Entities { get; set; }

        /// <summary>True once every worker has finished.</summary>
        public bool Finished { get; set; }
    }
}
