/*
 * Brings the local SQLite sign database up to the schema this program expects and records the
 * schema version in the parameter table. Upgarde reads whether the DATA_STATE_CODE column exists
 * and which version is stored, runs Upgrade520141022 when the column is missing and the stored
 * version is empty or older, then writes Version back. Each method builds its own SqLiteHelper on
 * the same connection setting, so no connection state is shared between calls.
 */
using DotNet.Business;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DRARELOR.ReceiptEntry.Model;

namespace DRARELOR.ReceiptEntry.Utilities
{
    /// <summary>
    /// 数据库版本升级
    /// </summary>
    internal sealed class VersionUpgrade
    {

        /// <summary>
        /// Compared through System.Version, so it must stay in dotted numeric form.
        /// </summary>
        private static readonly string Version = "6.2016.3.31";

        /// <summary>
        /// 检查版本
        /// </summary>
        /// <returns></returns>
        public static string CheckVersion()
        {
            //SQLite
            SqLiteHelper sqlHelper = new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection);
            //参数对象
            BaseParameterManager paramDal = new BaseParameterManager(sqlHelper, BaseSystemInfo.UserInfo, "BaseParameter");
            //检查系统版本
            return paramDal.GetParameter("BaseParameter", "User", "DBVersion", "Synchronous");
        }


        /// <summary>
        /// 升级
        /// </summary>
        /// <returns></returns>
        public static string Upgarde()
        {
            // The column check guards the ALTER TABLE, so a database that already has the column
            // is never altered twice.
            Boolean blFieldOK = DRARELOR.ReceiptEntry.Utilities.VersionUpgrade.CheckFieldExist("DATA_STATE_CODE");
            string version = DRARELOR.ReceiptEntry.Utilities.VersionUpgrade.CheckVersion();
            // An empty stored value means the version parameter was never written.
            if (string.IsNullOrEmpty(version))
            {
                if (!blFieldOK && !VersionUpgrade.Upgrade520141022())
                {
                    return "升级失败，请联系客服处理。";
                }
            }
            else
            {
                string newVersion = Version;
                if (new Version(version) < new Version(newVersion)) //判断库中版本
                {
                    if (!blFieldOK && !VersionUpgrade.Upgrade520141022())
                    {
                        return "升级失败，请联系客服处理。";
                    }
                }
            }

            //更新版本
            SqLiteHelper sqlHelper = new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection);
            //参数对象
            BaseParameterManager paramDal = new BaseParameterManager(sqlHelper, BaseSystemInfo.UserInfo, "BaseParameter");
            // Reached on every non-failing path, including when the stored version is already
            // newer, which is then overwritten with Version.
            paramDal.SetParameter("BaseParameter", "User", "DBVersion", "Synchronous", Version);
            // An empty string signals success; any other return is a message for the user.
            return string.Empty;
        }

        /// <summary>
        /// 判断表结构中字段是否存在
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static bool CheckFieldExist(string fieldName)
        {
            //SQLite
            SqLiteHelper sqlHelper = new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection);
            //表对象
            BaseManager tabDal = new BaseManager(sqlHelper, DRARELOR_SIGNEntity.TableName);
            DataTable dt = tabDal.GetDataTable((List<KeyValuePair<string, object>>)null, 1, (string)null); //取回表结构。
            try
            {
                // The name indexer returns null for a missing column, so ToString throws and the
                // catch turns that into false.
                dt.Columns[fieldName].ToString();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 版本升级到 5.2.141.022
        /// 增加数据状态字段 DATA_STATE_CODE
        /// </summary>
        /// <returns></returns>
        public static bool Upgrade520141022()
        {
            SqLiteHelper sqlHelper = new SqLiteHelper(DRARELORDataBaseUtil.DRARELORSignSqliteConnection);
            string addColumnSql = " ALTER TABLE DRARELOR_SIGN ADD 'DATA_STATE_CODE' NUMBER(2); ";
            string updateSql = " UPDATE DRARELOR_SIGN SET DATA_STATE_CODE = '0' ";

            try
            {
                // Both statements run in one transaction so a failed update does not leave the new
                // column half-initialised.
                sqlHelper.BeginTransaction(); 
                sqlHelper.ExecuteNonQuery(addColumnSql);
                // Existing rows get 0 so none are left with a NULL state.
                sqlHelper.ExecuteNonQuery(updateSql);
                sqlHelper.CommitTransaction();

                return true;
            }
            catch (Exception exc)
            {
                // Returning false makes Upgarde report the failure message and skip recording the
                // version.
                sqlHelper.RollbackTransaction();
                LogHelper log = new LogHelper();
                log.WriteLog(exc.Message);
                
                return false;
            }
        }
    }
}
