/*
 * Runs an address book form with two DevExpress grids: gridView1 holds receivers, tagged "Serb" in
 * the UI and "1" in Issendorreceive, and gridView2 holds senders, tagged "Sder" and "2". The add
 * and edit buttons first pass the matching text boxes through SelectSerb or SelectSder. Adds then
 * build a DrarelorUserEntity and hand it to DrarelorUserManager.Add, while edits write the values
 * into the focused grid row. If the default combo reads 是, SetIsDefault_Sender_Receiver runs for
 * the logged-in operator before either one. The Excel handlers write an empty template, import
 * sheet rows through Update, export localdata2, and delete selected records together with their
 * DrarelorUserRelatedLogistic rows in a transaction, reloading through LoadOutData.
 * CheckPersonalizationConfig shows or hides grid columns by name from a ConfigModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DotNet.Utilities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJModel.CS.Local;
using Newtonsoft.Json;
using DotNet.Model;
using DotNet.Business;
using DRARELOR.KDGJPrint.CreateBillHelper;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Utilities.PersonalizationConfig;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmAddressBookMan : AddBillForm.BaseForm
    {
        #region 定义变量
        //获取本地电子面单用
        public object obj;
        #endregion
        /// <summary>
        /// Builds the designer controls and then maximizes the form, so this WindowState wins over
        /// any value InitializeComponent sets.
        /// </summary>
        public FrmAddressBookMan()
        {
            InitializeComponent();
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 收件人地址数据GridControl的Click事件
        /// </summary>
        private void gridControl1_Click(object sender, EventArgs e)
        {
            // Leaves when gridView1 has no selected row, so showdata runs for receivers only when
            // a row is selected.
            int[] rowindex = gridView1.GetSelectedRows(); if (rowindex.Length < 1) return;
            GridView gridView = gridView1;
            // The "Serb" tag is what showdata writes into the row's Issendorreceive cell.
            showdata("Serb", gridView);
        }

        /// <summary>
        /// 发件人地址数据GridControl的Click事件
        /// </summary>
        private void gridControl2_Click(object sender, EventArgs e)
        {
            // No selected-row check is made here, so an empty selection is caught only by
            // showdata's own check on the selected cells.
            GridView grid = gridView2;
            showdata("Sder", grid);
        }
        /// <summary>
        /// Works only on the row of the first selected cell and stamps it with the given side tag
        /// and IsEdit "false". On the last row (RowHandle equal to RowCount - 1) it does just that
        /// and returns. On any other row it first needs Id, CreateOn, Modified and ModifiedOn to be
        /// non-DBNull. It then runs one pass per selected cell, and every pass targets that same
        /// row: selecting three cells of row 2 repeats the writes on row 2 three times.
        /// </summary>
        private void showdata(string sendorreceive, GridView gridView)
        {
            // Declared before the try so the finally block can reach it; it stays null if the
            // method returns before the enumerator is made.
            System.Collections.IEnumerator enumeratorCell = null;
            try
            {
                // An empty selection returns at once, and the finally block then sees a null
                // enumerator.
                var cells = gridView.GetSelectedCells();
                if (cells.Length < 1) return;
                enumeratorCell = cells.GetEnumerator();
                // Taken from the first selected cell only; with cells selected in rows 2 and 5,
                // every write below goes to row 2.
                int rowindex = cells[0].RowHandle;

                // For the last counted row the four-field check below is skipped, so a row whose
                // Id or date cells are still DBNull can still be tagged here.
                if (rowindex == (gridView.RowCount - 1))
                {
                    gridView.SetRowCellValue(rowindex, gridView.Columns["Issendorreceive"], sendorreceive);
                    gridView.SetRowCellValue(rowindex, gridView.Columns["IsEdit"], "false");

                    // The return still passes through finally, which disposes the enumerator if it
                    // is disposable.
                    return;
                }
                // The loop count is the number of selected cells, but the row handle never changes
                // inside it.
                while (enumeratorCell.MoveNext())
                {
                    // If any of these four cells is DBNull the method returns without writing
                    // anything, not even the side tag or IsEdit.
                    if (gridView.GetRowCellValue(rowindex, "Id") == DBNull.Value || gridView.GetRowCellValue(rowindex, "CreateOn") == DBNull.Value || gridView.GetRowCellValue(rowindex, "Modified") == DBNull.Value || gridView.GetRowCellValue(rowindex, "ModifiedOn") == DBNull.Value) return;
                    object o = gridView.GetRowCellValue(rowindex, "Id");
                    o = gridView.GetRowCellValue(rowindex, "CreateBy");
                    // CreateBy, CreateUserName, ModifiedUserName and PledgeAmount are each written
                    // back with the value just read from the same cell, so only the side tag and
                    // IsEdit get new values on this path.
                    gridView.SetRowCellValue(rowindex, gridView.Columns["CreateBy"], o);
                    o = gridView.GetRowCellValue(rowindex, "CreateUserName");
                    gridView.SetRowCellValue(rowindex, gridView.Columns["CreateUserName"], o);
                    o = gridView.GetRowCellValue(rowindex, "ModifiedUserName");
                    gridView.SetRowCellValue(rowindex, gridView.Columns["ModifiedUserName"], o);
                    o = sendorreceive;
                    gridView.SetRowCellValue(rowindex, gridView.Columns["Issendorreceive"], o);
                    o = "false";
                    gridView.SetRowCellValue(rowindex, gridView.Columns["IsEdit"], o);
                    o = gridView.GetRowCellValue(rowindex, "PledgeAmount");
                    gridView.SetRowCellValue(rowindex, gridView.Columns["PledgeAmount"], o);

                }
            }
            finally
            {
                // The is test is false for null, so an early return before the enumerator exists
                // passes through here without a call.
                if (enumeratorCell is System.IDisposable)
                    (((System.IDisposable)(enumeratorCell))).Dispose();
            }
        }

        /// <summary>
        /// Blanks the eight input controls of one side. The two tests are independent, and any type
        /// other than "Serb" or "Sder" changes nothing.
        /// </summary>
        private void ClearData(string type)
        {
            if ("Serb" == type)
            {
                this.txtSerbName.Text = "";
                this.txtSerbPhone.Text = "";
                this.txtSerbProvince.Text = "";
                this.txtSerbCity.Text = "";
                this.txtSerbAddress.Text = "";
                this.txtSerbTelephone.Text = "";
                this.txtSerbCompany.Text = "";
                this.cmbSerbIsDefault.Text = "";
            }
            if ("Sder" == type)
            {
                this.txtSderName.Text = "";
                this.txtSderPhone.Text = "";
                this.txtSderProvince.Text = "";
                this.txtSderCity.Text = "";
                this.txtSderAddress.Text = "";
                this.txtSderTelephone.Text = "";
                this.txtSderCompany.Text = "";
                this.cmbSderIsDefault.Text = "";
            }
        }

        /// <summary>
        /// 添加收件人
        /// </summary>
        private void btnSerbAdd_Click(object sender, EventArgs e)
        {
            // SelectSerb shows its own warning and returns false on bad input, so in that case
            // nothing is stored and no success message appears.
            if (SelectSerb())
            {
                //存储到本地地址簿
                string realname = this.txtSerbName.Text;
                string mobile = this.txtSerbPhone.Text;
                string province = this.txtSerbProvince.Text;
                string city = this.txtSerbCity.Text;
                string address = this.txtSerbAddress.Text;
                string telePhone = this.txtSerbTelephone.Text;
                string company = this.txtSerbCompany.Text;
                // Only the exact combo text 是 (yes) becomes "1"; any other text, including an
                // empty one, becomes "0".
                string isDefault = this.cmbSerbIsDefault.Text == "是" ? "1" : "0";

                // A fresh manager and a fresh LocalBillPrintOrder are made on every click; the
                // order object only supplies PrmOrderId to the default reset.
                DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
                LocalBillPrintOrder localBillPrintOrder = new LocalBillPrintOrder();
                // The reset runs before Add, so the record added below with IsDefault "1" is not
                // touched by it.
                if (isDefault == "1")
                {
                    //将所有的电子面单都设置为不是默认的选项
                    drarelorUserManager.SetIsDefault_Sender_Receiver(Convert.ToDecimal(LoginOperator.Instance.ID), localBillPrintOrder.PrmOrderId);
                }
                DrarelorUserEntity zue = new DrarelorUserEntity();
                zue.Realname = realname;
                zue.Mobile = mobile;
                zue.Province = province;
                zue.City = city;
                zue.Address = address;
                zue.TelePhone = telePhone;
                zue.Company = company;
                zue.IsDefault = isDefault;
                zue.CreateBy = DotNet.Utilities.BaseSystemInfo.CurrentUserId;
                zue.CreateOn = DateTime.Now;
                // The new Id is one above the stored maximum: GetMaxID returning 41 gives Id 42.
                zue.Id = Convert.ToDecimal(drarelorUserManager.GetMaxID()) + 1;
                // "1" marks a receiver; the sender add and both imports use "2", and the two
                // delete handlers filter on these same values.
                zue.Issendorreceive = "1";
                // Each pass overwrites most fields of a separate entity with the values of an item
                // of localdata. The entity holding the form values, the new Id and the receiver
                // tag is restored after the loop and is the one passed to Add.
                DrarelorUserEntity newZue = zue;
                zue = new DrarelorUserEntity();
                foreach (var item in localdata)
                {
                    // Convert.ToInt32 throws on an item.id that is not numeric, and that ends the
                    // click before Add and before the success message.
                    zue.Id = Convert.ToInt32(item.id);
                    zue.CreateBy = item.createBy;
                    zue.CreateUserName = item.createusername;
                    zue.Postcode = item.postcode;
                    zue.Realname = item.realname;
                    zue.Department = item.department;
                    zue.Department = item.department;
                    zue.Province = item.province;
                    zue.City = item.city;
                    zue.County = item.county;
                    zue.CityId = item.cityId;
                    zue.CountyId = item.countyId;
                    zue.Remark = item.remark;
                    zue.Modified = item.modified;
                    zue.ModifiedOn = item.modifiedon;
                    zue.ModifiedUserName = item.modifiedusername;
                    zue.Issendorreceive = item.issendorsenderceiver;
                    zue.ProvinceId = item.provinceId;
                    zue.City = item.city;
                    zue.Address = item.address;
                    zue.TelePhone = item.telephone;
                    zue.Mobile = item.mobile;
                    zue.Company = item.company;
                    zue.IsDefault = item.isdefault;
                    zue.Department = item.department;
                    zue.IsEdit = item.isedit;
                }
                zue = newZue;
                // Add receives the entity built above; its return value is not checked, so the
                // success message shows whatever the result.
                drarelorUserManager.Add(zue);
                MessageBox.Show("新增收件人成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 修改收件人
        /// </summary>
        private void btnSerbEdit_Click(object sender, EventArgs e)
        {
            // Proceeds only when gridView1 has a row at handle 0; with an empty grid the click
            // does nothing and shows no message.
            if (gridView1.GetRow(0) != null)
            {
                if (SelectSerb())
                {
                    string realname = this.txtSerbName.Text;
                    string mobile = this.txtSerbPhone.Text;
                    string province = this.txtSerbProvince.Text;
                    string city = this.txtSerbCity.Text;
                    string address = this.txtSerbAddress.Text;
                    string telePhone = this.txtSerbTelephone.Text;
                    string company = this.txtSerbCompany.Text;
                    string isDefault = this.cmbSerbIsDefault.Text == "是" ? "1" : "0";

                    DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
                    LocalBillPrintOrder localBillPrintOrder = new LocalBillPrintOrder();
                    // The reset for other defaults runs before the grid row is changed, and it
                    // runs even if no row turns out to be focused.
                    if (isDefault == "1")
                    {
                        //将所有的电子面单都设置为不是默认的选项
                        drarelorUserManager.SetIsDefault_Sender_Receiver(Convert.ToDecimal(LoginOperator.Instance.ID), localBillPrintOrder.PrmOrderId);
                    }

                    // The edit is written into the focused row's cells through the view. Apart
                    // from the default reset, this handler makes no DrarelorUserManager call.
                    if (gridView1.GetRow(gridView1.FocusedRowHandle) != null)
                    {
                        this.gridView1.SetFocusedRowCellValue("Realname", realname);
                        this.gridView1.SetFocusedRowCellValue("Mobile", mobile);
                        this.gridView1.SetFocusedRowCellValue("Province", province);
                        this.gridView1.SetFocusedRowCellValue("City", city);
                        this.gridView1.SetFocusedRowCellValue("Address", address);
                        this.gridView1.SetFocusedRowCellValue("TelePhone", telePhone);
                        this.gridView1.SetFocusedRowCellValue("Company", company);
                        this.gridView1.SetFocusedRowCellValue("IsDefault", isDefault);
                    }
                    // Shown whenever validation passed, including when no row was focused and
                    // nothing was written.
                    MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// 添加发件人
        /// </summary>
        private void btnSderAdd_Click(object sender, EventArgs e)
        {
            // Adding a sender is gated on the receiver grid (gridView1) having a row at handle 0,
            // and the else branch warns the user to choose a receiver first.
            if (gridView1.GetRow(0) != null)
            {
                if (SelectSder())
                {
                    //策找本地电子面单数据
                    localdata = CommonHelper.GetLcoalBillPrintOrderInfo();

                    //存储到本地地址簿
                    string realname = this.txtSderName.Text;
                    string mobile = this.txtSderPhone.Text;
                    string province = this.txtSderProvince.Text;
                    string city = this.txtSderCity.Text;
                    string address = this.txtSderAddress.Text;
                    string telePhone = this.txtSderTelephone.Text;
                    string company = this.txtSderCompany.Text;
                    // Same mapping as for receivers: only 是 gives "1".
                    string isDefault = this.cmbSderIsDefault.Text == "是" ? "1" : "0";

                    DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
                    LocalBillPrintOrder localBillPrintOrder = new LocalBillPrintOrder();
                    if (isDefault == "1")
                    {
                        //将所有的电子面单都设置为不是默认的选项
                        drarelorUserManager.SetIsDefault_Sender_Receiver(Convert.ToDecimal(LoginOperator.Instance.ID), localBillPrintOrder.PrmOrderId);
                    }
                    DrarelorUserEntity zue = new DrarelorUserEntity();

                    // Id is the highest stored Id plus one and CreateBy is set twice; the second
                    // value from BaseSystemInfo.CurrentUserId is the one kept.
                    zue.Id = Convert.ToDecimal(drarelorUserManager.GetMaxID()) + 1;
                    // "2" tags the record as a sender, which is the value ExcelDelete_Click
                    // filters on.
                    zue.Issendorreceive = "2";
                    zue.CreateBy = DotNet.Utilities.LoginOperator.Instance.ID;
                    zue.Realname = realname;
                    zue.Mobile = mobile;
                    zue.Province = province;
                    zue.City = city;
                    zue.Address = address;
                    zue.TelePhone = telePhone;
                    zue.Company = company;
                    zue.IsDefault = isDefault;
                    zue.CreateBy = DotNet.Utilities.BaseSystemInfo.CurrentUserId;
                    // CreateOn, Modified and ModifiedOn come from three separate DateTime.Now
                    // reads, so they can differ by a few ticks.
                    zue.CreateOn = DateTime.Now;
                    zue.Modified = DateTime.Now;
                    zue.ModifiedOn = DateTime.Now;

                    // Unlike the receiver add, no localdata items are copied here; only the form
                    // values and the fields set above reach Add.
                    drarelorUserManager.Add(zue);
                    MessageBox.Show("新增发件人成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("请先选择收件人信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 修改发件人
        /// </summary>
        private void btnSderEdit_Click(object sender, EventArgs e)
        {
            // There is no empty-grid check here; a missing focused row is handled by the null test
            // on the cast below.
            if (SelectSder())
            {
                string realname = this.txtSderName.Text;
                string mobile = this.txtSderPhone.Text;
                string province = this.txtSderProvince.Text;
                string city = this.txtSderCity.Text;
                string address = this.txtSderAddress.Text;
                string telePhone = this.txtSderTelephone.Text;
                string company = this.txtSderCompany.Text;
                string isDefault = this.cmbSderIsDefault.Text == "是" ? "1" : "0";

                DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
                LocalBillPrintOrder localBillPrintOrder = new LocalBillPrintOrder();
                if (isDefault == "1")
                {
                    //将所有的电子面单都设置为不是默认的选项
                    drarelorUserManager.SetIsDefault_Sender_Receiver(Convert.ToDecimal(LoginOperator.Instance.ID), localBillPrintOrder.PrmOrderId);
                }


                // GetRow returns the bound row object, and the as cast yields null when the grid
                // is not bound to DataRowView rows. Writing through the DataRowView changes the
                // underlying DataRow directly, where the receiver edit goes through the view's
                // SetFocusedRowCellValue.
                DataRowView drv = gridView2.GetRow(gridView2.FocusedRowHandle) as DataRowView;
                if (drv != null)
                {
                    drv["Realname"] = realname;
                    drv["Mobile"] = mobile;
                    drv["Province"] = province;
                    drv["City"] = city;
                    drv["Address"] = address;
                    drv["TelePhone"] = telePhone;
                    drv["Company"] = company;
                    drv["IsDefault"] = isDefault;
                }
                // Shown after validation passes, whether or not a row was found to update.
                MessageBox.Show("修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 获取收件人填写数据并验证合法性
        /// </summary>
        /// <returns>合法性</returns>
        private bool SelectSerb()
        {
            // Checks run in this order: name, address, then phone numbers. The first failure shows
            // a warning owned by this form and returns false, so at most one message appears per
            // call.
            if (txtSerbName.Text.Trim() == "")
            {
                MessageBox.Show(this, "收件人姓名不能为空，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (txtSerbAddress.Text.Trim() == "")
            {
                MessageBox.Show(this, "收件人地址不能为空，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // At least one phone number is required. When the mobile is empty but the landline is
            // filled, the else-if is false and the method returns true with the landline
            // unchecked.
            if (txtSerbPhone.Text.Trim() == "" && txtSerbTelephone.Text.Trim() == "")
            {
                MessageBox.Show(this, "收件人座机号与手机号不能同时为空，请输入其中一种！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (txtSerbPhone.Text.Trim() != "")
            {
                // The mobile must be exactly 11 characters after trimming: "13800000000" passes,
                // while "1380000000" (10 characters) fails here.
                if (txtSerbPhone.Text.Trim().Length != 11)
                {
                    MessageBox.Show(this, "收件人手机号不合法，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    try
                    {
                        // The parse result is thrown away and serves only to reject non-numeric
                        // text such as "1380000000a". Int64 holds up to 19 digits, so 11-digit
                        // numbers never overflow.
                        Int64.Parse(txtSerbPhone.Text.Trim());
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, "收件人手机号不合法，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 获取发件人填写数据并验证合法性
        /// </summary>
        /// <returns>合法性</returns>
        private bool SelectSder()
        {
            // Same rules as SelectSerb, applied to the sender text boxes with sender wording in
            // the warnings.
            if (txtSderName.Text.Trim() == "")
            {
                MessageBox.Show(this, "发件人姓名不能为空，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (txtSderAddress.Text.Trim() == "")
            {
                MessageBox.Show(this, "发件人地址不能为空，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // As with receivers, a landline alone passes without any format check.
            if (txtSderPhone.Text.Trim() == "" && txtSderTelephone.Text.Trim() == "")
            {
                MessageBox.Show(this, "发件人座机号与手机号不能同时为空，请输入其中一种！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (txtSderPhone.Text.Trim() != "")
            {
                if (txtSderPhone.Text.Trim().Length != 11)
                {
                    MessageBox.Show(this, "发件人手机号不合法，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    try
                    {
                        // Only the exception matters here; a non-numeric 11-character mobile drops
                        // into the catch and returns false.
                        Int64.Parse(txtSderPhone.Text.Trim());
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(this, "发件人手机号不合法，请重新输入！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 收件人全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSerb_CheckedChanged(object sender, EventArgs e)
        {
            // The bound stops one short of the last counted row: with RowCount 5, rows 0 to 3 get
            // the checkbox state and row 4 is left as it is.
            for (int i = 0; i < gridView1.RowCount - 1; i++)
            {
                gridView1.SetRowCellValue(i, this.gridView1.Columns["Select"], this.chkSerb.Checked);
            }
        }

        /// <summary>
        /// 发件人全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkSder_CheckedChanged(object sender, EventArgs e)
        {
            // Same bound as the receiver select-all: the last counted row of gridView2 is not
            // changed.
            for (int i = 0; i < gridView2.RowCount - 1; i++)
            {
                gridView2.SetRowCellValue(i, this.gridView2.Columns["Select"], this.chkSder.Checked);
            }
        }

        //导出模板
        private void importOutDataTemplate_Click(object sender, EventArgs e)
        {
            // Writes a template with just a header row and one blank row; cancelling the dialog
            // writes nothing.
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Excel|*.xls|所有文件|*.*";

            dlg.FileName = "模板";
            string path = "";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                path = dlg.FileName;
                // Eleven columns: Id, name, postcode, province, city, county, address, mobile,
                // landline, company, default flag. The import handlers read name, province, city,
                // address, mobile, landline, company and default by index (1, 3, 4, 6, 7, 8, 9,
                // 10), so changing this order changes what they pick up.
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("Id", typeof(String));

                dt.Columns.Add("姓名", typeof(String));
                dt.Columns.Add("邮编", typeof(String));
                dt.Columns.Add("省份", typeof(String));
                dt.Columns.Add("市", typeof(String));
                dt.Columns.Add("区/县", typeof(String));
                dt.Columns.Add("详细地址", typeof(String));
                dt.Columns.Add("手机号", typeof(String));
                dt.Columns.Add("固定电话", typeof(String));
                dt.Columns.Add("公司", typeof(String));
                dt.Columns.Add("是否为默认收件人地址", typeof(String));
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
                // The file is written by ExcelHlHepers.TableToExcel to the exact path chosen in
                // the dialog.
                DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.TableToExcel(dt, path);

            }
        }

        //批量导入出
        private void btnImportExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofg = new OpenFileDialog();
            ofg.Title = "Excel文件";
            ofg.Filter = "Excel文件(*.xls)|*.xls|All file(*.*)|*.*";
            // The && short-circuits, so FileHelper.IsValidExcel is called only after the user
            // confirms a file.
            if ((ofg.ShowDialog() == DialogResult.OK) && (FileHelper.IsValidExcel(ofg.FileName, 13) == true))
            {
                string tableName = DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.ExcelSqlConn(ofg.FileName);
                string connstr = DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.ConnectionStringUI(ofg.FileName);
                // The sheet name from ExcelSqlConn is wrapped as [name$], the usual sheet form for
                // Excel OLE DB queries.
                string sql = "select * from [" + tableName + "$]";
                System.Data.DataTable dt = CommonHelper.GetDateTable(connstr, sql);
                DrarelorUserManager drarelorUserManager = new DrarelorUserManager();

                // An empty sheet skips the row loop; KillProcess below still runs.
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        long j = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DrarelorUserEntity userentity = new DrarelorUserEntity();
                            // Each row takes the current GetMaxID value as its Id, converted to
                            // Int32, and the entity is sent to Update rather than Add.
                            decimal valueMax = (decimal)drarelorUserManager.GetMaxID();
                            userentity.Id = Convert.ToInt32(valueMax);
                            // Columns 2 (postcode) and 5 (county) of the sheet are not read; a row
                            // shorter than 11 columns throws on the index and ends the import
                            // through the catch.
                            userentity.Realname = dt.Rows[i][1].ToString();
                            userentity.Province = dt.Rows[i][3].ToString();
                            userentity.City = dt.Rows[i][4].ToString();
                            userentity.Address = dt.Rows[i][6].ToString();
                            userentity.Mobile = dt.Rows[i][7].ToString();
                            userentity.TelePhone = dt.Rows[i][8].ToString();
                            userentity.Issendorreceive = "2";
                            userentity.Company = dt.Rows[i][9].ToString();
                            // The default flag is taken as the raw cell text, with no 是-to-"1"
                            // mapping as in the form handlers.
                            userentity.IsDefault = dt.Rows[i][10].ToString();
                            userentity.CreateBy = BaseSystemInfo.CurrentUserId;
                            userentity.CreateOn = System.DateTime.Now;
                            userentity.ModifiedOn = System.DateTime.Now;
                            userentity.ModifiedUserName = BaseSystemInfo.LoginUserInfo.RealName;
                            int result = drarelorUserManager.Update(userentity);
                            // j counts rows where Update reports exactly one affected row; it is
                            // not shown to the user.
                            if (result == 1)
                            {
                                j++;
                            }
                            // Reloads once per imported row, so a sheet of 50 rows reloads 50
                            // times.
                            LoadOutData();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "导入失败!" + ex.Message, "错误");
                    }

                }

                OutCommonHelpers.KillProcess(fileName);
            }
        }

        //批量删除发件人数据
        private void ExcelDelete_Click(object sender, EventArgs e)
        {
            // Deletes every sender item in localdata2 that is both selected and tagged "2", each
            // in its own transaction. User-row delete count 1 plus logistic delete count 0 plus
            // the added 1 gives result 2, which triggers a reload.
            DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
            BaseManager baseManager = new BaseManager();


            for (int i = 0; i < localdata2.Count; i++)
            {
                if (localdata2[i].Select == true && localdata2[i].Issendorreceive == "2")
                {

                    // The transaction is opened on the DRARELOR_BILL_PRINTService helper for each
                    // item separately, so one item's failure does not undo earlier items.
                    var trans = DbHelperFactory.GetHelper(CurrentDbType.DRARELOR_BILL_PRINTService).BeginTransaction();
                    // This call sits before the try, so an exception from it leaves the method
                    // with the transaction neither committed nor rolled back.
                    int result = drarelorUserManager.Delete(localdata2[i].Id);

                    try
                    {
                        // Removes the DrarelorUserRelatedLogistic rows for the user through the
                        // DrarelorUserRelatedLogistic_DeleteByUserId procedure, passing one
                        // @UserId parameter typed "STRING". The added 1 keeps result positive
                        // after this call succeeds.
                        result += baseManager.Delete(
                            "DrarelorUserRelatedLogistic",
                            "DrarelorUserRelatedLogistic_DeleteByUserId",
                            new string[] { "@UserId" },
                            new string[] { "STRING" },
                            new object[] { localdata2[i].Id }
                        ) + 1;

                        trans.CommitTransaction();

                    }
                    catch (Exception ex)
                    {
                        // On failure only the logistic delete's share is missing from result, so a
                        // user-row delete count of 1 still triggers the reload below.
                        trans.RollbackTransaction();
                        MessageBox.Show(this, "删除失败!" + ex.Message, "错误");
                    }
                    // A zero result (nothing deleted and the logistic step failed) skips the
                    // reload for this item.
                    if (result > 0)
                    {
                        LoadOutData();
                    }
                }
            }
        }



        //批量删除收件人数据
        private void DeleOutData_Click(object sender, EventArgs e)
        {
            // The receiver version of the batch delete: it walks localdata, keeps items that are
            // selected and tagged "1", and uses the same transaction and logistic cleanup.
            DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
            BaseManager baseManager = new BaseManager();

            for (int i = 0; i < localdata.Count; i++)
            {
                if (localdata[i].Select == true && localdata[i].Issendorreceive == "1")
                {

                    var trans = DbHelperFactory.GetHelper(CurrentDbType.DRARELOR_BILL_PRINTService).BeginTransaction();
                    int result = drarelorUserManager.Delete(localdata[i].Id);

                    try
                    {
                        // Same procedure and parameter as the sender delete; the +1 keeps result
                        // above zero once this call returns.
                        result += baseManager.Delete(
                            "DrarelorUserRelatedLogistic",
                            "DrarelorUserRelatedLogistic_DeleteByUserId",
                            new string[] { "@UserId" },
                            new string[] { "STRING" },
                            new object[] { localdata[i].Id }
                        ) + 1;

                        trans.CommitTransaction();

                    }
                    catch (Exception ex)
                    {
                        trans.RollbackTransaction();
                        MessageBox.Show(this, "删除失败!" + ex.Message, "错误");
                    }
                    // A reload happens once per deleted item, not once at the end.
                    if (result > 0)
                    {
                        LoadOutData();
                    }
                }
            }
        }

        //批量导出发件人数据
        private void ExcelOut_Click(object sender, EventArgs e)
        {
            // Reloads first so the export reflects the current localdata2 contents.
            LoadOutData();
            DataTable dt = new DataTable();
            dt.Columns.Add("Id", typeof(String));
            dt.Columns.Add("姓名", typeof(String));
            dt.Columns.Add("邮编", typeof(String));
            dt.Columns.Add("省份", typeof(String));
            dt.Columns.Add("市", typeof(String));
            dt.Columns.Add("区/县", typeof(String));
            dt.Columns.Add("详细地址", typeof(String));
            dt.Columns.Add("手机号", typeof(String));
            dt.Columns.Add("固定电话", typeof(String));
            dt.Columns.Add("公司", typeof(String));
            dt.Columns.Add("是否为默认收件人地址", typeof(String));

            for (int i = 0; i < localdata2.Count; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = localdata2[i].Id;
                dr[1] = localdata2[i].Realname;
                dr[2] = localdata2[i].Postcode;
                dr[3] = localdata2[i].Province;
                dr[4] = localdata2[i].City;
                dr[5] = localdata2[i].County;
                dr[6] = localdata2[i].Address;
                dr[7] = localdata2[i].Mobile;
                dr[8] = localdata2[i].TelePhone;
                dr[9] = localdata2[i].Company;
                dr[10] = localdata2[i].IsDefault;
                // Every exported item has IsEdit set to "false" and Select cleared before the path
                // is chosen, so cancelling the path dialog still resets these flags.
                localdata2[i].IsEdit = "false";
                localdata2[i].Select = false;

                dt.Rows.Add(dr);
            }

            // A null or empty path ends the export quietly with no message.
            String path = CommonHelpers.ChooseOutFilePath();
            if (path == "" || path == null) return;

            // The check passes whenever CommonHelpers.ExcelEnd appears anywhere in the path, not
            // only at its end.
            int index1 = path.IndexOf(CommonHelpers.ExcelEnd);
            if (index1 == -1)
            {
                MessageUtil.ShowError("请选择Excel文件路径!");
                return;
            }
            // An empty list writes no file; localdata2 is passed along with the table to
            // ExportDateTable.
            if (dt.Rows.Count > 0)
            {
                OutCommonHelpers.ExportDateTable(dt, path, localdata2);
            }
        }

        //批量添加发件人
        private void btnImportExcel2_Click(object sender, EventArgs e)
        {
            // Same import steps as btnImportExcel_Click, except that no file filter is set, so the
            // dialog lists every file type.
            OpenFileDialog ofg = new OpenFileDialog();
            ofg.Title = "Excel文件";
            if ((ofg.ShowDialog() == DialogResult.OK) && (FileHelper.IsValidExcel(ofg.FileName, 13) == true))
            {
                string tableName = DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.ExcelSqlConn(ofg.FileName);

                string connstr = DRARELOR.KDGJPrint.Utilities.ExcelHlHepers.ConnectionStringUI(ofg.FileName);
                string sql = "select * from [" + tableName + "$]";
                System.Data.DataTable dt = CommonHelper.GetDateTable(connstr, sql);
                DrarelorUserManager drarelorUserManager = new DrarelorUserManager();
                if (dt.Rows.Count > 0)
                {
                    try
                    {
                        long j = 0;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DrarelorUserEntity userentity = new DrarelorUserEntity();
                            decimal valueMax = (decimal)drarelorUserManager.GetMaxID();
                            userentity.Id = Convert.ToInt32(valueMax);
                            userentity.Realname = dt.Rows[i][1].ToString();
                            userentity.Province = dt.Rows[i][3].ToString();
                            userentity.City = dt.Rows[i][4].ToString();
                            userentity.Address = dt.Rows[i][6].ToString();
                            userentity.Mobile = dt.Rows[i][7].ToString();
                            // Rows imported here are also tagged "2", and Id again comes straight
                            // from GetMaxID.
                            userentity.Issendorreceive = "2";
                            userentity.TelePhone = dt.Rows[i][8].ToString();
                            userentity.Company = dt.Rows[i][9].ToString();
                            userentity.IsDefault = dt.Rows[i][10].ToString();
                            userentity.CreateBy = BaseSystemInfo.CurrentUserId;
                            userentity.CreateOn = System.DateTime.Now;
                            userentity.ModifiedOn = System.DateTime.Now;
                            userentity.ModifiedUserName = BaseSystemInfo.LoginUserInfo.RealName;
                            // The entity goes to Update, and only a result of exactly 1 is counted
                            // in j.
                            int result = drarelorUserManager.Update(userentity);
                            if (result == 1)
                            {
                                j++;
                            }
                            // As in the first import, the data is reloaded after every row.
                            LoadOutData();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, "导入失败!" + ex.Message, "错误");
                    }
                }
                OutCommonHelpers.KillProcess(fileName);
            }
        }

        #region IGetPersonalizationConfig 成员
        /// <summary>
        /// 检查是否需要个性化
        /// </summary>
        public override void CheckPersonalizationConfig()
        {
            // Builds the config model on each call. Every block below looks a column up by name
            // and skips it when the grid has no such column, so a name missing from a grid has no
            // effect. Otherwise Visible takes the GetFieldsVisable result for the same key.
            ConfigModel model = InitPersonalizationConfig();

            // The gridView2 keys in this first group cover the sender selection, fields and
            // edit/delete columns.
            if (gridView2.Columns["SenderSelect"] != null)
            {
                gridView2.Columns["SenderSelect"].Visible = model.GetFieldsVisable("SenderSelect");
            }
            if (gridView2.Columns["SderRealname"] != null)
            {
                gridView2.Columns["SderRealname"].Visible = model.GetFieldsVisable("SderRealname");
            }
            if (gridView2.Columns["SderPhone"] != null)
            {
                gridView2.Columns["SderPhone"].Visible = model.GetFieldsVisable("SderPhone");
            }
            if (gridView2.Columns["SderProvince"] != null)
            {
                gridView2.Columns["SderProvince"].Visible = model.GetFieldsVisable("SderProvince");
            }
            if (gridView2.Columns["SderCity"] != null)
            {
                gridView2.Columns["SderCity"].Visible = model.GetFieldsVisable("SderCity");
            }
            if (gridView2.Columns["SderAddress"] != null)
            {
                gridView2.Columns["SderAddress"].Visible = model.GetFieldsVisable("SderAddress");
            }
            if (gridView2.Columns["SderTelephone"] != null)
            {
                gridView2.Columns["SderTelephone"].Visible = model.GetFieldsVisable("SderTelephone");
            }
            if (gridView2.Columns["SderCompany"] != null)
            {
                gridView2.Columns["SderCompany"].Visible = model.GetFieldsVisable("SderCompany");
            }
            if (gridView2.Columns["SderIsDefault"] != null)
            {
                gridView2.Columns["SderIsDefault"].Visible = model.GetFieldsVisable("SderIsDefault");
            }

            if (gridView2.Columns["SderEdit"] != null)
            {
                gridView2.Columns["SderEdit"].Visible = model.GetFieldsVisable("SderEdit");
            }
            if (gridView2.Columns["SderDelete"] != null)
            {
                gridView2.Columns["SderDelete"].Visible = model.GetFieldsVisable("SderDelete");
             }

            // The gridView1 keys that follow mirror the sender group for receivers.
            if (gridView1.Columns["ReceiverSelect"] != null)
            {
                gridView1.Columns["ReceiverSelect"].Visible = model.GetFieldsVisable("ReceiverSelect");
            }
            if (gridView1.Columns["SerbName"] != null)
            {
                gridView1.Columns["SerbName"].Visible = model.GetFieldsVisable("SerbName");
            }
            if (gridView1.Columns["SerbPhone"] != null)
            {
                gridView1.Columns["SerbPhone"].Visible = model.GetFieldsVisable("SerbPhone");
            }
            if (gridView1.Columns["SerbProvince"] != null)
            {
                gridView1.Columns["SerbProvince"].Visible = model.GetFieldsVisable("SerbProvince");
            }
            if (gridView1.Columns["SerbCity"] != null)
            {
                gridView1.Columns["SerbCity"].Visible = model.GetFieldsVisable("SerbCity");
            }
            if (gridView1.Columns["SerbAddress"] != null)
            {
                gridView1.Columns["SerbAddress"].Visible = model.GetFieldsVisable("SerbAddress");
            }
            if (gridView1.Columns["SerbTelephone"] != null)
            {
                gridView1.Columns["SerbTelephone"].Visible = model.GetFieldsVisable("SerbTelephone");
            }
            if (gridView1.Columns["SerbCompany"] != null)
            {
                gridView1.Columns["SerbCompany"].Visible = model.GetFieldsVisable("SerbCompany");
            }
            if (gridView1.Columns["SerbIsDefault"] != null)
            {
                gridView1.Columns["SerbIsDefault"].Visible = model.GetFieldsVisable("SerbIsDefault");
            }
           
            if (gridView1.Columns["ReceiverEdit"] != null)
            {
                gridView1.Columns["ReceiverEdit"].Visible = model.GetFieldsVisable("ReceiverEdit");
            }
            if (gridView1.Columns["ReceiverDelete"] != null)
            {
                gridView1.Columns["ReceiverDelete"].Visible = model.GetFieldsVisable("ReceiverDelete");
            }

            // These group box and button names are looked up as columns of gridView1, so they
            // change visibility only if a column of that name exists.
            if (gridView1.Columns["ReceiverGroupBox"] != null)
            {
                gridView1.Columns["ReceiverGroupBox"].Visible = model.GetFieldsVisable("ReceiverGroupBox");
            }
            if (gridView1.Columns["SendrGroupBox"] != null)
            {
                gridView1.Columns["SendrGroupBox"].Visible = model.GetFieldsVisable("SendrGroupBox");
            }
            
            if (gridView1.Columns["btnSerbAdd"] != null)
            {
                gridView1.Columns["btnSerbAdd"].Visible = model.GetFieldsVisable("btnSerbAdd");
            }
            if (gridView1.Columns["btnSerbEdit"] != null)
            {
                gridView1.Columns["btnSerbEdit"].Visible = model.GetFieldsVisable("btnSerbEdit");
            }

            // Sender button and batch Excel keys are looked up as columns of gridView2.
            if (gridView2.Columns["btnSderAdd"] != null)
            {
                gridView2.Columns["btnSderAdd"].Visible = model.GetFieldsVisable("btnSderAdd");
            }
            if (gridView2.Columns["btnSderEdit"] != null)
            {
                gridView2.Columns["btnSderEdit"].Visible = model.GetFieldsVisable("btnSderEdit");
            }
            if (gridView2.Columns["ExportOutData"] != null)
            {
                gridView2.Columns["ExportOutData"].Visible = model.GetFieldsVisable("ExportOutData");
            }
            if (gridView2.Columns["ImportOutData"] != null)
            {
                gridView2.Columns["ImportOutData"].Visible = model.GetFieldsVisable("ImportOutData");
            }
            if (gridView2.Columns["DelOutData"] != null)
            {
                gridView2.Columns["DelOutData"].Visible = model.GetFieldsVisable("DelOutData");
            }

            // The receiver-side batch Excel keys are looked up in gridView1.
            if (gridView1.Columns["ExportInData"] != null)
            {
                gridView1.Columns["ExportInData"].Visible = model.GetFieldsVisable("ExportInData");
            }
            if (gridView1.Columns["ImportInData"] != null)
            {
                gridView1.Columns["ImportInData"].Visible = model.GetFieldsVisable("ImportInData");
            }
            if (gridView1.Columns["DelInData"] != null)
            {
                gridView1.Columns["DelInData"].Visible = model.GetFieldsVisable("DelInData");
            }
            
            
        }



        #endregion
    }
}
