/*
 * Sets the form's shared static settings once, before the class is first used, by loading the
 * current user's company and its province area from the SQLite bill database and reading the bill
 * rules; it also shows a status message during upload.
 */
using DotNet.Business;
using DotNet.Utilities;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
	public partial class FrmOtherBill : DotNet.WinForm.BaseForm
	{
        static FrmOtherBill()
        {
            UploadStage = 0;
            OrganizeInfo = new BaseOrganizeManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection)).GetObjectById(BaseSystemInfo.UserInfo.CompanyId);
            // This must follow the company lookup, because the area is found by that company's
            // ProvinceId.
            AreaInfo = new BaseAreaManager(new SqLiteHelper(DrarelorDataBaseUtil.DrarelorBillSqliteConnection)).GetObjectById(OrganizeInfo.ProvinceId);
            BillTemplate = (string)GetBillTemplate();
            InsuredPrefix = (string)GetInsuredPrefix();
            ContactUserId = (string)GetContactUserId();
            ExpressPrefix = BillHelper.GetStoreBillRule(false);
            BillRule2 = BillHelper.GetStoreBillRule(true);
            BillRule = BillHelper.GetBillRule();
        }

        private void ShowUploadingStatus()
        {
            StatusLabel.Text = "正在上传，请稍后...";
        }
    }
}
