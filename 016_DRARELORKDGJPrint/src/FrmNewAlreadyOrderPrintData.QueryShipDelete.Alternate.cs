/*
 * Three button handlers drive an order grid (aca) for the shop picked in acj. One builds a
 * DrarelorQueryInfo from the filter controls and requests a DataTable through
 * ExcelHlHepers.getSelectServiceTable. The other two turn the checked grid records into fresh
 * DrarelorNewOrderPrintBillEntity objects and pass them to NewOnLineClientHelp.UpdateBillState.
 * Each handler first requires a non-empty shop selection, and the update handlers also require
 * grid rows and at least one checked record. Callback_two and Callback receive the failed keys,
 * set those grid rows back to state "4" and 未发货 on the form's thread, and report the error count.
 * The wait form thKqUka0ou is shown before each long call, and the buttons acl and OZPqZxF0x0 are
 * disabled during validation and re-enabled on each return path and again in the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint {
    public partial class FrmNewAlreadyOrderPrintData : AddBillForm.BaseForm {
        #region 查询条件 绑定 方法

        /// <summary>
        /// 列表数据查询 方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryOrders_Click(object sender, EventArgs e)
        {
            if (r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9.HhN6wrolJ(604)) return;
            #region 查询条件 绑定
            // A null selection, or one whose text is empty, stops the query before the try block,
            // so no wait form is opened and none needs closing.
            object selSource = acj.SelectedItem;
            if (selSource == null || "".Equals(selSource.ToString()))
            {
               
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion
            try
            {
                #region 禁用不能操作
                // The wait form is shown only if it is not already visible, so a second click
                // while it is open does not open another one; the finally block closes it.
                if (!thKqUka0ou.IsSplashFormVisible) 
                {
                    thKqUka0ou.ShowWaitForm();
                }
                thKqUka0ou.SetWaitFormCaption("正下载,请稍后...");
                thKqUka0ou.SetWaitFormDescription("(若数据超过50000，建议缩小时间范围)");
                //查询时间格式
                string jg_time = "";
                #endregion
                #region 赋值查询条件
                string time = "";
                // Both date texts are formatted only when nwV6yV14LJ has text. In that case
                // bHu6C6RPOO must also hold a parseable date, or Convert.ToDateTime throws and the
                // catch block reports it. With no text, company_code and sh_time stay empty.
                if (nwV6yV14LJ.Text != "")
                {
                    jg_time = Convert.ToDateTime(nwV6yV14LJ.Text).ToString("yyyy-MM-dd HH:mm:ss");
                    time = Convert.ToDateTime(bHu6C6RPOO.Text).ToString("yyyy-MM-dd HH:mm:ss");
                }
                string k1 = "";
                // k2 defaults to "1", and k1 stays empty if the order type matches none of the
                // branches below.
                string k2 = "1";
                string orderSource = GetSelectOrderSource(ebS6OMKtmc);
                string orderType = oo1qlh9Cwg.SelectedItem.ToString();
                // The first matching Contains wins, so the order of the tests matters; for
                // example, the item 代收货款 gives k1 "1".
                if (orderType.Contains("普通"))
                {
                    k1 = "0";
                }
                else if (orderType.Contains("代收货款"))
                {
                    k1 = "1";
                }
                else if (orderType.Contains("到付"))
                {
                    k1 = "3";
                }
                else if (orderType.Contains("优鲜送"))
                {
                    k1 = "4";
                }
                // The 散客 choice overrides the order type: k2 becomes "2" and k1 is forced to "0".
                // So 代收货款 together with 散客 yields k1 "0" and k2 "2".
                if (pRN6ALyn2a.SelectedItem.ToString().Contains("散客"))
                {
                    k2 = "2";
                    k1 = "0";
                }
                DrarelorQueryInfo model = new DrarelorQueryInfo();
                // The same text box NvC6FpyIq6 feeds both fields. An unchecked aci puts it in
                // petalous_no and a checked YJg6npLSFr puts it in waybill_no, so the text can land
                // in both fields, one, or neither.
                model.petalous_no = aci.Checked == true ? "" : NvC6FpyIq6.Text;
                model.waybill_no = YJg6npLSFr.Checked == true ? NvC6FpyIq6.Text : "";
                model.net_no = GetUserNetNo();
                model.is_produce = GetNewOrderStateInfo(v29q9v2XDW).ToString();
                model.form_type = "0";//按订单时间
                model.company_code = jg_time;
                model.sh_time = time;//订单日期 
                model.other_product_code = c4G6BObyTk.Text.Trim();
	            model.nes_code = GLd679Ab9u.Text.Trim();
	            model.waybill_route_sign = k1;
	            model.bigpen_addr = k2;
	            // The 全部 label is sent as an empty string rather than as a status value.
	            model.send_salary_company_code = Rfg6zaOolN.SelectedItem.ToString() == "全部" ? "" : Rfg6zaOolN.SelectedItem.ToString();//订单状态
                model.sender_province_code = orderSource;
                model.input_staff = "3";//区分该订单从什么类型查询
                // Page size and current page come from the pager JFFqPCd11f and are sent as
                // strings.
                int pageSize = GetPageSizeInfo(this.JFFqPCd11f);
                model.page_size = pageSize.ToString();
                int pageIndex = GetCurrentPageInfo(this.JFFqPCd11f);
                model.page_index = pageIndex.ToString();
               
                #endregion
                #region 列表查询
                DrarelorShopInfo shopmodel = GetSelectOrderInfo(acj);
                // The 已打印 label, the filter model, the grid, the shop, the source and a null last
                // argument go to getSelectServiceTable, which returns the DataTable.
                DataTable drarelorDataTable = Utilities.ExcelHlHepers.getSelectServiceTable("已打印", model, aca, shopmodel, orderSource, null);
                #endregion
            }
            catch(Exception ex)
            {
                // Any failure in parsing or in the request is shown as an alert with its message
                // and stack trace instead of propagating.
                puM6ccUegC.Show(this,new AlertInfo(DotNet.Utilities.AppMessage.MSG0000,"网络异常 请重新操作:"+ex.Message+"  "+ex.StackTrace));

            }
            finally
            {
                // This runs after success or failure, so a failed query also closes the wait form.
                if (thKqUka0ou != null && thKqUka0ou.IsSplashFormVisible)
                {
                    thKqUka0ou.CloseWaitForm();
                }
              
            }
        }
        #endregion
        #region 更新订单
        /// <summary>
        /// 按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShipOrders_Click(object sender, EventArgs e)
        {
            if (r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9.HhN6wrolJ(608)) return;
            try
            {
                // acl stays disabled while the handler runs. Each early return re-enables it, and
                // the finally block enables it again after UpdateBillState returns.
                acl.Enabled = false;
                //获取选中的数据
                bool hasData = aca.RowCount > 0;
                if (!hasData)
                {
                    acl.Enabled = true;
                    XtraMessageBox.Show("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                object selSource = acj.SelectedItem;
                if (selSource == null || "".Equals(selSource.ToString()))
                {
                    acl.Enabled = true;
                    XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // GetCheckedRecord may return null or an empty list; either one stops the action.
                List<DrarelorNewOrderPrintBillEntity> checkedRecordLists = GetCheckedRecord(aca);
                if (checkedRecordLists == null || checkedRecordLists.Count == 0)
                {
                    acl.Enabled = true;
                    XtraMessageBox.Show("请至少选中一条订单记录", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                List<DrarelorNewOrderPrintBillEntity> checkedList = new List<DrarelorNewOrderPrintBillEntity>();
                // Validation is all-or-nothing: the first checked item that fails either test
                // stops the whole batch, and nothing is sent.
                foreach (DrarelorNewOrderPrintBillEntity item in checkedRecordLists)
                {
                    // A new entity is sent rather than the grid record. It carries only the adi
                    // value, state "3", a timestamp and, for some items, input_staff and
                    // bill_status.
                    DrarelorNewOrderPrintBillEntity orderInfo= new DrarelorNewOrderPrintBillEntity();
                    //未打印的订单不能发货
                    bool notPrinted = jHyeMHdpaUlMglVbJoo(item) != "3";
                    if (notPrinted)
                    {
                        acl.Enabled = true;
                        XtraMessageBox.Show(string.Format("订单号{0} 不允许发货,请先打印后再操作发货", yZiX8DOKURd0CPE4pHT(item)), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    //判断运单号是否为空
                    bool hasEpostcode = string.IsNullOrEmpty(uImNZIOZSV3xpD3y5ds(item));
                    if (hasEpostcode)
                    {
                        acl.Enabled = true;
                        XtraMessageBox.Show(string.Format("订单号{0} 运单号为空,请在打印发货中先获取运单号", yZiX8DOKURd0CPE4pHT(item)), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    orderInfo.our_epostcode = adi(item);
                    orderInfo.OkNoOkDescribe = "3";
                    // When AZoEh1O6jWREBRfkbIY(item) is "0", input_staff "3" and bill_status 已发货
                    // are also set; otherwise both keep their defaults.
                    if (AZoEh1O6jWREBRfkbIY(item) == "0")
                    {
                        orderInfo.input_staff = "3";
                        orderInfo.bill_status = "已发货";
                    }
                    orderInfo.operate_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    //重新赋值
                    checkedList.Add(orderInfo);
                }


                bool HADD = checkedList.Any();
                if (!HADD)
                {
                    acl.Enabled = true;
                    XtraMessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // result is true when the user picks Cancel, which aborts with acl re-enabled.
                bool result = XtraMessageBox.Show(string.Format("确定发货选中的{0}条订单吗？", checkedList.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
                if (result)
                {
                    acl.Enabled = true;
                    return;
                }
                //控制重复点击
                bool bQISplashScreen = !thKqUka0ou.IsSplashFormVisible;
                if (bQISplashScreen)
                {
                    thKqUka0ou.ShowWaitForm();
                }
                thKqUka0ou.SetWaitFormCaption("正在处理,请稍后...");
                thKqUka0ou.SetWaitFormDescription("(若数据多建议缩小时间范围)");
                // Callback_two receives the failed keys. The shop and source are read again from
                // acj and ebS6OMKtmc at this point.
                Utilities.YCH.NewOnLineClientHelp.UpdateBillState(checkedList, Callback_two, this.GetSelectOrderInfo(this.acj), GetSelectOrderSource(this.ebS6OMKtmc), "2", "5", "发货");             
            }
            catch (Exception E)
            {
                // Exceptions go to Exceptionhandle, and the finally block below still re-enables
                // acl.
                Exceptionhandle(E);
            }
            finally
            {
                acl.Enabled = true;
            }
        }
        /// <summary>
        /// Receives the update outcome and runs the grid work through BeginInvoke, so the grid and
        /// table edits happen on the thread that owns the form. callback_errorlist holds keys that
        /// are matched against pkx_keyid.
        /// </summary>
        public void Callback_two(List<DrarelorNewOrderPrintBillEntity> callback_list, List<object> callback_errorlist)
        {

            BeginInvoke(new EventHandler(delegate
            {

                // With an empty grid, no rows are reverted and no alert is shown, but acl is still
                // re-enabled below.
                if (aca.RowCount > 0)
                {
                    //获取选中的数据
                    DataView dvReceiver = (DataView)aca.DataSource;
                    // The cast assumes the grid's DataSource is a DataView; the rows are edited on
                    // its underlying table.
                    DataTable table = dvReceiver.Table;
                    int errorcounts = callback_errorlist.Count;
                    for (int i = 0; i < errorcounts; i++)
                    {
                        string key = Convert.ToString(callback_errorlist[i]);
                        // Single quotes in the key are doubled to escape them in the filter
                        // expression, so key A'1 gives pkx_keyid='A''1'. Only the first matching
                        // row is reverted, and keys with no row are skipped.
                        DataRow[] dataRows = table.Select(" 1=1 and pkx_keyid='" + key.Replace("'", "''") + "'");
                        if (dataRows.Length == 0) continue;
                        DataRow row = dataRows[0];
                        // A failed row is set back to state "4" and 未发货, with a fresh time and an
                        // empty input_staff.
                        row["OkNoOkDescribe"] = "4";
                        row["bill_status"] = "未发货";
                        row["operate_time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        row["input_staff"] = "";
                        row.EndEdit();
                        // AcceptChanges commits all pending edits in the table, so the reverted
                        // values become the rows' current, unchanged state.
                        table.AcceptChanges();
                    }
                    // The alert counts only the failed keys; for example, two failures show
                    // [包含2错误单据].
                    string remark = "正常发货操作。[包含" + errorcounts + "错误单据]";
                    puM6ccUegC.Show(this, new AlertInfo(DotNet.Utilities.AppMessage.MSG0000, remark));
                }
                if (acl.Enabled == false) { acl.Enabled = true; }

            }));
        }
        #endregion
        #region 删除订单


        /// <summary>
        /// 按钮操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteOrders_Click(object sender, EventArgs e)
        {
            if (!r6fMvUJFqPUuONQxrj.lODl1RDF65dSJbW8P9.HhN6wrolJ(612)) return;
            // OZPqZxF0x0 is disabled during validation and each early return re-enables it; this
            // handler has no try block around its steps.
            OZPqZxF0x0.Enabled = false;
            //获取选中的数据
            bool HasData = aca.RowCount > 0;
            if (!HasData)
            {
                OZPqZxF0x0.Enabled = true;
                XtraMessageBox.Show("请添加订单信息。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            object selSource = acj.SelectedItem;
            if (selSource == null || "".Equals(selSource.ToString()))
            {
                OZPqZxF0x0.Enabled = true;
                XtraMessageBox.Show("请选择店铺,如果没有 请先维护店铺信息", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<DrarelorNewOrderPrintBillEntity> checkedRecordLists = GetCheckedRecord(aca);
            if (checkedRecordLists == null || checkedRecordLists.Count == 0)
            {
                OZPqZxF0x0.Enabled = true;
                XtraMessageBox.Show("请至少选中一条订单", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<DrarelorNewOrderPrintBillEntity> locallist = new List<DrarelorNewOrderPrintBillEntity>();
            // Each checked record becomes a new entity carrying only the adi value, and
            // lHsKlwdWgpAYxHdJBT4 is then applied to it with "1". Unlike shipping, no per-item
            // checks are made.
            foreach (DrarelorNewOrderPrintBillEntity item in checkedRecordLists) {
                DrarelorNewOrderPrintBillEntity orderInfo= new DrarelorNewOrderPrintBillEntity();
                orderInfo.our_epostcode = adi(item);
                lHsKlwdWgpAYxHdJBT4(orderInfo, "1");
                locallist.Add(orderInfo);
            }
            if (!locallist.Any())
            {
                OZPqZxF0x0.Enabled = true;
                XtraMessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The button is re-enabled before the confirmation, so it is already enabled when
            // UpdateBillState runs and when Callback checks it.
            OZPqZxF0x0.Enabled = true;
            bool result = XtraMessageBox.Show(string.Format("确定删除选中的{0}条订单吗？", locallist.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel;
            if (result)
            {
                return;
            }
            //控制重复点击
            if (!thKqUka0ou.IsSplashFormVisible)
            {
                thKqUka0ou.ShowWaitForm();
            }
            thKqUka0ou.SetWaitFormCaption("正在处理,请稍后...");
            thKqUka0ou.SetWaitFormDescription("(若数据多建议缩小时间范围)");
            // Callback handles the result. Unlike the ship handler, this call passes "3", "3" and
            // 删除.
            Utilities.YCH.NewOnLineClientHelp.UpdateBillState(locallist,Callback, this.GetSelectOrderInfo(this.acj), GetSelectOrderSource(this.ebS6OMKtmc), "3", "3", "删除");
        }
        /// <summary>
        /// Uses the same revert logic as Callback_two, but leaves operate_time and input_staff
        /// unchanged and reports a different message.
        /// </summary>
        public void Callback(List<DrarelorNewOrderPrintBillEntity> callback_list, List<object> callback_errorlist)
        {

            BeginInvoke(new EventHandler(delegate
            {
                if (aca.RowCount > 0)
                {
                    //获取选中的数据
                    DataView dvReceiver = (DataView)aca.DataSource;
                    DataTable table = dvReceiver.Table;
                    int errorcounts = callback_errorlist.Count;
                    for (int i = 0; i < errorcounts; i++)
                    {
                        string key = Convert.ToString(callback_errorlist[i]);
                        // As in Callback_two, quotes are doubled and only the first matching row
                        // for each key is changed.
                        DataRow[] dataRows = table.Select(" 1=1 and pkx_keyid='" + key.Replace("'", "''") + "'");
                        if (dataRows.Length == 0) continue;
                        DataRow row = dataRows[0];
                        row["OkNoOkDescribe"] = "4";
                        row["bill_status"] = "未发货";
                        row.EndEdit();
                        table.AcceptChanges();
                    }
                    string remark = "工作站操作完成。[包含" + errorcounts + "错误单据]";
                    puM6ccUegC.Show(this, new AlertInfo(DotNet.Utilities.AppMessage.MSG0000, remark));
                }
                if (OZPqZxF0x0.Enabled == false) { OZPqZxF0x0.Enabled = true; }
            }));

        }
        #endregion
    }
}
