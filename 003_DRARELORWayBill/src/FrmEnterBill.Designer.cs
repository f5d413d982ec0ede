using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : BaseForm
    {
        private static readonly Font FocusedRowFont = new Font("宋体", 9f, FontStyle.Bold);

        private void OnDetailRowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (!FeatureFlags.FeatureFlags.IsEnabled(812))
            {
                return;
            }
            this.BillGridView.Appearance.OddRow.BackColor = Color.White;
            this.BillGridView.OptionsView.EnableAppearanceOddRow = true;
            this.BillGridView.Appearance.EvenRow.BackColor = Color.FromArgb(255, 250, 205);
            this.BillGridView.OptionsView.EnableAppearanceEvenRow = true;
            if (e.RowHandle == this.BillGridView.FocusedRowHandle)
            {
                e.Appearance.Font = FocusedRowFont;
            }
            if (e.Column.FieldName != "ORDER_TYPE")
            {
                return;
            }
            string orderType = this.BillGridView.GetDataRow(e.RowHandle)[e.Column.FieldName].ToString().Trim();
            if (string.IsNullOrEmpty(orderType))
            {
                return;
            }
            if (orderType == "1")
            {
                e.Appearance.ForeColor = Color.Black;
            }
            else if (orderType == "2")
            {
                e.Appearance.ForeColor = Color.Red;
            }
        }

        private void OnToolTipActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (FeatureFlags.FeatureFlags.IsEnabled(816))
            {
                return;
            }
            if (e.SelectedControl != this.BillGridView.GridControl)
            {
                return;
            }
            ToolTipControlInfo info = null;
            GridView view = this.BillGridView.GridControl.GetViewAt(e.ControlMousePosition) as GridView;
            if (view == null)
            {
                return;
            }
            GridHitInfo hitInfo = view.CalcHitInfo(e.ControlMousePosition);
            if (hitInfo.HitTest == GridHitTest.RowIndicator)
            {
                object infoObject = hitInfo.HitTest.ToString() + hitInfo.RowHandle.ToString(CultureInfo.InvariantCulture);
                StringBuilder text = new StringBuilder();
                text.AppendLine("行数据基本信息：");
                foreach (GridColumn column in view.Columns)
                {
                    if (!column.Visible)
                    {
                        continue;
                    }
                    if (column.Caption == "选择")
                    {
                        continue;
                    }
                    if (column.FieldName == "Check")
                    {
                        continue;
                    }
                    string cellText = view.GetRowCellDisplayText(hitInfo.RowHandle, column.FieldName);
                    if (cellText == "Checked")
                    {
                        text.AppendFormat("  {0}：{1}\r\n", column.ToolTip, "√");
                    }
                    else if (cellText == "Unchecked")
                    {
                        text.AppendFormat("  {0}：{1}\r\n", column.ToolTip, "×");
                    }
                    else
                    {
                        text.AppendFormat("  {0}：{1}\r\n", column.Caption, cellText);
                    }
                }
                info = new ToolTipControlInfo(infoObject, text.ToString());
            }
            if (info != null)
            {
                e.Info = info;
            }
        }

        private void ValidateReceiverArea(object sender, EventArgs e)
        {
            if (!FeatureFlags.FeatureFlags.IsEnabled(820))
            {
                return;
            }
            if (!this.SaveBarButton.Enabled)
            {
                return;
            }
            this.DetailsGroup.Enabled = true;
            if (this.BillCodeEdit.Tag != null)
            {
                return;
            }
            if (this.ReceiverAreaLookUp.Text.Trim().Length == 0)
            {
                return;
            }
            string[] senderArea = this.SenderAreaLookUp.Text.Split(new char[] { '-' });
            if (senderArea.Length != 3)
            {
                ShowMessage("发件区域填写不正确，请重新填写", AppMessage.MSG0000);
                this.SenderAreaLookUp.Focus();
                return;
            }
            string[] receiverArea = this.ReceiverAreaLookUp.Text.Split(new char[] { '-' });
            if (receiverArea.Length != 3)
            {
                ShowMessage("收件区域填写不正确，请重新填写", AppMessage.MSG0000);
                this.ReceiverAreaLookUp.Focus();
                return;
            }
            string message = string.Empty;
            if (this.GoodsPaymentText.Tag != null
                && !string.IsNullOrEmpty(this.GoodsPaymentText.Tag.ToString())
                && this.GoodsPaymentText.Tag.ToString() == "COD")
            {
                message = "此单为淘宝/拍拍COD订单，代收金额不可以修改";
                WinFormUtil.TooltipHelper.ShowTip(this.ReceiverAreaLookUp, null, message, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 5000, true, ToolTipIconType.None, null, 0);
                return;
            }
            string billCode = this.BillCodeEdit.Text.Trim();
            if ((IsElectronicBill(billCode) && IsElectronicBillInternal(billCode)) || IsOnlineMallBillCode(billCode))
            {
                this.GoodsPaymentText.Enabled = true;
                this.GoodsPaymentText.Tag = 10000;
                this.GoodsPaymentText.Text = string.Empty;
                this.ToPaymentEdit.Enabled = false;
                this.ToPaymentEdit.Text = string.Empty;
                this.ToPaymentEdit.Enabled = true;
                this.ToPaymentEdit.Tag = 5000;
                message += string.Format("电子面单代收货款最小为{0}元，最大{1}元<br><br>电子面单到付最大为5000元<br><br>", BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment);
                WinFormUtil.TooltipHelper.ShowTip(this.ReceiverAreaLookUp, null, message, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 5000, true, ToolTipIconType.None, null, 0);
                return;
            }

            message += "运单号不符合电子面单规则，无需填写到付或代收<br><br>";
            this.ToPaymentEdit.Text = string.Empty;
            this.ToPaymentEdit.Enabled = false;
            this.GoodsPaymentText.Text = string.Empty;
            this.GoodsPaymentText.Enabled = false;

            if (IsGoodsPaymentBill(billCode) || (IsElectronicBill(billCode) && IsElectronicBillInternal(billCode)) || IsOnlineMallBillCode(billCode))
            {
                if (this.DetailsGroup.Enabled)
                {
                    this.DetailsGroup.Enabled = false;
                    this.AgreeCheckEdit.Checked = true;
                }
                decimal goodsPaymentLimit = default(decimal);
                if (CommonValidate.CheckProvinceToProvinceGoodsPayMent(senderArea[0], receiverArea[0], receiverArea[1], receiverArea[2], ref goodsPaymentLimit))
                {
                    message += string.Format("收件区域支持代收货款，最大值为{0}元<br><br>", goodsPaymentLimit);
                    this.GoodsPaymentText.Enabled = true;
                    this.GoodsPaymentText.Tag = goodsPaymentLimit;
                    this.ToPaymentEdit.Enabled = false;
                    this.ToPaymentEdit.Text = string.Empty;
                }
                else
                {
                    message += "收件区域不支持代收货款<br><br>";
                    this.GoodsPaymentText.Text = string.Empty;
                    this.GoodsPaymentText.Enabled = false;
                    this.GoodsPaymentText.Tag = null;
                }
            }
            else
            {
                message += "运单号不符合代收单号规则，无需填写代收金额<br><br>";
                this.GoodsPaymentText.Text = string.Empty;
                this.GoodsPaymentText.Enabled = false;
            }

            if (IsFreightCollectBillCode(billCode) || (IsElectronicBill(billCode) && IsElectronicBillInternal(billCode)) || IsOnlineMallBillCode(billCode))
            {
                if (this.DetailsGroup.Enabled)
                {
                    this.DetailsGroup.Enabled = false;
                    this.AgreeCheckEdit.Checked = true;
                }
                decimal freightCollectLimit = default(decimal);
                if (BillHelper.IsOpenToPayment(receiverArea[0], receiverArea[1], receiverArea[2], ref freightCollectLimit))
                {
                    message += string.Format("收件区域支持到付款，最大值为{0}元<br><br>", freightCollectLimit);
                    this.ToPaymentEdit.Enabled = true;
                    this.ToPaymentEdit.Tag = freightCollectLimit;
                    this.GoodsPaymentText.Enabled = false;
                    this.GoodsPaymentText.Text = string.Empty;
                }
                else
                {
                    this.ToPaymentEdit.Text = string.Empty;
                    this.ToPaymentEdit.Enabled = false;
                }
            }
            else
            {
                message += "运单号不符合到付款单号规则，无需填写到付款<br><br>";
                this.ToPaymentEdit.Text = string.Empty;
                this.ToPaymentEdit.Enabled = false;
            }

            decimal storeLimit = default(decimal);
            if (CommonValidate.IsStoreBillCode(billCode, ref storeLimit))
            {
                if (this.DetailsGroup.Enabled)
                {
                    this.DetailsGroup.Enabled = false;
                    this.AgreeCheckEdit.Checked = true;
                }
                this.StorePriceEdit.Enabled = true;
                this.StorePriceEdit.Tag = storeLimit;
                this.StorePriceEdit.Text = string.Empty;
            }
            else
            {
                this.StorePriceEdit.Enabled = false;
                this.StorePriceEdit.Text = string.Empty;
            }
            WinFormUtil.TooltipHelper.ShowTip(this.ReceiverAreaLookUp, null, message, ToolTipLocation.RightCenter, ToolTipType.SuperTip, 5000, true, ToolTipIconType.None, null, 0);
        }

        private void ValidateSenderArea(object sender, EventArgs e)
        {
            if (!this.SaveBarButton.Enabled)
            {
                return;
            }
            if (this.SenderAreaLookUp.Text.Trim().Length == 0)
            {
                return;
            }
            if (this.SenderAreaLookUp.Text.Split(new char[] { '-' }).Length == 3)
            {
                return;
            }
            ShowMessage("寄件区域填写不正确，请重新填写", AppMessage.MSG0000);
            this.SenderAreaLookUp.Focus();
        }
    }
}
