/*
 * Compares the server's synchronization version number from the web API with the one stored in the
 * local bill-center database's parameter table, on a background task. The local value is
 * overwritten when it is missing or lower.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DRARELOR.KDGJPrint.AddBillForm;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJModel;

using DotNet.Business;
using DotNet.Model;
using System.Threading.Tasks;
using DRARELOR.KDGJUtil;
using System.Web.UI.WebControls;
using DevExpress.XtraCharts;

using Xilium.CefGlue;
using DevExpress.XtraEditors;

 
namespace DRARELOR.KDGJPrint
{
    public partial class FrmMain : BaseForm
    {

        private void SynchroCenterVersion()
        {
            // The caller returns at once; the task is not awaited.
            Task.Factory.StartNew(() =>
            {
                HttpUtil httpUtil = new HttpUtil();
                string ApiUrl = BaseSystemInfo.WebApiUrl + "api/KDGJ/GetServerVersionCentent";
                string ServerVersion;
                string LocalVersion;

                // The surrounding quotes are removed so a reply like "12" parses as the number 12.
                ServerVersion = httpUtil.HttpGetStringSync(ApiUrl, null).Replace("\"", "");

                string strConnectionString = ConStrHelper.BillCenterConnectionString;
                // Puts the application folder into the connection string so the database path
                // resolves.
                strConnectionString = strConnectionString.Replace("{StartupPath}", Application.StartupPath);
                IDbHelper currentDb = DbHelperFactory.GetHelper((CurrentDbType)5, strConnectionString);
                BaseParameterManager bpm = new BaseParameterManager(currentDb, BaseSystemInfo.UserInfo, BaseParameterEntity.TableName);
                LocalVersion = (string)bpm.GetParameter("SynchronizationVersion", "DBConfig", "DBConfigCode");

                // The comparison is numeric: local 9 against server 12 updates, where a string
                // comparison would not.
                if (string.IsNullOrEmpty(LocalVersion) || Convert.ToInt32(LocalVersion) < Convert.ToInt32(ServerVersion))
                {
                    int recoed = bpm.UpdateParameter("SynchronizationVersion", "DBConfig", "DBConfigCode", ServerVersion);
                }
            });
        }
    }
}
