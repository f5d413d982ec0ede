using DevExpress.XtraEditors.Controls;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 修改运单形象拍照
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        #region 方法
        //下一单按钮
        private void NextBill()
        {
            if (billTable == null || billTable.Rows.Count == 0)
            {
                return;
            }

            try
            {
                ResetFormFields(false);
                BillCodeEdit.Focus();
                CurrentIndex++;
                if (CurrentIndex >= billTable.Rows.Count)
                {
                    SetControlEnable(statusLabel, true);
                    SetControlEnable(ContinueLabel, false);
                }
                else
                {
                    SetControlEnable(statusLabel, true);
                    SetControlEnable(ContinueLabel, true);

                    #region V4.0.0需求：导入页面需要整到提交时才锁单思路(检验下一单密码)
                    //序号小于行数
                    if (CurrentIndex < billTable.Rows.Count)
                    {
                        int tempRn = CurrentIndex + 1;
                        DataRow[] rows = billTable.Rows.Cast<DataRow>().Where(dr => Conv.ToInt(dr["RN"]) == tempRn).ToArray<DataRow>();
                        if (rows.Length == 0)
                        {
                            return;
                        }
                        if (rows[0]["DATA_STATE"].ToString() == "拉取")
                        {
                            FillBillDetails(rows[0], false);
                        }
                        else
                        {
                            FillBillDetails(rows[0], true);
                        }
                    }
                    #endregion

                    #region 4.0.0需求  下一单或者下一页，最后数据的录入状态和未录入状态始终显示为拉取状态(BUG)
                    if (CurrentIndex > billTable.Rows.Count)
                    {
                        CurrentIndex = billTable.Rows.Count;

                        //单号存值
                        DataRow[] Rows = billTable.Rows.Cast<DataRow>().Where(dr => Conv.ToInt(dr["RN"]) == CurrentIndex).ToArray<DataRow>();
                        if (Rows.Length > 0) { FillBillDetails(Rows[0], true); }

                        TotalLabel.Text = billTable.Rows.Count.ToString();
                        RemainingLabel.Text = (billTable.Rows.Count - CurrentIndex).ToString();
                    }
                    #endregion

                    if (CurrentIndex == billTable.Rows.Count)
                    {
                        SetControlEnable(statusLabel, true);
                        SetControlEnable(ContinueLabel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
                MessageBox.Show("下一单按钮事件错误", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                SetControlEnable(InputPanel, true);
                SetControlEnable(checkGroup, true);

                #region 4.0.0需求  下一单或者下一页，最后数据的录入状态和未录入状态始终显示为拉取状态(BUG)
                int newrn = CurrentIndex;
                newrn++;
                if (newrn == billTable.Rows.Count)
                {
                    SetControlEnable(statusLabel, true);
                    SetControlEnable(ContinueLabel, false);
                }
                if (newrn <= billTable.Rows.Count)
                {
                    progressLabel.Text = string.Format("{0}/{1}", newrn, billTable.Rows.Count);
                }
                #endregion
            }
        }

        //选择网点，记过员
        private void OnUserSelectButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button == null)
            {
                ShowUserSelect(null, (string)QsyUtility.OccupationCenterID, null);
                return;
            }
            if (e.Button.Kind.ToString().Equals(ButtonPredefines.Select.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                ShowUserSelect(null, (string)QsyUtility.OccupationCenterID, null);
                return;
            }
            if (e.Button.Kind.ToString().Equals(ButtonPredefines.Delete.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                ConsigneeEdit.Text = string.Empty;
                ConsigneeEdit.Tag = null;
                return;
            }
        }
        /// <summary>
        /// 选择记过员
        /// </summary>
        /// <param name="userIds">已经选择的用户</param>
        /// <returns></returns>
        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            DotNet.WinForm.FrmUserSelect frm = WinFormUtility.frmUserSelect;
            frm.AllowNull = false;
            frm.AllowCompanySelect = false;
            frm.MultiSelect = false;
            frm.UserIds = userIds;
            frm.OrganizeId = organizeId;
            frm.RoleId = roleId;
            frm.PermissionCode = (string)QsyUtility.OccupationCenterID;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ConsigneeEdit.Text = frm.SelectedFullName;
                ConsigneeEdit.Tag = frm.SelectedCode;
                SetControlState();
                return System.Windows.Forms.DialogResult.OK;
            }
            return System.Windows.Forms.DialogResult.Cancel;
        }

        private void UserSelectKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && e.Modifiers == Keys.Alt)
            {
                ShowUserSelect(null, (string)QsyUtility.OccupationCenterID, null);
            }
        }

        //关闭窗体前事件
        private void OnFormClosingConfirm(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (MessageBox.Show(string.Format("确认退出窗体吗？"), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                if ((billTable != null) && (billTable.Rows.Count != 0))
                {
                    if (CurrentIndex != billTable.Rows.Count)//序号不相同  ，也就是只录入部分数据
                    {
                        if (TotalLabel.Text == "0")//行数为0
                        {
                            //请求服务器锁单：把当前sn之后的运单全解锁
                            if (CommonValidate.LockOrUnLockBill(billTable.Select(" RN >= " + CurrentIndex).Select(p => p["BILL_CODE"].ToString()).ToArray(), false))
                            {
                                if (!splashManager.IsSplashFormVisible) { splashManager.ShowWaitForm(); }
                                Application.DoEvents();
                                splashManager.SetWaitFormCaption("");
                                splashManager.SetWaitFormDescription("正在关闭.....");
                                Thread.Sleep(1000);
                            }
                            //不进行任何提交操作
                        }
                        else//行数不为0
                        {
                            //是否提交？ 提交 or 不提交
                            if (MessageBox.Show(string.Format("已录：{0}，未录：{1}，需要将已录的{0}条运单数据提交服务器吗?", TotalLabel.Text, RemainingLabel.Text), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            {
                                //进行提交服务器且存入暂存表
                                SubmitBills(null, null);
                            }
                            else
                            {
                                //不提交
                                //请求服务器锁单：把当前sn之后的运单全解锁
                                if (!splashManager.IsSplashFormVisible) { splashManager.ShowWaitForm(); }
                                splashManager.SetWaitFormCaption("");
                                splashManager.SetWaitFormDescription("正在关闭.....");
                                CommonValidate.LockOrUnLockBill(billTable.Select(" RN >= " + CurrentIndex).Select(p => p["BILL_CODE"].ToString()).ToArray(), false);
                            }
                        }

                    }
                    else//正常录完了
                    {
                        if (HasEnteredBills())
                        {
                            if (billTable.Rows.Count != 0)
                            {
                                MessageBox.Show(string.Format("请提交{0}条运单数据到服务器", billTable.Rows.Count), DotNet.Utilities.AppMessage.MSG0000);
                                e.Cancel = true;
                            }
                        }
                        else
                        {
                            e.Cancel = true;
                        }
                    }
                    if (!e.Cancel)
                    {
                        billTable = null;//退出时清空全局变量
                    }
                }
                if (!e.Cancel)
                {
                    IsOpen = false;
                    ActiveInstance = null;
                    CurrentIndex = 0;//清空序号
                }
                if (splashManager != null && splashManager.IsSplashFormVisible)
                {
                    splashManager.CloseWaitForm();
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void OnIdleEvent(object sender, EventArgs e)
        {

        }
        #endregion

        #region 方法
        //判断手机座机电话号码。
        private void ValidatePhoneInput(object sender, EventArgs e)
        {
            if (billTable == null || billTable.Rows.Count == 0)
            {
                return;
            }
            if (ReceiverPhoneEdit.Text.Trim().Length == 0)
            {
                return;
            }
            if (ReceiverPhoneEdit.Tag == null)
            {
                return;
            }

            string[] patterns = ReceiverPhoneEdit.Tag.ToString().Split(new char[] { '~' });
            string phone = ReceiverPhoneEdit.Text.Trim();
            bool isMobile = Regex.IsMatch(phone, patterns[0]);
            bool isTel = Regex.IsMatch(phone, patterns[1]);

            if (!isMobile && !isTel)
            {
                ReceiverPhoneEdit.Focus();
                ReceiverPhoneEdit.SelectAll();
                Thread.Sleep(500);
                MessageBox.Show("请输入正确的收件电话，支持座机和手机", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }

            if (isMobile)
            {
                foreach (Dictionary<string, bool> item in CheckStates.Where(ContainsConfirmKey))
                {
                    ConfirmCheck.Checked = item[ConfirmCheck.Name];
                }
                foreach (Dictionary<string, bool> item in CheckStates.Where(ContainsPrintKey))
                {
                    PrintCheck.Checked = item[PrintCheck.Name];
                }
                SetControlEnable(ConfirmCheck, true);
                SetControlEnable(PrintCheck, true);
            }
            else
            {
                ConfirmCheck.Checked = false;
                PrintCheck.Checked = false;
                SetControlEnable(ConfirmCheck, false);
                SetControlEnable(PrintCheck, false);
            }
        }
        #endregion
    }
}
