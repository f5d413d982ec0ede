/*
 * Extends SearchBaseVO with one more string criterion, RecManCode.
 */
namespace DRARELOR.Scan.Models
{
    public class SearchRecVO : SearchBaseVO
    {
        public string RecManCode { get; set; }
    }
}
