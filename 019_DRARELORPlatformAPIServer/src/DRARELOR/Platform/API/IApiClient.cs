/*
 * Caller credentials, which only the signed gateway's Auth reads.
 */
namespace DRARELOR.Platform.API
{
    public interface IApiClient
    {
        string AppID { get;  }

        string AppSecret { get; }
    }
}
