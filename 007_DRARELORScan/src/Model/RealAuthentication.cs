/*
 * Shapes a real-name check reply whose result gives a canRealname flag with its message and a
 * mustRealname number, wrapped in a status, message and code.
 */
namespace DRARELOR.Scan.Model
{
    public class RealAuthentication
    {
        public RealAuthenResult result { get; set; }
        public string message { get; set; }
        public bool status { get; set; }
        public string statusCode { get; set; }
    }

    public class RealAuthenResult
    {
        public bool canRealname { get; set; }
        public string canRealnameMessage { get; set; }
        public int mustRealname { get; set; }
    }
}
