/*
 * Plain data holder for a result with code, name, status flag and message.
 */
namespace DRARELOR.GatewayAgent
{
    /// <summary>
    /// root通用返回
    /// </summary>
    public class CommonModel
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public bool Status { get; set; }

        public string Msg { get; set; }

    }
}
