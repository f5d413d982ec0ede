using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Utilities;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.AddBillForm
{
	public partial class FrmAddDrarelorBillLocalData : BaseForm
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool CheckData()
		{
			if (string.IsNullOrWhiteSpace(this.cmbShop.SelectedItem.ToString()))
			{
				this.lblShopTip.Visible = true;
				this.SBColse.Enabled = true;
				return false;
			}
			this.lblShopTip.Visible = false;

			if (this.rdoPayType1.Checked && this.IsMoneyMissing())
			{
				ShowFieldTip(this.txtMoney, "代收金额必填");
				this.txtMoney.Focus();
				this.SBColse.Enabled = true;
				return false;
			}
			if (this.rdoPayType3.Checked && this.IsMoneyMissing())
			{
				ShowFieldTip(this.txtMoney, "到付金额必填");
				this.txtMoney.Focus();
				this.SBColse.Enabled = true;
				return false;
			}
			if (string.IsNullOrEmpty(this.txtReceiveMan.Text))
			{
				this.txtReceiveMan.Focus();
				ShowFieldTip(this.txtReceiveMan, "收件人姓名必填");
				this.SBColse.Enabled = true;
				return false;
			}
			if (string.IsNullOrEmpty(this.txtReceivePhone.Text))
			{
				this.txtReceivePhone.Focus();
				ShowFieldTip(this.txtReceivePhone, "收件人电话必填");
				this.SBColse.Enabled = true;
				return false;
			}
			if (string.IsNullOrEmpty(this.dgvReceiveArea.Text))
			{
				this.dgvReceiveArea.Focus();
				ShowFieldTip(this.dgvReceiveArea, "收件人省市区必填");
				this.SBColse.Enabled = true;
				return false;
			}
			if (string.IsNullOrEmpty(this.txtReceiveAddress.Text))
			{
				this.txtReceiveAddress.Focus();
				ShowFieldTip(this.txtReceiveAddress, "收件人详细地址必填");
				this.SBColse.Enabled = true;
				return false;
			}
			if (this.rdoPayType1.Checked && string.IsNullOrEmpty(this.txtMoney.Text))
			{
				this.txtMoney.Focus();
				ShowFieldTip(this.txtMoney, "代收金额必填");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!string.IsNullOrEmpty(this.txtReceiveMan.Text) && !ValidateUtil.CheckLength(this.txtReceiveMan.Text, 32, 0))
			{
				this.txtReceiveMan.Focus();
				ShowFieldTip(this.txtReceiveMan, "收件人姓名必长度最大为32位");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!string.IsNullOrEmpty(this.txtReceivePhone.Text) && !ValidateUtil.CheckLength(this.txtReceivePhone.Text, 32, 8))
			{
				this.txtReceivePhone.Focus();
				ShowFieldTip(this.txtReceivePhone, "收件电话必长度最大为32位,最小为8位");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!ValidateUtil.CheckLength(this.dgvReceiveArea.Text, 62, 0))
			{
				this.dgvReceiveArea.Focus();
				ShowFieldTip(this.dgvReceiveArea, "收件区域必长度最大为62位");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!ValidateUtil.CheckLength(this.txtReceiveAddress.Text, 256, 0))
			{
				this.txtReceiveAddress.Focus();
				ShowFieldTip(this.txtReceiveAddress, "收件街道地址必长度最大为256位");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!string.IsNullOrWhiteSpace(this.txtReceiveCompany.Text) && !ValidateUtil.CheckLength(this.txtReceiveCompany.Text, 64, 0))
			{
				this.txtReceiveCompany.Focus();
				ShowFieldTip(this.txtReceiveCompany, "收件公司长度最大为64位");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!string.IsNullOrWhiteSpace(this.btnReceivePostcode.Text) && !ValidateUtil.CheckLength(this.btnReceivePostcode.Text, 32, 0))
			{
				this.btnReceivePostcode.Focus();
				ShowFieldTip(this.btnReceivePostcode, "收件邮政编码长度最大为32位");
				this.SBColse.Enabled = true;
				return false;
			}
			if (!string.IsNullOrWhiteSpace(this.txtRemark.Text) && !ValidateUtil.CheckLength(this.txtRemark.Text, 256, 0))
			{
				this.txtRemark.Focus();
				ShowFieldTip(this.txtRemark, "备注长度最大为256位");
				this.SBColse.Enabled = true;
				return false;
			}
			return true;
		}

		private bool IsMoneyMissing()
		{
			if (string.IsNullOrEmpty(this.txtMoney.Text))
			{
				return true;
			}
			return Convert.ToDecimal(this.txtMoney.Text.Trim()) <= decimal.Zero;
		}

		private static void ShowFieldTip(Control control, string message)
		{
			TooltipHelper.ShowTip(control, message, ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
		}
	}
}
