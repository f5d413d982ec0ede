// Stand-in for the numbered authorisation check of 代收货款订单导入 (FrmImportCodOrdersExcle), written from its callers:
// no file holds this class, nor the authorisation it asks, which can't be had here. The check stays in force: no
// number is authorised, so 导入 does nothing (as the code does without it) and the grid is formatted.
namespace DRARELOR.KDGJPrint.Utilities
{
    public static class CheckAuth
    {
        public static bool HasAuthentication(int code)
        {
            return false;
        }
    }
}
