/*
 * Fills the order detail control from a print-bill entity. Header fields and a print-status label
 * come first, then control enablement is set in stages. The later stages are EditType, then the
 * pay-type setup, then the final isPrint lock, and each can override the one before. Sender and
 * recipient boxes are filled from the stored OrderData. The goods list is copied into a
 * string-typed DataTable bound to the grid, and the first item's picture is loaded. Each call
 * resets visibility and enablement before applying the new order, so leftovers from the previous
 * bind do not persist.
 */
using DevExpress.XtraGrid.Columns;
using System;
using DotNet.Business;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using DRARELOR.KDGJPrint.Utilities;
using DevExpress.XtraGrid.Views.Layout;
using DRARELOR.KDGJPrint.Model;
using DevExpress.Utils;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    public partial class OrderDetail : DevExpress.XtraEditors.XtraUserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BindData(DrarelorNewOrderPrintBillEntity OrderData_, string shopName = "")
        {
            this.txt_OrderId.Text = OrderData_.OrderCode;
            this.txt_CustomerID.Text = OrderData_.CustomerID;
            this.txt_Company.Text = OrderData_.Company;
            this.txt_PrintedDate.Text = OrderData_.PrintedDate;
            // Shows VipName and ShopName joined by one space; if both are empty the box holds just
            // the space.
            this.txt_VipName.Text = OrderData_.VipName + " " + OrderData_.ShopName;
            this.txt_MongoCode.Text = OrderData_.MongoCode;
            // Status "1", "2" and "3" map to not printed, pending print and printed; any other
            // value, null included, leaves the label empty.
            string text = "";
            if (OrderData_.PrintStatus == "1")
            {
                text = "未打印";
            }
            if (OrderData_.PrintStatus == "2")
            {
                text = "待打印";
            }
            if (OrderData_.PrintStatus == "3")
            {
                text = "已打印";
            }
            this.txt_Printed.Text = text;
            this.txt_SendCity.Text = "上海";
            // The count is followed by a space and the unit character, so ServiceTimes 3 gives "3
            // 次".
            this.txtServiceTimes.Text = $"{OrderData_.ServiceTimes} 次";
            this.txtRemarks.Text = OrderData_.Remarks;

            // Every editable box starts enabled so that the EditType and isPrint blocks below only
            // have to switch off what they restrict.
            this.txt_SenderPhone.Enabled = true;
            this.txt_SenderCompany.Enabled = true;
            this.txt_SenderPostcode.Enabled = true;
            this.txt_SenderAddress.Enabled = true;
            this.txt_SenderInfo.Enabled = true;
            this.txt_ReceiverPhone.Enabled = true;
            this.txt_ReceiverCompany.Enabled = true;
            this.txt_ReceiverAddress.Enabled = true;
            this.txt_ReceiverInfo.Enabled = true;
            this.txt_ReceiverPostcode.Enabled = true;
            this.txt_Weight.Enabled = true;
            this.txt_BuyerMessage.Enabled = true;
            this.txt_RecipientName.Enabled = true;
            this.txt_RecipientMobile.Enabled = true;
            this.txt_SenderArea.Enabled = true;
            this.txt_ReceiverArea.Enabled = true;
            this.txt_SenderName.Enabled = true;
            this.txt_SenderMobile.Enabled = true;
            this.txt_CollectMoney.Enabled = true;
            this.txt_Money.Enabled = true;
            this.txt_InsuranceValue.Enabled = true;
            this.grid_Goods.Enabled = true;
            // The goods grid is read-only unless EditType is "2", which is the only branch that
            // makes it editable.
            this.gridView_Goods.OptionsBehavior.Editable = false;

            this.OrderData = OrderData_;
            // The modify button is hidden for OrderSource "1", and the isPrint lock at the end
            // also hides it.
            this.btn_Modify.Visible = OrderData.OrderSource != "1";
            // Runs after OrderData is stored and before the area boxes get their Text from the
            // order further down.
            this.BindAreaInfo(this.txt_SenderArea, this.txt_ReceiverArea);
            this.txt_SenderInfo.Text = this.txt_SenderName.Text + "-" + this.txt_SenderMobile.Text;
            this.txt_ReceiverInfo.Text = this.txt_RecipientName.Text + "-" + this.txt_RecipientMobile.Text;

            // EditType "1" locks the receiver-side boxes and the weight and buyer message while
            // leaving sender fields open. Any value other than "1" or "2" keeps everything enabled
            // but the grid read-only.
            if (OrderData.EditType == "1")
            {
                this.rg_PayType.Enabled = true;
                this.txt_ReceiverPhone.Enabled = false;
                this.txt_ReceiverCompany.Enabled = false;
                this.txt_ReceiverAddress.Enabled = false;
                this.txt_ReceiverInfo.Enabled = false;
                this.txt_ReceiverPostcode.Enabled = false;
                this.txt_Weight.Enabled = false;
                this.txt_BuyerMessage.Enabled = false;
                this.txt_RecipientName.Enabled = false;
                this.txt_RecipientMobile.Enabled = false;
            }
            else if (OrderData.EditType == "2")
            {
                this.txt_SenderPhone.Enabled = true;
                this.txt_SenderCompany.Enabled = true;
                this.txt_SenderPostcode.Enabled = true;
                this.txt_SenderAddress.Enabled = true;
                this.txt_SenderInfo.Enabled = true;
                this.txt_ReceiverPhone.Enabled = true;
                this.txt_ReceiverCompany.Enabled = true;
                this.txt_ReceiverAddress.Enabled = true;
                this.txt_ReceiverInfo.Enabled = true;
                this.txt_ReceiverPostcode.Enabled = true;
                this.txt_Weight.Enabled = true;
                this.txt_BuyerMessage.Enabled = true;
                this.txt_RecipientName.Enabled = true;
                this.txt_RecipientMobile.Enabled = true;
                this.txt_SenderArea.Enabled = true;
                this.txt_ReceiverArea.Enabled = true;
                this.txt_SenderName.Enabled = true;
                this.txt_SenderMobile.Enabled = true;
                this.txt_CollectMoney.Enabled = true;
                this.txt_Money.Enabled = true;
                this.txt_InsuranceValue.Enabled = true;
                this.gridView_Goods.OptionsBehavior.Editable = true;
            }

            this.txt_SenderPhone.Text = OrderData.SenderPhone;
            this.txt_SenderCompany.Text = OrderData.SenderCompany;
            this.txt_SenderPostcode.Text = OrderData.SenderPostcode;
            this.txt_SenderAddress.Text = OrderData.SenderAddress;
            this.txt_SenderInfo.Text = OrderData.SenderInfo;
            this.txt_ReceiverPhone.Text = OrderData.RecipientPhone;
            this.txt_ReceiverCompany.Text = OrderData.RecipientCompany;
            this.txt_ReceiverAddress.Text = OrderData.RecipientAddress;
            this.txt_ReceiverPostcode.Text = OrderData.RecipientPostcode;
            this.txt_ReceiverInfo.Text = OrderData.ReceiverInfo;
            this.txt_CollectMoney.Text = OrderData.CollectMoney;
            this.txt_Money.Text = OrderData.ToPayMoney;
            this.txt_InsuranceValue.Text = OrderData.InsuranceValue;
            this.txt_SenderArea.Text = OrderData.SenderArea;
            this.txt_ReceiverArea.Text = OrderData.RecipientArea;
            this.txt_SenderName.Text = OrderData.SenderName;
            this.txt_SenderMobile.Text = OrderData.SenderMobile;
            this.txt_VolumeWeight.Text = OrderData.VolumeWeight;
            this.txt_Weight.Text = OrderData.Weight;
            this.txt_BuyerMessage.Text = OrderData.BuyerMessage;
            this.txt_RecipientName.Text = OrderData.Recipient;
            this.txt_RecipientMobile.Text = OrderData.RecipientMobile;

            // Both money rows are made visible again on each bind, so a pay type that hid them
            // last time does not keep them hidden.
            this.lbl_CollectMoney.Visible = true;
            this.txt_CollectMoney.Visible = true;
            this.lbl_Money.Visible = true;
            this.txt_Money.Visible = true;

            // Each handled PayType code selects the radio item with the same index. An unhandled
            // code such as "2" leaves the selection and the money label as they were, with both
            // rows visible.
            if (OrderData.PayType == "0")
            {
                this.rg_PayType.SelectedIndex = 0;
                this.lbl_Money.Visible = false;
                this.txt_Money.Visible = false;
            }
            else if (OrderData.PayType == "1")
            {
                this.rg_PayType.SelectedIndex = 1;
                this.lbl_Money.Text = "代收金额";
                // The box keeps CollectMoney under the collect-on-delivery label.
                this.txt_Money.Text = OrderData.CollectMoney;
            }
            else if (OrderData.PayType == "3")
            {
                this.rg_PayType.SelectedIndex = 3;
                this.lbl_Money.Text = "到付金额";
                this.txt_Money.Text = OrderData.ToPayMoney;
            }
            else if (OrderData.PayType == "4")
            {
                this.rg_PayType.SelectedIndex = 4;
                this.lbl_Money.Visible = false;
                this.txt_Money.Visible = false;
            }
            // The radio group is disabled whatever EditType is, so the enabling done for EditType
            // "1" does not last past this point.
            this.rg_PayType.Enabled = false;
            this.txt_CollectMoney.Text = OrderData.CollectMoney;
            // This re-derives the money box after the branches. PayType "1" shows CollectMoney,
            // and every other value, including "0" and "4" where the box is hidden, gets
            // ToPayMoney.
            this.txt_Money.Text = OrderData.PayType == "1" ? OrderData.CollectMoney : OrderData.ToPayMoney;
            this.txt_InsuranceValue.Text = OrderData.InsuranceValue;

            // All seven columns are strings, so quantity and price are shown as given and not
            // formatted as numbers. The add order also fixes ID as index 6, which the grid setup
            // below relies on.
            DataTable dt = new DataTable();
            dt.Columns.Add("商品信息", typeof(string));
            dt.Columns.Add("商品简称", typeof(string));
            dt.Columns.Add("SKU", typeof(string));
            dt.Columns.Add("SKU属性", typeof(string));
            dt.Columns.Add("数量", typeof(string));
            dt.Columns.Add("单价", typeof(string));
            dt.Columns.Add("ID", typeof(string));

            // With a null goods list the table still has its columns, so the grid binds and the
            // column lookups below still find them.
            if (OrderData.GoodInfo != null)
            {
                foreach (DrarelorNewGoodsInfoEntity current in OrderData.GoodInfo)
                {
                    DataRow dataRow = dt.NewRow();
                    dataRow["商品信息"] = current.GoodsName;
                    // The short-name column is always blank because nothing in the goods entity is
                    // copied into it.
                    dataRow["商品简称"] = "";
                    dataRow["SKU"] = current.SKU;
                    dataRow["SKU属性"] = current.GoodProperty;
                    dataRow["数量"] = current.Quantity;
                    dataRow["单价"] = current.Price;
                    dataRow["ID"] = current.ID;
                    dt.Rows.Add(dataRow);
                }
            }

            // Only the first item's picture is shown. When there is no picture, or it cannot be
            // loaded, the picture box is left empty.
            Image oldImage = this.pic_Goods.Image;
            // The box is cleared before loading, so a failed or skipped load ends with no picture
            // rather than the previous order's one.
            this.pic_Goods.Image = null;
            if (OrderData.GoodInfo != null && OrderData.GoodInfo.Count != 0 && OrderData.GoodInfo[0].PicPath != null)
            {
                try
                {
                    // The "http" prefix test also matches "https" addresses; anything else is
                    // treated as a local file path.
                    if (OrderData.GoodInfo[0].PicPath.StartsWith("http"))
                    {
                        this.pic_Goods.Image = ImageExtensions.GetImageFromNet(OrderData.GoodInfo[0].PicPath);
                    }
                    else
                    {
                        // Image.FromFile keeps the file open until the image is disposed, which
                        // happens on the next bind through the oldImage disposal.
                        this.pic_Goods.Image = Image.FromFile(OrderData.GoodInfo[0].PicPath);
                    }
                }
                catch (Exception)
                {
                }
            }
            // The previous image is disposed only after the box holds a new image or null, so the
            // box never refers to a disposed image.
            if (oldImage != null)
            {
                oldImage.Dispose();
            }

            this.gridView_Goods.Appearance.Row.Font = new Font("Tahoma", 9f);
            this.gridView_Goods.Appearance.Row.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridView_Goods.OptionsView.ShowIndicator = false;
            // The column lookups that follow depend on the grid holding columns named after the
            // table's columns once the DataSource is set.
            this.grid_Goods.DataSource = dt;
            this.gridView_Goods.OptionsView.ShowGroupPanel = false;
            this.gridView_Goods.Columns["商品信息"].Width = 100;
            this.gridView_Goods.Columns["商品简称"].Width = 100;
            this.gridView_Goods.Columns["SKU"].Width = 100;
            this.gridView_Goods.Columns["SKU属性"].Width = 100;
            this.gridView_Goods.Columns["数量"].Width = 100;
            this.gridView_Goods.Columns["单价"].Width = 100;
            this.gridView_Goods.Columns["ID"].Width = 100;
            // Index 6 is the ID column given the add order above. It is hidden from view but stays
            // in each row's data.
            this.gridView_Goods.Columns[6].Visible = false;

            // The isPrint lock runs last, so it overrides the EditType choices and disables every
            // box, the grid and the modify button. It does not touch the grid's Editable option or
            // the radio group, which is already disabled.
            if (this.isPrint == 1)
            {
                this.txt_SenderPhone.Enabled = false;
                this.txt_SenderCompany.Enabled = false;
                this.txt_SenderPostcode.Enabled = false;
                this.txt_SenderAddress.Enabled = false;
                this.txt_SenderInfo.Enabled = false;
                this.txt_ReceiverPhone.Enabled = false;
                this.txt_ReceiverCompany.Enabled = false;
                this.txt_ReceiverAddress.Enabled = false;
                this.txt_ReceiverInfo.Enabled = false;
                this.txt_ReceiverPostcode.Enabled = false;
                this.txt_Weight.Enabled = false;
                this.txt_BuyerMessage.Enabled = false;
                this.txt_RecipientName.Enabled = false;
                this.txt_RecipientMobile.Enabled = false;
                this.txt_SenderArea.Enabled = false;
                this.txt_ReceiverArea.Enabled = false;
                this.txt_SenderName.Enabled = false;
                this.txt_SenderMobile.Enabled = false;
                this.txt_CollectMoney.Enabled = false;
                this.txt_Money.Enabled = false;
                this.txt_InsuranceValue.Enabled = false;
                this.btn_Modify.Visible = false;
                this.grid_Goods.Enabled = false;
            }
        }
    }
}
