/*
 * Extends SearchBaseVO with one more string criterion, DispManCode.
 */
namespace DRARELOR.Scan.Models
{
    public class SearchDispVO : SearchBaseVO
    {
        public string DispManCode { get; set; }
    }
}
