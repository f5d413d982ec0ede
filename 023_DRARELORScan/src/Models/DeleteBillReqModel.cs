/*
 * Request body that identifies one scanned bill, by code, scan ID, kind, time and result, for
 * deletion.
 */
using System;

namespace DRARELOR.Scan.Models
{
    public class DeleteBillReqModel
    {
        public string Code { get; set; }
        public int ScanID { get; set; }
        public ScanKinds Kind { get; set; }
        public DateTime ScanTime { get; set; }
        public ResultKinds Result { get; set; }
    }
}
