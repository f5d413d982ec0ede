/*
 * Handles the main window's ribbon clicks. Most handlers pass OpenWebPage a fixed subsystem
 * address, the clicked button's caption and a short subsystem code, and some store its boolean
 * result in that button's Enabled property so that a false return greys the button out. Handlers
 * that open desktop forms first require FormLoaded and CheckSessionAndUpgrade. The module launcher
 * and the partner sign-in also run VerifyServiceSignature on the current user and call
 * ExitApplication if it fails. The entry, image and bulky-goods forms are kept single by a static
 * IsOpen flag on each form class, so a repeat click reuses the form returned by the matching
 * Get...Form method.
 */
namespace DRARELOR.TelmeRen
{
    using DRARELOR.BillPrint;
    using DRARELOR.Calculator;
    using DRARELOR.WayBill;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DotNet.Business;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Windows.Forms;

    public partial class FrmRibbonMain : RibbonForm, IBaseMainForm
    {
        private void barItemContract_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = "https://cwzx.parcel.example/Login/Login?ReturnURL=/Memu/index";
            // The result of OpenWebPage is assigned to Enabled, so a false return disables this
            // button; the same pattern recurs in every handler that assigns Enabled.
            ribbonButton101.Enabled = OpenWebPage(url, true, ribbonButton101.Caption, "CWZX", true, true, true, null, false);
        }

        private void OpenGdzdSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://gdzd.parcel.example/Account/GoTo.aspx";
            ribbonButton103.Enabled = OpenWebPage(url, true, ribbonButton103.Caption, "ZDGL", null, null, true, null, false);
        }

        private void OpenLogisticsSite(object sender, ItemClickEventArgs e)
        {
            string url = "https://wl.parcel.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            // Like the contract handler, this passes true for the fifth and sixth arguments, which
            // most handlers leave null.
            ribbonButton19.Enabled = OpenWebPage(url, true, ribbonButton19.Caption, "WULIAO", true, true, true, null, false);
        }

        private void OpenItPdaSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://it.parcel.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            ribbonButton86.Enabled = OpenWebPage(url, true, ribbonButton86.Caption, "PDA", null, null, true, null, false);
        }

        private void OpenBaoBiaoReport(object sender, ItemClickEventArgs e)
        {
            string url = "http://bb.parcel.example/Login/LoginByOpenId";
            ribbonButton72.Enabled = OpenWebPage(url, true, ribbonButton72.Caption, "BaoBiao", null, null, true, null, false);
        }

        private void OpenZtBestWebsite(object sender, ItemClickEventArgs e)
        {
            string url = "http://www.partner-portal.example/";
            // The second argument is false here and for the other public homepage, and no
            // subsystem code is given, unlike the sign-on handlers.
            OpenWebPage(url, false, ribbonButton124.Caption, string.Empty, true, null, true, null, false);
        }

        private void OpenAreaManagement(object sender, ItemClickEventArgs e)
        {
            string url = "manager.parcel.example/system/goto.aspx?ReturnURL=/PageViews/Site/AreaManageByTree.aspx";
            // The return path inside the query string is also passed separately as the eighth
            // argument, as in the site search, secretary, pricing and GIS handlers.
            OpenWebPage(url, true, ribbonButton41.Caption, "Base", null, null, false, "/PageViews/Site/AreaManageByTree.aspx", false);
        }

        private void OpenDrarelorWebsite(object sender, ItemClickEventArgs e)
        {
            string url = "http://www.parcel-home.example";
            OpenWebPage(url, false, ribbonButton74.Caption, string.Empty, true, null, true, null, false);
        }

        private void ShowTechSupportInfo(object sender, ItemClickEventArgs e)
        {
            // Only shows a fixed support notice; no page or form is opened.
            XtraMessageBox.Show("技术交流QQ群：100000000;技术支持电话:010-00000000", "技术支持", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OpenSiteSearch(object sender, ItemClickEventArgs e)
        {
            string url = "http://sitesearch.parcel.example/Login/LoginByOpenId?ReturnURL=/system/main.aspx";
            OpenWebPage(url, true, ribbonButton51.Caption, "SITESEARCH", null, null, false, "/system/main.aspx", false);
        }

        private void OpenAccountingBills(object sender, ItemClickEventArgs e)
        {
            // The {OpenId} token is left literal and passed to OpenWebPage unchanged, unlike
            // OpenQiYunSite, which formats the open id into its address itself.
            string url = "http://bills.parcel.example/bill.aspx?OpenId={OpenId}";
            ribbonButton70.Enabled = OpenWebPage(url, true, ribbonButton70.Caption, "KJGZ", null, null, true, null, false);
        }

        /// <summary>
        /// 问题件跟踪
        /// </summary>
        private void OpenProblemTracking(object sender, ItemClickEventArgs e)
        {
            string url = "http://problem.parcel.example/PageViews/System/goto.aspx";
            ribbonButton58.Enabled = OpenWebPage(url, true, ribbonButton58.Caption, "WTJGL", null, null, true, null, false);
        }

        private void OpenOrderManagement(object sender, ItemClickEventArgs e)
        {
            string url = "http://order.parcel.example/System/Goto?ReturnURL=/System/Main";
            ribbonButton47.Enabled = OpenWebPage(url, true, ribbonButton47.Caption, "OrderManage", null, null, true, null, false);
        }

        private void OpenCrmSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://crm.parcel.example/Login/LoginByOpenId";
            ribbonButton97.Enabled = OpenWebPage(url, true, ribbonButton97.Caption, "ZTCRM", null, null, true, null, false);
        }

        private void OpenCckpiSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://cckpi.parcel.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            // The result is discarded, so this button stays enabled whatever OpenWebPage returns.
            OpenWebPage(url, true, ribbonButton126.Caption, "CCKPI", null, null, false, null, false);
        }

        private void OpenZhongCaiSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://zc.parcel.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            ribbonButton18.Enabled = OpenWebPage(url, true, ribbonButton18.Caption, "ZhongCai", null, null, true, null, false);
        }

        private void OpenSupervisionSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://Supervision.parcel.example/PageViews/System/goto.aspx";
            OpenWebPage(url, true, ribbonButton122.Caption, "Supervision", null, null, false, null, false);
        }

        private void OpenKdGjSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://gj.parcel-cn.example/home/LoginByOpenId";
            // Passes true for the fifth and sixth arguments but, unlike the contract handler,
            // discards the result.
            OpenWebPage(url, true, ribbonButton100.Caption, "KDGJ", true, true, false, null, false);
        }

        private void OpenSecretarySite(object sender, ItemClickEventArgs e)
        {
            string url = "http://secretary.parcel.example/system/goto.aspx?ReturnURL=/PageViews/Dishonesty/Dishonesty.aspx";
            OpenWebPage(url, true, ribbonButton123.Caption, "Secretary", null, null, false, "/PageViews/Dishonesty/Dishonesty.aspx", false);
        }

        private void OpenBillsCdnSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://billscdn.parcel.example/bill.aspx?OpenId={OpenId}";
            // Shares the KJGZ code with OpenAccountingBills and differs only in host and button.
            ribbonButton98.Enabled = OpenWebPage(url, true, ribbonButton98.Caption, "KJGZ", null, null, true, null, false);
        }

        private void LaunchWdSignLogin(object sender, ItemClickEventArgs e)
        {
            // A failed session check returns silently, before the signature check or any ticket
            // building.
            if (!CheckSessionAndUpgrade())
            {
                return;
            }
            // The current user's signature is checked before the company and user codes are read
            // into the ticket; on failure the user is told and ExitApplication is called.
            if (!VerifyServiceSignature(GetCurrentUserInfo()))
            {
                ShowInformation("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话010-0000 0000。", AppMessage.MSG0000);
                ExitApplication();
                return;
            }
            // The company code and the user code are both hashed into the
            // ticket and also sent as the bid and eid query parameters.
            string companyCode = (string)GetUserCompanyCode(GetCurrentUserInfo());
            string userCode = (string)GetUserCode(GetCurrentUserInfo());
            DateTime timeNow = GetNow();
            // Formats to fourteen digits, year through seconds on a 24-hour clock, so 2:05:09 PM
            // contributes 140509 at the end.
            string time = timeNow.ToString("yyyyMMddHHmmss");
            // The ticket input joins company code, user code, timestamp and sign key with no
            // separators before MD5 hashing; the same time string goes into the query, so both use
            // the one GetNow value.
            string userKey = string.Concat(companyCode, userCode, time, "YOUR_SIGN_KEY");
            userKey = (string)ComputeMd5Hash(userKey);
            string reqUrl = "http://wdadmin.kuaidihelp.com/wdreg/sign?partner=YOUR_PARTNER_ID" + "&bid=" + companyCode
                            + "&eid=" + userCode + "&time=" + time + "&ticket=" + userKey;
            // The string GetUserParameterValue returns replaces the request URL before the browser
            // opens it.
            reqUrl = (string)GetUserParameterValue(GetCurrentUserInfo(), reqUrl, null);
            // Goes straight to the browser rather than through OpenWebPage, so no button's Enabled
            // state changes here.
            OpenBrowserUrl(reqUrl);
        }

        private void OpenOperationSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://Operation.parcel.example/Home/GoTo?ReturnURL=/MainFrame/Index";
            OpenWebPage(url, true, ribbonButton118.Caption, "Operation", null, null, false, null, false);
        }

        private void OpenQiYunSite(object sender, ItemClickEventArgs e)
        {
            // The open id is put into the path when the URL is built, and although the second
            // argument is false, the result still drives the button's Enabled.
            string url = string.Format("http://qiyun.parcel.example/index.php/user/login/openId/{0}", GetUserOpenId(GetCurrentUserInfo()));
            ribbonButton35.Enabled = OpenWebPage(url, false, ribbonButton35.Caption, "QiYun", null, null, false, null, false);
        }

        private void OpenFlySite(object sender, ItemClickEventArgs e)
        {
            string url = "http://hkgl.parcel.example/login/login";
            OpenWebPage(url, true, ribbonButton117.Caption, "Fly", null, null, false, null, false);
        }

        private void OpenTransitSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://transit.parcel.example/Login/LoginByOpenId";
            OpenWebPage(url, true, ribbonButton125.Caption, "TRANSIT", null, null, false, null, false);
        }

        private void OpenAutoSortSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://autosort.parcel.example/system/goto.aspx";
            OpenWebPage(url, true, ribbonButton136.Caption, "ZDFJ", null, null, false, null, false);
        }

        private void OpenPricingSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://price.parcel.example/system/goto.aspx?ReturnURL=/Main.aspx";
            OpenWebPage(url, true, ribbonButton90.Caption, "BJGL", null, null, false, "/Main.aspx", false);
        }

        /// <summary>
        /// 地址系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenGisSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://gis.parcel.example/system/goto.aspx?ReturnURL=/index.aspx";
            ribbonButton46.Enabled = OpenWebPage(url, true, ribbonButton46.Caption, "GIS", null, null, true, "/index.aspx", false);
        }

        /// <summary>
        /// 考勤系统登录链接
        /// </summary>
        private void OpenAttendanceSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://kq.parcel.example/Home/GoTo";
            ribbonButton135.Enabled = OpenWebPage(url, true, ribbonButton135.Caption, "kq", null, null, true, null, false);
        }

        private void barListSan2_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Clicks before FormLoaded is set are ignored, and the session check runs before the
            // signature check, in the same order as the partner sign-in.
            if (!FormLoaded)
            {
                return;
            }
            if (!CheckSessionAndUpgrade())
            {
                return;
            }
            if (!VerifyServiceSignature(GetCurrentUserInfo()))
            {
                ShowInformation("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话010-0000 0000。", AppMessage.MSG0000);
                ExitApplication();
                return;
            }
            // The first three characters of the item name are dropped to get the form name, so an
            // item named barFrmStock yields FrmStock; a name shorter than three characters makes
            // Substring throw.
            string formName = e.Item.Name.Substring(3);
            // The item's Tag must hold the assembly name; a null Tag makes ToString throw.
            string assemblyName = e.Item.Tag.ToString();
            // This window is passed in as the first argument along with the derived form and
            // assembly names.
            OpenMdiChildForm(this, formName, assemblyName);
        }

        private void OpenTruckWeighingSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://truckweight.parcel.example/system/goto.aspx";
            OpenWebPage(url, true, ribbonButton96.Caption, "BCCZ", null, null, false, null, false);
        }

        private void OpenGkSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://gk.parcel.example/Home/GoTo?ReturnURL=/Home/Index";
            OpenWebPage(url, true, ribbonButton133.Caption, "gk", null, null, false, null, false);
        }

        private void OpenEnterBillForm(object sender, ItemClickEventArgs e)
        {
            // The && short-circuits, so CheckSessionAndUpgrade runs only once the main form has
            // finished loading.
            if (FormLoaded && CheckSessionAndUpgrade())
            {
                // IsOpen is static, so it persists across clicks; when it is set, the form
                // GetEnterBillForm returns is made visible and maximised instead of being shown
                // anew.
                if (DRARELOR.WayBill.FrmEnterBill.IsOpen)
                {
                    Form frm = (Form)GetEnterBillForm();
                    frm.Visible = true;
                    frm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    // The flag is set before Show so a repeat click takes the reuse branch; it is
                    // not cleared here, so if the form closes without resetting it, later clicks
                    // still take that branch.
                    DRARELOR.WayBill.FrmEnterBill.IsOpen = true;
                    ((Form)GetEnterBillForm()).Show();
                }
            }
        }

        private void OpenEnterImageBillForm(object sender, ItemClickEventArgs e)
        {
            if (FormLoaded && CheckSessionAndUpgrade())
            {
                // Same single-instance pattern as the entry form, keyed on
                // FrmEnterImageBill.IsOpen.
                if (DRARELOR.WayBill.FrmEnterImageBill.IsOpen)
                {
                    Form frm = (Form)GetEnterImageBillForm();
                    frm.Visible = true;
                    frm.WindowState = FormWindowState.Maximized;
                }
                else
                {
                    DRARELOR.WayBill.FrmEnterImageBill.IsOpen = true;
                    ((Form)GetEnterImageBillForm()).Show();
                }
            }
        }

        private void OpenBillPrintForm(object sender, ItemClickEventArgs e)
        {
            if (FormLoaded)
            {
                if (CheckSessionAndUpgrade())
                {
                    // A new FrmBillPrint is built on every click and handed to ShowFormDialog with
                    // this window; no open-instance flag is kept for it.
                    ShowFormDialog(new FrmBillPrint(), this);
                }
            }
        }

        private void barItemOutBound_ItemClick(object sender, ItemClickEventArgs e)
        {
            string url = "http://yd.parcel.example/Home/GoTo?ReturnURL=/MainFrame/Index";
            // The result is discarded, so this button is never disabled by a failed open.
            OpenWebPage(url, true, ribbonButton62.Caption, "YDGL", null, null, false, null, false);
        }

        private void OpenBigGoodsForm(object sender, ItemClickEventArgs e)
        {
            if (FormLoaded)
            {
                if (CheckSessionAndUpgrade())
                {
                    // Same IsOpen reuse pattern, written as nested ifs rather than a single &&
                    // test.
                    if (DRARELOR.WayBill.FrmBigGoods.IsOpen)
                    {
                        Form frm = (Form)GetBigGoodsForm();
                        frm.Visible = true;
                        frm.WindowState = FormWindowState.Maximized;
                    }
                    else
                    {
                        DRARELOR.WayBill.FrmBigGoods.IsOpen = true;
                        ((Form)GetBigGoodsForm()).Show();
                    }
                }
            }
        }

        private void OpenScanSite(object sender, ItemClickEventArgs e)
        {
            string url = "http://scan.parcel.example/Home/GoTo?ReturnURL=/MainFrame/Index";
            OpenWebPage(url, true, ribbonButton45.Caption, "SAOMIAO", null, null, false, null, false);
        }

        /// <summary>
        /// Opens the same address with the same SAOMIAO code as OpenScanSite; only the caption
        /// comes from a different button.
        /// </summary>
        private void OpenScanSiteAlternate(object sender, ItemClickEventArgs e)
        {
            string url = "http://scan.parcel.example/Home/GoTo?ReturnURL=/MainFrame/Index";
            OpenWebPage(url, true, ribbonButton64.Caption, "SAOMIAO", null, null, false, null, false);
        }

    }
}
