/*
 * Fills the image bill-entry form from a selected image row. It builds a signed JSON request for
 * the bill image, downloads and shows the picture, and writes the bill number. In automatic mode
 * it also copies the central bill record, its sub-bill codes and its message flags into the input
 * controls. FillTaobaoBill copies a marketplace bill's sender and receiver details into the same
 * controls. ClearInputs resets those controls between bills, optionally keeping the sender fields,
 * and pressing Enter in the bill-code box saves the entry.
 */
using DevExpress.XtraEditors;
using DotNet.Utilities;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;
using DRARELOR.WayBill.BLL;
using DRARELOR.WayBill.BLL.OutSide;
using DRARELOR.WayBill.BLL.WayBillPrint;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinformControl;
using DRARELOR.WayBill.Model.OrderCloud;
using System.Diagnostics;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 获取图片录入
    /// </summary>
    public partial class FrmEnterImageBill : DotNet.WinForm.BaseForm
    {
		/// <summary>
		/// 赋值
		/// </summary>
		/// <param name="row">图片信息</param>
		/// <param name="isAuto">是否自动获取运单</param>
		private void LoadBillDetails(DataRow row, bool isAuto = false)
		{
			// A null row leaves the form untouched.
			if (row == null) return;
			// Any exception below is logged by the catch block and swallowed, such as a failed
			// download, image decoding, date conversion or a null control Tag. Controls filled
			// before the failure keep their new values.
			try
			{
				//读图片URL
				var strpar = string.Format("{{\" PERSON\":\"{0}\",\"SITECODE\":\"{1}\",\"BILLCODE\":\"{2}\",\"PATH\":\"{3}\",\"MARK\":\"false\"}}", _loginUserCode, _siteCode, row["BILL_CODE"].ToString(), row["URL"].ToString());
				// The digest is computed over the exact JSON text that is also sent as the data
				// parameter, so both must come from this one string.
				var digest = ComputeSha1Hex(strpar);
				var pngurl = string.Concat("http://fs.images.example/GetPicBySign?appid=YOUR_APP_ID&data_digest=", digest, "&data=", strpar);

				Image AttImage;
				CookieCollection cColl = new CookieCollection();

				using (var ImageStream = HttpHelpers.CreateGetHttpResponse(pngurl, 5, null, cColl).GetResponseStream())
				{
					using (var streamImage = Image.FromStream(ImageStream))
					{
						// Copying into a new Bitmap detaches the picture from the response stream.
						// An image from Image.FromStream needs its stream open for its whole
						// lifetime, and both the stream and the source image are disposed when
						// these using blocks end.
						AttImage = new Bitmap(streamImage);
					}
				}

				if (AttImage != null)
				{
					UC_Scanner_Gk1000.ShowImage(billImage, AttImage);
					billImage.Tag = null;
					CommonValidate.InitEnable(this, true, true);
				}
				else
				{
					CommonValidate.InitEnable(this, false, true);
					if (!splashManager.IsSplashFormVisible)
					{
						splashManager.ShowWaitForm();
					}
					splashManager.SetWaitFormDescription("图片加载失败");
					splashManager.CloseWaitForm();
					billTable = null;
					return;
				}
				//传扫描结果过来，可以不用等远程查询的结果。
				BillNo.Text = row["BILL_CODE"].ToString();
				// BillNo.Tag is reset here and set again only when a central record is found, so a
				// null Tag after loading means no record matched.
				BillNo.Tag = null;
				decimal storeBillCode = 0;
				// The store-price field is editable only when IsStoreBillCode accepts the bill
				// number. Its value stays "0" until a record supplies the price.
				ReceiverPhone.Enabled = CommonValidate.IsStoreBillCode(BillNo.Text, ref storeBillCode);
				ReceiverPhone.Text = "0";

				// In manual mode loading ends here, with only the image and bill number shown.
				if (!isAuto) return; //如果不是自动
				//获取运单信息
				var dt = GetCenterBillInfo(BillNo.Text);
				// An empty result leaves every other field as it was before this call.
				if (dt.Rows.Count <= 0) return;
				//显示运单号
				BillNo.Tag = dt.Rows[0][DRARELOR_BILLEntity.FieldBILL_CODE].ToString();
				//显示单据日期
				BillDateEdit.Text = Convert.ToDateTime(dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_DATE]).ToString(BaseSystemInfo.DateFormat);
				//显示客户编码
				customerCodeEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldCUSTOMER].ToString();
				//显示寄件人姓名
				SenderName.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_MAN].ToString();
				//显示寄件人手机
				ReceiptNo.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_PHONE].ToString();
				//显示寄件人地址
				LookUpSenderRegion.Text = string.Concat(dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_PROVINCE], "-", dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_CITY], "-", dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_COUNTY]);
				//显示始发站点
				SenderAddress.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldLOAD_DEPARTURE].ToString();
				//收件人姓名
				GoodsNameEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_MAN].ToString();
				//收件人电话
				PriceRule.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_PHONE].ToString();
				//收件人地址
				LookUpReceiverRegion.Text = string.Concat(dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE], "-", dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_CITY], "-", dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_COUNTY]);
				//显示目得地
				ReceiverAddress.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldLOAD_DESTINATION].ToString();
				//货物
				statusComboBox.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldGOODS_NAME].ToString();
				WeightFeeEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldFEE_WEIGHT].ToString();
				TransitFeeEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldTRAN_FEE].ToString();
				// The transit fee can be edited only when the record carries no customer code.
				TransitFeeEdit.Enabled = string.IsNullOrEmpty(customerCodeEdit.Text);
				GoodsPaymentEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldGOODS_PAYMENT].ToString();
				TextCollectionFee.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldTOPAYMENT].ToString();
				InsuredValue.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRETURN_BILL_CODE].ToString();
				RemarkEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldTAKE_MAN].ToString();

				//子单号
				var subTable = GetSubBillInfo(BillNo.Text);
				// Without a sub table or with no rows, the count resets to "0" in the else branch.
				if (subTable != null && subTable.Rows.Count > 0)
				{
					string subCodes = string.Empty;
					foreach (DataRow subRow in subTable.Rows)
					{
						// Only sub rows whose BILL_CODE equals the displayed bill number are
						// collected.
						if (subRow[DRARELOR_BILL_SUBEntity.FieldBILL_CODE].ToString() == BillNo.Text)
						{
							subCodes = subCodes + subRow[DRARELOR_BILL_SUBEntity.FieldSUB_CODE] + "/";
						}
					}
					if (subCodes.Length > 0)
					{
						// Each collected code is followed by one '/', so the slash count equals
						// the number of codes. For A1 and A2 the string is "A1/A2/" and the count
						// is 2. The trailing slash is then cut, giving "A1/A2" for the Tag, and
						// the tooltip lists one code per line.
						Iw59BUOP7D.Text = subCodes.Count(c => c == '/').ToString(CultureInfo.InvariantCulture);
						subCodes = subCodes.Substring(0, subCodes.Length - 1);
						Iw59BUOP7D.Tag = subCodes;
						Iw59BUOP7D.ToolTip = subCodes.Replace("/", "\r\n");
					}
					else
					{
						Iw59BUOP7D.Text = "0";
						Iw59BUOP7D.Tag = null;
						Iw59BUOP7D.ToolTip = string.Empty;
					}
				}
				else
				{
					Iw59BUOP7D.Text = "0";
					Iw59BUOP7D.Tag = null;
					Iw59BUOP7D.ToolTip = string.Empty;
				}
                //备注
                ProductCodeEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldREMARK].ToString();
				//显示货物大概价格
				ReceiverPhone.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSTORE_PRICE].ToString();
				// This is evaluated again after the price is written. The bill number is
				// unchanged, so the enabled state follows the same test as before.
				ReceiverPhone.Enabled = CommonValidate.IsStoreBillCode(BillNo.Text, ref storeBillCode);
				// Split always returns at least one element, so array[0] exists. A Tag without '~'
				// is used whole as the pattern, and "abc~def" gives "abc". A null Tag throws here,
				// which skips the remaining flags.
				var array = ReceiptNo.Tag.ToString().Split('~');

				// The sign option is enabled only when the displayed phone matches the rule before
				// the first '~' of its Tag.
				var issender = System.Text.RegularExpressions.Regex.IsMatch(ReceiptNo.Text.Trim(), array[0]);
				SendSignCheck.Enabled = issender;
				// The box is checked only when SEND_SIGN_TYPE is exactly "1". Any other value,
				// including empty, unchecks it.
				SendSignCheck.Checked = dt.Rows[0][DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE].ToString() == "1";
				var array2 = PriceRule.Tag.ToString().Split('~');

				// One match of the trimmed receiver phone against the pattern from PriceRule.Tag
				// enables both the collect-payment and print-label options.
				var issender2 = System.Text.RegularExpressions.Regex.IsMatch(PriceRule.Text.Trim(), array2[0]);
				CheckCollectPayment.Enabled = issender2;
				CheckPrintLabel.Enabled = issender2;
				CheckCollectPayment.Checked = dt.Rows[0][DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE].ToString() == "1";
				CheckPrintLabel.Checked = dt.Rows[0][DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE].ToString() == "1";
			}
			catch (Exception ex)
			{
				// The form name and the current method name are recorded with the exception.
				Log.Debug(this.Name, ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
			}
        }

        /// <summary>
        /// 自动带出淘宝运单信息
        /// </summary>
        /// <param name="awb">运单号</param>
        /// <param name="isAuto">是否自动带出</param>
        private void FillTaobaoBill(string awb, bool isAuto = true)
		{
			// With isAuto false nothing is filled; the default is true.
			if (!isAuto) return;
			var tabTaobaoBill = BillInterceptionCommonBLL.GetTabTaobaoBill(awb);
			// When no marketplace record exists, all fields stay unchanged.
			if (tabTaobaoBill == null) return;
			SenderName.Text = tabTaobaoBill.SEND_CONTACT;
			// The mobile number is preferred, and the fixed phone is used only when the mobile is
			// null or empty.
			ReceiptNo.Text = string.IsNullOrEmpty(tabTaobaoBill.SEND_MOBILE) ? tabTaobaoBill.SEND_PHONE : tabTaobaoBill.SEND_MOBILE;
			LookUpSenderRegion.Text = string.Concat(tabTaobaoBill.SEND_PROVINCE, "-", tabTaobaoBill.SEND_CITY, "-", tabTaobaoBill.SEND_COUNTY);
			SenderAddress.Text = tabTaobaoBill.SEND_DETALADDRESS;
			GoodsNameEdit.Text = tabTaobaoBill.RECEIVE_CONTACT;
			PriceRule.Text = string.IsNullOrEmpty(tabTaobaoBill.RECEIVE_MOBILE) ? tabTaobaoBill.RECEIVE_PHONE : tabTaobaoBill.RECEIVE_MOBILE;
			LookUpReceiverRegion.Text = string.Concat(tabTaobaoBill.RECEIVE_PROVINCE, "-", tabTaobaoBill.RECEIVE_CITY, "-", tabTaobaoBill.RECEIVE_COUNTY);
			ReceiverAddress.Text = tabTaobaoBill.RECEIVE_DETALADDRESS;
			statusComboBox.Text = "淘宝物品";
			// Focus moves to the weight field once sender, receiver and goods name are filled.
			WeightFeeEdit.Focus();
		}

		private void OnBillCodeKeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter triggers a save; other keys pass through.
			if (e.KeyCode == Keys.Return)
			{
				SaveBillEntry();
			}
		}

        #region 清空显示

        /// <summary>
        /// 清空显示
        /// </summary>
        /// <param name="isTake">是否清空辅助录入的几个字段，在跳转下一张的时候清空</param>
        private void ClearInputs(bool isTake = true)
		{
			// The date is always reset to today in the configured format, even when the sender
			// fields are kept.
			BillDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
			// Sender fields survive only when autoFillCheck is checked and isTake is false. The
			// default call clears them.
			if (!autoFillCheck.Checked || isTake)
			{
				customerCodeEdit.Text = string.Empty;
				SenderName.Text = string.Empty;
				ReceiptNo.Text = string.Empty;
				LookUpSenderRegion.Text = string.Empty;
				SenderAddress.Text = string.Empty;
			}
			GoodsNameEdit.Text = string.Empty;
			PriceRule.Text = string.Empty;
			LookUpReceiverRegion.Text = string.Empty;
			ReceiverAddress.Text = string.Empty;
			statusComboBox.Text = string.Empty;
			WeightFeeEdit.Text = string.Empty;
			// This re-enables the transit fee that LoadBillDetails may have disabled for a bill
			// with a customer code.
			TransitFeeEdit.Enabled = true;
			TransitFeeEdit.Text = string.Empty;
			GoodsPaymentEdit.Text = string.Empty;
			GoodsPaymentEdit.Tag = null;
			TextCollectionFee.Text = string.Empty;
			TextCollectionFee.Tag = null;
			InsuredValue.Text = string.Empty;
			RemarkEdit.Text = string.Empty;
			Iw59BUOP7D.Enabled = true;
			Iw59BUOP7D.Text = "0";
			Iw59BUOP7D.Tag = null;
			Iw59BUOP7D.ToolTip = string.Empty;
			// The store-price field stays disabled at "0" until LoadBillDetails tests a new bill
			// number.
			ReceiverPhone.Enabled = false;
			ReceiverPhone.Text = "0";
			ProductCodeEdit.Text = string.Empty;
			// This runs last, after every field has been reset, with this form as sender and no
			// event arguments.
			ApplyCheckSelection(this, null);
        }

        #endregion

		private void OnBillKeyUp(object sender, KeyEventArgs e)
		{
		}
    }
}
