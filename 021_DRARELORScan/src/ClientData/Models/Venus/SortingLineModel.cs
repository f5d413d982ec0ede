/*
 * Wraps a list of sorting lines, each given by a code and a name, on top of the fields inherited
 * from CommonModel.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Models.Venus
{
    public class SortingLineModel: CommonModel
    {
        public List<SortingLineDetail> result { get; set; }
    }

    public class SortingLineDetail
    {
        /// <summary>
        /// 分拣线编码
        /// </summary>
        public string LineCode { get; set; }
        /// <summary>
        /// 分拣线名称
        /// </summary>
        public string LineName { get; set; }
    }
}
