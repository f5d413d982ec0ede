using System;
using System.Collections.Generic;

using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DotNet.Business;
using System.Linq;
using System.Data;
using OrderSDK;
using Newtonsoft.Json;
namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification : DotNet.WinForm.BaseForm
    {
        #region 事件

        private void ClearLocalData(object sender, ItemClickEventArgs e)
        {

            try
            {
                if (ProgramGlobal.Company.CompanyCode == "02100" || ProgramGlobal.Company.CompanyCode == "88888")
                {
                    MessageBox.Show("上海总部不允许录单", AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
                if (MessageBox.Show("您确定要清空本地数据吗？", AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    try
                    {
                        IDbHelper db = new SqLiteHelper(GetBillPictureSqliteConnection());
                        string sqlStr = "delete from DRARELOR_BILL_PICTUREDATA";
                        db.ExecuteNonQuery(sqlStr);
                        LoadBills(cmdSqLite);

                        db = new SqLiteHelper(GetBillSqliteConnection());
                        string sqlSum = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILLEntity.TableName);
                        string sqlCodeList = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_MESSAGEEntity.TableName);
                        string sqlGoodsList = string.Format("DELETE FROM {0} WHERE 1=1", DRARELOR_BILL_SUBEntity.TableName);
                        sqlStr = sqlSum + ";" + sqlCodeList + ";" + sqlGoodsList + ";";
                        db.ExecuteNonQuery(sqlStr);

                        MessageBox.Show("成功清空数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("数据清空失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }

                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QueryPictureData(object sender, EventArgs e)
        {
            queryButton2.Enabled = false;
            hintLabel.Text = "";
            if (!splashManager.IsSplashFormVisible)
            {
                splashManager.ShowWaitForm();
            }
            Application.DoEvents();
            splashManager.SetWaitFormCaption("");
            splashManager.SetWaitFormDescription("");
            //分数据列表
            List<string> whereList = new List<string>();
            string userCode = (ProgramGlobal.Staff.Code ?? "").Replace("'", "''");

            DateTime start = Convert.ToDateTime(startDateEdit.Text == "" ? null : startDateEdit.Text);
            DateTime end = Convert.ToDateTime(endDateEdit.Text == "" ? null : endDateEdit.Text);

            TimeSpan dureation = end.Subtract(start);
            if (string.IsNullOrEmpty(startDateEdit.Text) || string.IsNullOrEmpty(endDateEdit.Text))
            {
                splashManager.CloseWaitForm();
                MessageBox.Show("注意：请完整填写时间查询。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                queryButton2.Enabled = true;
                return;
            }
            if (dureation.TotalDays <= 0)
            {
                splashManager.CloseWaitForm();
                MessageBox.Show("注意：截止时间大于开始时间。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                queryButton2.Enabled = true;
                return;
            }
            if (dureation.TotalDays > 2)
            {
                splashManager.CloseWaitForm();
                MessageBox.Show("注意：只能查询三天内的图片信息。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                queryButton2.Enabled = true;
                return;
            }

            whereList.Add("date(SCAN_DATE) between date(\"" + startDateEdit.Text + "\") and date(\"" + endDateEdit.Text + "\")");
            cmdSqLite = "select * from DRARELOR_BILL_PICTUREDATA WHERE (data_state = '" + userCode + "拉取' or data_state = '核对完毕') and  " + whereList[0] + "order by BILL_CODE desc";

            try
            {
                CommandString = cmdSqLite;
                LoadBills(cmdSqLite);
                queryButton2.Enabled = true;
                splashManager.CloseWaitForm();
                GetSum();
                GetComplete();
            }
            catch (Exception ex)
            {
                splashManager.CloseWaitForm();
                MessageBox.Show("查询超时，请稍后再试。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LogHelper.WriteLog(GetMethodName(), ex);
                queryButton2.Enabled = true;
                return;
            }
        }
        
        #endregion

        #region 方法
        /// <summary>
        /// 将远程数据，进行追加，替换，删除
        /// </summary>
        /// <param name="startDate">开始时间</param>
        /// <param name="endDate">截止时间</param>
        private static bool SavePictureData(object startDate, object endDate)
        {
            //初始化数据库
            String TableName = "DRARELOR_BILL_PICTUREDATA";
            IDbHelper db = DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillPictureSqliteConnection());
            SQLBuilder sb = new SQLBuilder(db);
            DRARELOR_BILL_PICTUREManager t3 = new DRARELOR_BILL_PICTUREManager(db);
            DataTable dtBILLPICTURE = new DataTable();
            var data = new
            {
                company = ProgramGlobal.Company.CompanyCode,
                startDate = startDate,
                endDate = endDate,
                dataState = ProgramGlobal.Staff.Code + "拉取",
            };
            string result = OrderRequest.Send(JsonConvert.SerializeObject(data), FormConstant.ApiPath, Encoding.UTF8, true, "Test", "PictureQuery", "Test");
            if (string.IsNullOrEmpty(result) || result == "null")
            {
                return false;
            }
            dtBILLPICTURE = JsonConvert.DeserializeObject<DataTable>(result);

            if (billPictureTable != null && billPictureTable.Rows.Count > 0)
            {
                foreach (DataRow row222 in billPictureTable.Select(""))
                {
                    for (int t = dtBILLPICTURE.Rows.Count - 1; t >= 0; t--)
                    {
                        if (row222["BILL_CODE"].ToString() == dtBILLPICTURE.Rows[t]["BILL_CODE"].ToString())
                        {
                            dtBILLPICTURE.Rows.RemoveAt(t);
                        }
                    }
                }
            }
            List<string> A = new List<string>();
            if (dtBILLPICTURE.Rows.Count <= 0)
            {
                return true;
            }
            for (int i = 0; i < dtBILLPICTURE.Rows.Count; i++)
            {
                dtBILLPICTURE.Rows[i]["SCAN_DATE"] = Convert.ToDateTime(dtBILLPICTURE.Rows[i]["SCAN_DATE"]).ToString("yyyy-MM-dd HH:mm:ss");
                dtBILLPICTURE.Rows[i]["CREATEON"] = Convert.ToDateTime(dtBILLPICTURE.Rows[i]["CREATEON"]).ToString("yyyy-MM-dd HH:mm:ss");
                dtBILLPICTURE.Rows[i]["MODIFIEDON"] = Convert.ToDateTime(dtBILLPICTURE.Rows[i]["MODIFIEDON"]).ToString("yyyy-MM-dd HH:mm:ss");
                A.Add(dtBILLPICTURE.Rows[i]["BILL_CODE"].ToString());
            }
            t3.CommandDataBase(A.ToArray());
            db.BeginTransaction();
            for (int i = 0; i < dtBILLPICTURE.Rows.Count; i++)
            {
                sb.BeginInsert(TableName);
                foreach (DataColumn column in dtBILLPICTURE.Columns)
                {
                    sb.SetValue(column.ColumnName, dtBILLPICTURE.Rows[i][column.ColumnName], null);
                }
                sb.EndInsert();
            }
            try
            {
                db.CommitTransaction();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(GetMethodName(), ex);
                db.RollbackTransaction();
            }
            finally
            {
                db.Close();
                db.Dispose();
            }

            return true;

        }
        private void ShowCount(object data, string method, LabelControl label)
        {
            Requeststatus ss;
            string result = null;
            try
            {
                result = OrderRequest.Send(JsonConvert.SerializeObject(data), FormConstant.ApiPath, Encoding.UTF8, true, "Test", method, "Test");

                if (!string.IsNullOrEmpty(result) && result != "null")
                {
                    ss = JsonConvert.DeserializeObject<Requeststatus>(result);
                    if (ss.Message == "计数成功！")
                    {
                        label.Text = ss.Data.ToString();
                    }
                    else
                    {
                        label.Text = "计数失败";
                    }
                }
                else
                {
                    label.Text = "计数失败";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(GetMethodName(), ex);
                label.Text = "计数失败";
            }
        }
        /// <summary>
        /// 查询数量
        /// </summary>
        public void GetSum()
        {
            var data = new
            {
                company = ProgramGlobal.Company.CompanyCode,
                startDate = startDateEdit.Text,
                endDate = endDateEdit.Text,
            };
            string method = "GetSum";
            ShowCount(data, method, remainingLabel);
        }
        /// <summary>
        /// 获取完成数量
        /// </summary>
        public void GetComplete()
        {
            var data = new     {
                company = ProgramGlobal.Company.CompanyCode,
                userCode = ProgramGlobal.Staff.Code,
                startDate = startDateEdit.Text,
                endDate = endDateEdit.Text,
            };
            string method = "GetComplete";
            ShowCount(data, method, completeLabel);
        }
        #endregion
    }
}
