/*
 * Static fields are filled once, before the form's first use: the user's company, its province
 * area, and the waybill rule strings. The upload helper only swaps a label's text.
 */
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;
namespace DRARELOR.WayBill
{
	public partial class FrmOtherBill : BaseForm
	{
		static FrmOtherBill()
		{
			pendingFlag = 0;
			// The company must load first, because the next line reads its ProvinceId; if this
			// throws, the type stays unusable.
			baseOrganizeEntity = (BaseOrganizeEntity)GetOrganizeObject(new BaseOrganizeManager(new SqLiteHelper((string)GetUserCenterConnection())), BaseSystemInfo.UserInfo.CompanyId);
			areaInfo = (BaseAreaEntity)GetAreaObject(new BaseAreaManager(new SqLiteHelper((string)GetUserCenterConnection())), baseOrganizeEntity.ProvinceId);
			BillTypeCodeA = (string)GetToBillRuleObject();
			BillTypeCodeB = (string)GetGoodsPayBillRuleObject();
			settingKeyC = (string)GetDangDangBillRuleObject();
			// The same helper returns two rules, chosen by its flag: false for C, true for D.
			BillTypeCodeC = BillHelper.GetStoreBillRule(false);
			BillTypeCodeD = BillHelper.GetStoreBillRule(true);
			BillTypeCodeE = (string)GetElecBillRuleObject();
		}
		private void ShowUploadingText()
		{
			// Only the label changes; nothing here blocks input.
			lblUploadStatus.Text = "正在上传，请稍后...";
		}
	}
}
