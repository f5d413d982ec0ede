/*
 * Fills the order detail control from one order entity and one shop name. First it unsubscribes
 * the change handlers of the editors and the grid, and later it subscribes them again, so the
 * values set here do not run those handlers. Between those two steps it copies the order's text
 * fields into the editors and turns the type, status and print-status codes into display labels.
 * It then builds a goods table for the grid and loads a picture for the first goods line. The
 * method depends on the OrderData field it assigns, which later code in the control can read.
 */
using System;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    /// <summary>
    /// 订单详情用户控件-只展示不打印
    /// </summary>
    public partial class OrderDetailOnlyDisplay : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 绑定数据到用户控件
        /// </summary>
        public void BindData(DrarelorNewOrderPrintBillEntity OrderData_,string shopName="")
        { 
            // Removing a handler that is not attached does nothing in C#, so the removals here and
            // the matching additions further down keep each handler attached at most once, even
            // when BindData is called many times.
            shopNameEdit.EditValueChanging -= shopNameEdit_EditValueChanging;
            billCodeEdit.EditValueChanging -= billCodeEdit_EditValueChanging;
            orderNumberEdit.EditValueChanging -= orderNumberEdit_EditValueChanging;
            sendManEdit.EditValueChanging -= sendManEdit_EditValueChanging;
            sendPhoneEdit.EditValueChanging -= sendPhoneEdit_EditValueChanging;
            sendMobileEdit.EditValueChanging -= sendMobileEdit_EditValueChanging;
            labelControl18.EditValueChanging -= labelControl18_EditValueChanging;
            sendProvinceEdit.EditValueChanging -= sendProvinceEdit_EditValueChanging;
            sendCityEdit.EditValueChanging -= sendCityEdit_EditValueChanging;
            sendCountyEdit.EditValueChanging -= sendCountyEdit_EditValueChanging;
            remarkEdit.EditValueChanging -= remarkEdit_EditValueChanging;
            sendAddressEdit.EditValueChanging -= sendAddressEdit_EditValueChanging;
            sendPostcodeEdit.EditValueChanging -= sendPostcodeEdit_EditValueChanging;
            sendCompanyEdit.EditValueChanging -= sendCompanyEdit_EditValueChanging;
            receiveManEdit.EditValueChanging -= receiveManEdit_EditValueChanging;
            receivePhoneEdit.EditValueChanging -= receivePhoneEdit_EditValueChanging;
            receiveMobileEdit.EditValueChanging -= receiveMobileEdit_EditValueChanging;
            receiveProvinceEdit.EditValueChanging -= receiveProvinceEdit_EditValueChanging;
            receiveCityEdit.EditValueChanging -= receiveCityEdit_EditValueChanging;
            receiveCountyEdit.EditValueChanging -= receiveCountyEdit_EditValueChanging;
            receiveAddressEdit.EditValueChanging -= receiveAddressEdit_EditValueChanging;
            receivePostcodeEdit.EditValueChanging -= receivePostcodeEdit_EditValueChanging;
            weightEdit.EditValueChanging -= weightEdit_EditValueChanging;
            paymentEdit.EditValueChanging -= paymentEdit_EditValueChanging;
            bigPenEdit.EditValueChanging -= bigPenEdit_EditValueChanging;
            createOnEdit.EditValueChanging -= createOnEdit_EditValueChanging;
            goodsNameEdit.EditValueChanging -= goodsNameEdit_EditValueChanging;
            collectMoneyEdit.EditValueChanging -= collectMoneyEdit_EditValueChanging;
            orderTypeEdit.EditValueChanging -= orderTypeEdit_EditValueChanging;
            toPayMoneyEdit.EditValueChanging -= toPayMoneyEdit_EditValueChanging;
            totalNumberEdit.EditValueChanging -= totalNumberEdit_EditValueChanging;
            receiveCompanyEdit.EditValueChanging -= receiveCompanyEdit_EditValueChanging;
            buyerRemarkEdit.EditValueChanging -= buyerRemarkEdit_EditValueChanging;
            // The grid's ShowingEditor handler is removed with the editor handlers and added back
            // just before the money fields are handled.
            xGridView5.ShowingEditor -= xGridView5_ShowingEditor;

            // Every later read goes through this field, so a null argument throws a
            // NullReferenceException at the first field copy below.
            OrderData = OrderData_;

            // Callers that pass no shop name get the default empty string, which clears any shop
            // name left from an earlier call.
            shopNameEdit.EditValue = shopName;
            billCodeEdit.Text = OrderData.BillCode;
            orderNumberEdit.Text = OrderData.OrderNumber;
            sendManEdit.Text = OrderData.SendMan;
            sendPhoneEdit.Text = OrderData.SendPhone;
            sendMobileEdit.Text = OrderData.SendMobile;
            sendProvinceEdit.Text = OrderData.SendProvince;
            sendCityEdit.Text = OrderData.SendCity;
            remarkEdit.EditValueChanging -= remarkEdit_EditValueChanging;
            // The seller remark wins when it has text; a null or empty seller remark falls back to
            // the buyer remark. The buyer remark is also shown on its own in buyerRemarkEdit.
            if (!string.IsNullOrEmpty(OrderData.SellerRemark))
            {
                remarkEdit.Text = OrderData.SellerRemark;
            }
            else
            {
                remarkEdit.Text = OrderData.BuyerRemark;
            }
            sendCountyEdit.Text = OrderData.SendCounty;
            sendAddressEdit.Text = OrderData.SendAddress;
            sendCompanyEdit.Text = OrderData.SendCompany;
            sendPostcodeEdit.Text = OrderData.SendPostcode;
            receiveManEdit.Text = OrderData.ReceiveMan;
            receivePhoneEdit.Text = OrderData.ReceivePhone;
            receiveMobileEdit.Text = OrderData.ReceiveMobile;
            receiveProvinceEdit.Text = OrderData.ReceiveProvince;
            receiveCityEdit.Text = OrderData.ReceiveCity;
            receiveCountyEdit.Text = OrderData.ReceiveCounty;
            receiveAddressEdit.Text = OrderData.ReceiveAddress;
            receiveCompanyEdit.Text = OrderData.ReceiveCompany;
            receivePostcodeEdit.Text = OrderData.ReceivePostcode;
            goodsNameEdit.Text = OrderData.GoodsName;
            weightEdit.Text = OrderData.Weight;
            totalNumberEdit.Text = OrderData.TotalNumber;
            paymentEdit.Text = OrderData.Payment;
            bigPenEdit.Text = OrderData.BigPen;
            createOnEdit.Text = OrderData.CreateOn;
            buyerRemarkEdit.Text = OrderData.BuyerRemark;
            collectMoneyEdit.Text = OrderData.ToPayMoney;

            // These checks are separate ifs, not else-ifs, so the last match wins. The
            // customer-type test sits between the order-type tests. With OrderType "1" and
            // CustomerType "2" the text ends as 散客, but with OrderType "3" and CustomerType "2" it
            // ends as 到付. If nothing matches, orderTypeEdit keeps whatever text it had before.
            if (OrderData.OrderType == "0")
            {
                orderTypeEdit.Text = "普通";
            }
            if (OrderData.OrderType == "1")
            {
                orderTypeEdit.Text = "代收";
            }
            if (OrderData.CustomerType == "2")
            {
                orderTypeEdit.Text = "散客";
            }
            if (OrderData.OrderType == "3")
            {
                orderTypeEdit.Text = "到付";
            }
            if (OrderData.OrderType == "4")
            {
                orderTypeEdit.Text = "优鲜送";
            }

            // The handlers are added back only after all the field values above are written. The
            // two money editors and labelControl18 are added back later, each after its own value
            // is set.
            sendAddressEdit.EditValueChanging += sendAddressEdit_EditValueChanging;
            sendPostcodeEdit.EditValueChanging += sendPostcodeEdit_EditValueChanging;
            sendCompanyEdit.EditValueChanging += sendCompanyEdit_EditValueChanging;
            receiveManEdit.EditValueChanging += receiveManEdit_EditValueChanging;
            receivePhoneEdit.EditValueChanging += receivePhoneEdit_EditValueChanging;
            receiveMobileEdit.EditValueChanging += receiveMobileEdit_EditValueChanging;
            receiveProvinceEdit.EditValueChanging += receiveProvinceEdit_EditValueChanging;
            receiveCityEdit.EditValueChanging += receiveCityEdit_EditValueChanging;
            receiveCountyEdit.EditValueChanging += receiveCountyEdit_EditValueChanging;
            receiveAddressEdit.EditValueChanging += receiveAddressEdit_EditValueChanging;
            receivePostcodeEdit.EditValueChanging += receivePostcodeEdit_EditValueChanging;
            weightEdit.EditValueChanging += weightEdit_EditValueChanging;
            paymentEdit.EditValueChanging += paymentEdit_EditValueChanging;
            bigPenEdit.EditValueChanging += bigPenEdit_EditValueChanging;
            createOnEdit.EditValueChanging += createOnEdit_EditValueChanging;
            goodsNameEdit.EditValueChanging += goodsNameEdit_EditValueChanging;
            orderTypeEdit.EditValueChanging += orderTypeEdit_EditValueChanging;
            remarkEdit.EditValueChanging += remarkEdit_EditValueChanging;
            buyerRemarkEdit.EditValueChanging += buyerRemarkEdit_EditValueChanging;
            shopNameEdit.EditValueChanging += shopNameEdit_EditValueChanging;
            billCodeEdit.EditValueChanging += billCodeEdit_EditValueChanging;
            orderNumberEdit.EditValueChanging += orderNumberEdit_EditValueChanging;
            sendManEdit.EditValueChanging += sendManEdit_EditValueChanging;
            sendPhoneEdit.EditValueChanging += sendPhoneEdit_EditValueChanging;
            sendMobileEdit.EditValueChanging += sendMobileEdit_EditValueChanging;
            sendProvinceEdit.EditValueChanging += sendProvinceEdit_EditValueChanging;
            sendCityEdit.EditValueChanging += sendCityEdit_EditValueChanging;
            sendCountyEdit.EditValueChanging += sendCountyEdit_EditValueChanging;
            totalNumberEdit.EditValueChanging += totalNumberEdit_EditValueChanging;
            receiveCompanyEdit.EditValueChanging += receiveCompanyEdit_EditValueChanging;
            xGridView5.ShowingEditor += xGridView5_ShowingEditor;

            // All four money controls are made visible first, so that hiding from an earlier call
            // does not carry over. After that, OrderType "0" and CustomerType "2" each hide the
            // collect-money pair, and OrderType "1" hides the to-pay pair. For example, OrderType
            // "1" with CustomerType "2" hides both pairs.
            collectMoneyLabel.Visible = true;
            collectMoneyEdit.Visible = true;
            toPayMoneyLabel.Visible = true;
            toPayMoneyEdit.Visible = true;
            if (OrderData.OrderType == "0")
            {
                collectMoneyLabel.Visible = false;
                collectMoneyEdit.Visible = false;
            }
            if (OrderData.OrderType == "1")
            {
                toPayMoneyLabel.Visible = false;
                toPayMoneyEdit.Visible = false;
            }
            if (OrderData.CustomerType == "2")
            {
                collectMoneyLabel.Visible = false;
                collectMoneyEdit.Visible = false;
            }
            // These assignments run after the order-type text is set and before the two money
            // handlers are added back, so a hidden editor still holds the order's value.
            collectMoneyEdit.Text = OrderData.CollectMoney;
            toPayMoneyEdit.Text = OrderData.ToPayMoney;
            collectMoneyEdit.EditValueChanging += collectMoneyEdit_EditValueChanging;
            toPayMoneyEdit.EditValueChanging += toPayMoneyEdit_EditValueChanging;

            // An unknown STATUS code matches no case, and labelControl18 keeps its earlier text.
            // The same is true for PRINTSTATUS and labelControl19 below.
            switch (OrderData.STATUS)
            {
                case "1":
                    labelControl18.Text = "待付款";
                    break;
                case "2":
                    labelControl18.Text = "已付款";
                    break;
                case "3":
                    labelControl18.Text = "已发货";
                    break;
                case "4":
                    labelControl18.Text = "已收货";
                    break;
                case "5":
                    labelControl18.Text = "订单完成";
                    break;
                case "6":
                    labelControl18.Text = "订单关闭";
                    break;
                case "99":
                    labelControl18.Text = "其他,";
                    break;
            }
            switch (OrderData.PRINTSTATUS)
            {
                case "0":
                    labelControl19.Text = "全部";
                    break;
                case "1":
                    labelControl19.Text = "未打印";
                    break;
                case "2":
                    labelControl19.Text = "待打印";
                    break;
                case "3":
                    labelControl19.Text = "已打印";
                    break;
            }
            // The modified time is shown exactly as the entity stores it, with no parsing or
            // formatting.
            lastModifiedLabel.Text = OrderData.ModifiedOn;
            labelControl18.EditValueChanging += labelControl18_EditValueChanging;

            // The table is built fresh on each call, so rows from an earlier order are never mixed
            // in. DataColumn's default type is string, so every column holds strings even where no
            // type is given.
            DataTable dt = new DataTable();

            dt.Columns.Add("商品信息", typeof(string));
            dt.Columns.Add("商品简称");
            dt.Columns.Add("SKU");
            dt.Columns.Add("SKU属性");
            dt.Columns.Add("数量");
            dt.Columns.Add("单价");
            // The column order sets the indexes. ID is added seventh, which gives it index 6, and
            // the last line of the method uses that index.
            dt.Columns.Add("ID");
     
            // A null goods list leaves the table with its columns but no rows. The grid is still
            // bound, so the column setup at the end has columns to work on.
            if (OrderData.GoodInfo != null)
            {
                foreach (DrarelorNewGoodsInfoEntity item in OrderData.GoodInfo)
                {
                    // Each goods item becomes one row. The item's title goes into the SKU属性
                    // column, outerId into SKU, numIid into the hidden ID column, and 商品简称 is
                    // always empty.
                    DataRow dr = dt.NewRow();
                    dr["商品信息"] = Convert.ToString(item.picUrl);
                    dr["数量"] =Convert.ToString(item.quantity);
                    dr["单价"] = Convert.ToString(item.price);
                    dr["SKU属性"] = Convert.ToString(item.title);
                    dr["SKU"] = Convert.ToString(item.outerId);
                    dr["商品简称"] = "";
                    dr["ID"] = Convert.ToString(item.numIid); 
                    dt.Rows.Add(dr);
                }
            }

            // Only the first goods item's picture is loaded. When the list is empty or that item's
            // picUrl is null, pictureEdit1 keeps the image from an earlier call.
            if (OrderData.GoodInfo != null && OrderData.GoodInfo.Count != 0)
            {
                var pro = OrderData.GoodInfo[0].picUrl;

                if (pro != null)
                {
                    try
                    {
                        //是否iis中图片地址
                        bool isIis = pro.ToString().StartsWith("http");
                        if (isIis)
                        {
                            pictureEdit1.Image = ImageExtensions.GetImageFromNet(OrderData.GoodInfo[0].picUrl);
                        }
                        else
                        {
                            // Any exception from either loader, such as a missing file or a failed
                            // download, is caught below and leaves the picture box empty instead
                            // of stopping the binding.
                            pictureEdit1.Image = ImageExtensions.GetImageFromFile(OrderData.GoodInfo[0].picUrl);
                        }
                    }
                    catch (Exception)
                    {
                        //加载图片失败
                        pictureEdit1.Image = null;
                    }
                }
            }

            xGridView5.Appearance.HeaderPanel.Font = new Font("Tahoma", 9f);
            xGridView5.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            // The widths below look up grid columns by the DataTable column names, so they need
            // the grid to have a column with each name once it is bound.
            xGridView5.GridControl.DataSource = dt;
            xGridView5.OptionsView.ShowFooter = false;//取消显示Footer页脚
            xGridView5.Columns["商品信息"].Width = 100;
            xGridView5.Columns["商品简称"].Width = 100;
            xGridView5.Columns["SKU"].Width = 100;
            xGridView5.Columns["SKU属性"].Width = 100;
            xGridView5.Columns["数量"].Width = 100;
            xGridView5.Columns["单价"].Width = 100;
            xGridView5.Columns["ID"].Width = 100;
            // Index 6 is the ID column from the column order above, as long as the grid's columns
            // follow the table's order. ID stays in the data source but is hidden from view.
            xGridView5.Columns[6].Visible = false;
        }
    }
}
