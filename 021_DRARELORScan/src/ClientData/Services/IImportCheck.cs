/*
 * Contract that checks one import model against a basic-data service and returns a string.
 */
using System;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Client.Services;

namespace DRARELOR.Scan.ClientData.Services
{
    public interface IImportCheck
    {
        String Check(ImportModel m, IBasicDataService DBService);
    }
}
