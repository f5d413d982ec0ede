using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DevExpress.Utils;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    public partial class FrmImportCodOrdersExcle : BaseForm
    {
        /// <summary>
        /// 清空进度条文字
        /// </summary>
        private void ClearProgressText()
        {
            SetControlText(eQLfNLaUi, "");
        }

        internal static object GetGridViewAppearance(object view)
        {
            return ((GridView)view).Appearance;
        }

        internal static object GetHeaderPanelAppearance(object appearances)
        {
            return ((GridViewAppearances)appearances).HeaderPanel;
        }

        internal static void SetAppearanceFont(object appearance, object font)
        {
            ((AppearanceObject)appearance).Font = (Font)font;
        }

        internal static object GetAppearanceTextOptions(object appearance)
        {
            return ((AppearanceObject)appearance).TextOptions;
        }

        internal static void SetTextHAlignment(object textOptions, HorzAlignment alignment)
        {
            ((TextOptions)textOptions).HAlignment = alignment;
        }

        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((GridControl)grid).DataSource = dataSource;
        }

        internal static object GetGridOptionsView(object view)
        {
            return ((GridView)view).OptionsView;
        }

        internal static void SetColumnAutoWidth(object optionsView, bool value)
        {
            ((GridOptionsView)optionsView).ColumnAutoWidth = value;
        }

        internal static object GetViewColumns(object view)
        {
            return ((ColumnView)view).Columns;
        }

        internal static object GetColumnByName(object columns, object name)
        {
            return ((GridColumnCollection)columns)[(string)name];
        }

        internal static void SetColumnVisible(object column, bool value)
        {
            ((GridColumn)column).Visible = value;
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((GridColumn)column).Width = width;
        }

        internal static object GetColumnOptions(object column)
        {
            return ((GridColumn)column).OptionsColumn;
        }

        internal static void SetColumnShowCaption(object options, bool value)
        {
            ((OptionsColumn)options).ShowCaption = value;
        }

        internal static void SetColumnAllowSort(object options, DefaultBoolean value)
        {
            ((OptionsColumn)options).AllowSort = value;
        }

        internal static void SetColumnAllowEdit(object options, bool value)
        {
            ((OptionsColumn)options).AllowEdit = value;
        }

        internal static object GetColumnSummaryItem(object column)
        {
            return ((GridColumn)column).SummaryItem;
        }

        internal static void SetSummaryType(object item, DevExpress.Data.SummaryItemType type)
        {
            ((GridSummaryItem)item).SummaryType = type;
        }

        internal static void SetSummaryDisplayFormat(object item, object format)
        {
            ((GridSummaryItem)item).DisplayFormat = (string)format;
        }

        internal static object GetColumnDisplayFormat(object column)
        {
            return ((GridColumn)column).DisplayFormat;
        }

        internal static void SetFormatString(object formatInfo, object format)
        {
            ((FormatInfo)formatInfo).FormatString = (string)format;
        }

        internal static void MoveViewLast(object view)
        {
            ((ColumnView)view).MoveLast();
        }

        internal static object GetDefaultExcelPath()
        {
            return ManagerHelper.GetDefaultExcelPath();
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetShopId(object shop)
        {
            return ((DrarelorShopInfo)shop).ShopId;
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static DialogResult ShowCommonDialog(object dialog)
        {
            return ((CommonDialog)dialog).ShowDialog();
        }

        internal static object GetDialogFileName(object dialog)
        {
            return ((FileDialog)dialog).FileName;
        }

        internal static void DisposeObject(object obj)
        {
            ((IDisposable)obj).Dispose();
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static object GetResponse(object url)
        {
            return DotNet.Business.Utilities.GetResponse((string)url);
        }

        internal static object ReplaceString(object source, object oldValue, object newValue)
        {
            return ((string)source).Replace((string)oldValue, (string)newValue);
        }

        internal static DateTime GetNow()
        {
            return DateTime.Now;
        }

        internal static bool IsNullOrEmptyString(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        internal static bool IsDateTimeString(object value)
        {
            return ValidateUtil.IsDateTime((string)value);
        }

        internal static DateTime ToDateTime(object value)
        {
            return Convert.ToDateTime((string)value);
        }

        internal static bool IsDateNotAfter(DateTime first, DateTime second)
        {
            return first <= second;
        }

        internal static object GetComboSelectedItem(object combo)
        {
            return ((ComboBoxEdit)combo).SelectedItem;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static bool IsSplashFormVisible(object splashScreenManager)
        {
            return ((SplashScreenManager)splashScreenManager).IsSplashFormVisible;
        }

        internal static void CloseWaitForm(object splashScreenManager)
        {
            ((SplashScreenManager)splashScreenManager).CloseWaitForm();
        }

        internal static object FormatWithArgs(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        internal static object GetCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static object GetShopName(object shop)
        {
            return ((DrarelorShopInfo)shop).ShopName;
        }

        internal static void SetSurplus1(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).Surplus1 = (string)value;
        }

        internal static void SetSurplus2(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).Surplus2 = (string)value;
        }

        internal static void SetSurplus3(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).Surplus3 = (string)value;
        }

        internal static void SetSurplus4(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).Surplus4 = (string)value;
        }

        internal static void SetSurplus5(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).Surplus5 = (string)value;
        }

        internal static object GetPaltformId(object shop)
        {
            return ((DrarelorShopInfo)shop).PaltformId;
        }

        internal static void SetModifiedUserName(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ModifiedUserName = (string)value;
        }

        internal static object GetRowItem(object row, int index)
        {
            return ((DataRow)row)[index];
        }

        internal static object ConvertToString(object value)
        {
            return BaseBusinessLogic.ConvertToString(value);
        }

        internal static object StringcheckNewNullTrim(object value)
        {
            return KDGJExtent.StringcheckNewNullTrim((string)value);
        }

        internal static void SetOrderNumber(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).OrderNumber = (string)value;
        }

        internal static object FormatTwo(object format, object arg0, object arg1)
        {
            return string.Format((string)format, arg0, arg1);
        }

        internal static object StringNullTrim(object value)
        {
            return KDGJExtent.StringNullTrim((string)value);
        }

        internal static void SetReceiveMan(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceiveMan = (string)value;
        }

        internal static void SetReceivePhone(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceivePhone = (string)value;
        }

        internal static void SetReceiveProvince(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceiveProvince = (string)value;
        }

        internal static void SetReceiveCity(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceiveCity = (string)value;
        }

        internal static void SetReceiveCounty(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceiveCounty = (string)value;
        }

        internal static void SetReceiveAddress(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceiveAddress = (string)value;
        }

        internal static void SetReceiveCompany(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).ReceiveCompany = (string)value;
        }

        internal static void SetGoodsName(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).GoodsName = (string)value;
        }

        internal static void SetTotalNumber(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).TotalNumber = (string)value;
        }

        internal static void SetRemark(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).Remark = (string)value;
        }

        internal static object GetCurrentUserName()
        {
            return BaseSystemInfo.CurrentUserName;
        }

        internal static void SetCreateUserName(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).CreateUserName = (string)value;
        }

        internal static void SetCreateSite(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).CreateSite = (string)value;
        }

        internal static void SetCreateOn(object bill, DateTime value)
        {
            ((DrarelorPrintBillEntity)bill).CreateOn = value;
        }

        internal static object PadLeftString(object value, int totalWidth, char paddingChar)
        {
            return ((string)value).PadLeft(totalWidth, paddingChar);
        }

        internal static void SetSendDate(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).SendDate = (string)value;
        }

        internal static void SetPaymentType(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).PaymentType = (string)value;
        }

        internal static void SetPrintStatus(object bill, object value)
        {
            ((DrarelorPrintBillEntity)bill).PrintStatus = (string)value;
        }

        internal static object GetOrderNumber(object bill)
        {
            return ((DrarelorPrintBillEntity)bill).OrderNumber;
        }

        internal static int NextRandom(object random, int minValue, int maxValue)
        {
            return ((Random)random).Next(minValue, maxValue);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetReceiveAddress(object bill)
        {
            return ((DrarelorPrintBillEntity)bill).ReceiveAddress;
        }

        internal static object StringcheckNullTrim(object value)
        {
            return KDGJExtent.StringcheckNullTrim((string)value);
        }

        internal static object GetReceivePhone(object bill)
        {
            return ((DrarelorPrintBillEntity)bill).ReceivePhone;
        }

        internal static object GetReceiveMan(object bill)
        {
            return ((DrarelorPrintBillEntity)bill).ReceiveMan;
        }

        internal static decimal ToDecimal(object value)
        {
            return Convert.ToDecimal((string)value);
        }

        internal static bool IsDecimalNotGreater(decimal first, decimal second)
        {
            return first <= second;
        }

        internal static object FormatOne(object format, object arg0)
        {
            return string.Format((string)format, arg0);
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static bool IsCheckEditChecked(object checkEdit)
        {
            return ((CheckEdit)checkEdit).Checked;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object TrimString(object value)
        {
            return ((string)value).Trim();
        }

        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        internal static void ShowWaitForm(object splashScreenManager)
        {
            ((SplashScreenManager)splashScreenManager).ShowWaitForm();
        }

        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        internal static object GetDbHelper(CurrentDbType dbType, object connection)
        {
            return DbHelperFactory.GetHelper(dbType, (string)connection);
        }

        internal static object BeginTransaction(object dbHelper)
        {
            return ((IDbHelper)dbHelper).BeginTransaction();
        }

        internal static void RollbackTransaction(object dbHelper)
        {
            ((IDbHelper)dbHelper).RollbackTransaction();
        }

        internal static void CommitTransaction(object dbHelper)
        {
            ((IDbHelper)dbHelper).CommitTransaction();
        }

        internal static void SetWaitFormDescription(object splashScreenManager, object description)
        {
            ((SplashScreenManager)splashScreenManager).SetWaitFormDescription((string)description);
        }
    }
}
