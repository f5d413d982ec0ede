using System.Reflection;
using System.Runtime.InteropServices;

// The program's identity: DeviceService sends this Guid as the exe Guid when the device logs in, and PreCheck records
// the file version as the soft version (4.8.9625 is the version the code falls back to).
[assembly: AssemblyTitle("DRARELOR.Scan.Client")]
[assembly: AssemblyProduct("DRARELOR.Scan.Client")]
[assembly: ComVisible(false)]
[assembly: Guid("72cbd1d4-f7a3-42ac-a111-f72ab4a89f22")]
[assembly: AssemblyVersion("4.8.9625.0")]
[assembly: AssemblyFileVersion("4.8.9625.0")]
