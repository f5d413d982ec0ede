/*
 * Pairs one BillStatus with a list of BillResult entries as a bill query result.
 */
using System.Collections.Generic;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Models.BillDBInfo
{
    public class BillInfoResultModel
    {
        /// <summary>
        /// 是否拦截
        /// </summary>
        public BillStatus Status { get; set; }

        /// <summary>
        /// No initializer, so this stays null until assigned.
        /// </summary>
        public List<BillResult> BillResultList { get; set; }
    }
}
