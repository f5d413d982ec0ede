/*
 * Code behind a bill-printing grid, covering its right-click menus, row and header painting,
 * product-type display and the bill-grouping pass run at load. A right-click on a sender or
 * receiver address cell opens one of four menus, chosen by the row's address-resolution flag. Each
 * menu's Opening handler fills item captions from cached customer or sender data, with a short
 * prefix in front of the value. Each click handler cuts that prefix off the caption and writes the
 * rest into one field of the focused row. Shared data comes from cachePool, keyed by fixed names
 * or by the current user's id.
 */
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Drawing.Printing;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJModel;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Business;
using DotNet.Business;
using DRARELOR.KDGJUtil;
using Newtonsoft.Json;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmLocalPrintData : BaseForm
    {
        private void gridView1_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
            // The hit info tells which column and part of the grid the right-click landed on.
            GridHitInfo hitInfo = e.HitInfo;
            // A click outside any column, such as on empty space, gives a null Column, and reading
            // FieldName below would throw.
            if (hitInfo.Column == null)
                return;
            // The menu only appears when the click is on a cell inside a data row, not on the
            // column header.
            if (hitInfo.Column.FieldName == "SendAddress" && hitInfo.InRow && hitInfo.InRowCell)
            {
                // The flag is read from the focused row, not from the hit row, and
                // Convert.ToBoolean treats a null value as false. True opens menu 2 for sender
                // cells and menu 4 for receiver cells; false opens menu 1 or menu 3.
                if (Convert.ToBoolean(this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, this.chkAddressResolution)))
                {
                    this.skuiContextMenuStrip2.Show(MousePosition);
                }
                else
                {
                    this.skuiContextMenuStrip1.Show(MousePosition);
                }
            }
            if (hitInfo.Column.FieldName == "ReceiveAddress" && hitInfo.InRow && hitInfo.InRowCell)
            {
                if (Convert.ToBoolean(this.gridView1.GetRowCellValue(this.gridView1.FocusedRowHandle, this.chkAddressResolution)))
                {
                    this.skuiContextMenuStrip4.Show(MousePosition);
                }
                else
                {
                    this.skuiContextMenuStrip3.Show(MousePosition);
                }
            }
        }

        /// <summary>
        /// 托运人
        /// </summary>
        private void sendPersonToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The caption has the form "寄: X". Substring(2) leaves " X" and Trim leaves "X", so
            // for "寄: Li" the cell gets "Li".
            this.gridView1.SetFocusedRowCellValue("SendPerson",
                                                  this.sendPersonToolStripMenuItem1.Text.Substring(2).Trim());

        }

        /// <summary>
        /// 收件人
        /// </summary>
        private void receivePersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This item drops four leading characters rather than two before trimming, so the
            // caption must start with at least four characters or Substring throws.
            this.gridView1.SetFocusedRowCellValue("ReceivePerson",
                                                  this.receivePersonToolStripMenuItem.Text.Substring(4).Trim());
        }

        private void skuiContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
           

            // The cached customer entry fills the first set of sender items. If the entry is
            // missing, those items keep whatever caption they already had.
            UserMngForCustomerEntity ctmEntityForLocalPrint =
                cachePool.GetObject("CtmForLocalPrint") as
                UserMngForCustomerEntity;

            if (ctmEntityForLocalPrint != null)
            {
                sendCompanyToolStripMenuItem.Text = "寄: "+ctmEntityForLocalPrint.Company;
                sendPersonToolStripMenuItem.Text = "寄: "+ctmEntityForLocalPrint.Contact;
                this.SendProvinceToolStripMenuItem.Text = "寄: "+ctmEntityForLocalPrint.Province;
                this.SendCityToolStripMenuItem.Text = "寄: "+ctmEntityForLocalPrint.City;
                this.SendCountyToolStripMenuItem.Text ="寄: "+ ctmEntityForLocalPrint.County;
                this.SendAddressToolStripMenuItem.Text = "寄: "+ctmEntityForLocalPrint.Adress;
              

            }

            // The sender entry is stored per user by appending the user id to the key, so each
            // login sees its own quick sender values.
            SenderInfoEntity sender1 = cachePool.GetObject("SenderInfoEntity" + WebUserInfo.UserID) as SenderInfoEntity;
            if (sender1 != null)
            {
                // These are the "1"-suffixed items, which the click handlers in the quick-address
                // region read back.
                this.sendPersonToolStripMenuItem1.Text = "寄: " + sender1.SendPerson;
                this.sendProvinceToolStripMenuItem1.Text = "寄: " + sender1.SendProvince;
                this.sendCityToolStripMenuItem1.Text = "寄: " + sender1.SendCity;
                this.sendDistrictToolStripMenuItem1.Text = "寄: " + sender1.SendCounty;
                this.sendCompanyToolStripMenuItem1.Text = "寄: "+sender1.SendCompany;
                this.sendAddressToolStripMenuItem1.Text = "寄: " + sender1.SendAddress;
            }
        }

        /// <summary>
        /// The handler is empty, so menu 3's captions are never refreshed here.
        /// </summary>
        private void skuiContextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// The grouping pass runs once each time the form loads.
        /// </summary>
        private void FrmLocalPrintData_Load(object sender, EventArgs e)
        {
            // This runs before the user works with the grid.
            DrarelorPrintBillRule();
        }





        /// <summary>
        /// 铸金拼单规则
        /// </summary>
        private void DrarelorPrintBillRule()
        {
            // The manager singleton is checked by bill code to see whether a bill already has a
            // rule object.
            DrarelorPrintBillManager mgr = DrarelorPrintBillManager.Instance;
            // The direct cast lets a null cache entry through, but a cached object of another type
            // would throw InvalidCastException.
            List<DrarelorPrintBillEntity> listzpb = (List<DrarelorPrintBillEntity>)cachePool.GetObject("zpe");
            if (listzpb != null)
            {

                //Surplus4会记录当前单子所属拼单类型
                foreach (DrarelorPrintBillEntity zpb in listzpb)
                {
                    //包含特殊符号的单号不允许进行拼单操作
                    if (DrarelorLabelPrinter.IsExitsPartSpecialChar(zpb.BillCode) == true)
                    {
                        // A bill code with a special character is skipped; later bills still
                        // get a grouping rule.
                        continue;
                    }

                    //判断对象存不存在(对应单号是否已经匹配规则)
                    if (mgr.GetObject(zpb.BillCode) == null)
                    {
                        // The rule is applied only to bills with no manager object yet, so bills
                        // matched on an earlier load are not reprocessed.
                        DrarelorPrintBillService.Instance.DrarelorPrintBillRule(zpb);//按照规则维护打印对象
                    }

                    // The check comes after the rule call and stops the whole loop at the first
                    // bill whose Surplus4 is neither "1" nor "0". For Surplus4 values "1", "0",
                    // "2", "1", the fourth bill is never reached.
                    if (zpb.Surplus4 != "1" && zpb.Surplus4 != "0")
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Row styling is handed to dealSpecPrintRowColor.
        /// </summary>
        public void gridView1_RowStyle(object sender, RowStyleEventArgs e)
        {
            dealSpecPrintRowColor((GridView)sender, e);
        }

        public void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
        }

        //处理属属面单
        private void dealSpecPrintRowColor(GridView gridView, RowStyleEventArgs e)
        {
            // Negative handles belong to rows that are not data rows, such as group rows, and they
            // keep their default look.
            if (e.RowHandle < 0)
                return;
            // Handles 0, 2, 4 and so on get a GhostWhite background while odd rows keep the
            // default, which gives alternating stripes.
            if (e.RowHandle % 2 == 0)
            {
                e.Appearance.BackColor = System.Drawing.Color.GhostWhite;
            }
        }

        #region 右键托运人地址
        /// <summary>
        /// The handlers in this region read the captions that menu 1's Opening handler set from the
        /// cached customer entry, using the same two-character cut.
        /// </summary>
        private void SendProvinceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendProvince", this.SendProvinceToolStripMenuItem.Text
                .Substring(2).Trim());
        }
        private void SendCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCity", this.SendCityToolStripMenuItem.Text
                .Substring(2).Trim());
        }
        private void SendCountyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCounty", this.SendCountyToolStripMenuItem.Text
               .Substring(2).Trim());
        }
        private void SendAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendAddress", this.SendAddressToolStripMenuItem.Text
               .Substring(2).Trim());
        }
        #endregion

        #region 右键托运人快捷地址
        /// <summary>
        /// The handlers in this region read the "1"-suffixed captions that menu 1's Opening handler
        /// set from the per-user sender entry.
        /// </summary>
        private void sendProvinceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendProvince",
                                               this.sendProvinceToolStripMenuItem1.Text.Substring(2).Trim());
        }
        private void sendCityToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCity",
                                                this.sendCityToolStripMenuItem1.Text.Substring(2).Trim());
        }
        private void sendDistrictToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCounty",
                                                this.sendDistrictToolStripMenuItem1.Text.Substring(2).Trim());
        }
        private void sendCompanyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCompany", this.sendCompanyToolStripMenuItem1.Text.Substring(2).Trim());
        }
        private void sendAddressToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendAddress",
                                                this.sendAddressToolStripMenuItem1.Text.Substring(2).Trim());
        }

        /// <summary>
        /// The caption comes from menu 4's Opening handler, where it carries the "收: " prefix. The
        /// two-character cut works the same way for that prefix.
        /// </summary>
        private void receiveCompanyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("ReceiveCompany", this.receiveCompanyToolStripMenuItem1.Text.Substring(2).Trim());
        }
        #endregion

        #region 右键收件人地址
        private void ReceiveProvinceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("ReceiveProvince", this.ReceiveProvinceToolStripMenuItem.Text.Substring(2).Trim());
        }
        private void ReceiveCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("ReceiveCity", this.ReceiveCityToolStripMenuItem.Text.Substring(2).Trim());
        }
        private void ReceiveCountyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike its neighbours, this handler cuts four characters. Its caption is set with a
            // three-character prefix, so the Substring start falls one character into the value.
            this.gridView1.SetFocusedRowCellValue("ReceiveCounty", this.ReceiveCountyToolStripMenuItem.Text.Substring(4).Trim());
        }
        private void ReceiveAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("ReceiveAddress", this.ReceiveAddressToolStripMenuItem.Text.Substring(2).Trim());
        }
        #endregion

        #region (取件人)
        /// <summary>
        /// The handler is empty, so the pick-up items keep captions set elsewhere.
        /// </summary>
        private void skuiContextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
        }

        private void pickUpPersonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // All pick-up items write into the sender fields of the row, each after cutting four
            // leading characters.
            this.gridView1.SetFocusedRowCellValue("SendPerson", this.pickUpPersonToolStripMenuItem.Text.Substring(4).Trim());
        }

        private void pickUpProvinceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendProvince", this.pickUpProvinceToolStripMenuItem.Text.Substring(4).Trim());
        }

        private void pickUpCityToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCity", this.pickUpCityToolStripMenuItem.Text.Substring(4).Trim());
        }

        private void pickUpCountyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCounty", this.pickUpCountyToolStripMenuItem.Text.Substring(4).Trim());
        }

        private void pickUpCompanyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendCompany", this.pickUpCompanyToolStripMenuItem.Text.Substring(4).Trim());
        }

        private void pickUpAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.gridView1.SetFocusedRowCellValue("SendAddress", this.pickUpAddressToolStripMenuItem.Text.Substring(4).Trim());
        }


        #endregion

        private void gridView1_CustomDrawColumnHeader(object sender, DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e)
        {
            // Only the check-box column gets custom painting; every other header is left to the
            // default drawing.
            if (e.Column.FieldName == "bqCheckBox")
            {
                // Clearing the inner elements removes standard header glyphs, so only the
                // background and the check box are drawn.
                e.Info.InnerElements.Clear();
                DevExpress.Utils.Drawing.StyleObjectInfoArgs drawArgs = new DevExpress.Utils.Drawing.StyleObjectInfoArgs();
                drawArgs.Appearance = e.Appearance;//Get column Pattern 
                drawArgs.Bounds = e.Bounds;  //Define Cell Border 
                drawArgs.Appearance.BackColor = e.Appearance.BackColor;
                drawArgs.Graphics = e.Graphics;
                // The header background is painted first with the grid's own painter, so the check
                // box is drawn on top of it.
                e.Painter.DrawObject(drawArgs);

                drawArgs.Cache.Dispose();

                // The painter and view info come from repositoryItemCheckEdit2, so the header box
                // looks like the cells that use that editor.
                DevExpress.XtraEditors.Drawing.CheckEditPainter painter =
                (DevExpress.XtraEditors.Drawing.CheckEditPainter)this.repositoryItemCheckEdit2.CreatePainter();
                DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo info = null;
                // The cast throws if the repository item creates any other view-info type.
                info = (DRARELOR.KDGJPrint.Utilities.CheckEditLeftFourViewInfo)this.repositoryItemCheckEdit2.CreateViewInfo();
                ((DevExpress.XtraEditors.ViewInfo.BaseControlViewInfo)info).PaintAppearance.ForeColor = Color.Black;
                // The box shows the form's CheckState value instead of any cell value.
                info.EditValue = this.CheckState;
                info.Bounds = e.Bounds;
                // CalcViewInfo must run before drawing so the layout is worked out for these
                // bounds.
                info.CalcViewInfo(e.Graphics);

                DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs args = new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(info, new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics), e.Bounds);
                painter.Draw(args);
                args.Cache.Dispose();

                // Setting Handled stops the grid from painting the header again over the custom
                // drawing.
                e.Handled = true;
            }
        }

        private void gridView1_CustomRowCellEdit_1(object sender, CustomRowCellEditEventArgs e)
        {
            // The product type is looked up as a constant in the cache, with the key being the
            // product prefix followed by the cell value.
            if (e.Column.FieldName == "ProductType")
            {
                ARMConstObj obj = cachePool.GetObject(ARMConstant.PRODUCT_PREFIX + e.CellValue) as ARMConstObj;
                // The cell is overwritten with the constant's value, or with "其他" when no cached
                // constant matches, for example when the cell is empty.
                this.gridView1.SetRowCellValue(e.RowHandle, e.Column, obj != null ? obj.ConstValue : "其他");
            }

        }

        private void skuiContextMenuStrip4_Opening(object sender, CancelEventArgs e)
        {
            // Menu 4 uses the per-user sender entry but writes "收: " captions, so the sender's
            // saved details can be dropped into the receiver fields.
            SenderInfoEntity sender1 = cachePool.GetObject("SenderInfoEntity" + WebUserInfo.UserID) as SenderInfoEntity;
            if (sender1 != null)
            {
                this.receivePersonToolStripMenuItem1.Text = "收: " + sender1.SendPerson;
                this.ReceiveProvinceToolStripMenuItem1.Text = "收: " + sender1.SendProvince;
                this.ReceiveCityToolStripMenuItem1.Text = "收: " + sender1.SendCity;
                this.ReceiveCountyToolStripMenuItem1.Text = "收: " + sender1.SendCounty;
                this.receiveCompanyToolStripMenuItem1.Text = "收: " + sender1.SendCompany;
                this.ReceiveAddressToolStripMenuItem1.Text = "收: " + sender1.SendAddress;
            }

            // These receiver items are reset to the bare prefix every time the menu opens.
            // Clicking one of them after the cut writes an empty string.
            this.receiveCountyToolStripMenuItem.Text = "收: ";
            this.ReceiveProvinceToolStripMenuItem.Text = "收: ";
            this.ReceiveCityToolStripMenuItem.Text = "收: ";
            this.ReceiveCompanyToolStripMenuItem.Text = "收: ";
            this.ReceiveAddressToolStripMenuItem.Text = "收: ";
        }
    }
}
