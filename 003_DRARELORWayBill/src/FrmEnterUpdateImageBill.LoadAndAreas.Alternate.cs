/*
 * Sets up a form for correcting entered electronic waybills and wires its area lookups. FormLoad
 * runs first. It counts the rows of billTable that are already checked and shows either the last
 * checked row or the next unchecked one. It sets the progress labels, the date range, the default
 * combo values and the site contact. BindAreaLookUps fills CarrierLookUp and ServiceTypeLookUp
 * from the area table and attaches the key, change and leave handlers below. Those handlers filter
 * the lookups as the user types and clear them when they are empty or still hold the format hint.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DotNet.Utilities;
using DRARELOR.WayBill.Entity;
using DRARELOR.WayBill.PDA.Object;
using DRARELOR.WayBill.Utilities;
using DotNet.WinForm;
using DotNet.Business;
using DotNet.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 描述：进行电子面单录入出错修改
    /// </summary>
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        #region 窗体支持
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormLoad(object sender, EventArgs e)
        {
            // Any exception in the steps below is logged and reported with a load-failure message
            // instead of reaching the caller.
            try
            {
                //获取当前用户的用户名校验是否被篡改  自动关闭
                if (!(BillImage.ValidateCreateBy(ProgramGlobal.CurrentCreateBy)))
                {
                    // The check passes the current creator name to BillImage.ValidateCreateBy. A
                    // failed check shows a warning and closes the form.
                    AppMessage.MSG0000.ShowMsg("当前用户数据被篡改、拒绝任何操作、紧急情况拨打电话000-0000 0000。");
                    Close();
                }

                // drs holds the rows already marked as checked. Its length decides which row is
                // shown and what the progress labels say.
                DataRow[] drs = billTable.Select("DATA_STATE='核对完毕'");
                if (drs.Length == billTable.Rows.Count)
                {
                    // Every row is checked, so the last row is shown. For example, with 10 rows
                    // all checked, row index 9 is filled and progress reads "10", "0", "10", "10".
                    FillBillDetails(drs[drs.Length - 1], true);
                    CurrentIndex = drs.Length;
                    ShowProgress(drs.Length.ToString(CultureInfo.InvariantCulture),
                        (billTable.Rows.Count - drs.Length).ToString(),
                        billTable.Rows.Count.ToString(),
                        CurrentIndex.ToString());
                    // This turns the one-based position shown in the progress into the zero-based
                    // index of the row on screen.
                    CurrentIndex--;
                    ContinueLabel.Visible = false;
                }
                else
                {
                    // The count of checked rows is used as the index of the next row to work on.
                    // For example, with 10 rows and 3 checked, row index 3 is filled, progress
                    // reads "3", "7", "10", "4", and CurrentIndex ends at 3.
                    CurrentIndex = drs.Length + 1;
                    FillBillDetails(billTable.Rows[drs.Length], true);
                    ShowProgress(drs.Length.ToString(CultureInfo.InvariantCulture),
                        (billTable.Rows.Count - drs.Length).ToString(),
                        billTable.Rows.Count.ToString(),
                        CurrentIndex.ToString());
                    CurrentIndex--;
                    ContinueLabel.Visible = true;
                }
                // statusLabel is shown only when the displayed row is not the first one.
                if (CurrentIndex > 0)
                {
                    statusLabel.Visible = true;
                }
                // When the displayed row is the last one, there is nothing to continue to, so
                // ContinueLabel is hidden in both branches.
                if ((CurrentIndex + 1) == billTable.Rows.Count)//最后一条记录
                {
                    ContinueLabel.Visible = false;
                }

                // These two limits allow a send date only from six days ago up to now. The editor
                // starts at the current date.
                sendDateEdit.Properties.MaxValue = DateTime.Now;
                sendDateEdit.Properties.MinValue = DateTime.Now.AddDays(-6d);
                sendDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
                PayTypeCombo.SelectedIndex = 0;
                GoodsTypeCombo.Reset();
                GoodsTypeCombo.Text = "物品";
                // The first-entry check runs on a pool thread. countLabel is read right after
                // queueing, so it shows TodayEnterCount as it stands at that moment.
                ThreadPool.QueueUserWorkItem(state => BackgroundLoader.CheckFirstEnterToday());
                countLabel.Text = ProgramGlobal.TodayEnterCount.ToString();
                LoadCheckStates();
                // The contact is stored as the site code and site name joined by "~". The copy
                // editor gets the same value.
                ContactPhoneEdit.EditValue = ProgramGlobal.CurrentSiteCode + "~" + ProgramGlobal.CurrentSiteName;
                ContactPhoneCopyEdit.EditValue = ContactPhoneEdit.EditValue;
                CommonValidate.InitEnable(this, true, true);
            }
            catch (Exception ex)
            {
                ExceptionManage.ManagerException(ex);
                AppMessage.MSG0000.ShowMsg("窗体加载失败...", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 编辑辅助方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomTrackBarValueChanged(object sender, EventArgs e)
        {
            // The track bar value is used directly as the zoom percentage of the preview.
            picturePreview.Properties.ZoomPercent = zoomTrackBar.Value;
        }
        #endregion
        #region 编辑辅助方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CustomerButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // A button with no Tag does nothing. Tags other than Select and Delete also fall
            // through with no effect.
            if (e.Button.Tag == null)
            {
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                ShowCustomerSelect();
                return;
            }
            if (string.Equals(e.Button.Tag.ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Both Text and EditValue are cleared, so no stale customer value stays behind the
                // empty text.
                CustomerButtonEdit.Text = string.Empty;
                CustomerButtonEdit.EditValue = null;
            }
        }
        #endregion

        #region 自动完成配置
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindAreaLookUps()
        {
            try
            {
                // The handlers are attached only when the area table has rows. Because they are
                // added with +=, calling this method again would subscribe them twice.
                DataTable areaTableInDB = CommonValidate.GetArea(true);

                if (areaTableInDB.Rows.Count > 0)
                {
                    // Full name is used as both the display field and the value field, so the
                    // selected value is the area's full name text.
                    IDVerification.SetAutoFill(CarrierLookUp, areaTableInDB, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    IDVerification.SetAutoFill(ServiceTypeLookUp, areaTableInDB, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    CarrierLookUp.EditValueChanging += AreaChanging;
                    CarrierLookUp.KeyUp += AreaKeyUp;
                    ServiceTypeLookUp.KeyUp += ReceiverAreaKeyUp;
                    ServiceTypeLookUp.EditValueChanging += ReceiverAreaChanging;
                    CarrierLookUp.Leave += ValidateArea;
                    ServiceTypeLookUp.Leave += ValidateReceiverArea;
                }
            }
            catch (Exception)
            {
            }
        }

        #region 支持自动输入

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReceiverAreaKeyUp(object sender, KeyEventArgs e)
        {
            // Emptying the text clears the lookup. Otherwise, matching works on both the full name
            // and the simple spelling columns.
            if (string.IsNullOrEmpty(ServiceTypeLookUp.Text))
            {
                IDVerification.Clear(ServiceTypeLookUp);
                return;
            }
            UtilityHelper.AutoFillArea(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AreaKeyUp(object sender, KeyEventArgs e)
        {
            if (string.IsNullOrEmpty(CarrierLookUp.Text))
            {
                IDVerification.Clear(CarrierLookUp);
                return;
            }
            UtilityHelper.AutoFillArea(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReceiverAreaProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            // When adding is disabled or the form is in design mode, e.Handled stays false and the
            // editor treats the typed value as not processed.
            if (DisableAddNew)
            {
                return;
            }
            if (DesignMode)
            {
                return;
            }
            // Marking the event handled tells the editor that the typed text has been dealt with.
            e.Handled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReceiverAreaChanging(object sender, ChangingEventArgs e)
        {
            FullNameFilterHandler handler = new FullNameFilterHandler();
            handler.sender = sender;
            // No filter is queued while the text is empty.
            if (string.IsNullOrEmpty(ServiceTypeLookUp.Text))
            {
                return;
            }
            // BeginInvoke runs the filter after the current value change has finished, so it works
            // on the updated text rather than the value being replaced.
            BeginInvoke(new MethodInvoker(handler.ApplyFullNameFilter));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillAreaSpelling(object sender, EventArgs e)
        {
            UtilityHelper.AutoFillArea(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AreaProcessNewValue(object sender, ProcessNewValueEventArgs e)
        {
            if (DisableAddNew)
            {
                return;
            }
            if (DesignMode)
            {
                return;
            }
            e.Handled = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AreaChanging(object sender, ChangingEventArgs e)
        {
            AreaContext context = new AreaContext();
            context.sender = sender;
            // This follows the same rule as ReceiverAreaChanging: the filter is queued only when
            // there is text, and it runs after the change completes.
            if (string.IsNullOrEmpty(CarrierLookUp.Text))
            {
                return;
            }
            BeginInvoke(new MethodInvoker(context.ApplyLookupFilter));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillReceiverAreaSpelling(object sender, EventArgs e)
        {
            UtilityHelper.AutoFillArea(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateReceiverArea(object sender, EventArgs e)
        {
            //格式：江苏省-苏州市-吴中区
            const string c_exampleMsg = "格式：江苏省-苏州市-吴中区";
            // If the field still holds the format hint on leaving, it is cleared so the hint is
            // not taken as an entered area.
            if (ServiceTypeLookUp.Text.Equals(c_exampleMsg))
            {
                IDVerification.Clear(ServiceTypeLookUp);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateArea(object sender, EventArgs e)
        {
            //格式：江苏省-苏州市-吴中区
            const string c_exampleMsg = "格式：江苏省-苏州市-吴中区";
            // This is the same hint-clearing rule, applied to CarrierLookUp when focus leaves it.
            if (CarrierLookUp.Text.Equals(c_exampleMsg))
            {
                IDVerification.Clear(CarrierLookUp);
            }
        }
        #endregion
        #endregion
        #region 客户小块支持

        #endregion
    }
}
