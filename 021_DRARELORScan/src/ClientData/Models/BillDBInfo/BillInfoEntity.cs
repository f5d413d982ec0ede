/*
 * Holds one stored bill record: integer Id, bill code, scan kind, status, an integer deletion
 * flag, and two timestamps.
 */
using System;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    public class BillInfoEntity
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public ScanKinds Kind { get; set; }
        public BillStatus Status { get; set; }
        public int IsDeleted { get; set; }
        public DateTime Time { get; set; }
        public DateTime UpdateTime { get; set; }
    }
}
