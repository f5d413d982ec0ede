/*
 * Extends SearchBaseVO with LinkCode and TagCode string criteria.
 */
namespace DRARELOR.Scan.Models
{
    public class SearchComeVO : SearchBaseVO
    {
        public string LinkCode { get; set; }
        public string TagCode { get; set; }

    }
}
