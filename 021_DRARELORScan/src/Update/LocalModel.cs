/*
 * Holds the VersionMark value that LocalUpdateService reads from app.json.
 */
namespace DRARELOR.Scan.Update
{
    public class LocalModel
    {
        private string _versionMark;
        public string VersionMark
        {
            get => _versionMark;
            set => _versionMark = value;
        }
    }
}
