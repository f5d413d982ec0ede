namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// Carries one remote-desktop command's option code and target.
    /// </summary>
    public class RemoteDesktopCommandArgs
    {
        public int options { get; set; }
        /// <summary>
        /// Full name of the command's target.
        /// </summary>
        public string fullName { get; set; }
    }
}
