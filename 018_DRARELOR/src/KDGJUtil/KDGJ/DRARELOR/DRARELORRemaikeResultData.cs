/*
 * Carries the payload nested in the response's result property: two mark strings and a bag
 * address.
 */
namespace DRARELOR.KDGJUtil.KDGJ.DRARELOR
{
    public class DRARELORRemaikeResultData
    {
        public string mark { get; set; }
        public string print_mark { get; set; }
        /// <summary>
        /// 集包地
        /// </summary>
        public string bagAddr { get; set; }
    }
}
