/*
 * Static helpers for a scanning client. Bill codes are checked three ways: against
 * regular-expression rules kept in the SYSTEMPARAMETER table of the user-center SQLite database,
 * against checksum formulas, and against earlier scans in the scan database, its backup or a grid.
 * Parameter, site, user and item lookups all run through one shared static SqLiteHelper, while the
 * duplicate check opens its own helpers per call. Two rule values are cached in static fields
 * after their first non-empty read. The user and site pickers write their choices into public
 * static fields that callers read after an OK result; the rest are system utilities and fixed SQL
 * strings for the scan grids.
 */
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using System.Speech.Synthesis;
using DRARELOR.Scan.Manager;
using System.Text.RegularExpressions;
using DRARELOR.Scan.Utilities;

namespace DRARELOR.Scan.Business
{
    public class UCHelper
    {
        #region PDA服务器地址
        /// <summary>
        /// Created once when the type is first used and shared by all the parameter, organize, user
        /// and item lookups below, so they all read the same user-center database.
        /// </summary>
        private static SqLiteHelper dbHelperForDrarelorUserCenter = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorUserCenterSqliteConnection);
        private static SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
        /// <summary>
        /// Cache for GetPdaUrl; it stays empty until a non-blank value is read, so a missing or
        /// blank parameter is queried again on every call.
        /// </summary>
        private static string PdaUrl = string.Empty;
        public static string GetPdaUrl()
        {
            if (!string.IsNullOrWhiteSpace(PdaUrl))
            {
                return PdaUrl;
            }
            // The manager is built with the current user info from BaseSystemInfo. A blank result
            // is stored but not treated as cached, because the check above ignores blank values.
            BaseParameterManager manager = new BaseParameterManager(dbHelperForDrarelorUserCenter, BaseSystemInfo.UserInfo, "SystemParameter");
            PdaUrl = manager.GetParameter("System", "DRARELOR", "PdaUrl");
            return PdaUrl;
        }
        #endregion

        #region 校验装备是否校验在白名单
        /// <summary>
        /// Pattern from the OrdBillRule parameter. It is set only inside CheckWhiteBill and never
        /// cleared, so once non-empty it holds for the life of the process and a later change to
        /// the row is not picked up.
        /// </summary>
        private static string OldBillRule = string.Empty;
        /// <summary>
        /// 校验装备是否校验在白名单
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public static bool CheckWhiteBill(string billCode)
        {
            // Queried only while the cache is empty, so a missing row costs one query on every
            // call.
            if (string.IsNullOrEmpty(OldBillRule))
            {
                var obj = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE = 'OrdBillRule'");
                if (obj != null)
                    OldBillRule = obj.ToString();
            }
            // With no rule configured, or a code the rule doesn't match, the result is true: only
            // codes the rule selects go to the whitelist check. Regex.Match finds a match anywhere
            // in the string unless the pattern is anchored.
            if (!string.IsNullOrEmpty(OldBillRule))
            {
                Regex regex = new Regex(OldBillRule);
                Match match = regex.Match(billCode);
                if (match.Success)
                {
                    // For a matching code, the whitelist validation result becomes this method's
                    // result.
                    return SurfaceInvoke.WhiteListValidation(billCode);
                }
            }

            return true;
        }
        #endregion

        #region 校验单号规则
        /// <summary>
        /// 校验单号规则
        /// </summary>
        /// <param name="txtBillCode"></param>
        /// <returns></returns>
        public static bool CheckBillRules(string txtBillCode)
        {
            // All six patterns are read on every call, with no caching. The local names don't
            // follow the parameter codes: JustNumRegex holds BagBill, ZiFuAndNumRegex holds
            // AllBillRule, AlphabetRegex holds SubBillRule, UnicodeRegex holds ElecBill,
            // DeliveryRegex holds GoodsPay and BagBillRegex holds ElecBagBill.
            string JustNumRegex = string.Empty;
            string ZiFuAndNumRegex = string.Empty;
            string AlphabetRegex = string.Empty;
            string UnicodeRegex = string.Empty;
            string DeliveryRegex = string.Empty;
            string BagBillRegex = string.Empty;
            object obj_JustNumRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE = 'BagBill'");
            object obj_ZiFuAndNumRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE = 'AllBillRule'");
            object obj_AlphabetRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE = 'SubBillRule'");
            object obj_UnicodeRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE ='ElecBill'");
            object obj_DeliveryRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE ='GoodsPay'");
            object obj_BagBillRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE ='ElecBagBill'");
            // If any of the six rows is missing, or any of their contents is empty, every code is
            // rejected before a single pattern is tried.
            if (obj_JustNumRegex != null && obj_ZiFuAndNumRegex != null
                && obj_AlphabetRegex != null && obj_UnicodeRegex != null
                && obj_DeliveryRegex != null && obj_BagBillRegex != null)
            {
                JustNumRegex = obj_JustNumRegex.ToString();
                ZiFuAndNumRegex = obj_ZiFuAndNumRegex.ToString();
                AlphabetRegex = obj_AlphabetRegex.ToString();
                UnicodeRegex = obj_UnicodeRegex.ToString();
                DeliveryRegex = obj_DeliveryRegex.ToString();
                BagBillRegex = obj_BagBillRegex.ToString();
                if (!String.IsNullOrEmpty(JustNumRegex) && !String.IsNullOrEmpty(ZiFuAndNumRegex)
                    && !String.IsNullOrEmpty(AlphabetRegex) && !String.IsNullOrEmpty(UnicodeRegex)
                    && !String.IsNullOrEmpty(DeliveryRegex) && !String.IsNullOrEmpty(BagBillRegex))
                {
                    // Patterns are tried in a fixed order and the first match decides: ElecBill,
                    // ElecBagBill, AllBillRule, SubBillRule, BagBill, GoodsPay. The first two
                    // matches are final. A code that fits the ElecBill pattern but fails
                    // BillCodeRegexUtil.validateBillCode is rejected even when a later pattern
                    // would accept it.
                    Regex regex_Unicode = new Regex(UnicodeRegex);
                    Match match_Unicode = regex_Unicode.Match(txtBillCode);
                    if (match_Unicode.Success)//Unicode匹配--20130929最新
                    {
                        if (BillCodeRegexUtil.validateBillCode(txtBillCode))//电子运单校验
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Reached only when ElecBill didn't match. The pattern runs on the code as
                        // given, but the bag check receives the trimmed code.
                        Regex regex_BagBill = new Regex(BagBillRegex);
                        Match match_BagBill = regex_BagBill.Match(txtBillCode);
                        if (match_BagBill.Success)//blue or yellow bag 
                        {
                            if (BagBillRegexUtil.checkBagBill(txtBillCode.Trim()))//蓝牙袋checkstring
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            // From here on a pattern match alone accepts the code; no checksum is
                            // applied to these four kinds.
                            Regex regex_import = new Regex(ZiFuAndNumRegex);
                            Match match_import = regex_import.Match(txtBillCode);
                            if (match_import.Success)//电子运单匹配--20130929之前
                            {
                                return true;
                            }
                            else
                            {
                                Regex regex_zimushuzi = new Regex(AlphabetRegex);
                                Match match_zimushuzi = regex_zimushuzi.Match(txtBillCode);
                                if (match_zimushuzi.Success)//子母单匹配
                                {
                                    return true;
                                }
                                else
                                {
                                    Regex regex_shuzi = new Regex(JustNumRegex);
                                    Match match_shuzi = regex_shuzi.Match(txtBillCode);
                                    if (match_shuzi.Success)//纯数字单号匹配
                                    {
                                        return true;
                                    }
                                    else
                                    {
                                        // Last pattern in the chain; a code that matches none of
                                        // the six returns false.
                                        Regex regex_delivery = new Regex(DeliveryRegex);
                                        Match match_delivery = regex_delivery.Match(txtBillCode);
                                        if (match_delivery.Success)//货款单匹配
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 校验电子运单
        /// <summary>
        /// 校验电子运单
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static bool IsElecBillInternal(string code)
        {
            // The catch turns any exception into false. A code shorter than 12 characters fails
            // with an index error by intCode[11] at the latest and is rejected that way.
            // Characters after the twelfth are ignored.
            try
            {
                char[] a = code.ToCharArray();
                int[] intCode = new int[a.Length];
                int num;
                for (int i = 0; i < intCode.Length; i++)
                {
                    // Subtracting 48, the character code of '0', maps '0'..'9' to 0..9. Other
                    // characters give values outside that range rather than an exception, so they
                    // only change the sum.
                    intCode[i] = a[i] - 48;
                }
                // Weighted sum of the first 11 digits using FBillCheckCodes. Because % binds
                // tighter than -, num is 11 minus the remainder, which lies in 1..11 for a
                // non-negative sum. Example: a weighted sum of 146 gives 146 % 11 = 3 and num = 8,
                // so the twelfth digit must be 8.
                num = 11 - (intCode[0] * FBillCheckCodes[0]
                + intCode[1] * FBillCheckCodes[1]
                + intCode[2] * FBillCheckCodes[2]
                + intCode[3] * FBillCheckCodes[3]
                + intCode[4] * FBillCheckCodes[4]
                + intCode[5] * FBillCheckCodes[5]
                + intCode[6] * FBillCheckCodes[6]
                + intCode[7] * FBillCheckCodes[7]
                + intCode[8] * FBillCheckCodes[8]
                + intCode[9] * FBillCheckCodes[9]
                + intCode[10] * FBillCheckCodes[10]) % 11;
                // Two-digit results are folded into one digit. A remainder of 1 gives 10, stored
                // as 0; a remainder of 0 gives 11, stored as 6.
                if (num == 10) num = 0;
                if (num == 11) num = 6;
                if (intCode[11] == num)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }
        #endregion

        #region 校验蓝牙袋电子运单
        /// <summary>
        /// 校验蓝牙袋电子运单
        /// </summary>
        /// <param name="billcode"></param>
        /// <returns></returns>
        public static bool IsElecBagBillInternal(string billcode)
        {
            bool result = false;

            // One weight per position for the first nine characters; the length check below fixes
            // the code at 10 characters, so all nine weights are used.
            int[] digitWeights = { 3, 7, 5, 11, 8, 9, 2, 6, 1 };

            // Any other length returns false without computing anything.
            if (billcode.Length == 10)
            {

                string code = billcode.Substring(0, billcode.Length - 1);

                string new_code = billcode.Substring(billcode.Length - 1);

                long cap = 0;

                for (int i = 0; i < code.ToString().Length; i++)
                {
                    // Each character is parsed on its own. A non-digit makes Convert.ToInt32 throw
                    // FormatException, which is not caught here, so callers must pass digits or
                    // handle the exception.
                    int a = Convert.ToInt32(code.ToString()[i].ToString());
                    int b = digitWeights[i];
                    cap = cap + (a * b);
                }

                // cap becomes 9 minus the remainder mod 9, in the range 1..9, so a final digit of
                // 0 never passes. Example: a weighted sum of 40 gives 40 % 9 = 4 and cap = 5; a
                // sum of 36 gives remainder 0 and cap = 9.
                cap = 9 - cap % 9;

                // Compared as text against the single last character, so a space or non-digit
                // there fails.
                if (cap.ToString() == new_code)
                {
                    result = true;
                }
            }

            return result;
        }
        #endregion

        #region 校验蓝牙袋单号
        /// <summary>
        /// 校验蓝牙袋单号
        /// </summary>
        /// <param name="txtBillCode"></param>
        /// <returns></returns>
        public static bool IsBagBillCode(string txtBillCode)
        {
            // The BagBill parameter is read on every call, and a missing row means false.
            // Regex.IsMatch looks anywhere in the input, so the pattern itself has to be anchored
            // to require the whole code to match.
            object JustNumRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE ='BagBill'");
            if (JustNumRegex != null)
            {
                string Regex_JustNumRegex = JustNumRegex.ToString();
                if (System.Text.RegularExpressions.Regex.IsMatch(txtBillCode, Regex_JustNumRegex))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

        }

        #endregion

        #region 校验车签号
        /// <summary>
        ///车签号
        /// </summary>
        /// <param name="txtCarBillCode"></param>
        /// <returns></returns>
        public static bool IsCarBillCode(string txtCarBillCode)
        {
            // Same shape as IsBagBillCode, but with the CarBillRule parameter.
            object JustNumRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE ='CarBillRule'");
            if (JustNumRegex != null)
            {
                string Regex_JustNumRegex = JustNumRegex.ToString();
                if (System.Text.RegularExpressions.Regex.IsMatch(txtCarBillCode, Regex_JustNumRegex))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }

        }

        #endregion

        #region 数据查重
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal; for example,
        /// ab'c becomes ab''c. A null value becomes an empty string. The duplicate-check and item
        /// queries are built by concatenation around this.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 数据查重，对正在扫描的表及其备份库中的同名表进行查重
        /// </summary>
        /// <param name="txtBillCode">需要校验的单号</param>
        /// <param name="currentlyTableName">当前正在扫描的表(即保存单号的表)</param>
        /// <returns>查重成功标志</returns>
        public static bool CheckBillRepeat(string txtBillCode, string currentlyTableName)
        {
            // Fresh helpers for the scan database and its backup are made on each call and closed
            // and disposed in finally, so no connection outlives one check.
            SqLiteHelper sqLiteHelperCur = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);
            SqLiteHelper sqLiteHelperSpa = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanBakSqliteConnection);
            try
            {
                // The table name is escaped and quoted the same way as the value. The current
                // table is checked first, and a hit there returns true without querying the
                // backup.
                DataTable dtCurrent = sqLiteHelperCur.Fill("SELECT BILL_CODE FROM '" + EscapeSqlValue(currentlyTableName) + "' WHERE BILL_CODE = '" + EscapeSqlValue(txtBillCode) + "'");
                if ((dtCurrent != null) && (dtCurrent.Rows.Count > 0))
                {
                    return true;
                }
                // Only DRARELOR_SCAN_REC and DRARELOR_SCAN_HASEEREC are also checked against the
                // backup database. The comparison ignores case, and a null table name skips this
                // step.
                if ((currentlyTableName?.ToUpper() == "DRARELOR_SCAN_REC") || (currentlyTableName?.ToUpper() == "DRARELOR_SCAN_HASEEREC"))
                {
                    dtCurrent = sqLiteHelperSpa.Fill("SELECT BILL_CODE FROM '" + EscapeSqlValue(currentlyTableName) + "' WHERE BILL_CODE = '" + EscapeSqlValue(txtBillCode) + "'");
                    if ((dtCurrent != null) && (dtCurrent.Rows.Count > 0))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and falls through to return false, so an error reads as
                // "not a duplicate".
                LogUtil.WriteException(ex);
            }
            finally
            {
                sqLiteHelperCur.Close();
                sqLiteHelperCur.Dispose();
                sqLiteHelperSpa.Close();
                sqLiteHelperSpa.Dispose();
            }
            return false;
        }

        /// <summary>
        /// 临时校验使用GridView列表查重
        /// </summary>
        /// <param name="txtBillCode"></param>
        /// <param name="currentlyGridView"></param>
        /// <returns></returns>
        public static bool CheckBillRepeat(string txtBillCode, GridView currentlyGridView)
        {
            // Scans every data row, comparing column 0 with ==, which is an exact, case-sensitive
            // match with no trimming; a code with stray spaces is not found.
            for (int i = 0; i < currentlyGridView.DataRowCount; i++)
            {
                DataRow dataRow = currentlyGridView.GetDataRow(i);
                if (txtBillCode == dataRow[0].ToString())
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 校验是否存仓单号
        public static bool IsStoreBillCode(string strBillCode)
        {
            // Unlike GetPdaUrl, this manager is built without user info, and both parameters are
            // read on every call. A code counts as a store bill when it matches either pattern
            // anywhere in the string.
            BaseParameterManager manager = new BaseParameterManager(dbHelperForDrarelorUserCenter, "SystemParameter");
            string SupValueOne = manager.GetParameter("System", "DRARELOR", "SupValueOne");
            bool ResultFeture1SupValueOne = System.Text.RegularExpressions.Regex.IsMatch(strBillCode, SupValueOne);
            string SupValueTwo = manager.GetParameter("System", "DRARELOR", "SupValueTwo");
            bool ResultFeture1SupValueTwo = System.Text.RegularExpressions.Regex.IsMatch(strBillCode, SupValueTwo);
            if (ResultFeture1SupValueOne || ResultFeture1SupValueTwo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 员工选择
        /// <summary>
        /// Outputs of ShowUserSelect, shared across the process. They are written only when the
        /// dialog returns OK, so after a cancel they still hold the previous choice.
        /// </summary>
        public static string SelectedId = string.Empty;
        public static string SelectedFullName = string.Empty;
        public static string SelectedUserCode = string.Empty;

        public static DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            string moduleName = "DotNet.WinForm";
            string entityName = "FrmUserSelect";

            // The form is fetched from CacheManager by name and module and cast to FrmUserSelect.
            // Every option below is assigned on each call, so settings from an earlier use of the
            // form don't carry over: single choice, no empty result, no permission filter.
            FrmUserSelect frmUserSelect = (FrmUserSelect)CacheManager.Instance.GetForm(entityName, moduleName);
            frmUserSelect.AllowNull = false;
            frmUserSelect.MultiSelect = false;
            frmUserSelect.UserIds = userIds;
            frmUserSelect.OrganizeId = organizeId;
            frmUserSelect.RoleId = roleId;
            frmUserSelect.PermissionCode = string.Empty;
            if (frmUserSelect.ShowDialog() == DialogResult.OK)
            {
                SelectedId = frmUserSelect.SelectedId;
                SelectedUserCode = frmUserSelect.SelectedCode;
                SelectedFullName = frmUserSelect.SelectedFullName;
                return DialogResult.OK;
            }
            // Any dialog result other than OK is reported as Cancel.
            return DialogResult.Cancel;
        }
        #endregion

        #region 网点选择
        /// <summary>
        /// Outputs of ShowSiteSelect, following the same rule: they change only when the dialog
        /// returns OK.
        /// </summary>
        public static string SelectedFullSite = string.Empty;
        public static string SelectedSiteCode = string.Empty;
        public static string SelectedSiteId = string.Empty;

        public static DialogResult ShowSiteSelect()
        {
            string moduleName = "DotNet.WinForm";
            string entityName = "FrmCompanySelect";
            // Same pattern as ShowUserSelect, using FrmCompanySelect: single choice, no empty
            // result, no permission code; SelectedName feeds SelectedFullSite.
            FrmCompanySelect frmCompanySelect = (FrmCompanySelect)CacheManager.Instance.GetForm(entityName, moduleName);
            frmCompanySelect.AllowNull = false;
            frmCompanySelect.PermissionCode = "";
            frmCompanySelect.MultiSelect = false;
            if (frmCompanySelect.ShowDialog() == DialogResult.OK)
            {
                SelectedFullSite = frmCompanySelect.SelectedName;
                SelectedSiteCode = frmCompanySelect.SelectedCode;
                SelectedSiteId = frmCompanySelect.SelectedId;
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
        #endregion

        #region 网点信息
        /// <summary>
        /// Each site lookup builds a new BaseOrganizeManager on the shared user-center helper and
        /// returns string.Empty when no entity is found. Lookups by id use GetObject, by code
        /// GetObjectByCode, and by name GetObjectByName.
        /// </summary>
        public static string GetSiteProvinceIdById(string siteId)
        {
            BaseOrganizeManager baseOrganizeManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = baseOrganizeManager.GetObject(siteId);
            if (siteEntity != null)
            {
                return siteEntity.ProvinceId;
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetSiteCodeById(string siteId)
        {
            BaseOrganizeManager orgManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = orgManager.GetObject(siteId);
            if (siteEntity != null)
            {
                return siteEntity.Code;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns CompanyName, the same field GetSiteNameByCode returns.
        /// </summary>
        public static string GetSiteNameById(string siteId)
        {
            BaseOrganizeManager orgManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = orgManager.GetObject(siteId);
            if (siteEntity != null)
            {
                return siteEntity.CompanyName;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// The entity's Id is converted with ToString, so callers get the id as text.
        /// </summary>
        public static string GetSiteIdByCode(string siteCode)
        {
            BaseOrganizeManager orgManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = orgManager.GetObjectByCode(siteCode);
            if (siteEntity != null)
            {
                return siteEntity.Id.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetSiteNameByCode(string siteCode)
        {
            BaseOrganizeManager orgManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = orgManager.GetObjectByCode(siteCode);
            if (siteEntity != null)
            {
                return siteEntity.CompanyName;
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetSiteIdByName(string siteName)
        {
            BaseOrganizeManager orgManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = orgManager.GetObjectByName(siteName);
            if (siteEntity != null)
            {
                return siteEntity.Id.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        public static string GetSiteCodeByName(string siteName)
        {
            BaseOrganizeManager orgManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = orgManager.GetObjectByName(siteName);
            if (siteEntity != null)
            {
                return siteEntity.Code;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region Item获取
        /// <summary>
        /// 班次
        /// </summary>
        /// <param name="className"></param>
        /// <returns></returns>
        public static string GetClassCodeByName(string className)
        {
            // The query selects three columns, but the method returns only the single value
            // ExecuteScalar yields, as a string; no row gives string.Empty. The name is escaped
            // before it goes into the literal.
            object ClassCode = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSZTOCLASS WHERE ITEMNAME = '" + EscapeSqlValue(className) + "'");
            if (ClassCode != null)
            {
                return ClassCode.ToString();
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// 货物类型
        /// </summary>
        /// <param name="goodsTypeName"></param>
        /// <returns></returns>
        public static string GetGoodsTypeCodeByName(string goodsTypeName)
        {
            // Same lookup as GetClassCodeByName, against ITEMSGOODSTYPE.
            object GoodsTypeCode = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSGOODSTYPE WHERE ITEMNAME = '" + EscapeSqlValue(goodsTypeName) + "'");
            if (GoodsTypeCode != null)
            {
                return GoodsTypeCode.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 快件类型
        /// </summary>
        /// <param name="fastTypeName"></param>
        /// <returns></returns>
        public static string GetFastTypeCodeByName(string fastTypeName)
        {
            // Same lookup again, against ITEMSFASTTYPE.
            object FastTypeCode = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT ITEMCODE,ITEMNAME,ITEMVALUE FROM ITEMSFASTTYPE WHERE ITEMNAME = '" + EscapeSqlValue(fastTypeName) + "'");
            if (FastTypeCode != null)
            {
                return FastTypeCode.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 真实姓名
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public static string GetUserRealNameByCode(string userCode)
        {
            // Finds the user by code and returns RealName, or string.Empty when no user matches.
            BaseUserManager userManager = new BaseUserManager(dbHelperForDrarelorUserCenter);
            BaseUserEntity userEntity = userManager.GetObjectByCode(userCode);
            if (userEntity != null)
            {
                return userEntity.RealName;
            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// 根据用户id获取所属网点
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static BaseOrganizeEntity GetSiteInfoByUserId(string userId)
        {
            // Two-step lookup: the user by id, then the organize entity whose id is that user's
            // CompanyId. The result is null if either step finds nothing.
            BaseUserManager userManager = new BaseUserManager(dbHelperForDrarelorUserCenter);
            BaseUserEntity userEntity = userManager.GetObject(userId);
            if (userEntity != null)
            {
                BaseOrganizeManager baseOrganizeManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
                BaseOrganizeEntity siteEntity = baseOrganizeManager.GetObject(userEntity.CompanyId);
                if (siteEntity != null)
                {
                    return siteEntity;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据用户工号获取所属网点
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public static BaseOrganizeEntity GetSiteInfoByUserCode(string userCode)
        {
            // Same as GetSiteInfoByUserId, except that the user is found by code.
            BaseUserManager userManager = new BaseUserManager(dbHelperForDrarelorUserCenter);
            BaseUserEntity userEntity = userManager.GetObjectByCode(userCode);
            if (userEntity != null)
            {
                BaseOrganizeManager baseOrganizeManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
                BaseOrganizeEntity siteEntity = baseOrganizeManager.GetObject(userEntity.CompanyId);
                if (siteEntity != null)
                {
                    return siteEntity;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据站点Id查询中转部
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns></returns>
        public static string GetSiteOfTransferCenter(string siteId)
        {
            // Returns the site's CostCenter. Unlike the other site lookups, a missing site gives
            // null rather than string.Empty, so callers must check for null.
            BaseOrganizeManager baseOrganizeManager = new BaseOrganizeManager(dbHelperForDrarelorUserCenter);
            BaseOrganizeEntity siteEntity = baseOrganizeManager.GetObject(siteId);
            if (siteEntity != null)
            {
                return siteEntity.CostCenter;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The eleven weights used by IsElecBillInternal, where weight i multiplies digit i. The
        /// array is public, static and writable, so any change to it alters which codes pass.
        /// </summary>
        public static int[] FBillCheckCodes = { 2, 5, 4, 11, 8, 9, 7, 6, 1, 10, 3 };
        #endregion

        #region 系统属性及判定
        /// <summary>
        /// 是否WindowsXP操作系统
        /// </summary>
        public static bool IsWindowsXP
        {
            get
            {
                // True only for the Win32NT platform with version 5.1.
                return (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    && (Environment.OSVersion.Version.Major == 5)
                    && (Environment.OSVersion.Version.Minor == 1);
            }
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        /// <returns></returns>
        public static string GetServerDataTime()
        {
            // Built by plain concatenation onto BaseSystemInfo.WebHost, so WebHost must end with a
            // path separator for the URL to be well formed.
            string url = BaseSystemInfo.WebHost + @"UserCenterV42/LogOnService.ashx?function=GetServerDateTime";
            string retrieval = string.Empty;
            //开启时才获取
            if (BaseSystemInfo.OnInternet)
            {
                // Fetched only when BaseSystemInfo.OnInternet is set; otherwise the method returns
                // an empty string and leaves the clock alone.
                retrieval = DotNet.Business.Utilities.GetResponse(url);

                // The response is applied only if it is non-empty and parses as a date-time, with
                // SetDateTimeFormat running before SetLocalTime. Any other response shows a
                // message box and leaves the clock unchanged. The raw response is returned in both
                // cases.
                if (!string.IsNullOrEmpty(retrieval) && ValidateUtil.IsDateTime(retrieval))
                {
                    MachineInfo.SetDateTimeFormat();
                    MachineInfo.SetLocalTime(DateTime.Parse(retrieval));
                }
                else
                {
                    MessageBox.Show("无法连接到服务器，请在登录页面‘网络配置’里更换服务器重新登录。");
                }
            }
            return retrieval;
        }
        #endregion

        #region 重置Hosts文件
        /// <summary>
        /// 重置Hosts文件
        /// </summary>
        /// <param name="strAddress">内容</param>
        public static void HostsFileOparation(string strAddress)
        {
            // The hosts file under the system directory. If it doesn't exist, it is first created
            // holding only strAddress in UTF-8; a failure there is swallowed.
            string hosts_add = Environment.SystemDirectory + "\\drivers\\etc\\hosts";
            if (!File.Exists(hosts_add))
            {
                try
                {
                    StreamWriter hostsCreate = new StreamWriter(hosts_add, false, System.Text.Encoding.UTF8);
                    hostsCreate.WriteLine(strAddress);
                    hostsCreate.Close();
                    hostsCreate.Dispose();
                }
                catch (Exception)
                { }
            }

            // Reading is outside any try, so a missing or unreadable file makes the method throw.
            StreamReader srFile = new StreamReader(hosts_add);
            string hosts_regst = "";
            string lineOfText = "";

            // Each line containing the fixed host marker is dropped, and every other line is kept
            // with CRLF. As long as strAddress contains the marker, repeated calls replace that
            // entry instead of stacking copies.
            while ((lineOfText = srFile.ReadLine()) != null)
            {
                if (lineOfText.Contains("pcpda.example"))
                { }
                else
                {
                    hosts_regst = hosts_regst + lineOfText + "\r\n";
                }
            }
            srFile.Close();
            srFile.Dispose();
            if (hosts_regst != null)
            {
                try
                {
                    // Rewrites the whole file with the kept lines and appends strAddress as the
                    // last line. Write errors, such as lacking permission on the system directory,
                    // are swallowed.
                    StreamWriter sw = new StreamWriter(hosts_add);
                    sw.Write(hosts_regst);
                    sw.WriteLine(strAddress);
                    sw.Close();
                    sw.Dispose();
                }
                catch (Exception)
                { }
            }

        }
        #endregion

        #region 问题件list加载
        /// <summary>
        /// Returns SQL text only. Names on the fixed list get every enabled, non-deleted problem
        /// type; any other name gets the same query limited to codes starting with A, B, C or F.
        /// The comparison is exact, so spelling or spacing variants fall to the filtered query.
        /// </summary>
        public static string GetCmdStrForReason(string companyName)
        {
            if (companyName == "上海" || companyName == "长沙中转部"
                || companyName == "武汉中转部" || companyName == "成都中转"
                || companyName == "郑州中转" || companyName == "潍坊中转部"
                || companyName == "广东中心" || companyName == "华北管理中心"
                || companyName == "郑州中转" || companyName == "泉州中转部"
                || companyName == "乌鲁木齐")
            {
                return "SELECT ITEMCODE AS 编号, ITEMNAME AS 问题件类型, ITEMVALUE AS 问题件原因 FROM ITEMSPROBLEMTYPE WHERE DELETIONSTATECODE = 0 AND ENABLED = 1";
            }
            else
            {
                return "SELECT ITEMCODE AS 编号, ITEMNAME AS 问题件类型, ITEMVALUE AS 问题件原因 FROM ITEMSPROBLEMTYPE \r\n                                    WHERE DELETIONSTATECODE = 0 AND ENABLED = 1 AND (编号 like 'A%' OR 编号 like 'B%' OR 编号 like 'C%' OR 编号 like 'F%')";
            }
        }
        #endregion

        #region 单号规则的获取
        /// <summary>
        /// Returns the AllBillRule pattern, the one CheckBillRules tries third. It assumes the row
        /// exists: calling ToString on a null result throws NullReferenceException.
        /// </summary>
        public static string AcquireParameter()
        {
            object JustNumRegex = dbHelperForDrarelorUserCenter.ExecuteScalar("SELECT PARAMETERCONTENT FROM SYSTEMPARAMETER WHERE PARAMETERCODE = 'AllBillRule'");
            return JustNumRegex.ToString();
        }
        #endregion

        #region 各种打印SQL语句初始化
        /// <summary>
        /// Display queries for the scan grids, whose column aliases become the grid headers;
        /// ON_ERROR_INFO is aliased without AS. These strings are public, static and writable, so a
        /// change affects every user of them.
        /// </summary>
        public static string cmdStrForHaseeCome = @"SELECT BILL_CODE AS 运单编号,OWNER_BAG_NO AS 袋号,SCAN_TYPE AS 扫描类型,CLASS AS 班次, PRE_OR_NEXT_STATION AS 上一站,
															PIECE AS 件数,WEIGHT AS 重量,GOODS_TYPE AS 货物类型,SCAN_DATE AS 扫描时间,
															SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,LWH AS 长宽高,VOLUME_WEIGHT AS 体积重,REMARK AS 备注 ,ON_ERROR_INFO 上传异常
															FROM DRARELOR_SCAN_HASEECOME";
        public static string cmdStrForHaseerec = @"SELECT BILL_CODE AS 运单编号,REAL_NAME_STATUS AS 实名状态,OWNER_BAG_NO AS 袋号,RECVICE_MAN AS 收件员,CUSTOMER_NAME AS 客户名称,SCAN_TYPE AS 扫描类型,CLASS AS 班次,
									       PIECE AS 件数,WEIGHT AS 重量,GOODS_TYPE AS 货物类型,SCAN_DATE AS 扫描时间,SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,VOLUME_WEIGHT AS 体积重,GOODS_LWH AS 长宽高,REMARK AS 备注,ON_ERROR_INFO 上传异常
									       FROM DRARELOR_SCAN_HASEEREC";
        /// <summary>
        /// Reads DRARELOR_SCAN_BALANCECOME with the RFID and fee columns; cmdStrForHaseeBalanceScan
        /// reads the same table without them.
        /// </summary>
        public static string cmdStrForElecBalanceScan = @"SELECT BILL_CODE AS 运单编号,RFID AS 电子标签,OWNER_BAG_NO AS 袋号,SCAN_TYPE AS 扫描类型,CLASS AS 班次, PRE_OR_NEXT_STATION AS 上一站,DISPATCH_SITE AS 目的网点,
															PIECE AS 件数,WEIGHT AS 重量,TRANSFER_FEE AS 中转费,SCAN_FEE AS 扫描费,PAIJIAN_FEE AS 应收派件费,GOODS_TYPE AS 货物类型,SCAN_DATE AS 扫描时间,
															SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,LWH AS 长宽高,VOLUME_WEIGHT AS 体积重,REMARK AS 备注 ,ON_ERROR_INFO 上传异常 
															FROM DRARELOR_SCAN_BALANCECOME";
        public static string cmdStrForHaseeBalanceScan = @"SELECT BILL_CODE AS 运单编号,OWNER_BAG_NO AS 袋号,SCAN_TYPE AS 扫描类型,CLASS AS 班次, PRE_OR_NEXT_STATION AS 上一站,
															PIECE AS 件数,WEIGHT AS 重量,GOODS_TYPE AS 货物类型,SCAN_DATE AS 扫描时间,
															SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,LWH AS 长宽高,VOLUME_WEIGHT AS 体积重,REMARK AS 备注
															FROM DRARELOR_SCAN_BALANCECOME";
        /// <summary>
        /// cmdStrForSiteFeeScan and cmdStrForHaseeRecWeighScann both read DRARELOR_SCAN_SITEFEE;
        /// the second has fewer columns and no upload-error column.
        /// </summary>
        public static string cmdStrForSiteFeeScan = @"SELECT BILL_CODE AS 运单编号,REAL_NAME_STATUS AS 实名状态,RFID AS 电子标签,OWNER_BAG_NO AS 袋号,RECVICE_MAN AS 收件员,CUSTOMER_NAME AS 客户名称,SCAN_TYPE AS 扫描类型,CLASS AS 班次,
									PRE_STATION AS 上一站,DISPATCH_SITE AS 目的网点,PIECE AS 件数,WEIGHT AS 重量,TRANSFER_FEE AS 中转费,SCAN_FEE AS 扫描费,PAIJIAN_FEE AS 应收派件费,
									GOODS_TYPE AS 货物类型,SCAN_DATE AS 扫描时间,SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,REMARK AS 备注,ON_ERROR_INFO 上传异常 
									FROM DRARELOR_SCAN_SITEFEE";
        public static string cmdStrForHaseeRecWeighScann = @"SELECT BILL_CODE AS 运单编号,REAL_NAME_STATUS AS 实名状态,OWNER_BAG_NO AS 袋号,RECVICE_MAN AS 收件员,CUSTOMER_NAME AS 客户名称,SCAN_TYPE AS 扫描类型,CLASS AS 班次,
									       PIECE AS 件数,WEIGHT AS 重量,GOODS_TYPE AS 货物类型,SCAN_DATE AS 扫描时间,SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,REMARK AS 备注
									       FROM DRARELOR_SCAN_SITEFEE";
        public static string cmdStrForScanRec = @"SELECT BILL_CODE AS 运单编号,REAL_NAME_STATUS AS 实名状态,DISPATCH_OR_SEND_MAN_CODE AS 收件员编号,DISPATCH_OR_SEND_MAN AS 收件员,CUSTOMER_NAME AS 客户名称,SCAN_TYPE AS 扫描类型,CLASS AS 班次,SCAN_DATE AS 扫描时间,
											DISPATCH_CODE AS 目的网点编号,DISPATCH_SITE AS 目的网点,PIECE AS 件数,WEIGHT AS 重量,GOODS_TYPE AS 货物类型,FAST_TYPE AS 快件类型,SCAN_MAN AS 扫描人姓名,SCAN_SITE AS 扫描网点,ON_ERROR_INFO 上传异常	
									FROM DRARELOR_SCAN_REC";
        /// <summary>
        /// Here PRE_OR_NEXT_STATION is headed as the next station, while cmdStrForScanCome heads
        /// the same column as the previous station.
        /// </summary>
        public static string cmdStrForScanSend = @"SELECT BILL_CODE AS 运单编号,OWNER_BAG_NO AS 袋号,CLASS_CODE AS 班次编号,CLASS AS 班次,SCAN_TYPE AS 扫描类型,PRE_OR_NEX_STA_CODE AS 下一站编号,PRE_OR_NEXT_STATION AS 下一站点,
										 PIECE AS 件数, WEIGHT AS 重量,SCAN_DATE AS 扫描时间,SCAN_SITE AS 扫描网点,SCAN_MAN AS 扫描人,GOODS_TYPE AS 货物类型,FAST_TYPE AS 快件类型, CAR_CODE AS 车签,ON_ERROR_INFO 上传异常							 
										 FROM DRARELOR_SCAN_SEND";
        public static string cmdStrForScanCome = @"SELECT BILL_CODE AS 运单编号,OWNER_BAG_NO AS 袋号,RFID AS 电子标签,CLASS AS 班次,SCAN_TYPE AS 扫描类型,PRE_OR_NEX_STA_CODE AS 上一站编号,PRE_OR_NEXT_STATION AS 上一站,DISPATCH_CODE AS 目的网点编号,DISPATCH_SITE AS 目的网点,
										 PIECE AS 件数,WEIGHT AS 重量,SCAN_DATE AS 扫描时间,SCAN_SITE AS 扫描网点,SCAN_MAN AS 扫描人姓名,GOODS_TYPE AS 货物类型,FAST_TYPE AS 快件类型 ,ON_ERROR_INFO 上传异常	
										 FROM DRARELOR_SCAN_COME";
        public static string cmdStrForScanDisp = @"SELECT BILL_CODE AS 运单编号, DISPATCH_OR_SEND_MAN_CODE AS 派件员编号, DISPATCH_OR_SEND_MAN AS 派件员, SCAN_TYPE AS 扫描类型, SCAN_DATE AS 扫描时间, 
										 SCAN_SITE AS 扫描网点, SCAN_MAN AS 扫描人姓名, GOODS_TYPE AS 货物类型, FAST_TYPE AS 快件类型, PIECE AS 件数, WEIGHT AS 重量,ON_ERROR_INFO 上传异常
										 FROM DRARELOR_SCAN_DISP";
        /// <summary>
        /// Problem-registration rows. Like the return, bag, unbag, remain and self queries, this
        /// one has no upload-error column.
        /// </summary>
        public static string cmdStrForScanProb = @"SELECT BILL_CODE AS 运单编号, TYPE_CODE AS 问题件类型编号, TYPE_NAME AS 问题件类型名称, REASON AS 问题件原因, REGISTER_SITE_ID AS 登记网点ID, 
										 SCAN_DATE AS 扫描时间,REGISTER_SITE_CODE AS 登记网点编号, REGISTER_SITE AS 登记网点名称, REGISTER_MAN AS 登记人, REGISTER_MAN_CODE AS 登记人编号 
										 FROM DRARELOR_SCAN_PROBLEM";
        public static string cmdStrForReturnScan = @"SELECT BILL_CODE AS 运单编号, SCAN_MAN_CODE AS 扫描人编号, SCAN_MAN AS 扫描人姓名, SCAN_SITE AS 扫描网点, SCAN_SITE_ID AS 扫描网点ID, SCAN_SITE_CODE AS 扫描网点编号, SCAN_DATE AS 扫描时间
                                                   FROM DRARELOR_SCAN_RETURN";
        public static string cmdStrForScanBag = @"SELECT BILL_CODE AS 运单编号, OWNER_BAG_NO AS 袋号, SCAN_DATE AS 扫描时间, SCAN_TYPE AS 扫描类型, 
										SCAN_SITE AS 扫描网点, SCAN_MAN_CODE AS 扫描人员编号, SCAN_MAN AS 扫描人员, GOODS_TYPE_CODE AS 货物类型编号,
										GOODS_TYPE AS 物品类型,FAST_TYPE_CODE AS 快件类型编号, FAST_TYPE AS 快件类型, CAR_CODE AS 车签
										FROM DRARELOR_SCAN_BAG";
        public static string cmdStrForScanUnBag = @"SELECT BILL_CODE AS 运单编号, OWNER_BAG_NO AS 袋号, SCAN_DATE AS 扫描时间, SCAN_TYPE AS 扫描类型, 
										  SCAN_SITE AS 扫描网点, SCAN_MAN AS 扫描人员, GOODS_TYPE AS 物品类型, FAST_TYPE AS 快件类型
										  FROM DRARELOR_SCAN_UNBAG";
        public static string cmdStrForScanRemain = @"SELECT BILL_CODE AS 运单编号, TYPE_CODE AS 留仓类型编号, TYPE_NAME AS 留仓类型名称, REASON AS 留仓原因, 
										  SCAN_SITE AS 扫描网点,SCAN_MAN AS 扫描人员, GOODS_TYPE_CODE AS 货物类型编号, GOODS_TYPE AS 物品类型,
										  SCAN_DATE AS 扫描时间, SCAN_TYPE AS 扫描类型, FAST_TYPE_CODE AS 快件类型编号, FAST_TYPE AS 快件类型
										  FROM DRARELOR_SCAN_REMAIN";
        public static string cmdStrForScanSelf = @"SELECT BILL_CODE AS 运单编号, SCAN_DATE AS 扫描时间, SCAN_TYPE AS 扫描类型, SCAN_SITE AS 扫描网点, SCAN_MAN AS 扫描人员, GOODS_TYPE AS 物品类型, FAST_TYPE AS 快件类型						 
										 FROM DRARELOR_SCAN_SELF";
        /// <summary>
        /// Customer list; the only query here that reads a base table rather than a scan table.
        /// </summary>
        public static string cmdStrForCustomer = @"SELECT ID AS 客户ID, CUSTOMER_CODE AS 客户编号, CUSTOMER_NAME AS 客户名称, CUSTOMER_FULL_NAME AS 客户全称 FROM BASECUSTOMER";


        #endregion


    }
}
