// Helpers of FrmImageModify that its other files call (the same one-line wrappers the other forms of this part hold).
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

namespace DRARELOR.WayBill
{
    public partial class FrmImageModify
    {
        /// <summary>
        /// Throws InvalidCastException when a is not an DrarelorBillStatus, and
        /// NullReferenceException when a is null.
        /// </summary>
        internal static dynamic GetBillCode(object a)
        {
            return ((DrarelorBillStatus)a).BillCode;
        }

        internal static dynamic GetBillProjectManagerUserId()
        {
            return ConfigurationHelper.AppSettings("BillProjectManagerUserId", false);
        }

        internal static dynamic GetLoadDeparture(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DEPARTURE;
        }

        internal static dynamic GetLoadDestination(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).LOAD_DESTINATION;
        }

        internal static dynamic GetReceiveCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_CITY;
        }

        internal static dynamic GetReceiveCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_COUNTY;
        }

        internal static dynamic GetReceiveMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_MAN;
        }

        internal static dynamic GetReceivePhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PHONE;
        }

        internal static dynamic GetReceiveProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).RECEIVE_PROVINCE;
        }

        internal static dynamic GetSendCity(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_CITY;
        }

        internal static dynamic GetSendCounty(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_COUNTY;
        }

        internal static dynamic GetSendMan(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_MAN;
        }

        internal static dynamic GetSendPhone(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PHONE;
        }

        internal static dynamic GetSendProvince(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_PROVINCE;
        }

        /// <summary>
        /// Each sender and receiver getter returns the field as object, so it can be handed to
        /// MakeSqlParameter as the value without a cast.
        /// </summary>
        internal static dynamic GetSendSite(object entity)
        {
            return ((DRARELOR_BILLEntity)entity).SEND_SITE;
        }

        /// <summary>Binds the area table to a lookup: value and display member, the popup showing the display column.</summary>
        internal static void InitGridLookUpEdit(object lookUp, DataTable table, string valueMember, string displayMember)
        {
            var edit = (GridLookUpEdit)lookUp;
            edit.Properties.DataSource = table;
            edit.Properties.ValueMember = valueMember;
            edit.Properties.DisplayMember = displayMember;
        }

        internal static void ProcessFormException(object a, object b, object c) => ((BaseForm)a).ProcessException((Exception)b, (string)c);

        internal static void ProcessPendingEvents()
        {
            // Processes queued window messages so the screen repaints during long work on the UI
            // thread, and it also lets clicks and other events run reentrantly.
            Application.DoEvents();
        }

        /// <summary>
        /// Shows a DevExpress message box and returns the button pressed. defaultButton sets which
        /// button Enter activates, so with YesNo and Button2 a stray Enter answers No.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessageBoxWithDefault(object text, object caption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            return ((DevExpress.XtraEditors.XtraMessageBox.Show((System.String)text, (System.String)caption, buttons, icon, defaultButton)));
        }

    }
}
