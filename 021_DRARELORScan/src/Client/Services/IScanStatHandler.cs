/*
 * Contract that returns scan statistics as a single model, with no arguments.
 */
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.Services
{
    public interface IScanStatHandler
    {
        ScanStatModel ScanStat();
    }
}
