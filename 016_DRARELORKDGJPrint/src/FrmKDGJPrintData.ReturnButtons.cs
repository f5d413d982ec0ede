using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Scrolling;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 获取订单记录
    /// </summary>
    public partial class FrmKDGJPrintData : DRARELOR.KDGJPrint.AddBillForm.BaseForm
    {
        #region GridView相关事件
        /// <summary>
        /// 列表显示单元格
        /// </summary>
        private void gridView_PrintData_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "打印状态")
            {
                if (string.IsNullOrEmpty(e.DisplayText) || e.DisplayText == "null")
                {
                    e.DisplayText = "";
                }
            }
        }
        #endregion
        #region 返回顶部、底部
        private void ShowReturnButton(object sender, EventArgs e)
        {
            FieldInfo field;
            ScrollInfo scrollInfo = null;
            int halfCount;
            btnReturnTop.Visible = false;
            if (gridView.RowCount <= 10)
            {
                return;
            }
            halfCount = gridView.RowCount / 2;
            Type type = gridView.GetType();
            field = type.GetField("scrollInfo", BindingFlags.NonPublic | BindingFlags.Instance);
            scrollInfo = field.GetValue(gridView) as ScrollInfo;

            if (scrollInfo != null && scrollInfo.VScrollPosition <= halfCount)
            {
                btnReturnTop.Visible = true;
                btnReturnTop.Text = "返回底部";
            }
            else if (scrollInfo != null && scrollInfo.VScrollPosition > halfCount)
            {
                btnReturnTop.Visible = true;
                btnReturnTop.Text = "返回顶部";
            }
        }

        private void btnReturnTop_Click(object sender, EventArgs e)
        {
            int focusedRow;
            focusedRow = gridView.FocusedRowHandle;
            if (btnReturnTop.Text == "返回顶部")
            {
                if (focusedRow == 0)
                {
                    gridView.FocusedRowHandle = gridView.RowCount - 1;
                    gridView.FocusedRowHandle = 0;
                }
                else
                {
                    gridView.FocusedRowHandle = 0;
                }
            }
            else if (btnReturnTop.Text == "返回底部")
            {
                if (focusedRow == gridView.RowCount - 1)
                {
                    gridView.FocusedRowHandle = 0;
                    gridView.FocusedRowHandle = gridView.RowCount - 1;
                }
                else
                {
                    gridView.FocusedRowHandle = gridView.RowCount - 1;
                }
            }
        }
        #endregion
        #region 清空单号
        private void btnClearBillCode_Click(object sender, EventArgs e)
        {
            memoEdit.Text = "";
            memoEdit.Focus();
        }
        #endregion
        #region 清空导入记录
        private void btnClearData_Click(object sender, EventArgs e)
        {
            dateEdit1.Text = new System.DateTime(2017, 5, 1).ToString("yyyy-MM-dd");
            dateEdit2.Text = new System.DateTime(2017, 5, 21).ToString("yyyy-MM-dd");
            memoEdit.Text = "";
            dateEdit1.Text = "";
            dateEdit2.Text = "";
            textEdit1.Text = "";
            textEdit2.Text = "";
            textEdit3.Text = "";
            textEdit4.Text = "";
            cmdStr = " 1=1 ";
            dbParameters = null;
            QueryData();
        }
        #endregion
        #region 合单
        private void btnMergeBill_ItemClick(object sender, ItemClickEventArgs e)
        {
            int i;
            bool isCheck;
            List<string> idList;
            object isSelect, idValue;
            bool flag;
            Form frm;
            bool hasRows;
            hasRows = gridView.RowCount > 0;
            if (!hasRows)
            {
                MessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            idList = new List<string>();

            for (i = 0; i < gridView.RowCount; i++)
            {
                isSelect = gridView.GetRowCellValue(i, gridView.Columns["Check"]);
                isCheck = false;
                if (isSelect != null)
                {
                    bool.TryParse(isSelect.ToString(), out isCheck);
                }
                else
                {
                    continue;
                }

                if (isCheck)
                {
                    idValue = gridView.GetRowCellValue(i, "Id");
                    idList.Add(idValue.ToString());
                }
            }

            if (idList.Count <= 0)
            {
                MessageBox.Show("请至少选中一条订单记录。", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            flag = MessageBox.Show(string.Format("确定合单选中的{0}条记录吗？\n合单后会删除原订单,产生新订单,默认以第一条数据为载体！", idList.Count), DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel;
            if (flag)
            {
                return;
            }

            DotNet.Utilities.BaseSystemInfo.SelectIdList = idList.ToArray();
            frm = new DRARELOR.KDGJPrint.AddBillForm.FrmAddDrarelorBillData();
            frm.Owner = this;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                QueryData();
            }
            frm.Dispose();
            DotNet.Utilities.BaseSystemInfo.SelectIdList = null;
        }
        #endregion
    }
}
