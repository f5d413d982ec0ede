/*
 * Wraps the shared user picker from DotNet.WinForm as a single-choice dialog and hands back the
 * chosen user's name and code.
 */
using DotNet.Utilities;
using DotNet.WinForm;
using System.Windows.Forms;

namespace DRARELOR.ReceiptEntry.Utilities
{
    public class FormUtil
    {

        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId, ref string selectedFullName, ref string selectedCode)
        {

            FrmUserSelect frm = (FrmUserSelect)CacheManager.Instance.GetForm("FrmUserSelect", "DotNet.WinForm");
            frm.AllowNull = false;
            frm.AllowCompanySelect = false;
            frm.MultiSelect = false;
            frm.UserIds = userIds;
            frm.OrganizeId = organizeId;
            frm.RoleId = roleId;
            // Permission is checked against the company code of the signed-in user.
            frm.PermissionCode = BaseSystemInfo.UserInfo.CompanyCode;
            // Any result other than OK is reported as Cancel, and both ref arguments are left
            // unchanged.
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }
            selectedFullName = frm.SelectedFullName;
            selectedCode = frm.SelectedCode;
            return DialogResult.OK;
        }

    }
}
