/*
 * Lets an operator review and correct one scanned waybill image record in a local SQLite table,
 * with every record addressed by its SQLite rowid. GridView_GetModel reads a row holding both the
 * original and the corrected sender, receiver and route columns. View_OrderSigning_SaveClick
 * writes the corrected values back, sets fixed state values on the row, and reports the outcome
 * through its return value and out text. GridView_Delete removes a row. Each of these opens its
 * own short-lived helper on the same connection string, while the static LocalDatabase helper is
 * shared by every instance. ShowAsk and SaveSyslog support the flow with a Yes/No prompt and a log
 * message built from the signed-in user.
 */
namespace DRARELOR.WayBill
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSplashScreen;
    using DotNet.Business;
    using DotNet.Utilities;
    using WinFormUtil;
    using WS.WebService.Entity;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;
    using Newtonsoft.Json;
    using DRARELOR.WayBill.Printing;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// 订单签收管理
    /// </summary>
    public partial class FrmImageModify : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Runs once before the type is first used, so the validation list and the LocalDatabase
        /// helper are shared by all open instances of the form rather than built for each form.
        /// </summary>
        static FrmImageModify()
        {
            ValidationFlags = new List<Dictionary<string, bool>>();
            LocalDatabase = new SqLiteHelper(DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection);
        }

        /// <summary>
        /// 获取菜单配置
        /// </summary>
        /// <returns></returns>
        private static object GetBillRule()
        {
            // Hands the call straight to BillHelper; the form adds no caching or filtering of the
            // rule.
            return DRARELOR.WayBill.Utilities.BillHelper.GetBillRule();
        }

        /// <summary>
        /// 运单号
        /// </summary>
        public string BillCode { get; set; }

        /// <summary>
        /// 需要上传的文件路径列表
        /// </summary>
        private List<UploadFileRequestEntity> ListUploadFilePath { get; set; }
        /// <summary>
        /// 生成扫描件Request
        /// </summary>
        private List<GeneratePdfFileRequestEntity> GeneratePdfFileRequestList { get; set; }

        /// <summary>
        /// 详情
        /// </summary>
        /// <returns>详情</returns>
        public DRARELOR_BILL_PicturedataEntity GridView_GetModel(int Id)
        {
            var model = new DRARELOR_BILL_PicturedataEntity();
            // Id is an int, so the formatted WHERE clause holds only digits and possibly a minus
            // sign. The ifnull calls turn a missing upload time, failure message or remark into an
            // empty string, and several columns come back under Chinese aliases.
            var sqlQuery = string.Format(@"select rowid,
                                                 Billcode,
                                                 SEND_SITE,
                                                 SEND_MAN,
                                                 SEND_PHONE,
                                                 SEND_mobile,
                                                 SEND_PROVINCE,
                                                 SEND_CITY,
                                                 SEND_COUNTY,
                                                 RECEIVE_MAN,
                                                 RECEIVE_PHONE,RECEIVE_Mobile,
                                                 RECEIVE_PROVINCE,
                                                 RECEIVE_CITY,
                                                 RECEIVE_COUNTY,
                                                 waybillsigntime,
                                                 InsertTime,
                                                 waybillstate,LoadDestination,LoadDeparture,
                                                 VALUE_ADDED_SERVICE,
                                                 senddate,    InsertUserId,
                                                 InsertUserName,
                                            MODIFY_SEND_MAN,MODIFY_SEND_PHONE,MODIFY_SEND_PROVINCE,MODIFY_SEND_CITY,MODIFY_SEND_COUNTY,
                                            MODIFY_RECEIVE_MAN,MODIFY_RECEIVE_PHONE,MODIFY_RECEIVE_PROVINCE,MODIFY_RECEIVE_CITY,MODIFY_RECEIVE_COUNTY,MODIFY_LOAD_DEPARTURE,MODIFY_LOAD_DESTINATION,
                                                 UPLOAD_STATE as 图片状态,
                                                 IMAGE_CATEGORY as 图片类型,
                                                 ifnull(WAYBILL_UPLOAD_TIME,'') as 图片上传时间,
                                                 ifnull(FAIL_MSG,'') as 图片上传信息,
                                                 DATA_STATE as 数据状态,
                                                 ifnull(REMARK,'') as 备注,
                                                 CREATEDON 
                                                 from DRARELOR_BILL_PICTUREDATA WHERE rowid = {0} ", Id);
            // The using block disposes the helper as soon as the row is read, so no connection
            // outlives the call.
            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection))
            {
                // The entity created above is discarded; the caller gets whatever Fill maps from
                // the query result.
                model = helper.Fill<DRARELOR_BILL_PicturedataEntity>(sqlQuery);
            }
            return model;
        }

        /// <summary>
        /// 删除单据记录
        /// </summary>
        /// <param name="Id">Id集合</param>
        /// <returns>删除数目</returns>
        public int GridView_Delete(int Id)
        {
            int result = 0;
            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection))
            {
                helper.BeginTransaction();
                try
                {

                    // The text of an int never contains a comma, so this split always yields one
                    // element and the loop deletes exactly one row.
                    string[] ListIds = Id.ToString().Split(new char[] { ',' });
                    foreach (string item in ListIds)
                    {
                        var sqlCommand = new SQLBuilder(helper);
                        sqlCommand.BeginDelete("DRARELOR_BILL_PICTUREDATA");
                        sqlCommand.SetWhere("rowid", "=", item);
                        // result is overwritten on each pass, so it holds the value returned by
                        // the last EndDelete.
                        result = sqlCommand.EndDelete();
                    }
                    helper.CommitTransaction();
                }
                catch (Exception ex)
                {
                    // On failure the fault counter and exception log are updated and the method
                    // returns 0 instead of throwing.
                    helper.RollbackTransaction();
                    BaseSystemInfo.UserInfo.FaultCount++;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                }
                finally
                {
                    helper.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 确认修改
        /// </summary>
        /// <param name="parameter">true:生成扫描件,false:确认修改数据</param>
        /// <returns>true:生成扫描件成功,false:生成扫描件错误</returns>
        public bool View_OrderSigning_SaveClick(int rowId, string imageCategory ,bool parameter, out string result
            , string MODIFY_SEND_MAN, string MODIFY_SEND_PHONE, string MODIFY_SEND_PROVINCE, string MODIFY_SEND_CITY, string MODIFY_SEND_COUNTY,
            string MODIFY_RECEIVE_MAN, string MODIFY_RECEIVE_PHONE, string MODIFY_RECEIVE_PROVINCE, string MODIFY_RECEIVE_CITY, string MODIFY_RECEIVE_COUNTY,
            string MODIFY_LOAD_DEPARTURE, string MODIFY_LOAD_DESTINATION)
        {
            // Starts as success; only the catch block sets it to false.
            bool isBoolen = true;
            int SqLiteOperationRow = 0;
            using (IDbHelper helper = DbHelperFactory.GetHelper(CurrentDbType.Sqlite, DrarelorDataBaseUtil.DRARELORBillPictureDataSqliteConnection))
            {
                helper.BeginTransaction();
                try
                {
                    //更新图片表
                    DRARELOR_BILL_PicturedataEntity model = new DRARELOR_BILL_PicturedataEntity();

                    
                    #region 发件人信息
                    // A null name or phone throws here inside the try, so the call ends in the
                    // catch with false and the exception text in result.
                    model.MODIFY_SEND_MAN = MODIFY_SEND_MAN.Trim();
                    model.MODIFY_SEND_PHONE = MODIFY_SEND_PHONE.Trim();
                    // The province argument carries the whole address as province-city-county, so
                    // "A-B-C" gives A, B and C. Any other number of parts leaves the three fields
                    // null, which string.Format below writes as empty strings.
                    var Address = MODIFY_SEND_PROVINCE.Split(new char[] { '-' });
                    if (Address != null && Address.Length == 3)
                    {
                        model.MODIFY_SEND_PROVINCE = Address[0];
                        model.MODIFY_SEND_CITY = Address[1];
                        model.MODIFY_SEND_COUNTY = Address[2];
                    }
                    model.MODIFY_LOAD_DEPARTURE = MODIFY_LOAD_DEPARTURE;
                    #endregion

                    #region 收件人信息
                    model.MODIFY_RECEIVE_MAN = MODIFY_RECEIVE_MAN.Trim();
                    model.MODIFY_RECEIVE_PHONE = MODIFY_RECEIVE_PHONE.Trim();
                    // Uses the same three-part split as the sender address; "A-B" or a value
                    // without dashes leaves the receiver province, city and county empty in the
                    // saved row.
                    var RecAddress = MODIFY_RECEIVE_PROVINCE.Split(new char[] { '-' });
                    if (RecAddress != null && RecAddress.Length == 3)
                    {
                        model.MODIFY_RECEIVE_PROVINCE = RecAddress[0];
                        model.MODIFY_RECEIVE_CITY = RecAddress[1];
                        model.MODIFY_RECEIVE_COUNTY = RecAddress[2];
                    }
                    model.MODIFY_LOAD_DESTINATION = MODIFY_LOAD_DESTINATION;
                    #endregion

                    // ToString is called with no format, so MODIFIEDON takes the machine's current
                    // culture date format.
                    model.MODIFIEDON = DateTime.Now.ToString();
                    model.DATA_STATE = "0";

                    // The placeholders are numbered out of order: {0} is the image category and
                    // {1} is the rowid in the WHERE clause. Each text value passes through
                    // EscapeSqlText first. The row also gets UPLOAD_STATE '1' and DATA_STATE '0'.
                    SqLiteOperationRow = helper.ExecuteNonQuery(string.Format(@"update DRARELOR_BILL_PICTUREDATA set IMAGE_CATEGORY = '{0}', DATA_STATE = '{2}',MODIFIEDON = '{3}',
                                                       MODIFY_SEND_MAN = '{4}',MODIFY_SEND_PHONE = '{5}',MODIFY_SEND_PROVINCE = '{6}',MODIFY_SEND_CITY = '{7}',MODIFY_SEND_COUNTY = '{8}',
                                        MODIFY_RECEIVE_MAN = '{9}',MODIFY_RECEIVE_PHONE = '{10}',MODIFY_RECEIVE_PROVINCE = '{11}',MODIFY_RECEIVE_CITY = '{12}',MODIFY_RECEIVE_COUNTY = '{13}',MODIFY_LOAD_DEPARTURE ='{14}',MODIFY_LOAD_DESTINATION ='{15}',UPLOAD_STATE='1'
                                                      Where rowid = '{1}'", EscapeSqlText(imageCategory), rowId, EscapeSqlText(model.DATA_STATE), EscapeSqlText(model.MODIFIEDON), EscapeSqlText(model.MODIFY_SEND_MAN), EscapeSqlText(model.MODIFY_SEND_PHONE), EscapeSqlText(model.MODIFY_SEND_PROVINCE), EscapeSqlText(model.MODIFY_SEND_CITY), EscapeSqlText(model.MODIFY_SEND_COUNTY), EscapeSqlText(model.MODIFY_RECEIVE_MAN), EscapeSqlText(model.MODIFY_RECEIVE_PHONE), EscapeSqlText(model.MODIFY_RECEIVE_PROVINCE), EscapeSqlText(model.MODIFY_RECEIVE_CITY), EscapeSqlText(model.MODIFY_RECEIVE_COUNTY), EscapeSqlText(model.MODIFY_LOAD_DEPARTURE), EscapeSqlText(model.MODIFY_LOAD_DESTINATION)));


                    helper.CommitTransaction();
                    // An empty result string together with a true return tells the caller the save
                    // went through.
                    result = String.Empty;
                }
                catch (Exception ex)
                {
                    helper.RollbackTransaction();
                    BaseSystemInfo.UserInfo.FaultCount++;
                    FileUtil.WriteException(BaseSystemInfo.UserInfo, ex);
                    isBoolen = false;
                    // The full exception text, stack trace included, goes back to the caller
                    // through result.
                    result = ex.ToString();
                }
                finally
                {
                    helper.Close();
                }
            }
            return isBoolen;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSqlText(string value)
        {
            // Doubles each single quote so a value can sit inside the quoted literals of the
            // UPDATE; for example, O'Brien becomes O''Brien. null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 是否关闭单据 
        /// </summary>
        /// <returns> 是否关闭单据  </returns>
        public bool CloseBill()
        {
            // Always returns true, with no check of the form's state.
            return true;
        }

        /// <summary>
        /// 弹出提示。
        /// </summary>
        /// <param name="text">提示内容。</param>
        /// <returns>结果。</returns>
        private bool ShowAsk(string text)
        {
            bool result = false;
            // Yes is the default button, so pressing Enter confirms.
            var dialogResult = XtraMessageBox.Show(text, "提醒", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dialogResult == DialogResult.Yes)
            {
                result = true;
            }

            // Only Yes gives true; choosing No or closing the box gives false.
            return result;
        }

        /// <summary>
        /// 学委保存日志
        /// </summary>
        /// <param name="logText">综合日志类型</param>
        /// <param name="waybillNo">运单号</param>
        /// <param name="logType">日志类型</param>
        /// <param name="remark">备注</param>
        /// <returns>结果</returns>
        private string SaveSyslog(string logText, string waybillNo, string logType, string remark)
        {
            string result = String.Empty;
            var message = new AddOperationLogMessage();
            message.LogText = logText;
            message.WaybillNo = waybillNo;
            message.LogType = logType;
            // Substring(4) drops the first four characters of the user id, so "ABCD123" becomes
            // "123". An id shorter than four characters throws ArgumentOutOfRangeException.
            message.UserId = BaseSystemInfo.UserInfo.Id.Substring(4);
            message.UserCode = BaseSystemInfo.UserInfo.Code;
            message.SiteCode = BaseSystemInfo.UserInfo.SiteCode;
            message.Remark = remark;
            // Sets a fixed source-of-operation code; its meaning is not defined in this form.
            message.SourceOfOperation = "7";
            string json = JsonConvert.SerializeObject(message);

            // Returns the log text the method was given, not the serialized message.
            result = logText;
            return result;
        }
    }
}
