// Helpers of FrmBillIdentification that its other files call (the same one-line wrappers the other forms of this part hold).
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
using System.Net;
using DevExpress.Utils.Drawing;

namespace DRARELOR.WayBill
{
    public partial class FrmBillIdentification
    {
        internal static void ClearCollection(object collection)
        {
            ((CollectionBase)collection).Clear();
        }

        internal static dynamic GetColumnFieldName(object column)
        {
            return ((DevExpress.XtraGrid.Columns.GridColumn)column).FieldName;
        }

        internal static dynamic GetColumns(object a)
        {
            return ((DataTable)a).Columns;
        }

        internal static dynamic GetFocusedCellValue(object view, string fieldName)
        {
            return ((GridView)view).GetFocusedRowCellValue(fieldName);
        }

        internal static int GetFocusedRowHandle(object view)
        {
            // Negative handles denote group or special rows, not data rows.
            return ((ColumnView)view).FocusedRowHandle;
        }

        internal static Point GetMousePosition()
        {
            // The position is in screen coordinates, the form that ShowHintAt expects.
            return Control.MousePosition;
        }

        internal static dynamic GetStyleAppearance(object info)
        {
            return ((StyleObjectInfoArgs)info).Appearance;
        }

        internal static dynamic GetUserNickName(object userInfo)
        {
            return ((BaseUserInfo)userInfo).NickName;
        }

        internal static object ReadResponseStream(object response)
        {
            return ((WebResponse)response).GetResponseStream();
        }

    }
}
