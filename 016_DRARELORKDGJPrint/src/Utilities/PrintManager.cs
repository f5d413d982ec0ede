/*
 * Fills a Grid++Report waybill template with one detail row per bill in listBillData and prints
 * it. templateFieldAssignment looks up template fields by name and caches them in the fld_
 * members. printModelHandle then walks the bills: for each one it appends a record, copies bill
 * values into whichever cached fields exist, rebuilds the sender and receiver addresses,
 * regenerates a text watermark image and posts the record. printSheet loads templateFilePath and
 * prints it, and getData exports the same bills as images on a background task. The bill list,
 * template path, printer name, page numbers and watermark flag are held in fields that these
 * methods only read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using grproLib;
using DotNet.Model;
using System.IO;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using ImageConfigManager = ApplicationConfig.ImageConfigManager;
using DotNet.Utilities;
using System.Threading.Tasks;
using DRARELOR.KDGJPrint;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace DRARELOR.KDGJPrint.Utilities
{
    public partial class PrintManager
    {
        private readonly grproLib.GridppReport m_objReport;

        /// <summary>
        /// Source of the detail rows; when it is null or empty, printModelHandle appends no records
        /// at all.
        /// </summary>
        private System.Collections.Generic.List<DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity> listBillData;

        /// <summary>
        /// Written unchanged into the goods-name field of every row, whatever the bill holds.
        /// </summary>
        private string strPpt;

        /// <summary>
        /// Written unchanged into the quantity field of every row.
        /// </summary>
        private string desQrcode;

        /// <summary>
        /// Template path used twice: reloaded by printSheet before printing, and handed to the
        /// image export form in newthreadAction.
        /// </summary>
        private string templateFilePath;

        /// <summary>
        /// Only passed to PrinterHelper.OpenPrinterStatusWindow to pick which printer's status
        /// window to show.
        /// </summary>
        private string strPrinterName;

        /// <summary>
        /// Written into the template's Count field. Every row receives the same value because the
        /// loop never changes it.
        /// </summary>
        private int totalNum;

        /// <summary>
        /// Written into the template's Page field. Like totalNum, it stays constant across all rows
        /// of one run.
        /// </summary>
        private int currentNumber;

        /// <summary>
        /// Chooses the vertical offset of the generated watermark text: 120 when true, 100 when
        /// false.
        /// </summary>
        private bool haveWaterMark;

        /// <summary>
        /// The fld_ members are cached by templateFieldAssignment and tested for null before each
        /// write in printModelHandle, so a field left null is simply skipped for every bill.
        /// </summary>
        private grproLib.IGRField fld_billcode;

        private grproLib.IGRField fld_sendman;

        private grproLib.IGRField fld_from_address;

        private grproLib.IGRField fld_pin;

        private grproLib.IGRField fld_SEND_Phone;

        private grproLib.IGRField fld_from_city;

        private grproLib.IGRField fld_recman;

        private grproLib.IGRField fld_to_address;

        private grproLib.IGRField fld_rec_company;

        private grproLib.IGRField fld_tel;

        private grproLib.IGRField fld_to_city;

        private grproLib.IGRField fld_goods_name;

        private grproLib.IGRField fld_quantity;

        private grproLib.IGRField fld_others;

        private grproLib.IGRField fld_printdate;

        private grproLib.IGRField fld_weight;

        private grproLib.IGRField fld_pay;

        private grproLib.IGRField fld_tipName;

        private grproLib.IGRField fld_pages;

        private grproLib.IGRField fld_count;

        private grproLib.IGRField fld_TID;

        private grproLib.IGRField fld_code;

        private grproLib.IGRField fld_cod;

        private grproLib.IGRField fld_collection;

        private grproLib.IGRField fld_station;

        private grproLib.IGRField fld_seller_message;

        private grproLib.IGRField fld_buyer_message;

        /// <summary>
        /// Reloading the template here resets the report from templateFilePath before printing;
        /// grpgsPreviewAll is the generate style passed to PrintEx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void printSheet()
        {
            //加载前面模板
            this.m_objReport.LoadFromFile(templateFilePath);
            //直接使用默认打印机不弹出设置界面
            this.m_objReport.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
        }
        /// <summary>
        /// Binds each cached field to a template field by its Chinese display name, so renaming a
        /// field in the template breaks the binding. The lookups must run against the same report
        /// instance that printModelHandle fills.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void templateFieldAssignment()
        {
            this.fld_billcode = this.m_objReport.FieldByName("运单号");
            this.fld_sendman = this.m_objReport.FieldByName("寄件人姓名");
            this.fld_from_city = this.m_objReport.FieldByName("始发地");
            this.fld_from_address = this.m_objReport.FieldByName("寄件人详址");
            // fld_pin is bound to the sender-company template field and receives SEND_COMPANY.
            this.fld_pin = this.m_objReport.FieldByName("寄件人公司");
            this.fld_SEND_Phone = this.m_objReport.FieldByName("寄件人电话");
            this.fld_recman = this.m_objReport.FieldByName("收件人姓名");
            this.fld_to_city = this.m_objReport.FieldByName("目的地");
            this.fld_to_address = this.m_objReport.FieldByName("收件人详址");
            this.fld_rec_company = this.m_objReport.FieldByName("收件人公司");
            this.fld_tel = this.m_objReport.FieldByName("收件人电话");
            this.fld_goods_name = this.m_objReport.FieldByName("品名");
            this.fld_quantity = this.m_objReport.FieldByName("数量");
            this.fld_others = this.m_objReport.FieldByName("备注");
            this.fld_printdate = this.m_objReport.FieldByName("打印时间");
            this.fld_weight = this.m_objReport.FieldByName("重量");
            this.fld_pay = this.m_objReport.FieldByName("费用总计");
            this.fld_tipName = this.m_objReport.FieldByName("大头笔");
            this.fld_pages = this.m_objReport.FieldByName("Page");
            this.fld_count = this.m_objReport.FieldByName("Count");
            this.fld_TID = this.m_objReport.FieldByName("二维码");
            this.fld_code = this.m_objReport.FieldByName("订单号");
            this.fld_cod = this.m_objReport.FieldByName("到付款");
            this.fld_collection = this.m_objReport.FieldByName("代收货款");
            this.fld_station = this.m_objReport.FieldByName("发件网点");
            this.fld_seller_message = this.m_objReport.FieldByName("卖家留言");
            this.fld_buyer_message = this.m_objReport.FieldByName("买家留言");
        }
        /// <summary>
        /// Turns each bill into one detail record. Values are assigned between Append and Post, and
        /// any template field that was not found is skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void printModelHandle()
        {
            if (((listBillData != null) 
                        && (System.Linq.Enumerable.Count(listBillData) > 0)))
            {
                int currentOrder = 0;
                foreach (DRARELOR.KDGJPrint.Model.DrarelorNewOrderPrintBillEntity bill in listBillData)
                {
                    currentOrder = (currentOrder + 1);
                    // 指向单据
                    this.m_objReport.DetailGrid.Recordset.Append();
                    //运单号
                    if ((this.fld_billcode != null))
                    {
                        this.fld_billcode.AsString = ((string)(bill.BILL_CODE));
                    }
                    //寄件人姓名
                    if ((this.fld_sendman != null))
                    {
                        this.fld_sendman.AsString = ((string)(bill.SEND_MAN));
                    }
                    // Rebuilds the sender address as province + city + county + remainder. Each
                    // region name is first stripped from the town-plus-street text, so no part
                    // appears twice.
                    if ((this.fld_from_address != null))
                    {
                        // Concatenating two null strings yields an empty string. In that case
                        // stripping is skipped and the field shows only the region names.
                        string strAddress = ((string)(bill.SEND_TOWN + bill.SEND_ADDRESS));
                        if ((string.IsNullOrEmpty(strAddress)==false)) {
                            if ((string.IsNullOrEmpty(bill.SEND_PROVINCE) == false))
                            {
                                // 如果是直辖市
                                if (((bill.SEND_PROVINCE.Contains("北京") 
                                            || (bill.SEND_PROVINCE.Contains("天津") 
                                            || (bill.SEND_PROVINCE.Contains("上海") || bill.SEND_PROVINCE.Contains("重庆")))) 
                                            == true))
                                {
                                    int intProvinceIndex = 0;
                                    intProvinceIndex = strAddress.IndexOf(bill.SEND_PROVINCE);
                                    if ((intProvinceIndex > -1))
                                    {
                                        // Municipality branch removes only the first occurrence,
                                        // and only the province's own length, because the province and city
                                        // names usually repeat for these regions and a full
                                        // Replace would also strip the city part. Example:
                                        // province "上海", address "上海上海市..." keeps "上海市...". The
                                        // Insert of an empty string changes nothing.
                                        strAddress = strAddress.Remove(intProvinceIndex, bill.SEND_PROVINCE.Length).Insert(intProvinceIndex, "");
                                    }
                                }
                                else
                                {
                                    // Outside the four municipalities, Replace removes every
                                    // occurrence of the province name, not only the first.
                                    strAddress = strAddress.Replace(bill.SEND_PROVINCE, "");
                                } 
                            } 
                            if ((string.IsNullOrEmpty(bill.SEND_CITY) == false))
                            {
                                strAddress = strAddress.Replace(bill.SEND_CITY, "");
                            } 
                            if ((string.IsNullOrEmpty(bill.SEND_COUNTY) == false))
                            {
                                strAddress = strAddress.Replace(bill.SEND_COUNTY, "");
                            }
                        } 
                        // The region prefix is rebuilt from the bill's own province, city and
                        // county, so the printed order is fixed regardless of how the raw address
                        // was written.
                        this.fld_from_address.AsString = bill.SEND_PROVINCE + bill.SEND_CITY + bill.SEND_COUNTY + strAddress;
                    } 
                    //公司名称
                    if ((this.fld_pin != null))
                    {
                        this.fld_pin.AsString = ((string)(bill.SEND_COMPANY));
                    } 
                    // 卖家留言
                    if ((this.fld_seller_message != null))
                    {
                        this.fld_seller_message.AsString = ((string)(bill.SELLER_MESSAGE));
                    }   
                    // 买家留言
                    if ((this.fld_buyer_message != null))
                    {
                        this.fld_buyer_message.AsString = ((string)(bill.BUYER_MESSAGE));
                    }       
                    //寄件人电话
                    if ((this.fld_SEND_Phone != null))
                    {
                        this.fld_SEND_Phone.AsString = ((string)(bill.getSEND_Phone()));
                    } 
                    // 寄件人源区域
                    if ((this.fld_from_city != null))
                    {
                        // The origin-area field is always cleared rather than filled from the
                        // bill.
                        this.fld_from_city.AsString = "";
                    } 
                    //收件人姓名
                    if ((this.fld_recman != null))
                    {
                        this.fld_recman.AsString = ((string)(bill.REC_MAN));
                    }
                    //收件人地址
                    if ((this.fld_to_address != null))
                    {
                        // Same rebuild as the sender address, but the municipality branch here
                        // also requires the province name to be exactly two characters.
                        string strAddress = ((string)(bill.REC_TOWN + bill.REC_ADDRESS));
                        if ((string.IsNullOrEmpty(strAddress) == false))
                        {
                            if ((string.IsNullOrEmpty(bill.REC_PROVINCE) == false))
                            {
                                // Worked case: REC_PROVINCE "北京", REC_CITY "北京市", REC_COUNTY
                                // "朝阳区", address "北京北京市朝阳区X". Removing the first "北京" leaves
                                // "北京市朝阳区X". The city Replace leaves "朝阳区X" and the county Replace
                                // leaves "X". The field then reads "北京北京市朝阳区X".
                                if ((((bill.REC_PROVINCE.Contains("北京") 
                                            || (bill.REC_PROVINCE.Contains("天津") 
                                            || (bill.REC_PROVINCE.Contains("上海") || bill.REC_PROVINCE.Contains("重庆")))) 
                                            && (bill.REC_PROVINCE.Count() == 2))
                                            == true))
                                {
                                    int intProvinceIndex = 0;
                                    intProvinceIndex = strAddress.IndexOf(bill.REC_PROVINCE);
                                    if ((intProvinceIndex > -1))
                                    {
                                        // The fixed length 2 matches the two-character check
                                        // above, so exactly the province name is cut at its first
                                        // position.
                                        strAddress = strAddress.Remove(intProvinceIndex, 2).Insert(intProvinceIndex, "");
                                    }
                                }
                                else
                                {
                                    strAddress = strAddress.Replace(bill.REC_PROVINCE, "");
                                }
                            } 
                            if ((string.IsNullOrEmpty(bill.REC_CITY) == false))
                            {
                                strAddress = strAddress.Replace(bill.REC_CITY, "");
                            } 
                            if ((string.IsNullOrEmpty(bill.REC_COUNTY) == false))
                            {
                                strAddress = strAddress.Replace(bill.REC_COUNTY, "");
                            }
                        }
                        this.fld_to_address.AsString = bill.REC_PROVINCE + bill.REC_CITY + bill.REC_COUNTY + strAddress;
                    }
                    //公司名称
                    if ((this.fld_rec_company != null))
                    {
                        this.fld_rec_company.AsString = ((string)(bill.REC_COMPANY));
                    }
                    if ((this.fld_tel != null))
                    {
                        this.fld_tel.AsString = ((string)(bill.getRec_Phone()));
                    }
                    //目的地
                    if ((this.fld_to_city != null))
                    {
                        // The destination field is likewise always cleared.
                        this.fld_to_city.AsString = "";
                    }
                    //品名
                    if ((this.fld_goods_name != null))
                    {
                        this.fld_goods_name.AsString = strPpt;
                    }
                    //数量
                    if ((this.fld_quantity != null))
                    {
                        this.fld_quantity.AsString = desQrcode;
                    }
                    //备注
                    if ((this.fld_others != null))
                    {
                        // Remarks prefer the buyer message and fall back to REMARK only when that
                        // message is null or empty. A template with both fields can therefore show
                        // the buyer message twice.
                        if ((string.IsNullOrEmpty(bill.BUYER_MESSAGE) == false))
                        {
                            this.fld_others.AsString = ((string)(bill.BUYER_MESSAGE));
                        }
                        else
                        {
                            this.fld_others.AsString = ((string)(bill.REMARK));
                        }
                    }
                    if ((this.fld_printdate != null))
                    {
                        this.fld_printdate.AsString = ((string)(bill.PRINTDATE));
                    }

                    if ((this.fld_weight != null))
                    {
                        // Weight is always printed as "0" regardless of the bill.
                        this.fld_weight.AsString = "0";
                    } 
                    if ((this.fld_tipName != null))
                    {
                        this.fld_tipName.AsString = ((string)(bill.BIGPEN));
                    } 
                    if ((this.fld_count != null))
                    {
                        // InvariantCulture keeps the digits free of culture-specific formatting.
                        this.fld_count.AsString = totalNum.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    } 
                    if ((this.fld_pages != null))
                    {
                        this.fld_pages.AsString = currentNumber.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    } 
                    if ((this.fld_code != null))
                    {
                        // The order-number field is filled from bill.TID.
                        this.fld_code.AsString = ((string)(bill.TID));
                    }
                    if ((this.fld_cod != null))
                    {
                        // The currency suffix is appended by string concatenation, so a null
                        // amount prints only "元".
                        this.fld_cod.AsString = ((string)(bill.TOPAY_MONEY + "元"));
                    }  
                    if ((this.fld_collection != null))
                    {
                        this.fld_collection.AsString = ((string)(bill.COLLECTION_MONEY + "元"));
                    }  
                    //发件网点
                    if ((this.fld_station != null)) {
                        // string.Format turns a null site name into an empty string instead of
                        // leaving the field unset.
                        this.fld_station.AsString = string.Format("{0}", bill.SEND_SITENAME);
                    }
                    // Any exception while building or loading the watermark is swallowed, so the
                    // record is still posted and printing continues without it.
                    try
                    {
                        string waterMarkText = "";
                        //判断文字中是否有空格
                        if (((string.IsNullOrEmpty(bill.BIGPEN) == false)
                                    && (System.Linq.Enumerable.Count(((string[])(bill.BIGPEN.Split(new char[] {' '})))) > 0)))
                        {
                            // The watermark text is the second space-separated token of BIGPEN.
                            waterMarkText = ((string[])(bill.BIGPEN.Split(new char[] {' '})))[1];
                        }
                        ImageConfigManager.WatermarkChartHandler wmCharHD = new ImageConfigManager.WatermarkChartHandler();
                        // The same result file under the application's Template folder is
                        // rewritten for each bill, then loaded as the report watermark.
                        string resultImage = string.Format(@"{0}\Template\twoSegmentCode.jpg", System.Windows.Forms.Application.StartupPath);
                        wmCharHD.BackgroundImage = string.Format(@"{0}\Template\watermark.jpg", System.Windows.Forms.Application.StartupPath);
                        wmCharHD.Text = waterMarkText;
                        wmCharHD.ResultImage = resultImage;
                        // Alpha, position and font size are fixed drawing settings passed to the
                        // watermark handler; only Top varies, with haveWaterMark.
                        wmCharHD.Alpha = 120;
                        wmCharHD.Left = 60;
                        if (haveWaterMark)
                        {
                            wmCharHD.Top = 120;
                        }
                        else
                        {
                            wmCharHD.Top = 100;
                        }
                        wmCharHD.FontSize = 60;
                        // Create must run after all properties are set, because it writes the
                        // image that LoadWatermarkFromFile reads next.
                        wmCharHD.Create();

                        m_objReport.LoadWatermarkFromFile(resultImage);
                        m_objReport.WatermarkSizeMode = grproLib.GRPictureSizeMode.grpsmEnsureFullView;
                        m_objReport.WatermarkAlignment = grproLib.GRPictureAlignment.grpaTopLeft;
                    }
                    catch
                    {
                    }
                    // 改变当前位置
                    this.m_objReport.DetailGrid.Recordset.Post();
                }
            }
        }

        /// <summary>
        /// Opens the status window for the printer named in strPrinterName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void openPrinterStatus() {
            PrinterHelper.OpenPrinterStatusWindow(strPrinterName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void getData() {
            // The task is started and not awaited, so getData returns at once. Exceptions thrown
            // in newthreadAction never reach its caller.
            Task t = new Task(() => { newthreadAction(); });
            t.Start();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void newthreadAction() {
            // The export form is created and BuildImage is called on the task's thread-pool
            // thread, not on the UI thread, using the same bill list and template path as
            // printing.
            var form = new FrmExportNewOrderImage(listBillData, templateFilePath);
            form.BuildImage();
        }
    }
}
