// Namespaces that the shell's files name only in using lines and that no part holds: empty here so the usings resolve.
namespace DRARELOR.Scan.Entity { }
namespace DRARELOR.Scan.DB.Manager { }
namespace DRARELOR.GatewayAgent.EntityModels { }
