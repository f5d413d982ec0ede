/*
 * Read state of a message: still waiting, or done.
 */
namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    public enum MessageReadStatusEnum
    {
        Wait,
        Done
    }
}
