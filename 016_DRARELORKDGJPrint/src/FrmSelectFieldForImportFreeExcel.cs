/*
 * Lets the user map the columns of a loaded Excel table to bill fields, then inserts one bill row
 * for each Excel row. The constructor fills three list boxes: Excel column names on the left, bill
 * column names from the current user's bill query in the middle, and "source-target" pairs on the
 * right. The add, add-all and remove handlers move names between these lists. The import handler
 * turns the pairs into key/value entries, checks required and over-long values row by row, and
 * fills sender fields from the default sender when the checkbox is set. It then runs all INSERT
 * statements in one SQLite transaction. The checkbox also hides or shows the names in
 * _importExcelColumnList within the middle list.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// FrmSelectFieldForImportFreeExcel 的摘要说明。
    /// </summary>
    public class FrmSelectFieldForImportFreeExcel : BaseForm
    {
        /// <summary>
        /// Excel data being imported; the import reads each of its rows by the Excel column names
        /// held on the left side of each pair.
        /// </summary>
        private readonly DataTable _dt;
        /// <summary>
        /// Target names taken out of the middle list while the default-sender checkbox is set, and
        /// put back when it is cleared.
        /// </summary>
        private readonly List<string> _importExcelColumnList;
        private IContainer components = null;
        private Button butRemove;
        private Button butOnAdd;
        /// <summary>
        /// Holds the chosen mappings as "excelColumn-targetName" strings; import and remove split
        /// each one on '-' into its two halves.
        /// </summary>
        private ListBox lbOpposite;
        /// <summary>
        /// Bill column names that are not yet paired with an Excel column.
        /// </summary>
        private ListBox lbTarget;
        /// <summary>
        /// Excel column names not yet mapped; the up and down buttons reorder it, which sets the
        /// pairing order for add-all.
        /// </summary>
        private ListBox lbSource;
        private Button ImprnBut;
        private Label lblPrintMark;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button butAllAdd;
        private Button list1Next;
        private Button list1Up;
        private CheckBox ckUseDefaultSendMan;

        /// <summary>
        /// Fills the left list from the Excel columns and the middle list from the columns of the
        /// bill query result; only the query's schema is used, not its rows. Id, 创建时间 and 运单号 are
        /// dropped so they can't be chosen as targets. This must run after InitializeComponent and
        /// after _importExcelColumnList is set, since it writes into the list boxes and reads that
        /// list.
        /// </summary>
        public void BindColumn(DataTable dt)
        {
            // The query is formatted with an always-true filter and the current user's name; only
            // the column names of the result matter below.
            DataTable sourceDt = DBConHelper.DbHelper.Fill(string.Format(SqlStrHelper.CmdStrForDrarelorBillPrinter, " 1=1 ", BaseSystemInfo.CurrentUserName));
            //移除ID字段
            if (sourceDt.Columns.Contains("Id"))
            {
                sourceDt.Columns.Remove("Id");
            }

            //移除创建时间字段
            if (sourceDt.Columns.Contains("创建时间"))
            {
                sourceDt.Columns.Remove("创建时间");
            }

            //移除运单号字段
            if (sourceDt.Columns.Contains("运单号"))
            {
                sourceDt.Columns.Remove("运单号");
            }

            // The Excel column 创建时间 is never offered as a source.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName.Equals("创建时间"))
                {
                    continue;
                }
                lbSource.Items.Add(dt.Columns[dt.Columns[i].ColumnName].ColumnName);
            }

            for (int j = 0; j < sourceDt.Columns.Count; j++)
            {
                lbTarget.Items.Add(sourceDt.Columns[j].ColumnName);
            }

            //使用默认发件人时移除已导入的字段
            if (ckUseDefaultSendMan.Checked)
            {
                foreach (var column in _importExcelColumnList)
                {
                    if (lbTarget.Items.Contains(column))
                    {
                        lbTarget.Items.Remove(column);
                    }
                }
            }
        }

        /// <summary>
        /// InitializeComponent comes first because BindColumn writes into the list boxes it
        /// creates, and both fields are assigned before BindColumn reads _importExcelColumnList.
        /// </summary>
        public FrmSelectFieldForImportFreeExcel(DataTable dt, List<string> importExcelColumnList)
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            _dt = dt;
            _importExcelColumnList = importExcelColumnList;
            BindColumn(dt);

        }

        /// <summary>
        /// 选择列
        /// </summary>
        private void selcted()
        {
            try
            {
                ImprnBut.Enabled = lbOpposite.Items.Count > 0;
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        private void SetButtonEnabled()
        {
            butOnAdd.Enabled = lbSource.SelectedItem != null && lbTarget.SelectedItem != null;
            if (lbSource.SelectedItem != null)
            {
                list1Up.Enabled = lbSource.SelectedIndex != 0;
                list1Next.Enabled = lbSource.SelectedIndex != lbSource.Items.Count - 1;
            }
            else
            {
                list1Up.Enabled = false;
                list1Next.Enabled = false;
            }
        }

        private void lbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonEnabled();
        }

        /// <summary>
        /// Remove is enabled while anything on the right is selected; that list allows several
        /// items to be selected at once.
        /// </summary>
        private void lbOpposite_SelectedIndexChanged(object sender, EventArgs e)
        {
            butRemove.Enabled = lbOpposite.SelectedItem != null;
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butRemove_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lbOpposite.SelectedItems.Count; i++)
            {
                string item = lbOpposite.SelectedItems[i].ToString();
                lbSource.Items.Add(item.Split('-')[0]);
                lbTarget.Items.Add(item.Split('-')[1]);
                lbOpposite.Items.Remove(item);
                i--;
            }

            selcted();
        }

        /// <summary>
        /// Pairs the selected Excel column with the selected target as "source-target" and takes
        /// both out of their lists. It depends on the add button being enabled only when both lists
        /// have a selection, because a null selection would make ToString throw. Items.Remove takes
        /// out the first entry equal to the name.
        /// </summary>
        private void butAdd_Click(object sender, EventArgs e)
        {
            lbOpposite.Items.Add(string.Concat(lbSource.SelectedItem, "-", lbTarget.SelectedItem));
            lbSource.Items.Remove(lbSource.SelectedItem.ToString());
            lbTarget.Items.Remove(lbTarget.SelectedItem.ToString());

            selcted();
        }

        /// <summary>
        /// 添加全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butAllAdd_Click(object sender, EventArgs e)
        {
            // Add-all needs at least one name in each list; otherwise a message says the import
            // data can't be empty and nothing changes.
            if (lbTarget.Items.Count > 0 && lbSource.Items.Count > 0)
            {
                // Existing pairs are cleared and their names go back to the end of the source and
                // target lists before everything is paired again.
                foreach (var pair in lbOpposite.Items)
                {
                    lbSource.Items.Add(pair.ToString().Split('-')[0]);
                    lbTarget.Items.Add(pair.ToString().Split('-')[1]);
                }
                // With the old pairs returned to the lists, pairing starts again from the front of
                // both lists.
                lbOpposite.Items.Clear();
                int sourceCount = lbSource.Items.Count;
                int targetCount = lbTarget.Items.Count;
                // Pairs as many names as the shorter list holds; the rest stay unpaired.
                int count = sourceCount < targetCount ? sourceCount : targetCount;
                // Each pass removes index 0 from both lists, so i-- keeps i at 0 and count-- cuts
                // the remaining passes. For example, left [A,B,C] and middle [X,Y] give count 2,
                // pair A-X and then B-Y, and leave C on the left.
                for (int i = 0; i < count; i++)
                {
                    lbOpposite.Items.Add(string.Concat(lbSource.Items[i], "-", lbTarget.Items[i]));
                    lbSource.Items.Remove(lbSource.Items[i].ToString());
                    lbTarget.Items.Remove(lbTarget.Items[i].ToString());
                    i--;
                    count--;
                }
            }
            else
            {
                XtraMessageBox.Show("导入数据不能为空。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            selcted();
        }

        /// <summary>
        /// 下移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_ListDown_Click(object sender, EventArgs e)
        {
            int i;
            string ss;
            i = lbSource.SelectedIndex;
            ss = lbSource.SelectedItem.ToString();
            // The last entry can't move further down, so nothing changes.
            if (i == lbSource.Items.Count - 1)
            {
                return;
            }
            //移除选定值
            lbSource.Items.RemoveAt(i);
            //添加选定值
            lbSource.Items.Insert(i + 1, ss);
            //设置选中值
            lbSource.SelectedIndex = i + 1;
        }

        /// <summary>
        /// 上移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_listUp_Click(object sender, EventArgs e)
        {
            int i;
            string ss;
            i = lbSource.SelectedIndex;
            ss = lbSource.SelectedItem.ToString();
            if (i == 0)
            {
                return;
            }
            lbSource.Items.RemoveAt(i);
            lbSource.Items.Insert(i - 1, ss);
            lbSource.SelectedIndex = i - 1;
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butImport_Click(object sender, EventArgs e)
        {
            try
            {
                bool isFreeExcel = false;
                string orderNumber = string.Empty;
                // Disabled while the import runs so it can't be started twice at once.
                ImprnBut.Enabled = false;
                DateTime start = DateTime.Now;
                var fieldList = new List<string>();
                var valueList = new List<string>();
                var sqlnewsql = new List<string>();
                List<DrarelorUserEntity> sendMan = null;//发件人
                string errorMsg = string.Empty;
                // Key is the Excel column name; Value is the target caption used for checks and
                // for the field-name lookup.
                var list = new List<KeyValuePair<string, string>>();
                if (lbOpposite.Items.Count > 0)
                {
                    //添加对应的值
                    foreach (object tag in lbOpposite.Items)
                    {
                        // Each pair is "excel-target", so [0] is the Excel column and [1] is the
                        // target caption.
                        string[] pair = tag.ToString().Split('-');
                        list.Add(new KeyValuePair<string, string>(pair[0], pair[1]));
                    }

                    if (list.Count > 0)
                    {
                        //使用默认发件人
                        if (ckUseDefaultSendMan.Checked)
                        {
                            if (list.All(j => j.Value != "收件人姓名"))
                            {
                                XtraMessageBox.Show("收件人姓名必选", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                            if (list.All(j => j.Value != "收件电话"))
                            {
                                XtraMessageBox.Show("收件电话必选", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                            if (list.All(j => j.Value != "收件人详细地址"))
                            {
                                XtraMessageBox.Show("收件人详细地址必填", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }

                        }//如果导入的excel没有选用默认发件人的功能就需要要求填入"发件人姓名"，"发件电话"和"发件详细地址"这三个字段的值，（如果使用发件人就直接跳过这里，因为发件人的值会在下面的默认发件人处添加进来）
                        else
                        {
                            if (list.All(j => j.Value != "发件人姓名"))
                            {
                                XtraMessageBox.Show("发件人姓名必选", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                            if (list.All(j => j.Value != "发件电话"))
                            {
                                XtraMessageBox.Show("发件电话必选", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                            if (list.All(j => j.Value != "发件详细地址"))
                            {
                                XtraMessageBox.Show("发件详细地址必填", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }

                            //收件人信息必填
                            if (list.All(j => j.Value != "收件人姓名"))
                            {
                                XtraMessageBox.Show("收件人姓名必选", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                            if (list.All(j => j.Value != "收件电话"))
                            {
                                XtraMessageBox.Show("收件电话必选", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                            if (list.All(j => j.Value != "收件人详细地址"))
                            {
                                XtraMessageBox.Show("收件人详细地址必填", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                                return;
                            }
                        }

                        int rowIndex = 0;
                        // An Excel column named 订单号 marks the sheet as carrying its own order
                        // numbers, which are read for each row further down.
                        if (_dt.Columns.Contains("订单号"))
                        {
                            isFreeExcel = true;
                        }

                        // rowIndex counts from 1 for messages, so the first data row is reported
                        // as row 1.
                        foreach (DataRow dr in _dt.Rows)
                        {
                            rowIndex++;
                            // columnIndex is the pair's position in the mapping list, not the
                            // column's position in the Excel sheet.
                            int columnIndex = 0;
                            foreach (KeyValuePair<string, string> tmp in list)
                            {
                                columnIndex++;
                                string fieldCaption = tmp.Value;
                                // The caption is turned into the database column name used in the
                                // INSERT column list.
                                string fieldName = ExcelToDBHelper.GetFieldByName(fieldCaption);
                                string value = dr[tmp.Key].ToString();

                                //必填项检查
                                if (ckUseDefaultSendMan.Checked)
                                {
                                    if ((fieldCaption == "收件人姓名" || fieldCaption == "收件电话" || fieldCaption == "收件人详细地址")
                                        && string.IsNullOrEmpty(value))
                                    {
                                        XtraMessageBox.Show(string.Format("第{0}行第{1}列{2}数据为空，{2}为必填项，导入失败", rowIndex, columnIndex, fieldCaption), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }
                                else
                                {
                                    if ((fieldCaption == "发件人姓名" || fieldCaption == "发件电话" || fieldCaption == "发件详细地址"
                                         || fieldCaption == "收件人姓名" || fieldCaption == "收件电话" || fieldCaption == "收件人详细地址")
                                        && string.IsNullOrEmpty(value))
                                    {
                                        XtraMessageBox.Show(string.Format("第{0}行{1}数据为空，{1}为必填项，导入失败", rowIndex, fieldCaption), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }
                                }

                                // Single and double quotes, equals signs and every space are
                                // stripped, so "Room 1 = A" becomes "Room1A".
                                if (!string.IsNullOrEmpty(value))
                                {
                                    value = value.Replace("'", "").Replace("\"", "").Replace("=", "").Replace(" ", "");
                                }

                                //长度检查
                                if (ckUseDefaultSendMan.Checked)
                                {
                                    if (fieldCaption == "收件人姓名" && value.Length > 32)
                                    {
                                        errorMsg += "收件人姓名长度最大为32位,";
                                    }
                                    else if (fieldCaption == "收件电话" && value.Length > 32)
                                    {
                                        errorMsg += "收件电话长度最大为32位,";
                                    }
                                    else if (fieldCaption == "收件人详细地址" && value.Length > 256)
                                    {
                                        errorMsg += "收件人详细地址度最大为256位,";
                                    }
                                }
                                else
                                {
                                    if (fieldCaption == "发件人姓名" && value.Length > 32)
                                    {
                                        errorMsg += "发件人姓名长度最大为32位,";
                                    }
                                    else if (fieldCaption == "发件电话" && value.Length > 32)
                                    {
                                        errorMsg += "发件电话长度最大为32位,";
                                    }
                                    else if (fieldCaption == "发件详细地址" && value.Length > 256)
                                    {
                                        errorMsg += "收件人详细地址度最大为256位,";
                                    }
                                    else if (fieldCaption == "收件人姓名" && value.Length > 32)
                                    {
                                        errorMsg += "收件人姓名长度最大为32位,";
                                    }
                                    else if (fieldCaption == "收件电话" && value.Length > 32)
                                    {
                                        errorMsg += "收件电话长度最大为32位,";
                                    }
                                    else if (fieldCaption == "收件人详细地址" && value.Length > 256)
                                    {
                                        errorMsg += "收件人详细地址度最大为256位,";
                                    }
                                }

                                if (errorMsg != "")
                                {
                                    XtraMessageBox.Show(string.Format(" 第{0}行{1}数据过长，{2}，请检查，导入失败", rowIndex, fieldCaption, errorMsg), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // A mapped order-number target is dropped here. Each row gets
                                // exactly one order number further down, either from 订单号 or from a
                                // new GUID.
                                if (fieldName != DrarelorPrintBillEntity.FieldOrderNumber)
                                {
                                    fieldList.Add(fieldName);
                                    valueList.Add(value);
                                }
                            }

                            // The default sender is looked up again for each Excel row, filtered
                            // on the default flag and the send/receive flag both equal to 1; the
                            // first match is used.
                            if (ckUseDefaultSendMan.Checked)
                            {
                                var drarelorUserManager = new DrarelorUserManager(DBConHelper.DbHelper);

                                sendMan = drarelorUserManager.GetList<DrarelorUserEntity>(new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1), new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
                                // With no default sender nothing is imported; OK opens the sender
                                // form, and the handler returns either way.
                                if (!sendMan.Any())
                                {
                                    if (XtraMessageBox.Show("未填写默认发件人,请维护发件人后导入 是否维护默认发件人？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
         == DialogResult.OK)
                                    {
                                        var form = new FrmAddSendMan();
                                        form.ShowDialog();
                                        form.Dispose();
                                    }

                                    return;
                                }
                                if (sendMan.Any())
                                {
                                    DrarelorUserEntity drarelorUser = sendMan.FirstOrDefault();
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendMan);
                                    valueList.Add(drarelorUser.Realname);

                                    // The mobile number is used when both numbers are set, and the
                                    // telephone when only it is set. When both are empty, no
                                    // sender phone field is added.
                                    if (!String.IsNullOrEmpty(drarelorUser.Mobile) && String.IsNullOrEmpty(drarelorUser.TelePhone))
                                    {
                                        fieldList.Add(DrarelorPrintBillEntity.FieldSendPhone);
                                        valueList.Add(drarelorUser.Mobile);
                                    }
                                    if (String.IsNullOrEmpty(drarelorUser.Mobile) && !String.IsNullOrEmpty(drarelorUser.TelePhone))
                                    {
                                        fieldList.Add(DrarelorPrintBillEntity.FieldSendPhone);
                                        valueList.Add(drarelorUser.TelePhone);
                                    }
                                    if (!String.IsNullOrEmpty(drarelorUser.Mobile) && !String.IsNullOrEmpty(drarelorUser.TelePhone))
                                    {
                                        fieldList.Add(DrarelorPrintBillEntity.FieldSendPhone);
                                        valueList.Add(drarelorUser.Mobile);
                                    }

                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendProvince);
                                    valueList.Add(drarelorUser.Province);
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendCity);
                                    valueList.Add(drarelorUser.City);
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendCounty);
                                    valueList.Add(drarelorUser.County);
                                    // The departure field is filled with the sender's province.
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendDeparture);
                                    valueList.Add(drarelorUser.Province);
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendAddress);
                                    valueList.Add(drarelorUser.Address);
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendPostcode);
                                    valueList.Add(drarelorUser.Postcode);
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendDate);
                                    valueList.Add(DateTime.Now.ToString(BaseSystemInfo.DateFormat));
                                    fieldList.Add(DrarelorPrintBillEntity.FieldSendCompany);
                                    valueList.Add(drarelorUser.Company);
                                }
                            }

                            // For sheets with 订单号, a blank cell gets a 32-character hex GUID
                            // (format "N") and is left out of the duplicate check. Each filled
                            // value is appended to orderNumber followed by "_".
                            if (isFreeExcel)
                            {
                                if (!string.IsNullOrEmpty(dr["订单号"].ToString().Trim()))
                                {
                                    fieldList.Add(DrarelorPrintBillEntity.FieldOrderNumber);
                                    valueList.Add(dr["订单号"].ToString());
                                    orderNumber += dr["订单号"].ToString() + "_";
                                }
                                else
                                {
                                    fieldList.Add(DrarelorPrintBillEntity.FieldOrderNumber);
                                    valueList.Add(Guid.NewGuid().ToString("N"));
                                }
                            }

                            // Every row gets an order number, and zero for the two payment fields
                            // unless those were mapped.
                            if (fieldList.All(p => p != DrarelorPrintBillEntity.FieldOrderNumber))
                            {
                                fieldList.Add(DrarelorPrintBillEntity.FieldOrderNumber);
                                valueList.Add(Guid.NewGuid().ToString("N"));
                            }
                            if (fieldList.All(p => p != DrarelorPrintBillEntity.FieldToPayMent))
                            {
                                fieldList.Add(DrarelorPrintBillEntity.FieldToPayMent);
                                valueList.Add("0");
                            }
                            if (fieldList.All(p => p != DrarelorPrintBillEntity.FieldGoodsPayMent))
                            {
                                fieldList.Add(DrarelorPrintBillEntity.FieldGoodsPayMent);
                                valueList.Add("0");//代收货款
                            }
                            // Creator, print status and creation time are always appended last,
                            // after any mapped or default-sender fields.
                            fieldList.Add(DrarelorPrintBillEntity.FieldCreateUserName);
                            valueList.Add(BaseSystemInfo.CurrentUserName);
                            fieldList.Add(DrarelorPrintBillEntity.FieldPrintStatus);
                            valueList.Add("null");
                            fieldList.Add(DrarelorPrintBillEntity.FieldCreateOn);
                            valueList.Add(DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));

                            // Every value is written as a quoted literal with single quotes
                            // doubled, and a null becomes an empty string. The lists are cleared
                            // afterwards because they are reused for the next row.
                            string sql = String.Format("INSERT INTO {0} ({1}) VALUES({2})", DrarelorPrintBillEntity.TableName,
                                      string.Join(",", fieldList),
                                      "'" + string.Join("','", valueList.Select(v => (v ?? string.Empty).Replace("'", "''"))) + "'");
                            sqlnewsql.Add(sql);
                            fieldList.Clear();
                            valueList.Clear();
                        }

                        if (sqlnewsql.Count > 0)
                        {
                            int cou = 0;
                            // Inserts run on a separate SQLite helper opened with the bill-print
                            // connection string, so they all share one transaction.
                            using (IDbHelper dbHelper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
                            {
                                dbHelper.BeginTransaction();
                                string currentOrderNumber = "";
                                // orderNumber ends with "_", so Split leaves an empty last element
                                // and the loop stops one short. For example, "A1_B2_" gives
                                // ["A1","B2",""] and checks only A1 and B2. With no collected
                                // numbers, Split returns a single element and the check is
                                // skipped.
                                var cOrderNumList = orderNumber.Split('_');
                                //判断导入的订单号是否重复（时间的关系只能在导入时判断，不能因为导入以后修改订单号造成重复）
                                if (cOrderNumList.Length > 1)
                                {
                                    for (int i = 0; i < cOrderNumList.Length - 1; i++)
                                    {
                                        currentOrderNumber = cOrderNumList[i].ToString();
                                        string countSql = "SELECT COUNT(1) FROM DRARELOR_PRINT_BILL WHERE ORDER_NUMBER='" + currentOrderNumber.Replace("'", "''") + "' ";
                                        // The count is read through DBConHelper.DbHelper rather
                                        // than the transaction's dbHelper; the first order number
                                        // already stored stops the import before any insert runs.
                                        DataTable dtOrderList = DBConHelper.DbHelper.Fill(countSql);
                                        int a = int.Parse(dtOrderList.Rows[0][0].ToString());
                                        if (a > 0)
                                        {
                                            XtraMessageBox.Show(string.Format("导入失败 {0} 订单号重复", currentOrderNumber), AppMessage.MSG0000, MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);
                                            return;
                                        }
                                    }
                                }

                                // cou adds up the affected rows. On the first failing statement
                                // the transaction is rolled back and the exception is rethrown to
                                // the outer catch.
                                foreach (var item in sqlnewsql)
                                {
                                    try
                                    {
                                        cou += dbHelper.ExecuteNonQuery(item);
                                    }
                                    catch (Exception)
                                    {
                                        dbHelper.RollbackTransaction();
                                        throw;
                                    }
                                }
                                dbHelper.CommitTransaction();
                            }

                            // Elapsed time is shown as its minutes and seconds parts together with
                            // the number of rows written.
                            TimeSpan span = DateTime.Now - start;
                            XtraMessageBox.Show(string.Format("成功导入{0}条，耗时:{1}", cou, string.Concat(span.Minutes, "分", span.Seconds, "秒")), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Closing fires FormClosing, which sets DialogResult to OK.
                            this.Close();
                        }
                        else
                        {
                            // Reached when the Excel table has no rows, so no statements were
                            // built.
                            XtraMessageBox.Show("导入失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    XtraMessageBox.Show("请从左边选择对应的导入关系列", AppMessage.MSG0000, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000);
            }
            finally
            {
                ImprnBut.Enabled = true;
            }
        }

        /// <summary>
        /// Clearing the checkbox puts the names back into the middle list, and setting it takes
        /// them out. The Contains checks stop a name from being added twice or removed when absent.
        /// </summary>
        private void ckUseDefaultSendMan_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckUseDefaultSendMan.Checked)
            {
                foreach (var column in _importExcelColumnList)
                {
                    if (!lbTarget.Items.Contains(column))
                    {
                        lbTarget.Items.Add(column);
                    }
                }
            }
            else
            {
                foreach (var column in _importExcelColumnList)
                {
                    if (lbTarget.Items.Contains(column))
                    {
                        lbTarget.Items.Remove(column);
                    }
                }
            }
        }

        /// <summary>
        /// DialogResult is set to OK on every close, whether or not an import ran.
        /// </summary>
        private void FrmSelectFieldForImportFreeExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The checkbox starts checked, lbOpposite allows extended multi-selection
        /// for batch removal, and both lbSource and lbTarget raise lbSource_SelectedIndexChanged.
        /// The add-all button is created hidden. Import, add, remove, up and down all start
        /// disabled until selections or pairs turn them on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectFieldForImportFreeExcel));
            this.butAllAdd = new Button();
            this.groupBox3 = new GroupBox();
            this.lbOpposite = new ListBox();
            this.butRemove = new Button();
            this.groupBox2 = new GroupBox();
            this.lbTarget = new ListBox();
            this.groupBox1 = new GroupBox();
            this.lbSource = new ListBox();
            this.list1Next = new Button();
            this.list1Up = new Button();
            this.lblPrintMark = new Label();
            this.ImprnBut = new Button();
            this.butOnAdd = new Button();
            this.ckUseDefaultSendMan = new CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // butAllAdd
            // 
            this.butAllAdd.Location = new Point(457, 188);
            this.butAllAdd.Margin = new Padding(3, 4, 3, 4);
            this.butAllAdd.Name = "butAllAdd";
            this.butAllAdd.Size = new Size(99, 33);
            this.butAllAdd.TabIndex = 5;
            this.butAllAdd.Text = "全部添加";
            this.butAllAdd.UseVisualStyleBackColor = true;
            this.butAllAdd.Visible = false;
            this.butAllAdd.Click += new EventHandler(this.butAllAdd_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.AutoSize = true;
            this.groupBox3.BackColor = Color.Transparent;
            this.groupBox3.Controls.Add(this.lbOpposite);
            this.groupBox3.ForeColor = SystemColors.MenuHighlight;
            this.groupBox3.Location = new Point(561, 7);
            this.groupBox3.Margin = new Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new Padding(3, 4, 3, 4);
            this.groupBox3.Size = new Size(240, 533);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "对应数据字段";
            // 
            // lbOpposite
            // 
            this.lbOpposite.Dock = DockStyle.Fill;
            this.lbOpposite.FormattingEnabled = true;
            this.lbOpposite.ItemHeight = 17;
            this.lbOpposite.Location = new Point(3, 20);
            this.lbOpposite.Margin = new Padding(3, 4, 3, 4);
            this.lbOpposite.Name = "lbOpposite";
            this.lbOpposite.SelectionMode = SelectionMode.MultiExtended;
            this.lbOpposite.Size = new Size(234, 509);
            this.lbOpposite.TabIndex = 2;
            this.lbOpposite.SelectedIndexChanged += new EventHandler(this.lbOpposite_SelectedIndexChanged);
            // 
            // butRemove
            // 
            this.butRemove.Enabled = false;
            this.butRemove.Location = new Point(457, 305);
            this.butRemove.Margin = new Padding(3, 4, 3, 4);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new Size(99, 33);
            this.butRemove.TabIndex = 7;
            this.butRemove.Text = "移除";
            this.butRemove.UseVisualStyleBackColor = true;
            this.butRemove.Click += new EventHandler(this.butRemove_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.BackColor = Color.Transparent;
            this.groupBox2.Controls.Add(this.lbTarget);
            this.groupBox2.ForeColor = SystemColors.MenuHighlight;
            this.groupBox2.Location = new Point(257, 7);
            this.groupBox2.Margin = new Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 4, 3, 4);
            this.groupBox2.Size = new Size(196, 565);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "数据库字段";
            // 
            // lbTarget
            // 
            this.lbTarget.Dock = DockStyle.Fill;
            this.lbTarget.FormattingEnabled = true;
            this.lbTarget.ItemHeight = 17;
            this.lbTarget.Location = new Point(3, 20);
            this.lbTarget.Margin = new Padding(3, 4, 3, 4);
            this.lbTarget.Name = "lbTarget";
            this.lbTarget.Size = new Size(190, 541);
            this.lbTarget.TabIndex = 3;
            this.lbTarget.SelectedIndexChanged += new EventHandler(this.lbSource_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AutoSize = true;
            this.groupBox1.BackColor = Color.Transparent;
            this.groupBox1.Controls.Add(this.lbSource);
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(10, 7);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(196, 565);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Excel数据字段";
            // 
            // lbSource
            // 
            this.lbSource.Dock = DockStyle.Fill;
            this.lbSource.FormattingEnabled = true;
            this.lbSource.ItemHeight = 17;
            this.lbSource.Location = new Point(3, 20);
            this.lbSource.Margin = new Padding(3, 4, 3, 4);
            this.lbSource.Name = "lbSource";
            this.lbSource.Size = new Size(190, 541);
            this.lbSource.TabIndex = 4;
            this.lbSource.SelectedIndexChanged += new EventHandler(this.lbSource_SelectedIndexChanged);
            // 
            // list1Next
            // 
            this.list1Next.Enabled = false;
            this.list1Next.Location = new Point(216, 301);
            this.list1Next.Margin = new Padding(3, 4, 3, 4);
            this.list1Next.Name = "list1Next";
            this.list1Next.Size = new Size(33, 85);
            this.list1Next.TabIndex = 2;
            this.list1Next.Text = "下移";
            this.list1Next.UseVisualStyleBackColor = true;
            this.list1Next.Click += new EventHandler(this.but_ListDown_Click);
            // 
            // list1Up
            // 
            this.list1Up.Enabled = false;
            this.list1Up.Location = new Point(216, 191);
            this.list1Up.Margin = new Padding(3, 4, 3, 4);
            this.list1Up.Name = "list1Up";
            this.list1Up.Size = new Size(33, 80);
            this.list1Up.TabIndex = 1;
            this.list1Up.Text = "上移";
            this.list1Up.UseVisualStyleBackColor = true;
            this.list1Up.Click += new EventHandler(this.but_listUp_Click);
            // 
            // lblPrintMark
            // 
            this.lblPrintMark.AutoSize = true;
            this.lblPrintMark.Location = new Point(481, 551);
            this.lblPrintMark.Name = "lblPrintMark";
            this.lblPrintMark.Size = new Size(68, 17);
            this.lblPrintMark.TabIndex = 8;
            this.lblPrintMark.Text = "提取大头笔";
            this.lblPrintMark.Visible = false;
            // 
            // ImprnBut
            // 
            this.ImprnBut.Enabled = false;
            this.ImprnBut.Location = new Point(457, 363);
            this.ImprnBut.Margin = new Padding(3, 4, 3, 4);
            this.ImprnBut.Name = "ImprnBut";
            this.ImprnBut.Size = new Size(99, 33);
            this.ImprnBut.TabIndex = 8;
            this.ImprnBut.Text = "导入";
            this.ImprnBut.UseVisualStyleBackColor = true;
            this.ImprnBut.Click += new EventHandler(this.butImport_Click);
            // 
            // butOnAdd
            // 
            this.butOnAdd.Enabled = false;
            this.butOnAdd.Location = new Point(457, 247);
            this.butOnAdd.Margin = new Padding(3, 4, 3, 4);
            this.butOnAdd.Name = "butOnAdd";
            this.butOnAdd.Size = new Size(99, 33);
            this.butOnAdd.TabIndex = 6;
            this.butOnAdd.Text = "单个添加";
            this.butOnAdd.UseVisualStyleBackColor = true;
            this.butOnAdd.Click += new EventHandler(this.butAdd_Click);
            // 
            // ckUseDefaultSendMan
            // 
            this.ckUseDefaultSendMan.AutoSize = true;
            this.ckUseDefaultSendMan.Checked = true;
            this.ckUseDefaultSendMan.CheckState = CheckState.Checked;
            this.ckUseDefaultSendMan.ForeColor = Color.Blue;
            this.ckUseDefaultSendMan.Location = new Point(456, 546);
            this.ckUseDefaultSendMan.Margin = new Padding(3, 4, 3, 4);
            this.ckUseDefaultSendMan.Name = "ckUseDefaultSendMan";
            this.ckUseDefaultSendMan.Size = new Size(243, 21);
            this.ckUseDefaultSendMan.TabIndex = 14;
            this.ckUseDefaultSendMan.Text = "使用默认发件人（建议使用默认发件人）";
            this.ckUseDefaultSendMan.UseVisualStyleBackColor = true;
            this.ckUseDefaultSendMan.CheckedChanged += new EventHandler(this.ckUseDefaultSendMan_CheckedChanged);
            // 
            // FrmSelectFieldForImportFreeExcel
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(804, 580);
            this.Controls.Add(this.ckUseDefaultSendMan);
            this.Controls.Add(this.butOnAdd);
            this.Controls.Add(this.ImprnBut);
            this.Controls.Add(this.list1Next);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.list1Up);
            this.Controls.Add(this.butAllAdd);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblPrintMark);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "FrmSelectFieldForImportFreeExcel";
            this.Text = "导入Excel数据";
            this.FormClosing += new FormClosingEventHandler(this.FrmSelectFieldForImportFreeExcel_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
