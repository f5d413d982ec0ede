/*
 * Handles the main ribbon form's button clicks. Most handlers build a fixed entry address for one
 * web system and pass it to OpenWebPage, together with the button's caption and a short system
 * key. Handlers that store OpenWebPage's boolean result in their button's Enabled property grey
 * that button out whenever the call returns false, and a disabled item raises no further clicks.
 * Two kinds of handler open local forms instead: the calculator through ShowControl, and a child
 * window through OpenMdiChildForm. The child window opens only after the session check and the
 * signature check on the current user both pass. Dispose releases the designer's component
 * container before the base form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using DotNet.Utilities;
using DotNet.WinForm;
using System;
using DRARELOR.Calculator;

namespace DRARELOR.TelmeRen
{
    public partial class FrmRibbonMain : RibbonForm, IBaseMainForm
    {
        private void OnQsglItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://sign.corp-portal.example/account/goto?ReturnURL=/system/main.aspx";
            // The result is ignored, so this button stays enabled even when the page fails to
            // open; null as the eighth argument means no separate page path is given.
            OpenWebPage(URL, true, this.QsglItem.Caption, "QSGL", null, null, false, null, false);
        }

        private void OnCdsItemClick(object sender, ItemClickEventArgs e)
        { // CDS
            string URL = "http://cds.corp-portal.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            // The result is stored in Enabled, so a false return from OpenWebPage greys out this
            // button.
            this.CdsItem.Enabled = OpenWebPage(URL, true, this.CdsItem.Caption, "CDS", null, null, true, @"/system/main.aspx", false);
        }

        private void OnContactItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/Contact/ShowIndex.aspx";
            // The page path appears twice: in the ReturnURL query value and again as the eighth
            // argument. Both must be changed together.
            OpenWebPage(URL, true, this.ContactItem.Caption, "Secretary", null, null, false, @"/PageViews/Contact/ShowIndex.aspx", false);
        }

        private void OnForumItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://bbs.corp-portal.example/";
            // Forum and video are the only calls that pass true as the fifth argument instead of
            // null.
            OpenWebPage(URL, true, this.ForumItem.Caption, "Forum", true, null, false, null, false);
        }

        private void OnCalculatorItemClick(object sender, ItemClickEventArgs e)// 计算器
        {
            // A new calculator form is built on every click and handed straight to ShowControl; no
            // reference to it is kept in a field.
            ShowControl(new MainForm());
        }

        private void OnCallMessagerItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes true to CallMessager and does nothing else.
            CallMessager(true);
        }

        private void OnCarRecordItemClick(object sender, ItemClickEventArgs e)// 车辆用车
        {
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/CarUsage/CarRecord.aspx";
            // The car, conference, training, check-in, leave, overtime, goods and fixed-asset
            // handlers all share the Secretary key. They differ only in the page path, which must
            // match in the query string and in the eighth argument.
            OpenWebPage(URL, true, this.CarRecordItem.Caption, "Secretary", null, null, false, @"/PageViews/CarUsage/CarRecord.aspx", false);
        }

        private void OnConferenceItemClick(object sender, ItemClickEventArgs e)// 会议系统
        {
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/Conference/Conference.aspx";
            OpenWebPage(URL, true, this.ConferenceItem.Caption, "Secretary", null, null, false, @"/PageViews/Conference/Conference.aspx", false);
        }

        private void OnTrainItemClick(object sender, ItemClickEventArgs e)// 培训系统
        {
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/Train/Train.aspx";
            OpenWebPage(URL, true, this.TrainItem.Caption, "Secretary", null, null, false, @"/PageViews/Train/Train.aspx", false);
        }

        private void OnHrCheckInItemClick(object sender, ItemClickEventArgs e)// HR签到
        {
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/HRCheckIn/Index.aspx";
            OpenWebPage(URL, true, this.HrCheckInItem.Caption, "Secretary", null, null, false, @"/PageViews/HRCheckIn/Index.aspx", false);
        }

        private void OnLeaveAskItemClick(object sender, ItemClickEventArgs e)
        { // 请假申请
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/LeaveAskBill/Index.aspx";
            OpenWebPage(URL, true, this.LeaveAskItem.Caption, "Secretary", null, null, false, @"/PageViews/LeaveAskBill/Index.aspx", false);
        }

        private void OnOvertimeItemClick(object sender, ItemClickEventArgs e)
        { // 加班
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/OvertimeBill/Index.aspx";
            OpenWebPage(URL, true, this.OvertimeItem.Caption, "Secretary", null, null, false, @"/PageViews/OvertimeBill/Index.aspx", false);
        }

        private void OnGoodsReceiveItemClick(object sender, ItemClickEventArgs e)// 物品领用
        {
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/GoodsReceive/Index.aspx";
            OpenWebPage(URL, true, this.GoodsReceiveItem.Caption, "Secretary", null, null, false, @"/PageViews/GoodsReceive/Index.aspx", false);
        }

        private void OnFixedAssetsItemClick(object sender, ItemClickEventArgs e)
        { // 固定资产记录
            string URL = "http://secretary.corp-portal.example/system/goto.aspx?ReturnURL=/PageViews/FixedAssetsRecord/Index.aspx";
            OpenWebPage(URL, true, this.FixedAssetsItem.Caption, "Secretary", null, null, false, @"/PageViews/FixedAssetsRecord/Index.aspx", false);
        }

        private void OnVideoItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://video.corp-portal.example/Account/login";
            OpenWebPage(URL, true, this.VideoItem.Caption, "VIDEO", true, null, false, null, false);
        }

        private void OnWechatItemClick(object sender, ItemClickEventArgs e)
        {
            // The open id is fetched for the current user on every click and appended to the query
            // as is. This is the only call passing false as the second argument, and it gives no
            // system key.
            string URL = "http://wechatent.corp-portal.example/qyh/index.jsp?openId=" + GetUserOpenId(GetCurrentUserInfo());
            OpenWebPage(URL, false, this.WechatItem.Caption, null, null, null, true, null, false);
        }

        private void OnSmsItemClick(object sender, ItemClickEventArgs e)
        { // 短信系统
            string URL = "http://sms.corp-portal.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            OpenWebPage(URL, true, this.SmsItem.Caption, "SMS", null, null, true, null, false);
        }

        private void OnSmsHelpItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://sms.corp-portal.example/Help/Index";
            // The help page uses the same host as SMS but passes no system key, so it is not tied
            // to the SMS entry.
            OpenWebPage(URL, true, this.SmsHelpItem.Caption, null, null, null, true, null, false);
        }

        private void OnBaseManagerItemClick(object sender, ItemClickEventArgs e)
        { // 基础资料
            string URL = "http://Manager.corp-portal.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            // The ReturnURL path is repeated as the eighth argument, as in the Secretary handlers.
            OpenWebPage(URL, true, this.BaseManagerItem.Caption, "Base", null, null, false, @"/system/main.aspx", false);
        }

        private void OnSecurityLoginItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "https://security.corp-portal.example/Account/LoginByOpenId/";
            OpenWebPage(URL, true, this.SecurityLoginItem.Caption, "Security", null, null, false, null, false);
        }

        // 安全小工具箱
        private void OnIdentityItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "https://security.corp-portal.example/Account/LoginByOpenId/?returnUrl=/safetyTool/Identity";
            // Both security tools enter through the same LoginByOpenId address, with the target
            // page given as returnUrl and repeated as the eighth argument. The plain security
            // login above passes null there instead.
            OpenWebPage(URL, true, this.IdentityItem.Caption, "Security", null, null, false, @"/safetyTool/Identity", false);
        }

        // 安全管理平台
        private void OnSecurityHomeItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "https://security.corp-portal.example/Account/LoginByOpenId/?returnUrl=/Home";
            OpenWebPage(URL, true, this.SecurityHomeItem.Caption, "Security", null, null, false, @"/Home", false);
        }

        private void OnUpdateLogItemClick(object sender, ItemClickEventArgs e)
        { // 更新日志
            string URL = "http://usercenter.corp-portal.example/web/UpdateLog/updateLog.html";
            OpenWebPage(URL, true, this.UpdateLogItem.Caption, null, null, null, true, null, false);
        }

        /// <summary>
        /// Opens an in-app child form chosen by the clicked item rather than a web page. Any ribbon
        /// item wired to this handler must follow the Name and Tag rules used below.
        /// </summary>
        private void OnTokenLaunchItemClick(object sender, ItemClickEventArgs e)
        {
            // A false result from the session check ends the click before the signature check or
            // any form opening.
            if (!CheckSessionAndUpgrade())
            {
                return;
            }

            // When the current user's data fails the signature check, a message box captioned
            // AppMessage.MSG0000 is shown and ExitApplication is called.
            if (!VerifyServiceSignature(GetCurrentUserInfo()))
            {
                XtraMessageBox.Show("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                ExitApplication();
                return;
            }

            // The form name is the item's Name with its first three characters removed, e.g.
            // "btnOrders" gives "Orders". A Name shorter than three characters makes Substring
            // throw ArgumentOutOfRangeException.
            string name = e.Item.Name.Substring(3);
            // The item's Tag must be set; a null Tag throws NullReferenceException on ToString.
            string tag = e.Item.Tag.ToString();
            // The main form itself is passed as the first argument, along with the derived name
            // and tag.
            OpenMdiChildForm(this, name, tag);
        }

        private void OnDataAnalysisItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://sx.corp-portal.example/sso/login/ssoback";
            // From here on, each web handler stores OpenWebPage's result in its button's Enabled.
            // A failed open therefore disables that button until it is enabled again.
            this.DataAnalysisItem.Enabled = OpenWebPage(URL, true, this.DataAnalysisItem.Caption, "DataAnalysis", null, null, true, null, false);
        }

        private void OnInventoryItemClick(object sender, ItemClickEventArgs e) // 库存
        {
            string URL = @"http://kc.corp-portal.example/Login/Login";
            this.InventoryItem.Enabled = OpenWebPage(URL, true, this.InventoryItem.Caption, "kucun", null, null, true, null, false);
        }

        private void OnAssetRegistryItemClick(object sender, ItemClickEventArgs e) // 固定资产
        {
            string URL = @"http://gdzc.corp-portal.example/Login/Login";
            this.AssetRegistryItem.Enabled = OpenWebPage(URL, true, this.AssetRegistryItem.Caption, "GDZC", null, null, true, null, false);
        }

        private void OnKpiItemClick(object sender, ItemClickEventArgs e) // 网点绩效
        {
            string URL = "http://kpi.corp-portal.example/Home/GOTO";
            this.KpiItem.Enabled = OpenWebPage(URL, true, this.KpiItem.Caption, "fckpi", null, null, true, null, false);
        }

        private void OnVipCssItemClick(object sender, ItemClickEventArgs e)// vip客户
        {
            string URL = "http://vipcss.corp-portal.example/Login/LoginByOpenId";
            this.VipCssItem.Enabled = OpenWebPage(URL, true, this.VipCssItem.Caption, "VIPCSS", null, null, true, null, false);
        }

        private void OnPlaceholderItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void OnDzdItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = @"http://dzd.corp-portal.example/Login/Login";
            this.DzdItem.Enabled = OpenWebPage(URL, true, this.DzdItem.Caption, "DZD", null, null, true, null, false);
        }

        private void OnSecondPlaceholderItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void OnComplaintItemClick(object sender, ItemClickEventArgs e)
        {
            // string.Format puts the current user's open id in place of {0}. The id is fetched
            // fresh on every click, so a user change is picked up without a restart.
            string URL = string.Format("http://complaint.corp-portal.example/login/LoginByOpenId?OpenId={0}", GetUserOpenId(GetCurrentUserInfo()));
            this.ComplaintItem.Enabled = OpenWebPage(URL, true, this.ComplaintItem.Caption, "SS", null, null, true, null, false);
        }

        private void OnCustomerItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://jtkh.corp-portal.example/system/goto.aspx?ReturnURL=/system/main.aspx";
            this.CustomerItem.Enabled = OpenWebPage(URL, true, this.CustomerItem.Caption, "JTKH", null, null, true, null, false);
        }

        /// <summary>
        /// Runs the same session check, signature check and Name/Tag lookup as the token-launch
        /// handler, so a change to either path must be made in both.
        /// </summary>
        private void OnAuthorizedLaunchItemClick(object sender, ItemClickEventArgs e)
        {
            if (!CheckSessionAndUpgrade())
            {
                return;
            }

            if (!VerifyServiceSignature(GetCurrentUserInfo()))
            {
                XtraMessageBox.Show("当前用户数据被篡改、拒绝登录、拒绝任何操作、紧急情况拨打电话000-0000 0000。", AppMessage.MSG0000);
                ExitApplication();
                return;
            }

            string name = e.Item.Name.Substring(3);
            string tag = e.Item.Tag.ToString();
            // As above, the Name must be at least three characters long and the Tag must not be
            // null.
            OpenMdiChildForm(this, name, tag);
        }

        private void OnCisItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "https://customer.corp-portal.example/api/home";
            this.CisItem.Enabled = OpenWebPage(URL, true, this.CisItem.Caption, "CIS", null, null, true, null, false);
        }

        private void OnChatServiceItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = "http://kefu.chat-portal.example/webim/im.html?tenantId=YOUR_TENANT_ID&xmppServer=im-api.chat-portal.example:5280&restServer=a1.chat-portal.example";
            // No system key is passed and the result is not stored, so this button always stays
            // enabled.
            OpenWebPage(URL, true, this.ChatServiceItem.Caption, null, null, null, true, null, false);
        }

        private void OnReportItemClick(object sender, ItemClickEventArgs e)
        {
            string URL = @"http://report.corp-portal.example";
            this.ReportItem.Enabled = OpenWebPage(URL, true, this.ReportItem.Caption, "GKREPORT", null, null, true, null, false);
        }

        private void OnDzbpItemClick(object sender, ItemClickEventArgs e)
        {
            // This is the only call that passes true as the ninth argument.
            this.DzbpItem.Enabled = OpenWebPage("", true, this.DzbpItem.Caption, "DZBP", null, null, true, null, true);
        }

        private void OnZhongcaiItemClick(object sender, ItemClickEventArgs e)
        {
            // The address is passed inline, without a URL variable, and NEWZC is its system key.
            this.ZhongcaiItem.Enabled = OpenWebPage("http://zhongcai.corp-portal.example", true, this.ZhongcaiItem.Caption, "NEWZC", null, null, true, null, false);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call. During
            // finalization (disposing false), managed objects may already have been collected. The
            // null check covers a form whose designer created no container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base RibbonForm is disposed last, after the components it holds, and this
            // happens whether or not disposing is true.
            base.Dispose(disposing);
        }
    }
}
