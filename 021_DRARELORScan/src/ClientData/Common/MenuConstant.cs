/*
 * Holds string identifiers for scanning menus in two groups. The first group holds short codes for
 * the client's own menu entries. The second holds upper-case keys as they come back from the
 * system menu interface. Each constant's value is exactly its own name, so the text can be
 * compared, logged or stored without a lookup table. MENU_LIST is a separate static list built
 * when the type is initialized. Its entries are not written in terms of these constants, so
 * editing a constant does not change the list.
 */
using System.Collections.Generic;

namespace DRARELOR.Scan.ClientData.Common
{
    /// <summary>菜单名称常量</summary>
    public class MenuConstant
    {
        #region 基础菜单名称
        /// <summary>揽件</summary>
        public const string M_REC = "M_REC";

        /// <summary>派件</summary>
        public const string M_SEND = "M_SEND";

        /// <summary>到件</summary>
        public const string M_COME = "M_COME";

        /// <summary>到件疯狂扫</summary>
        public const string M_CrazyCOME = "M_CrazyCOME";

        /// <summary>签收</summary>
        public const string M_DISP = "M_DISP";

        /// <summary>退单</summary>
        public const string M_BACK = "M_BACK";

        /// <summary> 揽件转派件</summary>
        public const string M_RECSEND = "M_RECSEND";

        /// <summary> 到件转派件</summary>
        public const string M_COMESEND = "M_COMESEND";

        /// <summary>到件转签收</summary>
        public const string M_COMEDISP = "M_COMEDISP";

        /// <summary> 中转</summary>
        public const string M_TRANSHIP = "M_TRANSHIP";

        /// <summary> 中心发件</summary>
        public const string M_CENTERSEND = "M_CENTERSEND";

        /// <summary> 分拨发件只支持分拨或网点条码</summary>
        public const string M_CENTERSENDSITE = "M_CENTERSENDSITE";

        /// <summary> 封车非按单扫车签号功能</summary>
        public const string M_CENTERSEND_NOCARSIGN = "M_CENTERSEND_NOCARSIGN";

        /// <summary> 中心分拨到件</summary>
        public const string M_CENTERFASTCOME = "M_CENTERFASTCOME";

        /// <summary> 十字军东征疯狂扫：指定班次后扫描运单直接到件</summary>
        public const string M_CrazyCENTERCOME = "M_CrazyCENTERCOME";

        /// <summary> 站点揽件</summary>
        public const string M_SITEREC = "M_SITEREC";

        /// <summary> 站派件</summary>
        public const string M_SITESEND = "M_SITESEND";

        /// <summary> 拒收返回</summary>
        public const string M_SCANRETURN = "M_SCANRETURN";

        /// <summary> 扫描转三方</summary>
        public const string M_SCAN_PLATFORM_TRANSFER = "M_SCAN_PLATFORM_TRANSFER";

        /// <summary> 站点转站</summary>
        public const string M_SITESENDTOSITE = "M_SITESENDTOSITE";

        /// <summary> 站点发网点件</summary>
        public const string M_SCITESENDTOCENTER = "M_SCITESENDTOCENTER";

        /// <summary> 智能扫描</summary>
        public const string M_INTELLIGENTSCAN = "M_INTELLIGENTSCAN";

        /// <summary> 站点揽件-带单扫 </summary>
        public const string M_SITEFREEZERECEIP = "M_SITEFREEZERECEIP";

        /// <summary> 站点快递员到件并派送 </summary>
        public const string M_SITEFREEZECOMESEND = "M_SITEFREEZECOMESEND";

        /// <summary> 站点发分拨中心（无线路）不使用车签号功能</summary>
        public const string M_SCITESENDTOCENTER_NO_LINE = "M_SCITESENDTOCENTER_NO_LINE";

        /// <summary> 揽件转派件（无线路）</summary>
        public const string M_RECSEND_NO_LINE = "M_RECSEND_NO_LINE";

        /// <summary> 到件转派件（无线路）</summary>
        public const string M_COMESEND_NO_LINE = "M_COMESEND_NO_LINE";
        /// <summary>
        /// Unlike the rest of this region it uses a B_ prefix and has no description. Its value is
        /// likewise its own name.
        /// </summary>
        public const string B_IMPORT = "B_IMPORT";
        #endregion

        #region 系统菜单接口返回的菜单标识
        /// <summary>
        /// The constants in this region are meant to equal the identifiers the menu interface
        /// returns, so a value here has to stay exactly as the interface spells it, including the
        /// spelling of this first key.
        /// </summary>
        public const string AUTOMATIC_EXTREACTION = "AUTOMATIC_EXTREACTION";

        public const string CENTER_BACKFLOW = "CENTER_BACKFLOW";

        public const string CENTER_COME = "CENTER_COME";

        public const string CENTER_SEND = "CENTER_SEND";

        public const string CENTER_SEND_BILL_RELEASE = "CENTER_SEND_BILL_RELEASE";

        public const string CENTER_SEND_SITE = "CENTER_SEND_SITE";

        public const string CENTER_UNLOAD_SEND = "CENTER_UNLOAD_SEND";

        /// <summary>
        /// COME_DISPATCH and COME_SEND are separate keys and are not aliases of M_COMEDISP or
        /// M_COMESEND, whose text differs.
        /// </summary>
        public const string COME_DISPATCH = "COME_DISPATCH";

        public const string COME_SEND = "COME_SEND";

        public const string CRAZY_CENTER_COME = "CRAZY_CENTER_COME";

        public const string CRAZY_SITE_COME = "CRAZY_SITE_COME";

        public const string PIGEONHOLE = "PIGEONHOLE";

        public const string RECEIPT_SEND = "RECEIPT_SEND";

        public const string SCAN_BACK = "SCAN_BACK";

        /// <summary>
        /// The SCAN_SITE_FREEZE keys differ in text from M_SITEFREEZECOMESEND and
        /// M_SITEFREEZERECEIP, so a direct string comparison between the two groups never matches.
        /// </summary>
        public const string SCAN_SITE_FREEZE_COME_SEND = "SCAN_SITE_FREEZE_COME_SEND";

        public const string SCAN_SITE_FREEZE_RECIP = "SCAN_SITE_FREEZE_RECIP";

        public const string SCAN_SORTING = "SCAN_SORTING";

        public const string SITE_COME = "SITE_COME";

        public const string SITE_DELIVERY = "SITE_DELIVERY";

        public const string SITE_SCAN = "SITE_SCAN";

        public const string SITE_SEND = "SITE_SEND";

        public const string SITE_STOCKOUT = "SITE_STOCKOUT";

        /// <summary>
        /// This key and WAITING_FOR_BRUSH_THE_TICKET_SITE below hold different strings. Treat them
        /// as two distinct identifiers.
        /// </summary>
        public const string SITE_WAITING_FOR_BRUSH_THE_TICKET = "SITE_WAITING_FOR_BRUSH_THE_TICKET";

        public const string TABLET_SITE_STORE = "TABLET_SITE_STORE";

        public const string TABLET_SITE_UNLOADING = "TABLET_SITE_UNLOADING";

        public const string TBL_RECEIPT_SITE = "TBL_RECEIPT_SITE";

        public const string WAITING_FOR_BRUSH_THE_TICKET_SITE = "WAITING_FOR_BRUSH_THE_TICKET_SITE";

        #endregion

        /// <summary>
        /// A public, non-readonly static field holding a mutable List of 18 entries. Each entry is
        /// resolved by the same string lookup call when the type is initialized. Any code can add
        /// to the list, remove from it or replace it, and every reader sees the change.
        /// </summary>
        public static List<string> MENU_LIST = new List<string>() {
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(~-2120173108 ^ 2120108407),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-514126230 ^ -514195198),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-633749501 >> 1 ^ -316805153),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1891442701 << 4 ^ -198381768),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1678321815 >> 3 ^ -209728739),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(120759433 >> 5 ^ 3703950),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(1521865957 ^ 1521796389),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(341163041 ^ 341093881),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(341163041 ^ 341093979),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(553340859 ^ 553279259),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1864549560 ^ -1864619432),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-873759355 ^ -873829063),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1472176639 ^ -1472114927),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-1605044197 ^ 431817870 ^ -1175917151),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(1784322678 + -466239188) ^ 1318147312),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(unchecked(-1905020463 + 320384743) ^ -1584566402),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-689497044 ^ -689566198),
            SG9KiyIbtdgGDf12qr.z2jc63fLkugS1X8Q9N.tE1kD1vbB(-121200062 ^ -121130996),
        };

    }
}
