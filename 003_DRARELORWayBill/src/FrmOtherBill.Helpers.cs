// Helpers of FrmOtherBill that its other files call (the same one-line wrappers the other forms of this part hold).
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
using DevExpress.XtraSplashScreen;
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

namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill
    {
        internal static object BeginDbTransaction(object dbHelper)
        {
            return ((IDbHelper)dbHelper).BeginTransaction();
        }

        internal static void BindGridData(object checkHeadUtil, object table)
        {
            ((GridViewCheckHeadUtil)checkHeadUtil).BindDT((DataTable)table);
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

        internal static dynamic GetCompanyName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).CompanyName;
        }

        internal static dynamic GetRealName(object a) => ((BaseUserInfo)a).RealName;

        internal static dynamic GetUserCenterConnection()
        {
            return BaseSystemInfo.UserCenterDbConnection;
        }

        internal static dynamic GetUserId(object userInfo)
        {
            return ((BaseUserInfo)userInfo).Id;
        }

        internal static dynamic GetUserInfo()
        {
            return BaseSystemInfo.UserInfo;
        }

        internal static void LogException(object exception)
        {
            LogUtil.WriteException((Exception)exception);
        }

        /// <summary>
        /// The caption and description setters act on a wait form that is already shown, so
        /// ShowWaitIndicator must come first.
        /// </summary>
        internal static void SetWaitCaption(object splashManager, object caption)
        {
            ((SplashScreenManager)splashManager).SetWaitFormCaption((string)caption);
        }

    }
}
