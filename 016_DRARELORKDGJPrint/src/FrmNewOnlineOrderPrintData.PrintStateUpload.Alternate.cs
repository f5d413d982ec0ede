/*
 * When the selected print data type maps to "PrintDate", both methods fetch an order's print rows
 * from the Print web service, using the order tid and the operator's store. They turn each row
 * into a new DrarelorNewOrderPrintBillEntity and post it back to the server, one call per row. A
 * row's remark joins its email remark and seller memo. The "children" object of the row's incinfo
 * JSON supplies routing codes, with their case normalised, and sets the print_* flags. The guide
 * comes from shop_signs_no, or else from a paper-work bill lookup by tid. The two methods differ
 * only in where the user name comes from (CurrentUserName or UserName) and in the service action
 * they post to (InsertNewPrintData or InsertLatePrintData).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DRARELOR.KDGJPrint.Utilities.LodopPrintExtend.PrintModels;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.ReportManager;
using DRARELOR.KDGJBSModel.CS;

namespace DRARELOR.KDGJPrint
{
	public partial class FrmNewOnlineOrderPrintData : AddBillForm.BaseForm
	{
        /// <summary>
        /// Maps every print row of order d_TID_ into an entity and posts it through the
        /// InsertNewPrintData action. d_TID_ is the query filter, the TID stamped on each entity
        /// and the key for the guide fallback lookup. d_BILL_CODE_ and d_PRINT_STATUS_ are copied
        /// unchanged onto every row. The work is synchronous: one fetch, then one post for each
        /// row.
        /// </summary>
        private void WriteNewOrderPrintDataToServer(string d_TID_, string d_EXPRESS_NAME_, string d_BILL_CODE_, string d_PRINT_STATUS_)
        {
            // Acts only when the current print data type maps to "PrintDate" in
            // RadioSelectDicIDCOD. For any other mapping, nothing is fetched or posted.
            if (RadioSelectDicIDCOD[this._GetPrintDataType] == "PrintDate")
            {
                // A fresh entity is built for every row, so fields that are set only under a
                // condition never carry a value over from an earlier row. This applies to the
                // print_* flags, PUSH_PLACE, sorting_code, ewm_route_code, consolidation_code,
                // shop_signs_no, circle_no and dc_site_code.
                DrarelorNewOrderPrintBillEntity entity = new DrarelorNewOrderPrintBillEntity();
                DrarelorNewGoodsInfoEntity goodInfoEntity = new DrarelorNewGoodsInfoEntity();

                // Only the order tid and the operator's store are filled in as filters. The create
                // and print date bounds are sent as empty strings.
                OrderPrintOrSendModel searchModel = new OrderPrintOrSendModel();
                // Asks for page 1 with a size of 200, and only that single page is processed.
                searchModel.pagerIndex = 1;
                searchModel.pagerSize = 200;
                searchModel.OrderTid = d_TID_;
                searchModel.StoreId = ConfigModel.OperatorOrg;
                searchModel.CreateDateFrom = "";
                searchModel.CreateDateTo = "";
                searchModel.PrintDateFrom = "";
                searchModel.PrintDateTo = "";


                // If the service returns null, the method ends without posting anything. An empty
                // table also posts nothing, because the loop below never runs.
                DataTable orderPrintDataTable = PineApple.Service.WebRequest<DataTable>.GetInstance().GetData("Print", "GetNewOrderPrintData", searchModel);


                if (orderPrintDataTable != null)
                {
                    orderPrintDataTable.TableName = "OrderPrintData";

                    foreach (DataRow dr in orderPrintDataTable.Rows)
                    {
                        // A fresh entity and sequential GUID are made per row, so each posted
                        // record carries its own ID.
                        entity = new DrarelorNewOrderPrintBillEntity();
                        entity.ID = DotNet.Utilities.SequentialGuid.NewGuid().ToString();
                        // DateTime.Now is read separately for CREATE_DATE, MODIFY_DATE and
                        // PRINTDATE, so the three stamps can differ slightly. ToString() formats
                        // them in the current culture.
                        entity.CREATE_DATE = DateTime.Now.ToString();
                        // Takes the creator and modifier from BaseSystemInfo.CurrentUserName. The
                        // late variant below uses BaseSystemInfo.UserName instead.
                        entity.CREATE_USERNAME = BaseSystemInfo.CurrentUserName;
                        entity.ENABLED = "1";
                        entity.TID = d_TID_;
                        entity.MODIFY_USERNAME = BaseSystemInfo.CurrentUserName;
                        entity.MODIFY_DATE = DateTime.Now.ToString();
                        // A DBNull cell turns into an empty string through ToString(). A column
                        // name absent from the table makes the indexer throw, which ends the
                        // method partway through the rows.
                        entity.REC_MAN = dr["receiver_name"].ToString();
                        entity.REC_MOBILE = dr["receiver_mobile"].ToString(); ;
                        entity.REC_PHONE = dr["receiver_phone"].ToString(); ;
                        // The receiver and sender company names go through
                        // ManagerHelper.FilterJson. Every other text column is copied as it
                        // stands.
                        entity.REC_COMPANY = Helpers.ManagerHelper.FilterJson(dr["receiver_company"].ToString()); ;
                        entity.REC_ADDRESS = dr["receiver_address"].ToString();
                        entity.REC_ZIP = dr["receiver_zip"].ToString();
                        entity.REC_PROVINCE = dr["receiver_province"].ToString();
                        entity.REC_CITY = dr["receiver_city"].ToString();
                        // REC_COUNTY and REC_TOWN are both filled from the receiver_town column.
                        entity.REC_COUNTY = dr["receiver_town"].ToString();
                        entity.PRINT_STATUS = d_PRINT_STATUS_;
                        entity.SHOP_ID = dr["store_id"].ToString();
                        entity.REC_TOWN = dr["receiver_town"].ToString();

                        // REMARK starts as null, so a row with neither an email remark nor a
                        // seller memo is posted with a null remark.
                        entity.REMARK = null;

                        DrarelorModifyInfo modifyInfo = new DrarelorModifyInfo();
                        modifyInfo.type = "email_remark";
                        modifyInfo.operateType = "modify";
                        modifyInfo.operateTypeName = "綧候";


                        // The remark is built from the email remark first and the seller memo
                        // second, with each "\r\n" replaced by "<br>". For example, email "a\r\nb"
                        // with memo "c" gives "a<br>b c".
                        string email_remark = dr["email_remark"].ToString();
                        if (!string.IsNullOrEmpty(email_remark))
                        {
                            // Only the "\r\n" pair is replaced. A lone "\n", as in "a\nb", passes
                            // the Contains test but is left unchanged.
                            if (email_remark.Contains("\n"))
                            {
                                email_remark = email_remark.Replace("\r\n", "<br>");
                            }

                            entity.REMARK = email_remark;
                        }

                        // Branches on whether the email remark produced any text. The seller memo
                        // is then either appended after a single space or becomes the whole
                        // remark.
                        if (!string.IsNullOrEmpty(entity.REMARK))
                        {
                            DrarelorModifyInfo modifyInfo1 = new DrarelorModifyInfo();
                            modifyInfo1.type = "seller_memo";
                            modifyInfo1.operateType = "modify";
                            modifyInfo1.operateTypeName = "綧候";


                            string seller_memo = dr["seller_memo"].ToString();
                            if (!string.IsNullOrEmpty(seller_memo))
                            {
                                if (seller_memo.Contains("\n"))
                                {
                                    seller_memo = seller_memo.Replace("\r\n", "<br>");
                                }

                                // For example, REMARK "x" and memo "y" give "x y".
                                entity.REMARK += " " + seller_memo;
                            }
                        }
                        else
                        {
                            DrarelorModifyInfo modifyInfo1 = new DrarelorModifyInfo();
                            modifyInfo1.type = "seller_memo";
                            modifyInfo1.operateType = "modify";
                            modifyInfo1.operateTypeName = "綧候";


                            string seller_memo = dr["seller_memo"].ToString();
                            if (!string.IsNullOrEmpty(seller_memo))
                            {
                                if (seller_memo.Contains("\n"))
                                {
                                    seller_memo = seller_memo.Replace("\r\n", "<br>");
                                }


                                // With no email remark, the memo alone becomes the remark. For
                                // example, "p\r\nq" gives "p<br>q".
                                entity.REMARK = seller_memo;
                            }
                        }                        

                        entity.TITLE = null;
                        // Every row is posted with TITLE null and NUM "0", whatever the row holds.
                        entity.NUM = "0";

                        // The package type and the two money columns are copied as text, with no
                        // numeric parsing.
                        entity.ORDERTYPE = dr["package_type"].ToString();
                        entity.TOPAY_MONEY = dr["to_pay_money"].ToString();
                        entity.COLLECTION_MONEY = dr["collection_money"].ToString();

                        entity.SEND_MAN = dr["send_man"].ToString();
                        entity.SEND_MOBILE = dr["send_mobile"].ToString(); ;
                        entity.SEND_PHONE = dr["send_phone"].ToString(); ;
                        // The province comes from the send_prov column. SEND_COUNTY and SEND_TOWN
                        // are both filled from send_town.
                        entity.SEND_PROVINCE = dr["send_prov"].ToString(); ;
                        entity.SEND_CITY = dr["send_city"].ToString(); ;
                        entity.SEND_COUNTY = dr["send_town"].ToString(); ;
                        entity.SEND_ADDRESS = dr["send_address"].ToString();
                        entity.SEND_ZIP = dr["send_zip"].ToString();

                        entity.BIGPEN = dr["big_pen_id"].ToString();                                               
                        // Every row of the order gets the same bill code, the one passed in.
                        entity.BILL_CODE = d_BILL_CODE_;

                        entity.PRINTDATE = DateTime.Now.ToString();

                        entity.SEND_COMPANY = Helpers.ManagerHelper.FilterJson(dr["send_company"].ToString());

                        entity.SEND_TOWN = dr["send_town"].ToString();

                        // These two codes are cleared before the JSON is read, so they stay null
                        // when their keys are absent.
                        entity.TERMINAL_CODE = null;

                        entity.WMS_SORTATION_CODE = null;

                        string incinfo = dr["incinfo"].ToString();
                        // JObject.Parse throws if incinfo is empty or is not a JSON object. The
                        // exception leaves the method, so rows already posted stay posted and
                        // later rows are skipped.
                        JObject incinfoObj = JObject.Parse(incinfo);
                        // If incinfo has no "children" key, childrenObj is null and the first key
                        // check below throws. A "children" value that is not an object fails this
                        // cast.
                        JObject childrenObj = (JObject)incinfoObj["children"];

                        // For each key below, a missing key or one whose text is empty counts as
                        // absent, and the entity field stays unset.
                        if (childrenObj["terminalcode"] != null && childrenObj["terminalcode"].ToString()!="")
                        {
                            // A terminal code is uppercased and turns on print_addr_zt. For
                            // example, "ab12" becomes "AB12".
                            entity.TERMINAL_CODE = childrenObj["terminalcode"].ToString();
                            if (entity.TERMINAL_CODE != null)
                            {
                                entity.TERMINAL_CODE = entity.TERMINAL_CODE.ToUpper();
                                entity.print_addr_zt = true;

                                // push_place is checked only for presence, not emptiness. A
                                // push_place of "" still sets print_dot and stores an empty
                                // PUSH_PLACE. It is read only when a terminal code is present.
                                if (childrenObj["push_place"] != null)
                                {
                                    entity.print_dot = true;
                                    entity.PUSH_PLACE = childrenObj["push_place"].ToString();
                                }

                            }
                        }

                        if (childrenObj["step_no"] != null && childrenObj["step_no"].ToString()!="")
                        {
                            // step_no is uppercased, checked against "0000", and then rewritten
                            // into a doubled form.
                            entity.WMS_SORTATION_CODE = childrenObj["step_no"].ToString();
                            if (entity.WMS_SORTATION_CODE != null)
                            {
                                entity.WMS_SORTATION_CODE = entity.WMS_SORTATION_CODE.ToUpper();

                                // Only the exact value "0000" leaves print_dot_10086 off, and the
                                // comparison happens after uppercasing.
                                if (entity.WMS_SORTATION_CODE != "0000")
                                {
                                    entity.print_dot_10086 = true;
                                }

                                // The stored code is the step number with its dashes removed,
                                // followed by the step number with each dash replaced by the
                                // character given here. For example, "ab-1" becomes "AB1", then
                                // "AB", that character and "1". "0000" becomes "00000000".
                                entity.WMS_SORTATION_CODE = entity.WMS_SORTATION_CODE.Replace("-", "") + "" + entity.WMS_SORTATION_CODE.Replace("-", "鸀");
                            }
                        }

                        if (childrenObj["sorting_code"] != null && childrenObj["sorting_code"].ToString() != "")
                        {
                            // sorting_code, ewm_route_code and consolidation_code are stored in
                            // upper case only when present and non-empty. Otherwise they keep the
                            // fresh entity's default.
                            entity.sorting_code = childrenObj["sorting_code"].ToString().ToUpper();
                        }

                        if (childrenObj["ewm_route_code"] != null && childrenObj["ewm_route_code"].ToString() != "")
                        {
                            entity.ewm_route_code = childrenObj["ewm_route_code"].ToString().ToUpper();
                        }

                        if (childrenObj["consolidation_code"] != null && childrenObj["consolidation_code"].ToString() != "")
                        {
                            entity.consolidation_code = childrenObj["consolidation_code"].ToString().ToUpper();
                        }

                        if (childrenObj["shop_signs_no"] != null && childrenObj["shop_signs_no"].ToString() != "")
                        {
                            // When shop_signs_no is present, its uppercased value also becomes the
                            // guide.
                            entity.shop_signs_no = childrenObj["shop_signs_no"].ToString().ToUpper();

                            entity.guide = childrenObj["shop_signs_no"].ToString().ToUpper();
                        }
                        else
                        {
                            // Without shop_signs_no, the guide comes from the paper-work bill
                            // found by the order tid. This lookup runs once for each such row,
                            // with the same tid every time. If the lookup returns null, reading
                            // GET_GUIDE throws.
                            DrarelorBillService pwbentity = DrarelorBillPaperWorkBLL.query.GetZiProvBillByID(d_TID_);

                            if (pwbentity.GET_GUIDE == null)
                            {
                                entity.guide = null;
                            }
                            else
                            {
                                entity.guide = pwbentity.GET_GUIDE;
                            }

                        }

                        if (childrenObj["circle_no"] != null && childrenObj["circle_no"].ToString() != "")
                        {
                            // A circle number also sets print_dot. print_dot is therefore on when
                            // either this key is present or a terminal code comes with push_place.
                            entity.circle_no = childrenObj["circle_no"].ToString().ToUpper();

                            entity.print_dot = true;
                        }

                        if (childrenObj["dc_site_code"] != null && childrenObj["dc_site_code"].ToString() != "")
                        {
                            // dc_site_code is lowercased, unlike the other codes, which are
                            // uppercased.
                            entity.dc_site_code = childrenObj["dc_site_code"].ToString().ToLower();
                        }

                        if (childrenObj["express_criterion"] != null && childrenObj["express_criterion"].ToString() != "")
                        {
                            // express_criterion is stored without any case change and turns on
                            // print_xh. When it is missing or empty, the field is set to null
                            // explicitly.
                            entity.express_criterion = childrenObj["express_criterion"].ToString();
                            entity.print_xh = true;
                        }
                        else
                        {
                            entity.express_criterion = null;
                        }

                        KeyValuePair<string, string> return1 = new KeyValuePair<string, string>();
                        // Posts this row's entity to the InsertNewPrintData action of the Print
                        // service before the next row is built.
                        return1 = PineApple.Service.WebRequest<KeyValuePair<string, string>>.GetInstance().Invoke("Print", "InsertNewPrintData", entity);
                    }


                }
            }
        }

        /// <summary>
        /// Runs the same fetch and row mapping as WriteNewOrderPrintDataToServer, with the same
        /// parameters and the same "PrintDate" guard. The creator and modifier come from
        /// BaseSystemInfo.UserName, and each entity is posted to InsertLatePrintData.
        /// </summary>
        private void WriteNewOrderPrintDataTOServerLate(string d_TID_, string d_EXPRESS_NAME_, string d_BILL_CODE_, string d_PRINT_STATUS_)
        {

            
            // Does nothing unless the current print data type maps to "PrintDate".
            if (RadioSelectDicIDCOD[this._GetPrintDataType] == "PrintDate")
            {

                // A fresh entity is built for every row here too, so conditionally set fields do
                // not carry over between rows.
                DrarelorNewOrderPrintBillEntity entity = new DrarelorNewOrderPrintBillEntity();
                DrarelorNewGoodsInfoEntity goodInfoEntity = new DrarelorNewGoodsInfoEntity();

                OrderPrintOrSendModel searchModel = new OrderPrintOrSendModel();
                // Only page 1, of up to 200 rows, is requested. The filters are the order tid and
                // the operator's store, with empty date bounds.
                searchModel.pagerIndex = 1;
                searchModel.pagerSize = 200;
                searchModel.OrderTid = d_TID_;
                searchModel.StoreId = ConfigModel.OperatorOrg;
                searchModel.CreateDateFrom = "";
                searchModel.CreateDateTo = "";
                searchModel.PrintDateFrom = "";
                searchModel.PrintDateTo = "";
                

                // A null result skips all posting, and an empty table leaves the loop idle.
                DataTable orderPrintDataTable = PineApple.Service.WebRequest<DataTable>.GetInstance().GetData("Print", "GetNewOrderPrintData", searchModel);

                if (orderPrintDataTable != null)
                {
                    orderPrintDataTable.TableName = "OrderPrintData";

                    foreach (DataRow dr in orderPrintDataTable.Rows)
                    {
                        // A new entity and sequential GUID per row keep the posted records distinct.
                        entity = new DrarelorNewOrderPrintBillEntity();
                        entity.ID = DotNet.Utilities.SequentialGuid.NewGuid().ToString();
                        entity.CREATE_DATE = DateTime.Now.ToString();
                        // The user name here comes from BaseSystemInfo.UserName, not
                        // CurrentUserName.
                        entity.CREATE_USERNAME = BaseSystemInfo.UserName;
                        entity.ENABLED = "1";
                        entity.TID = d_TID_;
                        entity.MODIFY_USERNAME = BaseSystemInfo.UserName;
                        entity.MODIFY_DATE = DateTime.Now.ToString();
                        // DBNull cells become empty strings. A missing column throws out of the
                        // method, and rows not yet posted are never sent.
                        entity.REC_MAN = dr["receiver_name"].ToString();
                        entity.REC_MOBILE = dr["receiver_mobile"].ToString(); ;
                        entity.REC_PHONE = dr["receiver_phone"].ToString(); ;
                        entity.REC_COMPANY = Helpers.ManagerHelper.FilterJson(dr["receiver_company"].ToString()); ;
                        entity.REC_ADDRESS = dr["receiver_address"].ToString();
                        entity.REC_ZIP = dr["receiver_zip"].ToString();
                        entity.REC_PROVINCE = dr["receiver_province"].ToString();
                        entity.REC_CITY = dr["receiver_city"].ToString();
                        // The county and town fields are both filled from receiver_town, as in the
                        // other method.
                        entity.REC_COUNTY = dr["receiver_town"].ToString();
                        entity.PRINT_STATUS = d_PRINT_STATUS_;
                        entity.SHOP_ID = dr["store_id"].ToString();
                        entity.REC_TOWN = dr["receiver_town"].ToString();


                        entity.REMARK = null;

                        DrarelorModifyInfo modifyInfo = new DrarelorModifyInfo();
                        modifyInfo.type = "email_remark";
                        modifyInfo.operateType = "modify";
                        modifyInfo.operateTypeName = "綧候";


                        // Builds the remark as before: the email remark, then a space and the
                        // seller memo, with "\r\n" turned into "<br>". A lone "\n" stays as it is.
                        string email_remark = dr["email_remark"].ToString();
                        if (!string.IsNullOrEmpty(email_remark))
                        {
                            if (email_remark.Contains("\n"))
                            {
                                email_remark = email_remark.Replace("\r\n", "<br>");
                            }

                            entity.REMARK = email_remark;
                        }

                        if (!string.IsNullOrEmpty(entity.REMARK))
                        {
                            DrarelorModifyInfo modifyInfo1 = new DrarelorModifyInfo();
                            modifyInfo1.type = "seller_memo";
                            modifyInfo1.operateType = "modify";
                            modifyInfo1.operateTypeName = "綧候";


                            string seller_memo = dr["seller_memo"].ToString();
                            if (!string.IsNullOrEmpty(seller_memo))
                            {
                                if (seller_memo.Contains("\n"))
                                {
                                    seller_memo = seller_memo.Replace("\r\n", "<br>");
                                }

                                entity.REMARK += " " + seller_memo;
                            }
                        }
                        else
                        {
                            DrarelorModifyInfo modifyInfo1 = new DrarelorModifyInfo();
                            modifyInfo1.type = "seller_memo";
                            modifyInfo1.operateType = "modify";
                            modifyInfo1.operateTypeName = "綧候";


                            string seller_memo = dr["seller_memo"].ToString();
                            if (!string.IsNullOrEmpty(seller_memo))
                            {
                                if (seller_memo.Contains("\n"))
                                {
                                    seller_memo = seller_memo.Replace("\r\n", "<br>");
                                }


                                // The memo alone becomes the remark when there is no email remark
                                // text.
                                entity.REMARK = seller_memo;
                            }
                        }                        

                        entity.TITLE = null;
                        entity.NUM = "0";

                        entity.ORDERTYPE = dr["package_type"].ToString();
                        entity.TOPAY_MONEY = dr["to_pay_money"].ToString();                        
                        entity.COLLECTION_MONEY = dr["collection_money"].ToString();

                        entity.SEND_MAN = dr["send_man"].ToString();
                        entity.SEND_MOBILE = dr["send_mobile"].ToString(); ;
                        entity.SEND_PHONE = dr["send_phone"].ToString(); ;
                        entity.SEND_PROVINCE = dr["send_prov"].ToString(); ;
                        entity.SEND_CITY = dr["send_city"].ToString(); ;
                        // SEND_COUNTY and SEND_TOWN both come from send_town.
                        entity.SEND_COUNTY = dr["send_town"].ToString(); ;
                        entity.SEND_ADDRESS = dr["send_address"].ToString();
                        entity.SEND_ZIP = dr["send_zip"].ToString();

                        entity.BIGPEN = dr["big_pen_id"].ToString();                       
                        entity.BILL_CODE = d_BILL_CODE_;

                        // SEND_COMPANY and PRINTDATE are set in the reverse order from the other
                        // method. Neither depends on the other, so the result is the same.
                        entity.SEND_COMPANY = Helpers.ManagerHelper.FilterJson(dr["send_company"].ToString());
                        entity.PRINTDATE = DateTime.Now.ToString();

                        entity.SEND_TOWN = dr["send_town"].ToString();

                        // Both codes are cleared first so that missing keys leave them null.
                        entity.TERMINAL_CODE = null;

                        entity.WMS_SORTATION_CODE = null;

                        string incinfo = dr["incinfo"].ToString();

                        // A non-JSON or empty incinfo throws here, and a missing "children" object
                        // makes the key checks below throw. Either way, the remaining rows are not
                        // posted.
                        JObject incinfoObj = JObject.Parse(incinfo);
                        JObject childrenObj = (JObject)incinfoObj["children"];

                        if (childrenObj["terminalcode"] != null && childrenObj["terminalcode"].ToString() != "")
                        {
                            entity.TERMINAL_CODE = childrenObj["terminalcode"].ToString();

                            if (entity.TERMINAL_CODE != null)
                            {
                                entity.TERMINAL_CODE = entity.TERMINAL_CODE.ToUpper();

                                entity.print_addr_zt = true;

                                // Only presence is tested, so an empty push_place still sets
                                // print_dot. It is only looked at when a terminal code is present.
                                if (childrenObj["push_place"] != null)
                                {
                                    entity.print_dot = true;
                                    entity.PUSH_PLACE = childrenObj["push_place"].ToString();
                                }
                            }
                        }

                        if (childrenObj["step_no"] != null && childrenObj["step_no"].ToString() != "")
                        {
                            entity.WMS_SORTATION_CODE = childrenObj["step_no"].ToString();

                            if (entity.WMS_SORTATION_CODE != null)
                            {
                                entity.WMS_SORTATION_CODE = entity.WMS_SORTATION_CODE.ToUpper();

                                if (entity.WMS_SORTATION_CODE != "0000")
                                {
                                    entity.print_dot_10086 = true;
                                }

                                // Produces the same doubled form as the other method. For example,
                                // "x-2" becomes "X2" followed by "X", the given character and "2".
                                entity.WMS_SORTATION_CODE = entity.WMS_SORTATION_CODE.Replace("-", "") + "" + entity.WMS_SORTATION_CODE.Replace("-", "鸀");

                            }
                        }

                        if (childrenObj["sorting_code"] != null && childrenObj["sorting_code"].ToString() != "")
                        {
                            entity.sorting_code = childrenObj["sorting_code"].ToString().ToUpper();
                        }

                        if (childrenObj["ewm_route_code"] != null && childrenObj["ewm_route_code"].ToString() != "")
                        {
                            entity.ewm_route_code = childrenObj["ewm_route_code"].ToString().ToUpper();
                        }

                        if (childrenObj["consolidation_code"] != null && childrenObj["consolidation_code"].ToString() != "")
                        {
                            entity.consolidation_code = childrenObj["consolidation_code"].ToString().ToUpper();
                        }

                        // A present shop_signs_no fills both shop_signs_no and guide.
                        if (childrenObj["shop_signs_no"] != null && childrenObj["shop_signs_no"].ToString() != "")
                        {
                            entity.shop_signs_no = childrenObj["shop_signs_no"].ToString().ToUpper();

                            entity.guide = childrenObj["shop_signs_no"].ToString().ToUpper();
                        }
                        else
                        {
                            // Otherwise the guide is looked up from the paper-work bill for
                            // d_TID_, once per row that needs it.
                            DrarelorBillService pwbentity = DrarelorBillPaperWorkBLL.query.GetZiProvBillByID(d_TID_);

                            if (pwbentity.GET_GUIDE == null)
                            {
                                entity.guide = null;
                            }
                            else
                            {
                                entity.guide = pwbentity.GET_GUIDE;
                            }
                        }

                        if (childrenObj["circle_no"] != null && childrenObj["circle_no"].ToString() != "")
                        {
                            entity.circle_no = childrenObj["circle_no"].ToString().ToUpper();

                            entity.print_dot = true;
                        }

                        if (childrenObj["dc_site_code"] != null && childrenObj["dc_site_code"].ToString() != "")
                        {
                            // Only dc_site_code is lowercased.
                            entity.dc_site_code = childrenObj["dc_site_code"].ToString().ToLower();
                        }

                        // A present express_criterion is kept as given and sets print_xh. An
                        // absent one is nulled.
                        if (childrenObj["express_criterion"] != null && childrenObj["express_criterion"].ToString() != "")
                        {
                            entity.express_criterion = childrenObj["express_criterion"].ToString();
                            entity.print_xh = true;
                        }
                        else
                        {
                            entity.express_criterion = null;
                        }

                        // Posts the entity to the InsertLatePrintData action, one call per row.
                        PineApple.Service.WebRequest<DrarelorNewOrderPrintBillEntity>.GetInstance().Invoke("Print", "InsertLatePrintData", entity);
                    }
                }
            }
        }


    }
}
