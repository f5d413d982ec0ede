/*
 * Collects the edited order from the form's text boxes, area combo boxes and goods grid into a
 * DrarelorNewOrderPrintBillEntity and hands it to FrmNewOnlineOrderPrintData.UpdateOrderData.
 * OrderData, the order already loaded into the control, supplies what the form does not edit: bill
 * number type, scheme list, Id and goods pictures. The waybill option handler switches which
 * fields are visible for each option. The text drop-down handlers all forward to one shared
 * GetNameAndSpellingEntity overload. Moving the mouse over a goods row shows that goods' picture,
 * either loaded with GetImageFromNet or decoded from Base64, and Dispose releases dbe before the
 * base disposal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    public partial class OrderDetail : DevExpress.XtraEditors.XtraUserControl
    {
        #region 加载数据
        /// <summary>
        /// 保存详细信息
        /// </summary>
        private void SaveOrderDetail()
        {
            // Every value is copied as text, so quantities, prices and fees are stored exactly as
            // typed or as the grid cell's string form.
            FrmNewOnlineOrderPrintData printData = new FrmNewOnlineOrderPrintData();
            DrarelorNewOrderPrintBillEntity order = new DrarelorNewOrderPrintBillEntity();
            // BillNoType and SchemeUidList have no controls on the form, so they come from
            // OrderData unchanged.
            order.BillNoType = this.OrderData.BillNoType;
            order.SchemeUidList = this.OrderData.SchemeUidList;
            order.CustBillno = this.KaE1d59RU.Text;
            order.FullDestName = this.spRZ2iUUh.Text;
            order.MailNo = this.dbg.Text;
            order.Destroute = this.woojmmUxq.Text;
            order.RecipOrgid = this.dbm.Text;
            order.RecipName = this.dbj.Text;
            // Country, province and district become an empty string when their combo box has no
            // BaseAreaEntity selected. City, street and carrier below are instead left unassigned
            // in that case, keeping whatever the new entity holds by default.
            order.RecipCountry = (this.iBq6MSqqaT.SelectedItem as BaseAreaEntity) == null ? "" : (this.iBq6MSqqaT.SelectedItem as BaseAreaEntity).AreaFullName;
            order.RecipProv = (this.dL76k1IOtr.SelectedItem as BaseAreaEntity) == null ? "" : (this.dL76k1IOtr.SelectedItem as BaseAreaEntity).AreaFullName;
            order.ExtractName = this.Qwx6xNVrhM.Text;
            BaseAreaEntity city = this.FKw65VLwaZ.SelectedItem as BaseAreaEntity;
            if (city != null)
            {
                order.RecipCity = city.AreaFullName;
            }
            order.RecipDistrict = (this.dnx6Y1YWur.SelectedItem as BaseAreaEntity) == null ? "" : (this.dnx6Y1YWur.SelectedItem as BaseAreaEntity).AreaFullName;
            BaseAreaEntity street = this.dbk.SelectedItem as BaseAreaEntity;
            if (street != null)
            {
                order.RecipStreet = street.AreaFullName;
            }
            order.RecipAddr = this.dbl.Text;
            List<DrarelorNewGoodsInfoEntity> goods = new List<DrarelorNewGoodsInfoEntity>();
            // Goods rows are matched to OrderData.GoodInfo by their data source index, so sorting
            // the grid keeps each picture with its goods; a row beyond GoodInfo's count gets none.
            for (int i = 0; i < QvO6rnYRG2.RowCount; i++)
            {
                DrarelorNewGoodsInfoEntity info = new DrarelorNewGoodsInfoEntity();
                System.Data.DataRow dr = QvO6rnYRG2.GetDataRow(i);
                // Cells are read by column name, so the grid's data table must keep these names or
                // the DataRow indexer throws. A DBNull cell becomes an empty string through
                // ToString.
                info.GoodsName = dr["商品简称"].ToString();
                info.GoodsDesciption = dr["商品信息"].ToString();
                info.SkuAttribute = dr["SKU属性"].ToString();
                info.SKU = dr["SKU"].ToString();
                info.Quantity = dr["数量"].ToString();
                info.UnitPrice = dr["单价"].ToString();
                // The picture is not shown in the grid, so it is carried over from the loaded
                // order by data source row index.
                int srcIndex = QvO6rnYRG2.GetDataSourceRowIndex(i);
                info.RefercommodityImage = srcIndex >= 0 && srcIndex < this.OrderData.GoodInfo.Count ? this.OrderData.GoodInfo[srcIndex].RefercommodityImage : null;
                goods.Add(info);
            }
            order.GoodInfo = goods;
            order.TotalPrice = this.ETZHaeRRq.Text;
            order.CollectionFee = this.wmE6N4tw3H.Text;
            // The option is saved as its index text. For example, the second option gives "1", and
            // no selection gives "-1".
            order.IsCollection = this.Exh60gFrRL.SelectedIndex.ToString();
            if (this.OrderData != null)
            {
                order.Id = this.OrderData.Id;
            }
            order.BillType = this.acB6i818Bw.Text;
            // The carrier combo box also holds BaseAreaEntity items, and the selected item's
            // AreaFullName is saved as the carrier.
            BaseAreaEntity carrier = this.LVh6nWKYgh.SelectedItem as BaseAreaEntity;
            if (carrier != null)
            {
                order.Carrier = carrier.AreaFullName;
            }
            order.MailBagCode = this.fp1zBN5pX.Text;
            order.DrarelorComments = this.t0h6UxxlSg.Text;
            order.CustomerComments = this.U086LnFwkU.Text;
            order.RecipMobile = this.oZY62yxVLV.Text;
            order.RecipTel = this.P6URQTNJQ.Text;
            // order.Id is passed again as the second argument, so the record is identified by the
            // Id copied from OrderData.
            printData.UpdateOrderData(order, order.Id);
        }
        #endregion
        private void TxtRName_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the control that raised the event, with the full-name and simple-spelling
            // field names of BaseAreaEntity, to a GetNameAndSpellingEntity overload. Which key was
            // pressed is not used.
            GetNameAndSpellingEntity(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }
        #region 获取详细下单方式
        /// <summary>
        /// 网单下单方式选择
        /// </summary>
        private void SetOrderWaybill(object sender, EventArgs e)
        {
            // Options 0 and 2 show the same fields: the collection fee pair is visible and
            // C1x6quqd1R and dbl are hidden. Option 1 reverses all four.
            if (this.Exh60gFrRL.SelectedIndex == 0)
            {
                // Reassigning the index the control already has leaves the selection as it is.
                this.Exh60gFrRL.SelectedIndex = 0;
                this.n0N6633hsH.Visible = true;
                this.wmE6N4tw3H.Visible = true;
                this.C1x6quqd1R.Visible = false;
                this.dbl.Visible = false;
            }
            else if (this.Exh60gFrRL.SelectedIndex == 1)
            {
                this.Exh60gFrRL.SelectedIndex = 1;
                this.C1x6quqd1R.Visible = true;
                this.dbl.Visible = true;
                this.n0N6633hsH.Visible = false;
                this.wmE6N4tw3H.Visible = false;
            }
            else if (this.Exh60gFrRL.SelectedIndex == 2)
            {
                // Any index other than 0, 1 or 2, such as -1 for no selection, matches no branch
                // and leaves visibility as it was.
                this.Exh60gFrRL.SelectedIndex = 2;
                this.n0N6633hsH.Visible = true;
                this.wmE6N4tw3H.Visible = true;
                this.C1x6quqd1R.Visible = false;
                this.dbl.Visible = false;
            }
        }
        #endregion
        #region 获取文本类型下拉框
        /// <summary>
        /// The twelve ValueChanging handlers are identical. Each passes its ChangingEventArgs and
        /// true to the same GetNameAndSpellingEntity overload, so they behave the same whichever
        /// drop-down they are attached to.
        /// </summary>
        private void GetTextDroplist_ValueChanging(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging2(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging3(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging4(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging5(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging6(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging7(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging8(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging9(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging10(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging11(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        private void GetTextDroplist_ValueChanging12(object sender, ChangingEventArgs e)
        {
            GetNameAndSpellingEntity(e, true);
        }
        #endregion
        #region 明细鼠标移动查看图片
        /// <summary>
        /// 明细鼠标移动查看图片
        /// </summary>
        private void ItemGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // CalcHitInfo maps the cursor position to a row handle. When GetDataRow returns no row
            // for that handle, the shown picture is left unchanged.
            GridHitInfo hitInfo = this.QvO6rnYRG2.CalcHitInfo(e.X, e.Y);
            System.Data.DataRow dr = null;
            int rowindex = hitInfo.RowHandle;
            dr = this.QvO6rnYRG2.GetDataRow(rowindex);
            if (dr != null)
            {
                // Column 6 of the hovered row is compared with each goods item's SkuAttribute, so
                // the picture is found by attribute text rather than by row position. When several
                // items match, the last match's picture stays shown; when none match, the previous
                // picture remains.
                var url = dr[6].ToString();
                foreach (var item in this.OrderData.GoodInfo)
                {
                    if (this.QvO6rnYRG2.RowCount != 0 && hitInfo.InRow && item.SkuAttribute == url)
                    {
                        if (item.RefercommodityImage != null)
                        {
                            try
                            {
                                // Image text containing "http" anywhere is loaded with
                                // GetImageFromNet. All other text is treated as Base64 image data.
                                if (item.RefercommodityImage.Contains("http"))
                                {
                                    this.apY6fsVar9.Image = (item.RefercommodityImage).GetImageFromNet();
                                }
                                else
                                {
                                    this.apY6fsVar9.Image = Base64OperateHelper.ConvertToImage(item.RefercommodityImage);
                                }
                            }
                            catch (Exception)
                            {
                                // A failed download or decode clears the picture, so the exception
                                // does not leave the mouse handler.
                                this.apY6fsVar9.Image = null;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        private void ItemGridView_RowCountChanged(object sender, EventArgs e)
        {
        }
        protected override void Dispose(bool disposing)
        {
            // dbe is disposed only when Dispose is called with disposing true, and before
            // base.Dispose releases the rest of the control.
            if (disposing && this.dbe != null)
            {
                this.dbe.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
