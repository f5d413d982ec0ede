/*
 * Response with a success flag, message and boolean Data value.
 */
namespace DRARELOR.Scan.ClientData.Models.CommonCheck
{
    public class CarSignResponse
    {
        public bool Status { get; set; }
        public string Message { get; set; }
        public bool Data { get; set; }
    }
}
