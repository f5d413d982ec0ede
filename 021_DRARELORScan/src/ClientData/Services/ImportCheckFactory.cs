/*
 * Maps a ScanKinds value to the IImportCheck for that kind of import record, creating a new
 * instance on every call.
 */
using System;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    public class ImportCheckFactory
    {
        public static IImportCheck Get(ScanKinds kind)
        {
            if (kind == ScanKinds.揽件)
            {
                return new RecImportCheck();
            }
            else if (kind == ScanKinds.发件)
            {
                return new SendBillImportCheck();
            }
            else if (kind == ScanKinds.到件)
            {
                return new ComeBillImportCheck();
            }
            else if (kind == ScanKinds.派件)
            {
                return new DispatchImportCheck();
            }

            // Any kind other than the four mapped ones throws, so callers must pass one of those
            // four.
            throw new Exception($"没有可用的{kind}类型");
        }
    }
}
