/*
 * Runs one order search for the print page and fills both the on-screen grid and a print table
 * from the result. It first checks the start-time box against wayBillCodeSearchTime and asks the
 * user to confirm before querying. It then copies the filter controls into a DrarelorQueryInfo and
 * sends it through CurrentApp.QueryObject. The pager is updated from the reply and the total from
 * QueryTips. The current page of DrarelorNewOrderPrintBillEntity rows is bound to
 * ShowPrintDataGrid, whose columns are then hidden, sized and formatted by field name. The same
 * page is copied into a string-typed DataTable that GridDataControl and the ppid preview use for
 * printing. Callers set ShowPrintDataGrid.PageIndex before calling to fetch a given page, and
 * memberdata must already be loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;

using System.Web.Script.Serialization;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSplashScreen;
using DotNet.Business;
using DotNet.Utilities;
using DotNet4.Utilities;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.IO.Ports;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule;
using DRARELOR.KDGJPrint.CommonModule.Front;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Unit;
using DRARELOR.KDGJPrint.Utilities.FrameWork.Common;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.CommonModule.UserControl;
using DRARELOR.KDGJPrint.Properties;


namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 打印页面
    /// </summary>
    public partial class FrmNewAgainOrderPrintData : BaseForm
    {

        /// <summary>
        /// 格子窗体绑定
        /// </summary>
        public void GridDataBind()
        {
            // When a caller already shows the wait form, it is left open with its own caption and
            // description; otherwise a new one is opened here.
            if (!splashScreenManager1.IsSplashFormVisible)
            {
                splashScreenManager1.ShowWaitForm();
                splashScreenManager1.SetWaitFormCaption("请稍候");
                splashScreenManager1.SetWaitFormDescription("正在查询订单...");
            }

            // The removal runs only when IndexOf returns a position above zero, and it makes room
            // for the grid added below.
            if (panel1.Controls.IndexOf(flowLayoutPanel1) > 0)
            {
                panel1.Controls.Remove(flowLayoutPanel1);
            }

            // The grid is added only once; on later calls it is already in panel1 and keeps its
            // current location.
            if (panel1.Controls.IndexOf(ShowPrintDataGrid) < 0)
            {

                panel1.Controls.Add(ShowPrintDataGrid);
                ShowPrintDataGrid.Location = new Point(0, 30);
            }

            // The selected status text is cast straight to String and later becomes
            // queryInfo.orderStatus; no selection gives null.
            String sit = (String)this.ceStatus.SelectedItem;

            // This only refills the text box for the user; the query further down takes its page
            // size from ShowPrintDataGrid.PageSize, not from this text.
            if (KDGJExtent.IsNullOrEmtpy(this.txtPageSize.Text))
            {
                this.txtPageSize.Text = "25";
            }

            // dr starts as DialogResult.None, but every path that reaches the No check below has
            // replaced it with the user's Yes or No answer.
            DialogResult dr = new DialogResult();

            // When the start time still equals wayBillCodeSearchTime, the date checks are skipped
            // and only the Yes/No warning is shown. The query then runs only when Yes is
            // pressed.
            if (this.txtStime.Text != wayBillCodeSearchTime)
            {
                if (!KDGJExtent.IsNullOrEmtpy(this.txtStime.Text))
                {
                    // Text that DateTime.TryParse cannot read ends the search with a format
                    // message before the try block.
                    DateTime dt;
                    if (!DateTime.TryParse(this.txtStime.Text, out dt))
                    {
                        // Every early return closes the wait form first, because the form was
                        // opened at the top and nothing after the return would close it.
                        splashScreenManager1.CloseWaitForm();
                        MessageBox.Show("截止时间输入格式不正确,正确格式为:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "，请将截至时间修改正确！");
                        this.txtStime.Focus();
                        return;
                    }

                    // Separators "-", " ", ":" and "." are stripped before the numeric test, so
                    // typed digits with those separators reduce to a pure digit string. Only text
                    // that is purely numeric after stripping goes on to the query, after the
                    // Yes/No warning. Other text stops the search: with ":" it
                    // reports a format error, without ":" it asks for the time.
                    if (PubMethod.isNumeric(this.txtStime.Text
                        .Replace("-", "").Replace(" ", "")
                        .Replace(":", "").Replace(".", "")))
                    {
                        // Yes lets the search go on with the typed start time; No is handled by
                        // the check after this branch block.
                        dr = XtraMessageBox.Show("订单号查询时，请慎用截至时间，不能截大截小！要是不行你就清空后重搜！", "提示",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                    else if (this.txtStime.Text.Contains(":"))
                    {
                        splashScreenManager1.CloseWaitForm();
                        MessageBox.Show("截止时间输入格式不正确,正确格式为:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "，请将截至时间修改正确！");
                        this.txtStime.Focus();
                        return;
                    }
                    else
                    {
                        splashScreenManager1.CloseWaitForm();
                        MessageBox.Show("请填写截至时间！");
                        this.txtStime.Focus();
                        return;
                    }        
                
                }
                else
                {
                    // An empty start time that differs from wayBillCodeSearchTime ends the search
                    // silently, with no message and no query.
                    splashScreenManager1.CloseWaitForm();
                    return;
                }
            }
            else
            {
                // In this branch the start-time text is not parsed at all and is sent to the query
                // exactly as it stands.
                dr = XtraMessageBox.Show("订单号查询时，请慎用截至时间，不能截大截小！", "提示",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            // Only an explicit No aborts here; a Yes falls through to the query.
            if (dr == DialogResult.No)
            {
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                return;
            }

            // The print button stays disabled while the query and its error handling run; the
            // early returns above leave it untouched.
            btnBarcodePrint.Enabled = false;

            string specialNum = this.txtWaybillNo.Text.Trim();//运单号
            string tids = txtID.Text;//原单号
            string storeID = txtStoreID.Text;//店铺号
            string status = sit;//处理状态
            // A ticked box sends "1"; an unticked one sends an empty string, not null.
            string enabled = cbIsActiveIp.Checked ? "1" : "";//是否为废单
            string stime = this.txtStime.Text;//时间始
            string etime = this.txtEtime.Text;//结束时间
            string receiverName = txtReceiverName.Text.Trim();//收件人姓名
            string receiverPhone = txtReceiverPhone.Text.Trim();//收件人电话
            // Both combo boxes must have a selected item, because ToString on a null SelectedItem
            // throws here, outside the try block, and the exception goes to the caller.
            string ordertype = this.cmbOrderType.SelectedItem.ToString();//订单类型
            string service_type = this.cmbServiceType.SelectedItem.ToString();//业务类型
            string templateTypes = "";             //获取套打模板类型

            // Maps the visible template name to a LogicTemplateTypeName value. "全网打印" maps to an
            // empty string, a name not in this list is sent unchanged, and no selection leaves
            // templateTypes as "".
            if (this.cmbTemplateType.SelectedItem != null)
            {
                templateTypes = this.cmbTemplateType.SelectedItem.ToString();
                if (templateTypes == "100*150模板") templateTypes = LogicTemplateTypeName.standard;
                else if (templateTypes == "80*120模板") templateTypes = LogicTemplateTypeName.yuantong;
                else if (templateTypes == "60*76模板") templateTypes = LogicTemplateTypeName.xianXiaoExpress;
                else if (templateTypes == "列表模板") templateTypes = LogicTemplateTypeName.PackingList;
                else if (templateTypes == "揽件条模板") templateTypes = LogicTemplateTypeName.PickUpList;
                else if (templateTypes == "内单模板") templateTypes = LogicTemplateTypeName.InnerBill;
                else if (templateTypes == "圆通内单") templateTypes = LogicTemplateTypeName.YuantongBill;
                else if (templateTypes == "全网打印") templateTypes = "";
            }

            // An empty selection for order type and service type is sent as an empty string,
            // unlike print status and order source below, which become null.
            if (cmbOrderType.SelectedItem.ToString() == "") ordertype = "";
            if (this.cmbServiceType.SelectedItem.ToString() == "") service_type = "";

            //获得打印状态
            string printStatus = this.cmbPrintStatus.SelectedItem.ToString();
            // An empty print-status choice is turned into null instead of "", so the serialized
            // query carries null for this filter.
            if (printStatus == "") printStatus = null;

            //获得订单来源
            string ordersource = this.cmbOrderSource.SelectedItem.ToString();
            // Same rule as print status: an empty order-source choice is sent as null.
            if (ordersource == "") ordersource = null;


            // All filter values, including the page values below, are stored as strings on the
            // query object.
            var queryInfo = new DrarelorQueryInfo();
            queryInfo.billCode = specialNum;
            queryInfo.tid = tids;
            queryInfo.storeId = storeID;
            queryInfo.orderStatus = status;
            queryInfo.enabled = enabled;

            queryInfo.createDateFrom = stime;
            queryInfo.createDateTo = etime;
            queryInfo.recMan = receiverName.Trim();
            queryInfo.recPhone = receiverPhone;
            queryInfo.ordertype = ordertype;
            queryInfo.businessType = service_type;

            queryInfo.templateType = templateTypes;
            queryInfo.ordersource = ordersource;
            queryInfo.printStatus = printStatus;


            // The grid's PageIndex is zero-based and the server wants a one-based number, so
            // PageIndex 0 gives 1 and PageIndex 2 gives 3. Despite its name, the local pageSize
            // holds that page number.
            var pageSize = ShowPrintDataGrid.PageIndex > 0 ? (ShowPrintDataGrid.PageIndex + 1) : 1;
            queryInfo.pageNumber = pageSize.ToString();
            // Rows per page come from the grid control, not from txtPageSize.
            queryInfo.pageSize = ShowPrintDataGrid.PageSize.ToString();

            decimal amount = 0;
            StandardResult<DrarelorNewOrderPrintBillEntity> standardResult = new StandardResult<DrarelorNewOrderPrintBillEntity>();
            
            //查询速度
            SqlDao r = new SqlDao();
            DateTime start = DateTime.Now;

            try
            {
                //空值的处理
                queryInfo.createDateFrom = queryInfo.createDateFrom.Trim().Length == 0?null:queryInfo.createDateFrom;
                // Both date bounds, here and on the line above, turn blank or whitespace-only text
                // into null so the server gets no bound; otherwise the text is sent untrimmed.
                queryInfo.createDateTo = queryInfo.createDateTo.Trim().Length == 0 ? null : queryInfo.createDateTo;
                
                // Logs the whole query as JSON together with the page number sent.
                LogUtil.Info("FrmPrintData-GridDataBind-搜索传的queryinfo是：" + new JavaScriptSerializer().Serialize(queryInfo) + "pageSize  :  " + pageSize);

                // The reply stays in standardResult even when later checks fail, and the grid and
                // print table further down are built from its LsPartList in every case.
                standardResult = CurrentApp.QueryObject(e => e.BIZ_PRINT_QUERY, queryInfo);

                //针对查询最大条数据进行优化
                Result r3 = r.QueryTips();
                // QueryTips must succeed and its Message must parse as an integer below 10000
                // before the pager is touched. A larger value only shows labelControl4, and a
                // failed state skips all of this. A non-numeric Message makes int.Parse throw,
                // which lands in the catch below.
                if (r3.State == ResultState.Success)
                {
                    if (int.Parse(r3.Message.ToString()) < 10000)
                    {
                        if (standardResult.status == true)
                        {
                            // An empty result closes the wait form, clears the grid and resets the
                            // pager to zero rows.
                            if (standardResult.Count == 0)
                            {
                                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                                this.ShowPrintDataGrid.ClearResultAndSetPageControl(0);

                            }
                            else
                            {
                                foreach (DrarelorNewOrderPrintBillEntity allct in standardResult.LsAllList)
                                {
                                    amount += allct.AMOUNT;
                                }

                                // The pager gets the current index and the server's total Count,
                                // so it can work out the number of pages for the page size used
                                // above.
                                this.ShowPrintDataGrid.SetPageCtrl(this.ShowPrintDataGrid.PageIndex, standardResult.Count);
                            }

                        }
                        else
                        {
                            // A reply with status false clears the grid and shows the server's msg
                            // text in a desktop alert.
                            if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();

                            this.ShowPrintDataGrid.ClearResultAndSetPageControl(0);

                            AlertInfo info = new AlertInfo("提示", standardResult.msg);
                            alertControl1.Show(this, info);
                        }
                    }
                    else
                    {
                        // Nothing in this method hides labelControl4 again, so once shown it stays
                        // visible on later searches.
                        this.labelControl4.Visible = true;
                    }
                
                }
            }
            catch (Exception ex)
            {
                // Failures from the query call, QueryTips or int.Parse all end here. The message
                // and stack trace are logged, and the same text is shown to the user in an alert.
                // Execution then continues below rather than returning.
                LogUtil.Error("FrmPrintData-GridDataBind-查询订单信息失败。\r\n" + ex.Message + ex.StackTrace);
                if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();
                this.ShowPrintDataGrid.ClearResultAndSetPageControl(0);

                AlertInfo info = new AlertInfo("提示", ex.Message + "\r\n" + ex.StackTrace);
                alertControl1.Show(this, info);
            }
            // Re-enabled on both the success path and the exception path, since the catch block
            // does not return.
            btnBarcodePrint.Enabled = true;

            if (splashScreenManager1.IsSplashFormVisible) splashScreenManager1.CloseWaitForm();


            

            //订单列表绑定
            ShowPrintDataGrid.GridCtrl.DataSource = standardResult.LsPartList;

            // Header text uses a 10.25 Tahoma font measured in pixels (GraphicsUnit.Pixel), not
            // points, and is centred.
            ShowPrintDataGrid.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ShowPrintDataGrid.GridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            //--显示列
            ShowPrintDataGrid.GridView.OptionsView.ColumnAutoWidth = true;

            #region 设置列宽。
            // Columns are looked up by field name, so renaming a property of
            // DrarelorNewOrderPrintBillEntity needs the matching change in these lookups.
            ShowPrintDataGrid.GridView.Columns["ID"].Visible = false;
            // Hidden columns stay in the bound data; they are only kept out of view.
            ShowPrintDataGrid.GridView.Columns["TID"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["STATUS"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["BIGPEN"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["OPERATIONAL_COMMENTS"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["SENDER_ADDRESS_ID"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["STATUS_REMARK"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["CHECKNUM"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["REMARK"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["ORDERSOURCE"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["PrintStatus"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["BILL_STATUS"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["IS_ABRAD_ORDER"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["Bl_GUID"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["BILL_STATUS"].Visible = false;
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].Visible = false;//根据用户需求隐藏列为处理结果
            // The later assignment wins, so BILL_CODE ends up visible. Together with tidAndStatus
            // it is pinned to the left edge.
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].Visible = true;
            // A column fixed at the left stays in view while the user scrolls the other columns
            // sideways.
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].Width = 150;
            // Most columns switch their header caption off. ReceiveContent is the only column in
            // this block that shows one.
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["BILL_CODE"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].Visible = false;
            // As with BILL_CODE, the visible setting on this line is the one that takes effect.
            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].Width = 150;
            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["tidAndStatus"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["orderType"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["orderType"].Width = 45;
            ShowPrintDataGrid.GridView.Columns["orderType"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["orderType"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["orderType"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["printstatusname"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["printstatusname"].Width = 50;
            ShowPrintDataGrid.GridView.Columns["printstatusname"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["printstatusname"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["printstatusname"].OptionsColumn.AllowEdit = false;


            ShowPrintDataGrid.GridView.Columns["SendContent"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["SendContent"].Width = 200;
            ShowPrintDataGrid.GridView.Columns["SendContent"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["SendContent"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["SendContent"].OptionsColumn.AllowEdit = false;
            ShowPrintDataGrid.GridView.Columns["SendContent"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["SendContent"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["ReceiveContent"].Visible = true;
            // The only header caption set in this method; every other configured column hides its
            // caption.
            ShowPrintDataGrid.GridView.Columns["ReceiveContent"].Caption = "收件人信息";
            ShowPrintDataGrid.GridView.Columns["ReceiveContent"].Width = 240;
            ShowPrintDataGrid.GridView.Columns["ReceiveContent"].OptionsColumn.ShowCaption = true;
            ShowPrintDataGrid.GridView.Columns["ReceiveContent"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["ReceiveContent"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["amount"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["amount"].Width = 65;
            ShowPrintDataGrid.GridView.Columns["amount"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["amount"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["amount"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["SendRemark"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["SendRemark"].Width = 150;
            ShowPrintDataGrid.GridView.Columns["SendRemark"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["SendRemark"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["SendRemark"].OptionsColumn.AllowEdit = false;

            ShowPrintDataGrid.GridView.Columns["BIZ_TIME"].Visible = true;
            ShowPrintDataGrid.GridView.Columns["BIZ_TIME"].Width = 120;
            ShowPrintDataGrid.GridView.Columns["BIZ_TIME"].OptionsColumn.ShowCaption = false;
            ShowPrintDataGrid.GridView.Columns["BIZ_TIME"].OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            ShowPrintDataGrid.GridView.Columns["BIZ_TIME"].OptionsColumn.AllowEdit = false;

            // The ENABLED field stays in the data for the print table but is not shown.
            ShowPrintDataGrid.GridView.Columns["ENABLED"].Visible = false;


            //--汇总行
            ShowPrintDataGrid.GridView.Columns["amount"].SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;

            // With SummaryType Custom on the line above, the grid leaves the total to its
            // CustomSummaryCalculate event. This line only sets the display format, taken from a
            // resource string, and goes through GridView1 rather than ShowPrintDataGrid.GridView.
            this.GridView1.Columns["amount"].SummaryItem.DisplayFormat = Resources.FrmPrintData_GridDataBind_;

            // Cell colours mark columns: dark slate grey for the order/status text, blue for the
            // template type, and red for the print status.
            this.ShowPrintDataGrid.GridView.Columns["tidAndStatus"].AppearanceCell.ForeColor = System.Drawing.Color.DarkSlateGray;
            //套打模板类型
            this.ShowPrintDataGrid.GridView.Columns["TEMPLATE_TYPE"].AppearanceCell.ForeColor = System.Drawing.Color.Blue;

            this.ShowPrintDataGrid.GridView.Columns["printstatusname"].AppearanceCell.ForeColor = System.Drawing.Color.Red;

            // The \r\n pairs in these format strings put name, contact or phone, and address on
            // separate lines within one cell.
            this.ShowPrintDataGrid.GridView.Columns["SendContent"].DisplayFormat.FormatString = "姓名：{0}\r\n联 系人：{1}\r\n地 址：{2}{3}";
            this.ShowPrintDataGrid.GridView.Columns["ReceiveContent"].DisplayFormat.FormatString = "姓名：{0}\r\n电 话：{1}\r\n地 址：{2}{3}{4}{5}{6}";
            #endregion


            #region 这个是订单打印的pt对象信息绑定地方
            //创建打印
            DataTable barcodeDataTable = new DataTable();

            // Every column of the print table is typed string, so non-string values such as the
            // rounded decimal amount are converted to text when assigned to a row.
            barcodeDataTable.Columns.Add("ID", typeof(string));
            barcodeDataTable.Columns.Add("TID", typeof(string));
            barcodeDataTable.Columns.Add("printstatusname", typeof(string));
            barcodeDataTable.Columns.Add("STATUS", typeof(string));
            barcodeDataTable.Columns.Add("BIL_CODE", typeof(string));//快递单号字段 

            barcodeDataTable.Columns.Add("BILL_CODE", typeof(string));
            barcodeDataTable.Columns.Add("BIGPEN", typeof(string));
            barcodeDataTable.Columns.Add("SENDPLATFORM", typeof(string));
            barcodeDataTable.Columns.Add("NICKNAME", typeof(string));
            barcodeDataTable.Columns.Add("tidAndStatus", typeof(string));

            barcodeDataTable.Columns.Add("orderType", typeof(string));

            barcodeDataTable.Columns.Add("OPERATIONAL_COMMENTS", typeof(string));
            barcodeDataTable.Columns.Add("SendContent", typeof(string));
            barcodeDataTable.Columns.Add("ReceiveContent", typeof(string));
            barcodeDataTable.Columns.Add("SupId", typeof(string));
            barcodeDataTable.Columns.Add("SENDER_ADDRESS_ID", typeof(string));

            barcodeDataTable.Columns.Add("amount", typeof(string));
            barcodeDataTable.Columns.Add("SendRemark", typeof(string));
            barcodeDataTable.Columns.Add("SendMobilePhone", typeof(string));
            barcodeDataTable.Columns.Add("SendPhone", typeof(string));
            barcodeDataTable.Columns.Add("ReceiveName", typeof(string));
            barcodeDataTable.Columns.Add("ReceivePhone", typeof(string));
            barcodeDataTable.Columns.Add("ReceiveAddress", typeof(string));
            barcodeDataTable.Columns.Add("BIZ_TIME", typeof(string));
            barcodeDataTable.Columns.Add("PRINT_TIME", typeof(string));
            barcodeDataTable.Columns.Add("STATUS_REMARK", typeof(string));

            barcodeDataTable.Columns.Add("CHECKNUM", typeof(string));
            barcodeDataTable.Columns.Add("REMARK", typeof(string));
            barcodeDataTable.Columns.Add("GOODS_TYPE", typeof(string));
            barcodeDataTable.Columns.Add("GOODS_WEIGHT", typeof(string));
            barcodeDataTable.Columns.Add("PRODUCT_TYPE", typeof(string));

            barcodeDataTable.Columns.Add("ENABLED", typeof(string));
            barcodeDataTable.Columns.Add("IS_ABRAD_ORDER", typeof(string));
            barcodeDataTable.Columns.Add("Bl_GUID", typeof(string));
            barcodeDataTable.Columns.Add("STARTORG_CODE", typeof(string));

            barcodeDataTable.Columns.Add("SendMemberAddressID", typeof(string));
            barcodeDataTable.Columns.Add("SendMemberName", typeof(string));
            barcodeDataTable.Columns.Add("SendMemberMobile", typeof(string));
            barcodeDataTable.Columns.Add("RecManName", typeof(string));
            barcodeDataTable.Columns.Add("RecMobile", typeof(string));
            barcodeDataTable.Columns.Add("RecPhone", typeof(string));

            barcodeDataTable.Columns.Add("ORDERSOURCE", typeof(string));
            barcodeDataTable.Columns.Add("PrintCount", typeof(string));

            barcodeDataTable.Columns.Add("RecProvinceName", typeof(string));
            barcodeDataTable.Columns.Add("RecCityName", typeof(string));
            barcodeDataTable.Columns.Add("RecTownName", typeof(string));
            barcodeDataTable.Columns.Add("RecDetailName", typeof(string));

            barcodeDataTable.Columns.Add("REC_MAN", typeof(string));
            barcodeDataTable.Columns.Add("REC_PHONE", typeof(string));
            barcodeDataTable.Columns.Add("REC_ADDRESS", typeof(string));
            barcodeDataTable.Columns.Add("REC_MOBILE", typeof(string));
            barcodeDataTable.Columns.Add("REC_PROVINCE", typeof(string));
            barcodeDataTable.Columns.Add("REC_CITY", typeof(string));
            barcodeDataTable.Columns.Add("REC_COUNTY", typeof(string));
            barcodeDataTable.Columns.Add("TEMPLATE_TYPE", typeof(string));

            int index = 0;
            // One print row is built for each entity in LsPartList, the same page that the grid
            // shows, in the same order.
            foreach (DrarelorNewOrderPrintBillEntity item in standardResult.LsPartList)
            {

                // Finds the first shop in memberdata whose ShopAdressID equals the order's sender
                // address id, or null when none matches. memberdata must be loaded before this
                // runs, because Where on a null source throws.
                DrarelorShopInfo DrarelorShopInfoEntity = memberdata.Where(e => e.ShopAdressID == item.SENDER_ADDRESS_ID).FirstOrDefault();

                DataRow r1 = barcodeDataTable.NewRow();

                // This ID is kept only for the three order sources checked below; for any other
                // source it is replaced with ServerSourceOrderCode.
                r1["ID"] = item.ID;
 
                r1["GOODS_TYPE"] = item.GOODS_TYPE;
                r1["GOODS_WEIGHT"] = item.GOODS_WEIGHT;
                r1["PRODUCT_TYPE"] = item.PRODUCT_TYPE;
                r1["STARTORG_CODE"] = item.STARTORG_CODE;

                // A null ORDERSOURCE fails this test and takes the else branch.
                if (item.ORDERSOURCE != null && (item.ORDERSOURCE == "划单打印" || item.ORDERSOURCE == "揽件单打印" || item.ORDERSOURCE == "物流宝揽件"))
                {

                    // The address is joined as province, city, county, town, then street text; a
                    // null part adds nothing to the concatenation.
                    r1["ReceiveAddress"] = item.REC_PROVINCE + item.REC_CITY + item.REC_COUNTY + item.REC_TOWN + item.REC_ADDRESS;
                    // Here the street address is passed before the town. In the else branch the
                    // town comes before the street address, so each resource format must match its
                    // own argument order.
                    r1["ReceiveContent"] = String.Format(Resources.FrmPrintData_GridDataBind_1,
                                               item.REC_MAN, item.REC_PHONE,
                                               item.REC_PROVINCE, item.REC_CITY, item.REC_COUNTY, item.REC_ADDRESS, item.REC_TOWN);
                }
                else
                {
                    // For every other source, the row's ID column holds the server-side source
                    // order code instead of the entity ID.
                    r1["ID"] = item.ServerSourceOrderCode;
                    r1["ReceiveAddress"] = item.REC_ADDRESS;
                    r1["ReceiveContent"] = String.Format(Resources.FrmPrintData_GridDataBind_2,
                                               item.REC_MAN, item.REC_PHONE, item.REC_PROVINCE, item.REC_CITY, item.REC_COUNTY, item.REC_TOWN, item.REC_ADDRESS);
                
                }


                r1["BILL_CODE"] = item.BILL_CODE;
                r1["BIGPEN"] = item.BIGPEN;

                if (item.IS_ABRAD_ORDER == "1")
                {
                    // Decimal.Round uses banker's rounding by default, so 2.25 becomes 2.2 and
                    // 2.35 becomes 2.4. Both branches round the same way, so IS_ABRAD_ORDER does
                    // not change the stored amount.
                    r1["amount"] = Decimal.Round(item.AMOUNT, 1);
                }
                else
                {
                    r1["amount"] = Decimal.Round(item.AMOUNT, 1);
                }
                r1["SendMobilePhone"] = item.NICKNAME;


                //---商家信息优化      ---增加收寄客户的MEMBER_ADDRESS_ID （201310-20修改）---对于8.0版本的拖单打印


                if (DrarelorShopInfoEntity == null)
                {
                    // Without a matching shop, the raw sender address id is shown as sender text,
                    // and NICKNAME is left unset, so it stays DBNull for that row.
                    r1["SendContent"] = item.SENDER_ADDRESS_ID;
                }
                else
                {
                    // Nine shop fields fill the resource format: platform, shop name, contact,
                    // mobile, office phone, and the four address parts.
                    r1["SendContent"] = String.Format(Resources.FrmPrintData_GridDataBind_3, DrarelorShopInfoEntity.PaltformName,
                                                                    DrarelorShopInfoEntity.ShopName, DrarelorShopInfoEntity.Contact1,
                                                                    DrarelorShopInfoEntity.Mobile1, DrarelorShopInfoEntity.OfficePhone,
                                                                    DrarelorShopInfoEntity.Province, DrarelorShopInfoEntity.City,
                                                                    DrarelorShopInfoEntity.County, DrarelorShopInfoEntity.Address);

                    r1["NICKNAME"] = DrarelorShopInfoEntity.ShopName;

                }

                r1["SendRemark"] = item.SendRemark;
                r1["REC_MAN"] = item.REC_MAN;
                r1["REC_PHONE"] = item.REC_PHONE;
                r1["BIZ_TIME"] = item.BIZ_TIME;
                r1["PRINT_TIME"] = item.PRINT_TIME;

                r1["STATUS_REMARK"] = item.STATUS_REMARK;
                r1["CHECKNUM"] = item.CHECKNUM;
                r1["REMARK"] = item.REMARK;

                r1["SupId"] = item.SupID;
                r1["SENDER_ADDRESS_ID"] = item.SENDER_ADDRESS_ID;
                r1["REC_ADDRESS"] = item.REC_ADDRESS;
                r1["REC_MAN"] = item.REC_MAN;
                r1["REC_MOBILE"] = item.REC_MOBILE;

                r1["REC_PROVINCE"] = item.REC_PROVINCE;
                r1["REC_CITY"] = item.REC_CITY;
                r1["REC_COUNTY"] = item.REC_COUNTY;

                r1["RecProvinceName"] = item.REC_PROVINCE;
                r1["RecCityName"] = item.REC_CITY;
                r1["RecTownName"] = item.REC_TOWN;
                r1["RecDetailName"] = item.REC_ADDRESS;

                r1["ENABLED"] = item.ENABLED;

                r1["IS_ABRAD_ORDER"] = item.IS_ABRAD_ORDER;
                r1["Bl_GUID"] = item.Bl_GUID;
                r1["ORDERSOURCE"] = item.ORDERSOURCE;
                r1["PrintCount"] = item.PRINT_COUNT;

                // The comment text is added with a leading "，" only when it is non-empty. For
                // example, BIGPEN "A" with comments "B" passes "A" and "，B" to the format, while
                // null or "" comments pass "A" and "".
                r1["OPERATIONAL_COMMENTS"] = String.Format(Resources.FrmPrintData_GridDataBind_4, item.BIGPEN,
                    (item.OPERATIONAL_COMMENTS == null ||
                     item.OPERATIONAL_COMMENTS == "") ? "" : "，" + item.OPERATIONAL_COMMENTS);


                // When tidAndStatus is null or the literal "系统单号", the cell shows the bill code
                // instead.
                switch (item.tidAndStatus)
                {
                    case null:
                    case "系统单号":
                        r1["tidAndStatus"] = item.BILL_CODE;
                        break;
                    default:
                        // Text of 50 or more characters gets a line break followed by everything
                        // from index 25 onward. A 60-character value adds its last 35 characters
                        // on a second line; a 49-character value adds nothing.
                        r1["tidAndStatus"] = String.Format(Resources.FrmPrintData_GridDataBind_5, item.tidAndStatus,
                                                             ((item.tidAndStatus == null || item.tidAndStatus.Length < 50) ? ""
                                                                  : "\r\n" + item.tidAndStatus.Substring(25)));
                        break;
                }

                // These four values come from the entity's own helper methods, so their wording
                // follows those helpers.
                r1["printstatusname"] = item.getPrintStatusName();
                r1["orderType"] = item.getOrderType();
                r1["SendPhone"] = item.getRec_Phone();
                r1["TEMPLATE_TYPE"] = item.getTemplateType();

                r1["SendMemberAddressID"] = item.SENDER_ADDRESS_ID;

                // These goods fields overwrite the raw GOODS_TYPE, GOODS_WEIGHT and PRODUCT_TYPE
                // set at the top of the loop, so the table keeps the PrintGoodsInfos output.
                r1["GOODS_TYPE"] = item.PrintGoodsInfos(0);
                r1["GOODS_WEIGHT"] = item.PrintGoodsInfos(1);
                r1["PRODUCT_TYPE"] = item.PrintGoodsInfos(2);

                // The row is counted in the table only once Rows.Add runs; a row that throws
                // before this point is never added.
                barcodeDataTable.Rows.Add(r1);

                index++;
            }

            #endregion

            //绑定数据源
            GridDataControl.PrintDataTable = barcodeDataTable;
            // The table is handed to GridDataControl on the line above, and ppid is given
            // GridDataControl's PrintingSystem object, so both work on the same printing system.
            this.ppid.PrintingSystem = GridDataControl.PrintingSystem;
        }

    }
}
