/*
 * Lets the user pair the column names of the DataTable passed to the constructor with the columns
 * of the recipient query result, then inserts every row of that table into the recipient table.
 * The constructor fills lbSource with the DataTable's column names and lbTarget with the query's
 * column names, minus Id and IsDefault. Single add and add all move names out of those two lists
 * into lbOpposite as "source-target" strings, and remove splits them back. Import reads those
 * strings as (spreadsheet column, database field) pairs and checks the required fields. It then
 * builds one INSERT per row from dtExcel and runs them all in one SQLite transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Model;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJPrint.AddBillForm;
using DevExpress.XtraEditors;

namespace DRARELOR.KDGJPrint
{
    //导入收件人模板（数据库模式）
    public class FrmSelectFieldForSendMan : BaseForm
    {
        /// <summary>
        /// Rows to import; the left part of each lbOpposite pairing is used as a column name into
        /// these rows.
        /// </summary>
        readonly DataTable dtExcel;

        private IContainer components;
        private Button butRemove;
        private Button butOnAdd;
        private ListBox lbOpposite;
        private ListBox lbTarget;
        private ListBox lbSource;
        private Button ImprnBut;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button butAllAdd;
        private Button list1Next;
        private Button list1Up;

        //构造函数 返回Excel所有列名和收件人模板数据库所有字段
        public FrmSelectFieldForSendMan(DataTable dt)
        {
            InitializeComponent();
            dtExcel = dt;
            // Runs after InitializeComponent because it fills list boxes that the designer code
            // creates.
            BindColumn(dt);
        }

        /// <summary>
        /// 绑定listbox
        /// </summary>
        /// <param name="dt"></param>
        public void BindColumn(DataTable dt)
        {
            //Excel所有列
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Names are added in the DataTable's column order, and the up and down buttons can
                // reorder them before pairing.
                lbSource.Items.Add(dt.Columns[i].ColumnName);
            }

            //数据库所有字段
            DataTable dt1 = (DataTable)((IDbHelper)DBConHelper.DbHelper).Fill(SqlStrHelper.CmdStrForSendUser);

            //移除无用字段
            if (dt1.Columns.Contains("Id"))
            {
                // Only the query result's column schema is used here, not its rows; dropping Id
                // and IsDefault keeps them out of the pairing lists.
                dt1.Columns.Remove("Id");
            }
            if (dt1.Columns.Contains("IsDefault"))
            {
                dt1.Columns.Remove("IsDefault");
            }

            //绑定数据库字段列表框
            for (int j = 0; j < dt1.Columns.Count; j++)
            {
                // These names are the values that ImprnBut_Click compares with 姓名, 省份 and the
                // other required names, and passes to GetUserFieldByName.
                lbTarget.Items.Add(dt1.Columns[j].ColumnName);
            }
        }

        /// <summary>
        /// 有对应关系时导入按钮可用
        /// </summary>
        private void SetImportButtonState()
        {
            try
            {
                // Import is enabled only while at least one pairing exists; any exception goes to
                // ProcessException.
                ImprnBut.Enabled = lbOpposite.Items.Count > 0;
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        /// <summary>
        /// 根据选中项设置添加、上移、下移按钮状态
        /// </summary>
        private void SetButtonState()
        {
            // A single pairing needs a selected item in both the source and target lists.
            butOnAdd.Enabled = lbSource.SelectedItem != null && lbTarget.SelectedItem != null;

            bool ActionExist = lbSource.SelectedItem != null;
            if (ActionExist == true)
            {
                // Up and down only ever move lbSource items; with 5 items and index 4 selected,
                // down is disabled and up is enabled.
                list1Up.Enabled = lbSource.SelectedIndex != 0;
                list1Next.Enabled = !(lbSource.SelectedIndex == lbSource.Items.Count - 1);
            }
            else
            {
                list1Up.Enabled = false;
                list1Next.Enabled = false;
            }
        }

        private void butOnAdd_Click(object sender, EventArgs e)
        {
            // The pairing is kept only as this joined string; every later step recovers the two
            // names by splitting on '-' and taking parts 0 and 1.
            lbOpposite.Items.Add(lbSource.SelectedItem + "-" + lbTarget.SelectedItem);
            // Items.Remove with a string removes the first item equal to it.
            lbSource.Items.Remove(lbSource.SelectedItem.ToString());
            lbTarget.Items.Remove(lbTarget.SelectedItem.ToString());
            SetImportButtonState();
        }

        private void butRemove_Click(object sender, EventArgs e)
        {
            // Removing an item shrinks SelectedItems, so i-- keeps reading index 0 until nothing
            // is selected; with 3 selected pairings the loop body runs three times at i = 0.
            for (int i = 0; i < lbOpposite.SelectedItems.Count; i++)
            {
                string item = lbOpposite.SelectedItems[i].ToString();
                // Returned names are appended to the end of each list, not put back in their
                // earlier position.
                lbSource.Items.Add(item.Split('-')[0]);
                lbTarget.Items.Add(item.Split('-')[1]);
                lbOpposite.Items.Remove(item);
                i--;
            }
            SetImportButtonState();
        }

        private void ImprnBut_Click(object sender, EventArgs e)
        {
            // The button is disabled for the whole import, and the finally block enables it again,
            // also after each early return.
            try
            {
                //不能点击
                ImprnBut.Enabled = false;

                // Key is the spreadsheet column name and Value is the database field name, in
                // lbOpposite order.
                List<KeyValuePair<string, string>> keyValues = new List<KeyValuePair<string, string>>();
                if (lbOpposite.Items.Count > 0)
                {
                    foreach (var items in lbOpposite.Items)
                    {
                        string[] kp = items.ToString().Split('-');
                        keyValues.Add(new KeyValuePair<string, string>(kp[0], kp[1]));
                    }

                    if (keyValues.Count > 0)
                    {
                        // Each required field is checked in turn, and the first missing one shows
                        // its message and ends the import. The OKCancel result is not read.
                        if (keyValues.All(j => j.Value != "姓名"))
                        {
                            XtraMessageBox.Show(string.Format("姓名必选"), AppMessage.MSG0000,
                                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                            return;
                        }
                        if (keyValues.All(j => j.Value != "省份"))
                        {
                            XtraMessageBox.Show(string.Format("省份必选"), AppMessage.MSG0000,
                                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                            return;
                        }
                        if (keyValues.All(j => j.Value != "城市"))
                        {
                            XtraMessageBox.Show(string.Format("城市必选"), AppMessage.MSG0000,
                                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                            return;
                        }
                        if (keyValues.All(j => j.Value != "区县"))
                        {
                            XtraMessageBox.Show(string.Format("区县必选"), AppMessage.MSG0000,
                                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                            return;
                        }
                        if (keyValues.All(j => j.Value != "详细地址"))
                        {
                            XtraMessageBox.Show(string.Format("详细地址必选"), AppMessage.MSG0000,
                                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                            return;
                        }
                        // Only one of 手机 and 电话 has to be paired here, and the per-row check
                        // further down reads whichever of them are paired.
                        if (keyValues.All(j => j.Value != "手机") &&
                            keyValues.All(j => j.Value != "电话"))
                        {
                            XtraMessageBox.Show(string.Format("手机或者电话需要一个"), AppMessage.MSG0000,
                                            System.Windows.Forms.MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Question);
                            return;
                        }

                        // lisField and lisValues hold one row at a time and are cleared after each
                        // row; strSql collects one statement per row.
                        List<string> lisField = new List<string>();
                        List<string> lisValues = new List<string>();
                        List<string> strSql = new List<string>();

                        int rowCount = 0;
                        foreach (DataRow dr in dtExcel.Rows)
                        {
                            rowCount++;
                            // drIndex is the 1-based position of the pairing in lbOpposite, and
                            // the error message reports it as the column number.
                            int drIndex = 0;
                            string id;

                            foreach (var item in keyValues)
                            {
                                drIndex++;
                                string fieldName = item.Value;
                                // A DBNull cell turns into an empty string through ToString, so it
                                // fails the required-field test below.
                                id = dr[item.Key].ToString();

                                // Any empty required value stops the whole import before a
                                // statement runs, because execution only starts after all rows are
                                // built. Example: if row 3's second pairing is 省份 and its cell is
                                // empty, the message reads 第3行第2列省份….
                                if ((fieldName == "姓名" && string.IsNullOrEmpty(id)) ||
                                    (fieldName == "省份" && string.IsNullOrEmpty(id)) ||
                                    (fieldName == "城市" && string.IsNullOrEmpty(id)) ||
                                    (fieldName == "区县" && string.IsNullOrEmpty(id)) ||
                                    (fieldName == "详细地址" && string.IsNullOrEmpty(id)))
                                {
                                    XtraMessageBox.Show(string.Format("第{0}行第{1}列{2}数据为空，{2}为必填项，导入失败",
                                                                      rowCount, drIndex, fieldName),
                                                        AppMessage.MSG0000,
                                                        System.Windows.Forms.MessageBoxButtons.OK,
                                                        MessageBoxIcon.Error);
                                    return;
                                }

                                if (!string.IsNullOrEmpty(id))
                                {
                                    // Quotes, equals signs and all spaces are removed from every
                                    // non-empty value, including spaces inside an address.
                                    id = id.Replace("'", "").Replace("\"", "").Replace("=", "").Replace(" ", "");
                                }

                                // The display name is mapped to the entity's column name; a
                                // pairing that maps to the IsDefault field is left out of the
                                // INSERT.
                                string field = ExcelToDBHelper.GetUserFieldByName(item.Value);
                                if (field != DrarelorUserEntity.FieldIsDefault)
                                {
                                    lisField.Add(field);
                                    lisValues.Add(id);
                                }
                            }

                            // Every row gets three fixed columns: Issendorreceive "1", the current
                            // user's name, and the current time in the culture's default DateTime
                            // format.
                            lisField.Add(DrarelorUserEntity.FieldIssendorreceive);
                            lisValues.Add("1");

                            lisField.Add(DrarelorUserEntity.FieldCreateUserName);
                            lisValues.Add(BaseSystemInfo.CurrentUserName);

                            lisField.Add(DrarelorUserEntity.FieldCreateOn);
                            lisValues.Add(DateTime.Now.ToString());

                            // This reads the spreadsheet columns paired with 电话 and 手机.
                            if (keyValues.Where(j => j.Value == "电话" || j.Value == "手机")
                                         .All(j => string.IsNullOrEmpty(dr[j.Key].ToString().Trim())))
                            {
                                // The row fails only when every paired 电话 or 手机 cell is blank
                                // after Trim. The check runs after the row's values were
                                // collected, and failure still returns before any statement is
                                // executed.
                                XtraMessageBox.Show(string.Format("第{0}行电话或者手机不能同时为空,导入失败", rowCount),
                                                    AppMessage.MSG0000,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                return;
                            }

                            // Every value, "1" included, becomes a single-quoted text literal with
                            // each ' doubled. Fields A,B with values x,y give INSERT INTO table
                            // (A,B) VALUES('x','y').
                            string contentAfter = string.Format("INSERT INTO {0} ({1}) VALUES({2})",
                                                                DrarelorUserEntity.TableName,
                                                                string.Join(",", lisField),
                                                                "'" + string.Join("','", lisValues.Select(v => v == null ? v : v.Replace("'", "''"))) + "'");

                            strSql.Add(contentAfter);

                            // Without clearing, each row's columns would pile up on top of the
                            // previous row's columns.
                            lisField.Clear();
                            lisValues.Clear();
                        }

                        // strSql is empty only when dtExcel has no rows, because every row either
                        // adds a statement or ends the method.
                        if (strSql.Count > 0)
                        {
                            int reval = 0;
                            //开启事务
                            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.SQLite, ConStrHelper.BillPrintConnectionString))
                            {
                                // All rows share one transaction. The first failing statement
                                // rolls back and rethrows to the outer catch, which shows its
                                // message, so no row is kept.
                                helper.BeginTransaction();
                                foreach (var item in strSql)
                                {
                                    try
                                    {
                                        reval += helper.ExecuteNonQuery(item);
                                    }
                                    catch (Exception)
                                    {
                                        helper.RollbackTransaction();
                                        throw;
                                    }
                                }

                                helper.CommitTransaction();
                            }
                            // The count shown is the sum of ExecuteNonQuery results, not the
                            // number of statements.
                            XtraMessageBox.Show(string.Format("成功导入{0}条", reval),
                                                AppMessage.MSG0000,
                                                System.Windows.Forms.MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);

                            // Close runs the FormClosing handler, which sets DialogResult to OK.
                            Close();
                        }
                        else
                        {
                            XtraMessageBox.Show("导入失败",
                                                    AppMessage.MSG0000,
                                                    System.Windows.Forms.MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    // This branch is reached only when lbOpposite is empty.
                    XtraMessageBox.Show("请从左边选择对应的导入关系列",
                                        AppMessage.MSG0000,
                                        System.Windows.Forms.MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                }

            }
            catch (Exception ex)
            {
                // Any exception, including a rethrown statement failure, is shown by its message
                // only, and the form stays open.
                XtraMessageBox.Show(ex.Message, AppMessage.MSG0000);
            }
            finally
            {
                //可用
                ImprnBut.Enabled = true;
            }
        }

        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonState();
        }

        private void lbOpposite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove is enabled whenever at least one pairing is selected.
            butRemove.Enabled = lbOpposite.SelectedItem != null;
        }

        private void FrmSelectFieldForSendMan_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DialogResult is set to OK on every close, whether or not an import ran, so the
            // caller cannot tell the two apart from it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 全部添加
        /// </summary>
        private void butAllAdd_Click(object sender, EventArgs e)
        {
            // With either list empty there is nothing to pair, so only the message is shown.
            if (lbTarget.Items.Count > 0 && lbSource.Items.Count > 0)
            {
                // The existing pairings are cleared and their names go back to the end of the
                // source and target lists before everything is paired again.
                foreach (var pair in lbOpposite.Items)
                {
                    lbSource.Items.Add(pair.ToString().Split('-')[0]);
                    lbTarget.Items.Add(pair.ToString().Split('-')[1]);
                }
                lbOpposite.Items.Clear();

                int sourceCount = lbSource.Items.Count;
                int targetCount = lbTarget.Items.Count;
                int count = sourceCount >= targetCount ? targetCount : sourceCount;
                // Pairing is by position. After each pass i-- and count-- send the loop back to
                // index 0 with one fewer step left, so the current heads of both lists are paired
                // each time. With 3 source and 5 target names, the first three of each are paired
                // and two target names stay.
                for (int i = 0; i < count; i++)
                {
                    lbOpposite.Items.Add(lbSource.Items[i] + "-" + lbTarget.Items[i]);
                    lbSource.Items.Remove(lbSource.Items[i].ToString());
                    lbTarget.Items.Remove(lbTarget.Items[i].ToString());
                    i--;
                    count--;
                }
            }
            else
            {
                XtraMessageBox.Show("导入数据不能为空。",
                                    AppMessage.MSG0000,
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
            }
            SetImportButtonState();
        }

        private void list1Up_Click(object sender, EventArgs e)
        {
            // SelectedItem is read before the index check. SetButtonState keeps this button
            // disabled while nothing is selected. Setting SelectedIndex at the end fires
            // SelectedIndexChanged, which updates the up and down state for the new position.
            int index = lbSource.SelectedIndex;
            string item = lbSource.SelectedItem.ToString();
            if (index == 0)
            {
                return;
            }
            lbSource.Items.RemoveAt(index);
            lbSource.Items.Insert(index - 1, item);
            lbSource.SelectedIndex = index - 1;
        }

        private void list1Next_Click(object sender, EventArgs e)
        {
            // Mirrors list1Up_Click: the item is removed and inserted one place lower, and the
            // last index returns unchanged.
            int index = lbSource.SelectedIndex;
            string item = lbSource.SelectedItem.ToString();
            if (index == lbSource.Items.Count - 1)
            {
                return;
            }
            lbSource.Items.RemoveAt(index);
            lbSource.Items.Insert(index + 1, item);
            lbSource.SelectedIndex = index + 1;
        }

        /// <summary>
        /// Disposes the designer container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lbSource and lbTarget share one SelectedIndexChanged handler. lbOpposite allows several
        /// selected items, which the remove loop relies on. Add, remove, import, up and down all
        /// start disabled until selection or pairing enables them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSelectFieldForSendMan));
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
            this.ImprnBut = new Button();
            this.butOnAdd = new Button();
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
            this.lbTarget.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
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
            this.lbSource.SelectedIndexChanged += new EventHandler(this.listBox_SelectedIndexChanged);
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
            this.list1Next.Click += new EventHandler(this.list1Next_Click);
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
            this.list1Up.Click += new EventHandler(this.list1Up_Click);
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
            this.ImprnBut.Click += new EventHandler(this.ImprnBut_Click);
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
            this.butOnAdd.Click += new EventHandler(this.butOnAdd_Click);
            // 
            // FrmSelectFieldForSendMan
            // 
            this.Appearance.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(804, 580);
            this.Controls.Add(this.butOnAdd);
            this.Controls.Add(this.ImprnBut);
            this.Controls.Add(this.list1Next);
            this.Controls.Add(this.butRemove);
            this.Controls.Add(this.list1Up);
            this.Controls.Add(this.butAllAdd);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 5, 3, 5);
            this.MaximizeBox = false;
            this.Name = "FrmSelectFieldForSendMan";
            this.Text = "导入收件人";
            this.FormClosing += new FormClosingEventHandler(this.FrmSelectFieldForSendMan_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
