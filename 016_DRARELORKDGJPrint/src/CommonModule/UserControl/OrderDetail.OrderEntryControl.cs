/*
 * Drives an order editing panel for waybill printing. InitData fills the lookup and combo lists,
 * binds the order list to gvList and loads one row into the editors through InitOrderInfo. Editor
 * events then go to the printed face: key-ups and validated combo choices pass through
 * SetPrintControlInfo into printCtrlBill, and values the face reports back are passed to
 * SetOrderInfoByKey. UpdateRowData is called on the focused row after Enter keys and combo
 * validation. Paging, PageUp/PageDown, focused-row changes and a Save action reload the editors
 * from the grid row. FilterControlName and FilterFieldName carry the last lookup filter from one
 * event to the next.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Business;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJModel;

namespace DRARELOR.KDGJPrint.CommonModule.UserControl
{
    public partial class OrderDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Name of the parent control whose lookup last applied a filter.
        /// SearchLookUpEdit_EditValueChanged filters again only when a change comes from a
        /// different parent. It starts empty, so the first change always filters.
        /// </summary>
        string FilterControlName = "";
        /// <summary>
        /// Paired field that the last filter used, taken from SearchLookUpEdit_GetFilterFieldName.
        /// It is empty when the changed field has no pair.
        /// </summary>
        string FilterFieldName = "";
        /// <summary>
        /// InitData resets both indexes to 0 each time a new order list is bound.
        /// </summary>
        int orderIndex = 0;
        int goodsIndex = 0;
        /// <summary>
        /// Both flags are set by InitData from which of dingdan and mingxi are null; see there for
        /// the rule.
        /// </summary>
        bool dingdanflag = true;
        bool mingxiflag = true;

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="zloList">订单列表</param>
        public void InitData(List<DrarelorNewOrderPrintBillEntity> zloList, int index, string dingdan, string mingxi)
        {
            // Result of the checks below: dingdanflag ends true only when dingdan is non-null and
            // mingxi is null, and mingxiflag ends true only when mingxi is non-null and dingdan is
            // null. When both are null or both are non-null, both flags stay false.
            dingdanflag = false;
            if (dingdan == null && mingxi != null)
            {
                dingdanflag = false;
            }
            if (dingdan != null && mingxi == null)
            {
                dingdanflag = true;
            }
            mingxiflag = false;
            if (mingxi == null && dingdan != null)
            {
                mingxiflag = false;
            }
            if (mingxi != null && dingdan == null)
            {
                mingxiflag = true;
            }

            #region 初始化下拉选项
            // Each lookup list starts with one new, unfilled entity, so the list offers an entry
            // with no value. It is followed by what GridLookUpEditHelper.DistinctEntityList
            // returns for that field of zloList.
            List<DrarelorNewOrderPrintBillEntity> newList = new List<DrarelorNewOrderPrintBillEntity>();
            newList.Add(new DrarelorNewOrderPrintBillEntity());
            newList.AddRange(GridLookUpEditHelper.DistinctEntityList(zloList, "REC_PROVINCE"));
            GridLookUpEditHelper.BindEntityToSearchLookUpEdit(glkREC_PROVINCE, newList, "REC_PROVINCE", "REC_PROVINCE");

            newList = new List<DrarelorNewOrderPrintBillEntity>();
            newList.Add(new DrarelorNewOrderPrintBillEntity());
            newList.AddRange(GridLookUpEditHelper.DistinctEntityList(zloList, "REC_CITY"));
            GridLookUpEditHelper.BindEntityToSearchLookUpEdit(glkREC_CITY, newList, "REC_CITY", "REC_CITY");

            newList = new List<DrarelorNewOrderPrintBillEntity>();
            newList.Add(new DrarelorNewOrderPrintBillEntity());
            newList.AddRange(GridLookUpEditHelper.DistinctEntityList(zloList, "REC_COUNTY"));
            GridLookUpEditHelper.BindEntityToSearchLookUpEdit(glkREC_COUNTY, newList, "REC_COUNTY", "REC_COUNTY");

            newList = new List<DrarelorNewOrderPrintBillEntity>();
            newList.Add(new DrarelorNewOrderPrintBillEntity());
            newList.AddRange(GridLookUpEditHelper.DistinctEntityList(zloList, "REC_TOWN"));
            GridLookUpEditHelper.BindEntityToSearchLookUpEdit(glkREC_TOWN, newList, "REC_TOWN", "REC_TOWN");

            // Order type choices come from the comma-separated PubMaster.SearchOrderType, so "A,B"
            // gives items A and B. Split keeps empty entries, so "A,,B" adds an empty item between
            // them.
            string[] orderType = PubMaster.SearchOrderType.Split(',');

            // Items are cleared before they are added, so calling InitData again does not
            // duplicate choices in either combo.
            cmbORDERTYPE.Properties.Items.Clear();
            cmbORDERTYPE.Properties.Items.AddRange(orderType);

            // Business type offers two fixed items. Properties_Validated maps the chosen text to a
            // code through FaceByBusinessType.
            this.cmbBUSINESSTYPE.Properties.Items.Clear();
            this.cmbBUSINESSTYPE.Properties.Items.Add("揽件");
            this.cmbBUSINESSTYPE.Properties.Items.Add("发件");

            // Collection and to-pay amounts are display-only here, and InitOrderInfo sets them
            // read-only again each time a row is loaded.
            this.cmbCOLLECTION_MONEY.Properties.ReadOnly = true;
            this.cmbTOPAY_MONEY.Properties.ReadOnly = true;

            #endregion

            orderIndex = 0;
            goodsIndex = 0;
            // printCtrlBill is detached from printFace while the grid is rebound and the row at
            // index is loaded. It is attached again only after InitOrderInfo has filled the
            // editors.
            this.printCtrlBill.PrintControl = null;
            // The list is bound before InitOrderInfo runs because InitOrderInfo reads the row from
            // gvList by handle. An index with no row there leaves the editors unchanged.
            gcList.DataSource = zloList;
            this.gcList.MainView = this.gvList;
            //索引设置为0并绑定
            InitOrderInfo(index);
            this.printCtrlBill.PrintControl = this.printFace;
        }

        /// <summary>
        /// 面单编辑后更新数据
        /// </summary>
        /// <param name="drarelorNewOrderPrintBillEntity">订单对象</param>
        /// <param name="actionType">操作类型</param>
        public void UpdateOrderInfo(DrarelorNewOrderPrintBillEntity drarelorNewOrderPrintBillEntity, string actionType)
        {
            //点击确认按钮触发
            if (actionType == "Save")
            {
                // Only the Save action reloads the editors, which are refilled from the focused
                // gvList row; any other actionType does nothing.
                InitOrderInfo(gvList.FocusedRowHandle);
            }
        }

        #region SearchLookUpEdit编辑框代码
        /// <summary>
        /// 编辑框值改变时与其他两个编辑框联动
        /// </summary>
        private void SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            // The direct cast expects the handler to be wired only to SearchLookUpEdit controls;
            // any other sender throws InvalidCastException.
            SearchLookUpEdit searchLookUpEdit = ((SearchLookUpEdit)sender);
            // The value member doubles as the field name, e.g. REC_CITY, and selects the paired
            // field to filter by.
            string currentFieldName = searchLookUpEdit.Properties.ValueMember;
            // Filtering is skipped while changes keep coming from the same parent container. Once
            // one lookup there has filtered, later changes in that container do nothing until a
            // lookup in another container changes.
            if (searchLookUpEdit.Parent.Name != FilterControlName)
            {
                FilterFieldName = SearchLookUpEdit_GetFilterFieldName(currentFieldName);
                FilterControlName = searchLookUpEdit.Parent.Name;
                // FilterLookup gets the changed editor, its own field and the paired field. For
                // REC_PROVINCE the pair is REC_CITY; for a field without a pair it is empty.
                GridLookUpEditHelper.FilterLookup(searchLookUpEdit, currentFieldName, FilterFieldName);
            }
        }
        #endregion

        #region 文本框代码
        /// <summary>
        /// 文本框键盘输入事件
        /// </summary>
        private void txt_KeyUp(object sender, KeyEventArgs e)
        {
            // Set only when txtCODE holds non-empty text, and it triggers the order lookup below.
            bool isScanBarCode = false;

            // DevExpress ComboBoxEdit and SearchLookUpEdit derive from TextEdit, so any such
            // editor wired here also takes these branches and reaches SetPrintControlInfo under
            // its control name.
            if (sender is TextEdit)
            {
                TextEdit textEdit = (TextEdit)sender;
                string fieldName = textEdit.Name;
                if (fieldName == "txtCODE")
                {
                    // Enter on an empty code box calls UpdateRowData for the focused row and
                    // stops, and nothing is sent to the face.
                    if (e.KeyData == Keys.Enter && textEdit.Text.Trim() == "")
                    {
                        UpdateRowData(gvList.FocusedRowHandle);
                        return;
                    }
                    // Any key release, not only Enter, with non-empty text in txtCODE starts the
                    // lookup path below. This handler never passes txtCODE text to
                    // SetPrintControlInfo.
                    if (textEdit.Text.Trim() != "")
                        isScanBarCode = true;
                }
                else if(fieldName == "txtORDER_NO")
                {
                    // Enter calls UpdateRowData only when PubMaster.AutoSave is on. This handler
                    // does not send the order number to the face.
                    if (e.KeyData == Keys.Enter && PubMaster.AutoSave)
                        UpdateRowData(gvList.FocusedRowHandle);
                }
                else
                    SetPrintControlInfo(fieldName, textEdit.Text.Trim());
            }

            // The lookup runs only for an order that has a number but no job id yet. When ORDER_NO
            // is filled and JOB_ID is empty, event_StartOrderInfo gets the number and an empty
            // second argument.
            if (isScanBarCode)
            {
                string jobNo = txtJOB_ID.Text.Trim();
                string orderNo = txtORDER_NO.Text.Trim();
                if (jobNo == "" && orderNo != "")
                {
                    // DoEvents lets pending window messages run before event_StartOrderInfo is
                    // called.
                    Application.DoEvents();
                    event_StartOrderInfo(orderNo, "");
                }
            }
        }

        /// <summary>
        /// 验证文本框并设置提示内容
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 20 is the length limit handed to the shared helper for every text box wired to this
            // handler.
            SetMasterControlHelper.SetTextBoxMaxLength_KeyPress(sender, e, 20);
        }

        /// <summary>
        /// 验证金额文本框
        /// </summary>
        private void txtN18_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            SetMasterControlHelper.SettxtN18_2_KeyPress(sender, e);
        }
        #endregion

        #region 下拉控件事件
        private void ComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast and the subscription changes sit in a try whose catch swallows any
                // exception, including a sender that is not a ComboBoxEdit.
                ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
                // A real selection (index 0 or more) turns on validation on Enter and hooks
                // Properties_Validated. Typed text that matches no item (index -1) turns it off
                // and unhooks the handler, so that text does not reach the code mapping through
                // this subscription.
                if (comboBoxEdit.SelectedIndex > -1)
                {
                    comboBoxEdit.Properties.ValidateOnEnter = true;
                    // Any earlier subscription is removed first, so Properties_Validated runs once
                    // for one validation.
                    comboBoxEdit.Properties.Validated -= new EventHandler(Properties_Validated);
                    comboBoxEdit.Properties.Validated += new EventHandler(Properties_Validated);
                }
                else
                {
                    comboBoxEdit.Properties.ValidateOnEnter = false;
                    // Removing a handler that was never added does nothing in .NET, so repeated
                    // runs leave no subscription behind.
                    comboBoxEdit.Properties.Validated -= new EventHandler(Properties_Validated);
                }
            }
            catch { }
        }

        private void Properties_Validated(object sender, EventArgs e)
        {
            // Senders that are not combos are ignored entirely, including the final UpdateRowData.
            if (sender is ComboBoxEdit)
            {
                ComboBoxEdit comboBoxEdit = (ComboBoxEdit)sender;
                string name = comboBoxEdit.Name;
                string value = "";
                // Order type maps the chosen text to a code in one of three ways, chosen by
                // PubMaster.ExpressType. The code then goes to the combo's Tag and to the face.
                if (name == "cmbORDERTYPE")
                {
                    // This carrier looks the name up in an express type list. It uses the cached
                    // "ExpressType" list when present, else the local JSON data, else the built-in
                    // default list when that data is null or has no rows.
                    if (PubMaster.ExpressType == ExpressTypeMaster.EXPRESSTYPE_TTKDEX)
                    {
                        DrarelorNewExpressTypeEntity fullExpressTypeEntity = null;
                        List<DrarelorNewExpressTypeEntity> listExpressTypeEntity;
                        if (DataBaseHelp.CacheHelper.Get("ExpressType") == null)
                        {
                            //加载本地运输方式数据
                            DataTable dtCache = ExpressTypeJsonBusiness.GetJsonDataForDrarelor(out string message);
                            if (dtCache == null || dtCache.Rows.Count == 0)
                            {
                                listExpressTypeEntity = ExpressTypeJsonBusiness.GetDefaultExpressTypeListDrarelor();
                            }
                            else
                            {
                                listExpressTypeEntity = CommonMethod.DataTableList(dtCache);//List
                            }
                        }
                        else
                        {
                            listExpressTypeEntity = (List<DrarelorNewExpressTypeEntity>)DataBaseHelp.CacheHelper.Get("ExpressType");//List
                        }
                        // This branch reads SelectedItem, while the other two branches read Text.
                        fullExpressTypeEntity = ExpressTypeJsonBusiness.CreateExpressTypeInfo(listExpressTypeEntity, cmbORDERTYPE.SelectedItem.ToString().Trim());
                        // A name not found in the list shows a message and retries with "普通面单".
                        // The Info_Id of the result becomes the code.
                        if (fullExpressTypeEntity == null)
                        {
                            MessageBoxHelper.ShowMessageBox("未找到面单类型，使用普通面单！");
                            fullExpressTypeEntity = ExpressTypeJsonBusiness.CreateExpressTypeInfo(listExpressTypeEntity, "普通面单");
                        }
                        value = fullExpressTypeEntity.Info_Id;
                    }
                    else if (PubMaster.ExpressType==ExpressTypeMaster.EXPRESSTYPE_STOEXPRESS)
                    {
                        // This carrier maps the text to a product goods number; every other
                        // carrier goes through FaceByExpressType.GetExpressType.
                        value = FaceByStoProductNo.GetProductGoodsNo(cmbORDERTYPE.Text.Trim());
                    }
                    else
                        value = FaceByExpressType.GetExpressType(cmbORDERTYPE.Text.Trim());
                    
                    // Tag keeps the code while Text keeps the display name, the same split
                    // InitOrderInfo writes from the row.
                    cmbORDERTYPE.Tag = value;

                    // After the face takes the new type, the values it now reports are read back,
                    // and each non-empty one is passed to SetOrderInfoByKey. DESTCODE is passed
                    // even when empty. LIMITTYPENAME is wrapped in middle dots, so A becomes ·A·.
                    SetPrintControlInfo(name, value);
                    string barCode = printCtrlBill.GetInfo("BARCODE");
                    if (!string.IsNullOrEmpty(barCode))
                        SetOrderInfoByKey("BARCODE", barCode);
                    string codingMapping = printCtrlBill.GetInfo("CODINGMAPPING");
                    if (!string.IsNullOrEmpty(codingMapping))
                        SetOrderInfoByKey("CODINGMAPPING", codingMapping);
                    string twoDimensionCode = printCtrlBill.GetInfo("TWOODIMENSIONCODE");
                    if (!string.IsNullOrEmpty(twoDimensionCode))
                        SetOrderInfoByKey("TWOODIMENSIONCODE", twoDimensionCode);
                    string print_logo = printCtrlBill.GetInfo("PRINTLOGO");
                    if (!string.IsNullOrEmpty(print_logo))
                        SetOrderInfoByKey("PRINTLOGO", print_logo);
                    string branchcode = printCtrlBill.GetInfo("BRANCHCODE");
                    if (!string.IsNullOrEmpty(branchcode))
                        SetOrderInfoByKey("BRANCHCODE", branchcode);
                    SetOrderInfoByKey("DESTCODE", destCode);
                    string limitTypeName = printCtrlBill.GetInfo("LIMITTYPENAME");
                    if (!string.IsNullOrEmpty(limitTypeName))
                        SetOrderInfoByKey("LIMITTYPENAME", "·" + limitTypeName + "·");
                }
                else
                {
                    // Every other combo lands here and reads cmbBUSINESSTYPE, whichever combo
                    // raised the event.
                    value = FaceByBusinessType.GetBusinessType(cmbBUSINESSTYPE.Text.Trim());
                    cmbBUSINESSTYPE.Tag = value;
                    SetPrintControlInfo(name, value);
                }
                // Both branches end by calling UpdateRowData for the focused row.
                UpdateRowData(gvList.FocusedRowHandle);
            }
        }
        #endregion

        #region GridView事件
        //键盘按键过滤
        private void gvList_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is GridView)
            {
                // PageUp/PageDown paging works only while the grid has no active filter. With a
                // filter applied, the keys keep their normal grid behaviour.
                if (gvList.ActiveFilterString == "")
                {
                    //验证单号下一条快捷键
                    if (e.KeyData == (Keys.PageDown))
                    {
                        MovetoNext();
                        // Handled stops the grid from also running its own page move.
                        e.Handled = true;
                    }

                    //验证单号上一条快捷键
                    if (e.KeyData == (Keys.PageUp))
                    {
                        MovetoPrev();
                        e.Handled = true;
                    }
                }
            }
        }
        //选中行更改时联动操作
        private void gvList_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Rows without an order number are skipped, so the editors keep showing the previous
            // order instead of being cleared.
            DrarelorNewOrderPrintBillEntity dr = gvList.GetRow(e.FocusedRowHandle) as DrarelorNewOrderPrintBillEntity;
            if (dr != null)
            {
                if (!string.IsNullOrEmpty(dr.ORDER_NO))
                    InitOrderInfo(e.FocusedRowHandle); //点击
            }
        }

        // 显示商品序号
        private void gdvGoodsInfo_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "NUM")
            {
                // ListSourceRowIndex is the position in the bound list, so numbering follows data
                // order, not the grid's sort order. The first goods item shows 1.
                e.DisplayText = (e.ListSourceRowIndex + 1).ToString();
            }
        }
        #endregion

        #region 翻页按钮点击
        /// <summary>
        /// 上一条按钮点击
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Takes the same path as the PageUp key, but without the filter check.
            MovetoPrev();
        }

        /// <summary>
        /// 下一条按钮点击
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            MovetoNext();
        }
        #endregion

        #region 右键菜单
        private void 击取消打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This changes only the displayed order type text; the Tag code is not touched here.
            cmbORDERTYPE.Text = "取消打印";
        }

        private void 击恢复打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "<无>" is the same text InitOrderInfo shows for a row without an order number.
            cmbORDERTYPE.Text = "<无>";
        }

        private void gcList_MouseDown(object sender, MouseEventArgs e)
        {
            // This assumes FocusedView is a GridView; CalcHitInfo maps the mouse point to a row.
            GridView view = gcList.FocusedView as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(e.X, e.Y);
            if (hitInfo.InRow && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Negative handles belong to group or special rows, so the menu opens only on data
                // rows that have an order number, at the click point.
                if (hitInfo.RowHandle >= 0)
                {
                    DrarelorNewOrderPrintBillEntity dr = view.GetRow(hitInfo.RowHandle) as DrarelorNewOrderPrintBillEntity;
                    if (dr != null && !string.IsNullOrEmpty(dr.ORDER_NO))
                        cMenuTipMessage.Show(view.GridControl, e.Location);
                }
            }
        }
        #endregion

        #region 工具方法
        /// <summary>
        /// 当前编辑框获取筛选的字段
        /// </summary>
        /// <param name="currentFieldName">当前编辑框字段</param>
        /// <returns>筛选的字段</returns>
        private string SearchLookUpEdit_GetFilterFieldName(string currentFieldName)
        {
            // Pairs the four receiver fields in both directions: province with city and county
            // with town. Any other field gives an empty filter field.
            switch (currentFieldName)
            {
                case "REC_PROVINCE":
                    return "REC_CITY";
                case "REC_CITY":
                    return "REC_PROVINCE";
                case "REC_COUNTY":
                    return "REC_TOWN";
                case "REC_TOWN":
                    return "REC_COUNTY";
                default:
                    return "";
            }
        }
        #endregion

        #region 订单部分显示数据
        /// <summary>
        /// 初始化面单基本数据
        /// </summary>
        /// <param name="rowHandle">订单所在行</param>
        private void InitOrderInfo(int rowHandle)
        {
            // Direct cast of the grid row. An invalid handle gives null, and then nothing changes.
            DrarelorNewOrderPrintBillEntity sorBEntity = (DrarelorNewOrderPrintBillEntity)gvList.GetRow(rowHandle);
            if (sorBEntity != null)
            {
                // A row with an order number fills every editor, and a row without one clears
                // them.
                if (!string.IsNullOrEmpty(sorBEntity.ORDER_NO))
                {
                    #region 面单部分数据
                    cmbORDERTYPE.Text = FaceByExpressType.GetExpressTypeName(sorBEntity.ORDERTYPE);
                    // Tag holds the raw ORDERTYPE code from the row and Text its display name from
                    // FaceByExpressType.
                    cmbORDERTYPE.Tag = sorBEntity.ORDERTYPE;
                    txtORDER_NO.Text = sorBEntity.ORDER_NO;
                    txtJOB_ID.Text = sorBEntity.JOB_ID;
                    cmbBUSINESSTYPE.Text = FaceByBusinessType.GetBusinessTypeName(sorBEntity.BUSINESSTYPE);
                    cmbBUSINESSTYPE.Tag = sorBEntity.BUSINESSTYPE;

                    // The code box prefers CODINGMAPPING and shows BARCODE only when the mapping
                    // is null or empty.
                    string coding = sorBEntity.CODINGMAPPING;
                    if (!string.IsNullOrEmpty(coding))
                    {
                        txtCODE.Text = coding;
                    }
                    else
                        txtCODE.Text = sorBEntity.BARCODE;
                    string twoDimensionCode = sorBEntity.TWOODIMENSIONCODE;
                    // A non-null table from GetTwodimensionFace means a known code, and the label
                    // shows the NAME of its first row. Otherwise
                    // PubMaster.TwoDimensionCodeIsSubmit decides: "不加验证" shows the raw code in the
                    // label, and any other value, blank included, hides it. The code text box gets
                    // the code in every case.
                    DataTable dtTwoDimensionCode = setFaceInfo.GetTwodimensionFace(twoDimensionCode);
                    if (dtTwoDimensionCode != null)
                    {
                        lblSetTwoDimensionCode.Visible = true;
                        lblSetTwoDimensionCode.Text = dtTwoDimensionCode.Rows[0]["NAME"].ToString();
                        txtTwoDimensionCode.Text = twoDimensionCode;
                    }
                    else
                    {
                        string rr = PubMaster.TwoDimensionCodeIsSubmit;
                        if (rr != null && rr.Trim() != "")
                        {
                            if (rr == "不加验证")
                            {
                                lblSetTwoDimensionCode.Visible = true;
                                lblSetTwoDimensionCode.Text = twoDimensionCode;
                            }
                            else
                                lblSetTwoDimensionCode.Visible = false;
                        }
                        else
                            lblSetTwoDimensionCode.Visible = false;
                        txtTwoDimensionCode.Text = twoDimensionCode;
                    }

                    cmbCOLLECTION_MONEY.Properties.ReadOnly = true;
                    cmbCOLLECTION_MONEY.Text = sorBEntity.COLLECTION_MONEY;
                    cmbTOPAY_MONEY.Properties.ReadOnly = true;
                    cmbTOPAY_MONEY.Text = sorBEntity.TOPAY_MONEY;
                    txtREMARK.Text = sorBEntity.REMARK;
                    #endregion

                    #region 订单数据部分
                    txtID.Text = sorBEntity.ID;  //--主键ID
                    txtSEND_MOBILE.Text = sorBEntity.SEND_MOBILE;                //--寄件人电话
                    txtSEND_PHONE.Text = sorBEntity.SEND_PHONE;           //--寄件人座机
                    txtSEND_MAN.Text = sorBEntity.SEND_MAN;           //--寄件人
                    txtSEND_COMPANY.Text = sorBEntity.SEND_COMPANY;       //--寄件公司
                    txtSEND_ADDRESS.Text = sorBEntity.SEND_ADDRESS;       //--寄件地址
                    glkSEND_PROVINCE.Text = sorBEntity.SEND_PROVINCE; //--寄件人--省份/直辖市
                    glkSEND_CITY.Text = sorBEntity.SEND_CITY; //--寄件人--城市 
                    glkSEND_COUNTY.Text = sorBEntity.SEND_COUNTY;  //--寄件人--县/区
                    glkSEND_TOWN.Text = sorBEntity.SEND_TOWN;//--寄件人--乡镇/街道
                    txtREC_MOBILE.Text = sorBEntity.REC_MOBILE;                      //--收件人手机
                    txtREC_PHONE.Text = sorBEntity.REC_PHONE;                       //--收件人座机
                    txtREC_MAN.Text = sorBEntity.REC_MAN;                             //--收件人
                    txtREC_COMPANY.Text = sorBEntity.REC_COMPANY;       //--收件公司
                    txtREC_ADDRESS.Text = sorBEntity.REC_ADDRESS;       //--收件地址
                    glkREC_PROVINCE.Text = sorBEntity.REC_PROVINCE; //--收件人--省份/直辖市
                    glkREC_CITY.Text = sorBEntity.REC_CITY;  //--收件人--城市
                    glkREC_COUNTY.Text = sorBEntity.REC_COUNTY;  //--收件人--县/区
                    glkREC_TOWN.Text = sorBEntity.REC_TOWN; //--收件人--乡镇/街道
                    // After loading, both type combos, ID and all eight address lookups are made
                    // read-only. The clear branch below never unlocks them, so they stay read-only
                    // after an empty row.
                    cmbORDERTYPE.Properties.ReadOnly = true;
                    cmbBUSINESSTYPE.Properties.ReadOnly = true;
                    txtID.Properties.ReadOnly = true;
                    glkSEND_PROVINCE.Properties.ReadOnly = true;
                    glkSEND_CITY.Properties.ReadOnly = true;
                    glkSEND_COUNTY.Properties.ReadOnly = true;
                    glkSEND_TOWN.Properties.ReadOnly = true;
                    glkREC_PROVINCE.Properties.ReadOnly = true;
                    glkREC_CITY.Properties.ReadOnly = true;
                    glkREC_COUNTY.Properties.ReadOnly = true;
                    glkREC_TOWN.Properties.ReadOnly = true;
                    #endregion
                }
                else
                {
                    #region 面单部分清空数据
                    // Clearing resets texts and the label only; the Tag values of both combos keep
                    // the previous order's codes.
                    lblSetTwoDimensionCode.Visible = false;
                    lblSetTwoDimensionCode.Text = "";
                    cmbORDERTYPE.Text = "<无>";
                    txtORDER_NO.Text = "";
                    txtJOB_ID.Text = "";
                    cmbBUSINESSTYPE.Text = "";
                    txtCODE.Text = "";
                    txtTwoDimensionCode.Text = "";
                    cmbCOLLECTION_MONEY.Text = "";
                    cmbTOPAY_MONEY.Text = "";
                    txtREMARK.Text = "";
                    #endregion

                    #region 订单数据部分
                    txtID.Text = "";  //--主键ID
                    txtSEND_MOBILE.Text = "";                //--寄件人电话
                    txtSEND_PHONE.Text = "";           //--寄件人座机
                    txtSEND_MAN.Text = "";           //--寄件人
                    txtSEND_COMPANY.Text = "";       //--寄件公司
                    txtSEND_ADDRESS.Text = "";       //--寄件地址
                    glkSEND_PROVINCE.Text = ""; //--寄件人--省份/直辖市
                    glkSEND_CITY.Text = ""; //--寄件人--城市 
                    glkSEND_COUNTY.Text = "";  //--寄件人--县/区
                    glkSEND_TOWN.Text = "";//--寄件人--乡镇/街道
                    txtREC_MOBILE.Text = "";                      //--收件人手机
                    txtREC_PHONE.Text = "";                       //--收件人座机
                    txtREC_MAN.Text = "";                             //--收件人
                    txtREC_COMPANY.Text = "";       //--收件公司
                    txtREC_ADDRESS.Text = "";       //--收件地址
                    glkREC_PROVINCE.Text = ""; //--收件人--省份/直辖市
                    glkREC_CITY.Text = "";  //--收件人--城市
                    glkREC_COUNTY.Text = "";  //--收件人--县/区
                    glkREC_TOWN.Text = ""; //--收件人--乡镇/街道
                    #endregion
                }
            }
        }

        /// <summary>
        /// 修改连接面单控件的数据
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="value">值</param>
        private void SetOrderInfoByKey(string fieldName, string value)
        {
            // Maps a face or order key to its editor, and keys with no case here change nothing.
            // ORDERTYPE sets only the Tag, while BUSINESSTYPE sets both the Tag and the display
            // name.
            switch (fieldName)
            {
                case "ORDERTYPE":
                    cmbORDERTYPE.Tag = value;
                    break;
                case "ORDER_NO":
                    txtORDER_NO.Text = value;
                    break;
                case "BUSINESSTYPE":
                    cmbBUSINESSTYPE.Tag = value;
                    cmbBUSINESSTYPE.Text = FaceByBusinessType.GetBusinessTypeName(value);
                    break;
                case "CODINGMAPPING"://订单面单二维码名称
                    txtCODE.Text = value;
                    break;
                case "JOB_ID":
                    txtJOB_ID.Text = value;
                    break;
                case "COLLECTION_MONEY":
                    cmbCOLLECTION_MONEY.Text = value;
                    break;
                case "TOPAY_MONEY":
                    cmbTOPAY_MONEY.Text = value;
                    break;
                case "TWOODIMENSIONCODE":   //订单面单二维码名称
                    // Uses the same two-dimension code rule as InitOrderInfo: a known code shows
                    // its NAME, otherwise the TwoDimensionCodeIsSubmit setting decides the label.
                    DataTable dtTwoDimensionCode = setFaceInfo.GetTwodimensionFace(value);
                    if (dtTwoDimensionCode != null)
                    {
                        lblSetTwoDimensionCode.Visible = true;
                        lblSetTwoDimensionCode.Text = dtTwoDimensionCode.Rows[0]["NAME"].ToString();
                        txtTwoDimensionCode.Text = value;
                    }
                    else
                    {
                        string rr = PubMaster.TwoDimensionCodeIsSubmit;
                        if (rr != null && rr.Trim() != "")
                        {
                            if (rr == "不加验证")
                            {
                                lblSetTwoDimensionCode.Visible = true;
                                lblSetTwoDimensionCode.Text = value;
                            }
                            else
                                lblSetTwoDimensionCode.Visible = false;
                        }
                        else
                            lblSetTwoDimensionCode.Visible = false;
                        txtTwoDimensionCode.Text = value;
                    }
                    break;
                case "REMARK":
                    txtREMARK.Text = value;
                    break;
                case "ID":
                    txtID.Text = value;
                    break;
                case "SEND_MOBILE":
                    txtSEND_MOBILE.Text = value;
                    break;
                case "SEND_PHONE":
                    txtSEND_PHONE.Text = value;
                    break;
                case "SEND_MAN":
                    txtSEND_MAN.Text = value;
                    break;
                case "SEND_COMPANY":
                    txtSEND_COMPANY.Text = value;
                    break;
                case "SEND_ADDRESS":
                    txtSEND_ADDRESS.Text = value;
                    break;
                case "SEND_PROVINCE":
                    glkSEND_PROVINCE.Text = value;
                    break;
                case "SEND_CITY":
                    glkSEND_CITY.Text = value;
                    break;
                case "SEND_COUNTY":
                    glkSEND_COUNTY.Text = value;
                    break;
                case "SEND_TOWN":
                    glkSEND_TOWN.Text = value;
                    break;
                case "REC_MOBILE":
                    txtREC_MOBILE.Text = value;
                    break;
                case "REC_PHONE":
                    txtREC_PHONE.Text = value;
                    break;
                case "REC_MAN":
                    txtREC_MAN.Text = value;
                    break;
                case "REC_COMPANY":
                    txtREC_COMPANY.Text = value;
                    break;
                case "REC_ADDRESS":
                    txtREC_ADDRESS.Text = value;
                    break;
                case "REC_PROVINCE":
                    glkREC_PROVINCE.Text = value;
                    break;
                case "REC_CITY":
                    glkREC_CITY.Text = value;
                    break;
                case "REC_COUNTY":
                    glkREC_COUNTY.Text = value;
                    break;
                case "REC_TOWN":
                    glkREC_TOWN.Text = value;
                    break;
            }
        }
        #endregion

        #region 商品部分显示数据
        /// <summary>
        /// 初始化商品页面数据
        /// </summary>
        /// <param name="hand">订单所在行</param>
        private void InitGoodsInfo(int hand)
        {
            // The grid is cleared first. A row without an order number is then bound to an empty
            // list, so the grid has a list but no goods.
            gcGoodsInfo.DataSource = null;
            // Direct cast: the row at hand must exist, since its ORDER_NO is read at once.
            DrarelorNewOrderPrintBillEntity entityList = (DrarelorNewOrderPrintBillEntity)this.gvList.GetRow(hand);
            if (string.IsNullOrEmpty(entityList.ORDER_NO))
            {
                gcGoodsInfo.DataSource = new List<DrarelorNewGoodsInfoEntity>();
                return;
            }
            //找出所有商品
            string Order_NO = entityList.ORDER_NO;
            if (string.IsNullOrEmpty(Order_NO))
            {
                gcGoodsInfo.DataSource = null;
                return;
            }
            else
            {
                // Goods are fetched by order number through ZJPrintInterfaceUtility.
                List<DrarelorNewGoodsInfoEntity> gdsInfoList = ZJPrintInterfaceUtility.GetGoodsInfoLitByOrderNo(Order_NO);
                gcGoodsInfo.DataSource = gdsInfoList;
            }
            // Widths are set only after a fetch and need the TITLE, NUM_IID, SKU_PROPERTIES_NAME
            // and OUTER_ID columns in gdvGoodsInfo. TITLE and NUM_IID are fixed at 160 and 110
            // pixels; the other two get 130 and 110 but are not fixed.
            this.gdvGoodsInfo.Columns["TITLE"].OptionsColumn.FixedWidth = true;
            this.gdvGoodsInfo.Columns["NUM_IID"].OptionsColumn.FixedWidth = true;
            this.gdvGoodsInfo.Columns["TITLE"].Width = 160;
            this.gdvGoodsInfo.Columns["NUM_IID"].Width = 110;
            this.gdvGoodsInfo.Columns["SKU_PROPERTIES_NAME"].Width = 130;
            this.gdvGoodsInfo.Columns["OUTER_ID"].Width = 110;
        }

        /// <summary>
        /// 修改面单数据
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="value">值</param>
        private void SetPrintControlInfo(string fieldName, string value)
        {
            // Keys are editor control names, and each is routed to one face element through
            // printCtrlBill.SetInfo. Unknown names change nothing.
            switch (fieldName)
            {
                case "cmbORDERTYPE":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_ExpressType, value);
                    break;
                case "cmbBUSINESSTYPE":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_BusinessType, value);
                    break;
                case "txtORDER_NO":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_OrderNo, value);
                    break;
                case "txtCODE":  //订单面单二维码名称   printInfoEntity.CODINGMAPPING
                    // A code that is null, empty or only spaces clears the face's coding mapping.
                    // Otherwise the face takes the code, and the values it then reports, including
                    // DSTTITLE and DSTSIGN, are passed to SetOrderInfoByKey, with LIMITTYPENAME
                    // wrapped in middle dots.
                    string coding = value;
                    if (coding != null && coding.Trim() != "")
                    {
                        printCtrlBill.SetInfo(FaceEntity.ElementName_CodingMapping, value);
                        string print_logo = printCtrlBill.GetInfo("PRINTLOGO");
                        if (!string.IsNullOrEmpty(print_logo))
                            SetOrderInfoByKey("PRINTLOGO", print_logo);
                        string branchcode = printCtrlBill.GetInfo("BRANCHCODE");
                        if (!string.IsNullOrEmpty(branchcode))
                            SetOrderInfoByKey("BRANCHCODE", branchcode);
                        SetOrderInfoByKey("DESTCODE", destCode);
                        string barCode = printCtrlBill.GetInfo("BARCODE");
                        if (!string.IsNullOrEmpty(barCode))
                            SetOrderInfoByKey("BARCODE", barCode);

                        string TITLE = printCtrlBill.GetInfo("DSTTITLE");
                        if (!string.IsNullOrEmpty(TITLE))
                            SetOrderInfoByKey("DSTTITLE", TITLE);
                        string SIGN = printCtrlBill.GetInfo("DSTSIGN");
                        if (!string.IsNullOrEmpty(SIGN))
                            SetOrderInfoByKey("DSTSIGN", SIGN);

                        string limitTypeName = printCtrlBill.GetInfo("LIMITTYPENAME");
                        if (!string.IsNullOrEmpty(limitTypeName))
                            SetOrderInfoByKey("LIMITTYPENAME", "·" + limitTypeName + "·");
                    }
                    else
                        printCtrlBill.SetInfo(FaceEntity.ElementName_CodingMapping, "");
                    break;
                case "txtJOB_ID":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_JobId, value);
                    break;
                case "cmbCOLLECTION_MONEY":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_CollectionMoney, value);
                    break;
                case "cmbTOPAY_MONEY":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_TopayMoney, value);
                    break;
                case "txtTwoDimensionCode"://订单面单二维码名称
                    string twoDimensionCode = value;
                    // Unlike txtCODE, whitespace-only text counts as a value here, since only null
                    // or empty clears the element.
                    if (!string.IsNullOrEmpty(twoDimensionCode))
                    {
                        printCtrlBill.SetInfo(FaceEntity.ElementName_TwoOdimensionCode, value);
                        string print_logo = printCtrlBill.GetInfo("PRINTLOGO");
                        if (!string.IsNullOrEmpty(print_logo))
                            SetOrderInfoByKey("PRINTLOGO", print_logo);
                        string branchcode = printCtrlBill.GetInfo("BRANCHCODE");
                        if (!string.IsNullOrEmpty(branchcode))
                            SetOrderInfoByKey("BRANCHCODE", branchcode);
                        SetOrderInfoByKey("DESTCODE", destCode);
                    }
                    else 
                        printCtrlBill.SetInfo(FaceEntity.ElementName_TwoOdimensionCode, "");
                    break;
                case "txtREMARK":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_Remark, value);
                    break;
                case "txtID":
                    // txtID feeds the face's sender id element.
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SenderId, value);
                    break;
                case "txtSEND_MOBILE":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendMobile, value);
                    break;
                case "txtSEND_PHONE":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendPhone, value);
                    break;
                case "txtSEND_MAN":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendMan, value);
                    break;
                case "txtSEND_COMPANY":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendCompany, value);
                    break;
                case "txtSEND_ADDRESS":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendAddress, value);
                    break;
                case "glkSEND_PROVINCE":  //--寄件人--省份/直辖市
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendProvince, value);
                    break;
                case "glkSEND_CITY":  //--寄件人--城市  
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendCity, value);
                    break;
                case "glkSEND_COUNTY":  //--寄件人--县/区
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendCountry, value);
                    break;
                case "glkSEND_TOWN":  //--寄件人--乡镇/街道
                    printCtrlBill.SetInfo(FaceEntity.ElementName_SendTown, value);
                    break;
                case "txtREC_MOBILE":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECMobile, value);
                    break;
                case "txtREC_PHONE":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECPHONE, value);
                    break;
                case "txtREC_MAN":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECMan, value);
                    break;
                case "txtREC_COMPANY":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECCompany, value);
                    break;
                case "txtREC_ADDRESS":
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECADDRESS, value);
                    break;
                case "glkREC_PROVINCE":  //--收件人--省份/直辖市
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECProvince, value);
                    break;
                case "glkREC_CITY":  //--收件人--城市  
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECCity, value);
                    break;
                case "glkREC_COUNTY":  //--收件人--县/区
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECCounty, value);
                    break;
                case "glkREC_TOWN":  //--收件人--乡镇/街道  
                    printCtrlBill.SetInfo(FaceEntity.ElementName_RECTown, value);
                    break;
            }
        }
        #endregion
    }
}
