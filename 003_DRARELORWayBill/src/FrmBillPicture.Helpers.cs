// Helpers of FrmBillPicture that its other files call (the same one-line wrappers the other forms of this part hold).
using ByAwb.Global;
using DRARELOR.Platform.API.Request.Base;
using DRARELOR.Platform.API.Request.QueryOperate;
using DRARELOR.Platform.API.Request.pda;
using DRARELOR.Platform.API.Response;
using DRARELOR.Platform.API.Service;
using DRARELOR.QueryNumber.Utility;
using DRARELOR.QueryNumber;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.NewFramework.Utilities;
using DRARELOR.WayBill.Utilities.Code;
using DRARELOR.WayBill.Utilities.DataBase;
using DRARELOR.WayBill.Utilities.Json.Base;
using DRARELOR.WayBill.Utilities.Json.ZPCParams;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Utility;
using DRARELOR.WayBill.WinFormUtil;
using DevExpress.XtraBars.Alerter;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Items;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using Newtonsoft.Json;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using System.Data.SQLite;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Text;
using System.Transactions;
using System.Windows.Forms;
using System;
using System.Runtime.CompilerServices;
using System.IO;
using DevExpress.XtraSplashScreen;

namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture
    {
        /// <summary>
        /// Thread.Abort raises ThreadAbortException inside the target thread, whose finally blocks
        /// still run.
        /// </summary>
        internal static void AbortThread(object thread)
        {
            ((Thread)thread).Abort();
        }

        /// <summary>
        /// The array's strings are joined with no separator, so {"a", "b"} gives "ab". A null
        /// element counts as empty, and a null array throws ArgumentNullException.
        /// </summary>
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }

        internal static bool DirectoryExists(object path)
        {
            // Returns false instead of throwing for a missing, invalid or inaccessible path.
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Pumps pending window messages so the wait form repaints during long work on the UI
        /// thread; it also lets click handlers re-enter, so buttons should be disabled first.
        /// </summary>
        internal static void DoEvents()
        {
            Application.DoEvents();
        }

        /// <summary>
        /// AllCount is written through SetAllCount further down.
        /// </summary>
        internal static int GetAllCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).AllCount;
        }

        /// <summary>
        /// Throws InvalidCastException when a is not a DRARELOR_BILL_PICTUREEntity, and
        /// NullReferenceException when a is null.
        /// </summary>
        internal static dynamic GetBillCode(object a)
        {
            return ((DRARELOR_BILL_PICTUREEntity)a).BILL_CODE;
        }

        /// <summary>
        /// These PictureStatus accessors only read or write. An increment is a get then a set, e.g.
        /// SuccessCount read as 4 and written as 5, and no lock is taken between the two steps.
        /// </summary>
        internal static int GetBillCodeErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).BillCodeErrorCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static dynamic GetBillRule()
        {
            return DRARELOR.WayBill.Utilities.BillHelper.GetBillRule();
        }

        internal static dynamic GetBillSqliteConnection()
        {
            return DrarelorDataBaseUtil.DrarelorBillSqliteConnection;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static int GetCheckErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).CheckErrorCount;
        }

        internal static dynamic GetCompanyCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyCode;
        }

        internal static dynamic GetCompanyId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyId;
        }

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        /// <summary>
        /// Reads the shared static BaseSystemInfo.UserInfo; GetUserOpenId then takes OpenId from
        /// the returned object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static dynamic GetCurrentUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static decimal GetDataStateCode(object billPicture)
        {
            return ((DRARELOR_BILL_PICTUREEntity)billPicture).DATA_STATE_CODE;
        }

        internal static dynamic GetFileNames(object a) => ((FileDialog)a).FileNames;

        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        internal static DateTime GetNow()
        {
            // Local time, not UTC, the same clock used to stamp sub records.
            return DateTime.Now;
        }

        internal static int GetOtherErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).OtherErrorCount;
        }

        internal static int GetPictureSizeErrorCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).PictureSizeErrorCount;
        }

        internal static dynamic GetPictureType(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).Type;
        }

        internal static dynamic GetRealName(object a) => ((BaseUserInfo)a).RealName;

        internal static dynamic GetStartupPath() => Application.StartupPath;

        internal static int GetStringLength(object a) => ((string)a).Length;

        internal static int GetSuccessCount(object pictureStatus)
        {
            return ((PictureStatus)pictureStatus).SuccessCount;
        }

        internal static dynamic GetUserCode(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Code;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static dynamic GetUserName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).UserName;
        }

        internal static bool IsBillCodeValid(object a, object b = null) => b == null ? CommonValidate.IsBillCode((string)a) : CommonValidate.IsBillRule((string)a, (string)b);

        internal static bool IsEmptyString(object a) => string.IsNullOrEmpty((string)a);

        /// <summary>
        /// Returns -1 when the character is absent. For example, in "a\\b.jpg" the last '.' is at
        /// index 5.
        /// </summary>
        internal static int LastIndexOfChar(object a, char b) => ((string)a).LastIndexOf(b);

        internal static Guid NewGuid()
        {
            return Guid.NewGuid();
        }

        internal static void ProcessFormException(object a, object b, object c) => ((BaseForm)a).ProcessException((Exception)b, (string)c);

        internal static void SetAllCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).AllCount = value;
        }

        internal static void SetBarItemEnabled(object a, bool b) => ((DevExpress.XtraBars.BarItem)a).Enabled = b;

        internal static void SetBillCode(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).BILL_CODE = (string)b;

        internal static void SetBillCodeErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).BillCodeErrorCount = value;
        }

        internal static void SetCheckErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).CheckErrorCount = value;
        }

        internal static void SetControlText(object a, object b) => ((Control)a).Text = (string)b;

        /// <summary>
        /// DATA_STATE_CODE is decimal, so integer codes are widened implicitly by the caller.
        /// </summary>
        internal static void SetDataStateCode(object billPicture, decimal value)
        {
            ((DRARELOR_BILL_PICTUREEntity)billPicture).DATA_STATE_CODE = value;
        }

        internal static void SetEntityId(object a, object b) => ((DRARELOR_BILL_PICTUREEntity)a).ID = (string)b;

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetOtherErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).OtherErrorCount = value;
        }

        /// <summary>
        /// The path must be a string; any other type throws at the cast.
        /// </summary>
        internal static void SetPicturePath(object billPicture, object path)
        {
            ((DRARELOR_BILL_PICTUREEntity)billPicture).PICTURE_PATH = (string)path;
        }

        internal static void SetPictureSizeErrorCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).PictureSizeErrorCount = value;
        }

        internal static void SetPictureType(object pictureStatus, object type)
        {
            ((PictureStatus)pictureStatus).Type = (string)type;
        }

        internal static void SetRecordMan(object entity, object value)
        {
        	((DRARELOR_BILL_PICTUREEntity)entity).RECORD_MAN = (string)value;
        }

        internal static void SetRecordManCode(object entity, object value)
        {
        	((DRARELOR_BILL_PICTUREEntity)entity).RECORD_MAN_CODE = (string)value;
        }

        internal static void SetRecordSite(object entity, object value)
        {
        	((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE = (string)value;
        }

        internal static void SetRecordSiteCode(object entity, object value)
        {
        	((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE_CODE = (string)value;
        }

        internal static void SetRecordSiteId(object entity, decimal value)
        {
        	((DRARELOR_BILL_PICTUREEntity)entity).RECORD_SITE_ID = value;
        }

        /// <summary>
        /// The value is already typed as DateTime, so no unboxing can fail here; only the entity
        /// cast can throw.
        /// </summary>
        internal static void SetScanDate(object entity, DateTime value)
        {
        	((DRARELOR_BILL_PICTUREEntity)entity).SCAN_DATE = value;
        }

        internal static void SetSuccessCount(object pictureStatus, int value)
        {
            ((PictureStatus)pictureStatus).SuccessCount = value;
        }

        internal static void SetWaitFormCaption2(object manager, object caption)
        {
            ((SplashScreenManager)manager).SetWaitFormCaption((string)caption);
        }

        internal static void ShowWaitForm2(object manager)
        {
            ((SplashScreenManager)manager).ShowWaitForm();
        }

        internal static DialogResult ShowXtraMessage(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // XtraMessageBox draws the DevExpress-styled box; ShowMessageBox below uses the
            // standard Windows box with the same arguments.
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        /// <summary>
        /// 更新本地图片状态
        /// </summary>
        internal static void UpdateLocalPictureState(object manager, object billCode, object state)
        {
            ((DRARELOR_BILL_PICTUREManager)manager).UpdateLocalBillPictureState((string)billCode, (string)state);
        }

        internal static void WritePictureLog(object logHelper, object message)
        {
            ((PictureLogHelper)logHelper).WriteLog((string)message);
        }

    }
}
