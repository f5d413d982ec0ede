// Stand-in for the web-service proxy entities (WS.WebService.Entity) the picture-edit form names as the
// element types of two request lists it keeps; written from that form's declarations (no member is used).
namespace WS.WebService.Entity
{
    public class UploadFileRequestEntity
    {
    }

    public class GeneratePdfFileRequestEntity
    {
    }
}
