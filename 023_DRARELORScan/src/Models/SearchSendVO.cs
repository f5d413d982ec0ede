/*
 * Extends SearchBaseVO with one more string criterion, LinkCode.
 */
namespace DRARELOR.Scan.Models
{
    public class SearchSendVO : SearchBaseVO
    {
        public string LinkCode { get; set; }
    }
}
