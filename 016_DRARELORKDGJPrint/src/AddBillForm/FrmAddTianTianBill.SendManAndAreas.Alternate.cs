/*
 * Fills the sender and receiver sections of the customer bill-entry form from stored user records,
 * a recognised address or a parsed address, and computes the bill code shown beside the receive
 * area. Areas are kept as three-part strings joined by '-', and FillSendArea and FillReceiveArea
 * rebuild them from the area table by climbing two parent levels from the record matched on full
 * name. LoadDefaultOptions reads back the default-sender setting that SetDefaultSendManData writes
 * and applies it to LHQ3RXBlLe, which SetDefaultSendManData checks on its next run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using DRARELOR.KDGJPrint.Control;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Utilities.Helper;
using DRARELOR.KDGJUtil;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 客户寄件填单界面
    /// </summary>
    public partial class FrmAddTianTianBill : BaseForm
    {
        /// <summary>
        /// 动态生成大头笔
        /// </summary>
        private void SetBillCode()
        {
            // Without a connection the bill code is not fetched; a tip is shown on the receive
            // area for 3000 ms and nothing on the form changes.
            if (!BaseSystemInfo.OnInternet)
            {
                TooltipHelper.ShowTip(kKO3m9wyuy, null, "未连接网络，无法获取大头笔", ToolTipLocation.RightBottom, ToolTipType.SuperTip, 3000, true, ToolTipIconType.None, null, 0);
                return;
            }
            // A zero result from the receive area text stops here silently, with no message and no
            // change to hua.
            if (ljS4uGnsWvtMFCHrxTDx(xsd4YlnuA6j772B7Slel(HAI7yJnQouTyhsJKG4PW(kKO3m9wyuy))) == 0)
            {
                return;
            }
            // The send area must split into exactly three parts; any other count falls back to
            // three empty strings, so a missing or malformed send area does not block the code.
            string[] sendArea = (string[])EGP053nu9UZHpgMNcJZn(HAI7yJnQouTyhsJKG4PW(TqZ3N3pWkm), new char[] { '-' });
            if (sendArea.Length != 3)
            {
                sendArea = new string[] { "", "", "" };
            }
            // Unlike the send area, a receive area that does not split into exactly three parts is
            // an error. For example, "A-B" gives two parts, so the user is told and kkO3m9wyuy is
            // passed to xacsmpnu0R2j2IZ01KMw before returning.
            string[] receiveArea = (string[])EGP053nu9UZHpgMNcJZn(HAI7yJnQouTyhsJKG4PW(kKO3m9wyuy), new char[] { '-' });
            if (receiveArea.Length != 3)
            {
                kN9UPLnQXxuwqCks22wC("收件区域填写不正确，请重新填写", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                xacsmpnu0R2j2IZ01KMw(kKO3m9wyuy);
                return;
            }
            // jwi33BtPcG receives the first receive-area part, the same slot ChooseReceiveMan
            // fills from the user's first area field.
            d4YDEPnQV90usZsy8IqQ(jwi33BtPcG, receiveArea[0]);
            List<String> sendList = new List<string>() { sendArea[0], sendArea[1], sendArea[2] };
            List<String> receiveList = new List<string>() { receiveArea[0], receiveArea[1], receiveArea[2] };
            //获得大头笔
            string billcode = (string)ZfbMdgnsCvbi1s6pPMO7(string.Join(",", sendList), xsd4YlnuA6j772B7Slel(HAI7yJnQouTyhsJKG4PW(RvwQGWhrt)), string.Join(",", receiveList), G0EjJWnuBXBYrvRoLoyO(gDKY6Pnujpp5AMPkPyNK(HAI7yJnQouTyhsJKG4PW(kKO3m9wyuy), "-", ""), HAI7yJnQouTyhsJKG4PW(XNZ3ZMOcfh)));
            // The code is stored in hua first and then shown in a 2000 ms tip prefixed with a
            // fixed label.
            d4YDEPnQV90usZsy8IqQ(hua, billcode);
            TooltipHelper.ShowTip(kKO3m9wyuy, null, (string)G0EjJWnuBXBYrvRoLoyO("机打大头笔是：", billcode), ToolTipLocation.RightBottom, ToolTipType.SuperTip, 2000, true, ToolTipIconType.None, null, 0);
        }

        /// <summary>
        /// 加载默认发件人信息
        /// </summary>
        private void SetDefaultSendManData(object sender, EventArgs e)
        {
            // If LHQ3RXBlLe fails this check, false is saved as the default-sender setting, so
            // LoadDefaultOptions turns the option off next time.
            if (!jjLXVDnQp9Z8eb3fEYYf(LHQ3RXBlLe))
            {
                DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.SetLoadDefaultSendMan(false);
                return;
            }
            // Only users flagged both as default and with the send-or-receive field set to 1
            // qualify; if several match, only the first returned is used.
            List<DrarelorUserEntity> list = new DrarelorUserManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper).GetList<DrarelorUserEntity>(new KeyValuePair<string, object>(DrarelorUserEntity.FieldIsDefault, 1), new KeyValuePair<string, object>(DrarelorUserEntity.FieldIssendorreceive, 1));
            if (list.Any())
            {
                DrarelorUserEntity user = list.First();
                // These writes target the same seven controls as SetSendManData, with the area
                // built as "{0}-{1}-{2}" from the user's three area fields.
                d4YDEPnQV90usZsy8IqQ(rBkBsDKH9, hut(user));
                d4YDEPnQV90usZsy8IqQ(TqZ3N3pWkm, hup("{0}-{1}-{2}", NL8hFansSeTXKZB4csHC(user), BDFxf5nsqYW5U73K6RwN(user), q2Rc6qns9QPi3WjAwL6N(user)));
                d4YDEPnQV90usZsy8IqQ(mLpH1mxxT, NL8hFansSeTXKZB4csHC(user));
                d4YDEPnQV90usZsy8IqQ(RvwQGWhrt, jgqagqns7ZJimKFO3Z1R(user));
                d4YDEPnQV90usZsy8IqQ(ZNxzMrFQb, Q5RYLCnsDeCHZZ60IvhH(OZDG1QnsTW3QkNJZtErK(user), " ", JUi8r8nshCLp1SDhRnvX(user)));
                d4YDEPnQV90usZsy8IqQ(htx, dl61ffns4DehW2fCN7PO(user));
                d4YDEPnQV90usZsy8IqQ(aSl3LRWT6M, BIiuprnsfNeR4Z0ARZPq(user));
                // After the sender fields are filled, bQj3w0xURr goes through two calls, and only
                // then is true saved as the default-sender setting.
                xacsmpnu0R2j2IZ01KMw(bQj3w0xURr);
                bG3oubnuYHut05r31jZt(bQj3w0xURr);
                DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.SetLoadDefaultSendMan(true); //设置是否加载发件人信息
            }
            else
            {
                // When no default sender exists the setting is left unchanged; the user may open
                // FrmAddSendMan, but the form is not refilled afterwards.
                if (kN9UPLnQXxuwqCks22wC("未添加默认发件人信息，是否添加？", DotNet.Utilities.AppMessage.MSG0000, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    //添加发件人信息
                    FrmAddSendMan frmAdd = new FrmAddSendMan();
                    JqwxcknsRsr7g35tifOw(frmAdd);
                    ckbJ6mnsFWuINZRTuy4b(frmAdd);
                }
            }
        }

        /// <summary>
        /// 加载默认选项
        /// </summary>
        private void LoadDefaultOptions()
        {
            // A setting that fails the check turns the option off and clears the date text.
            // Otherwise only the value "1" turns it on.
            string dateSetting = (string)wrnMOCnu81ffuoe2J9En();
            // The date setting comes from wrnMOCnu81ffuoe2J9En; when it passes the check,
            // iPm38wDcrs gets the value of iGvV7enuq9BrC9hEyLeJ formatted with
            // BaseSystemInfo.DateFormat, whichever way the option ends up.
            if (!mlhGvUnQ5yKepBDoEZHB(dateSetting))
            {
                KL5IOynsiec5ipDH32nS(lDw3fcqyAf, huo(dateSetting, "1"));
                d4YDEPnQV90usZsy8IqQ(iPm38wDcrs, iGvV7enuq9BrC9hEyLeJ().ToString(DotNet.Utilities.BaseSystemInfo.DateFormat));
            }
            else
            {
                KL5IOynsiec5ipDH32nS(lDw3fcqyAf, false);
                d4YDEPnQV90usZsy8IqQ(iPm38wDcrs, "");
            }
            // This reads the setting saved by SetDefaultSendManData and follows the same rule as
            // the date option: only "1" turns LHQ3RXBlLe on, and a value that fails the check
            // turns it off.
            string sendManSetting = DRARELOR.KDGJPrint.Utilities.Helper.ManagerHelper.GetLoadDefaultSendMan();
            if (!mlhGvUnQ5yKepBDoEZHB(sendManSetting))
            {
                DvY5ONnuKoFWygZl2aRj(LHQ3RXBlLe, huo(sendManSetting, "1"));
            }
            else
            {
                DvY5ONnuKoFWygZl2aRj(LHQ3RXBlLe, false);
            }
        }

        /// <summary>
        /// 根据发件地址自动填写寄件区域
        /// </summary>
        private void FillSendArea(object sender, EventArgs e)
        {
            // The send area is rebuilt only when TqZ3N3pWkm passes this check; otherwise its
            // current value is kept.
            if (!mlhGvUnQ5yKepBDoEZHB(HAI7yJnQouTyhsJKG4PW(TqZ3N3pWkm)))
            {
                return;
            }
            // The send address text in RvwQGWhrt is parsed into a BaiduAddressEntity; if parsing
            // gives null, the area is left untouched.
            BaiduAddressEntity address = (BaiduAddressEntity)F6sRANnsBUYIfvbyikT9(HAI7yJnQouTyhsJKG4PW(RvwQGWhrt));
            if (address == null)
            {
                return;
            }
            // The first draft of the area takes three components of the parsed address, each run
            // through xsd4YlnuA6j772B7Slel, and is written before any database lookup.
            string send = (string)hup("{0}-{1}-{2}",
                                xsd4YlnuA6j772B7Slel(huu(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address)))),
                                xsd4YlnuA6j772B7Slel(huv(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address)))),
                                xsd4YlnuA6j772B7Slel(QmqKIInsP9t3UKmZX85r(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address)))));
            d4YDEPnQV90usZsy8IqQ(TqZ3N3pWkm, send);
            if (!mlhGvUnQ5yKepBDoEZHB(HAI7yJnQouTyhsJKG4PW(TqZ3N3pWkm)))
            {
                return;
            }
            BaseAreaManager manager = new BaseAreaManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
            // The area table is searched by full name using only the third address component; if
            // nothing matches, the draft from the parsed address stays in place.
            BaseAreaEntity apCode = ((BaseManager)manager).GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, xsd4YlnuA6j772B7Slel(QmqKIInsP9t3UKmZX85r(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address))))), 0, (string)null).FirstOrDefault();
            if (apCode == null)
            {
                return;
            }
            // huw is applied twice to walk up from the matched record, so the record two levels up
            // fills the first slot, its child the second and the matched record the third.
            BaseAreaEntity entityarea = (BaseAreaEntity)huw(manager, YsrAE2nsQDLneS0fSPyY(apCode));
            BaseAreaEntity cityname = (BaseAreaEntity)huw(manager, YsrAE2nsQDLneS0fSPyY(entityarea));
            d4YDEPnQV90usZsy8IqQ(TqZ3N3pWkm, hup("{0}-{1}-{2}", mHTfoRnssaDFiAoXlcdP(cityname), mHTfoRnssaDFiAoXlcdP(entityarea), mHTfoRnssaDFiAoXlcdP(apCode)));
        }

        /// <summary>
        /// 根据收件地址生成大头笔并自动填写收件区域
        /// </summary>
        private void FillReceiveArea(object sender, EventArgs e)
        {
            // SetBillCode runs before the receive area is rebuilt below, so the code it computes
            // uses the receive area as it stood when this handler fired.
            if (!mlhGvUnQ5yKepBDoEZHB(HAI7yJnQouTyhsJKG4PW(XNZ3ZMOcfh)))
            {
                this.SetBillCode();
            }
            // As on the send side, the area is rebuilt only when kKO3m9wyuy passes the check.
            if (!mlhGvUnQ5yKepBDoEZHB(HAI7yJnQouTyhsJKG4PW(kKO3m9wyuy)))
            {
                return;
            }
            // Same lookup as FillSendArea, but the address comes from XNZ3ZMOcfh and the results
            // go to kKO3m9wyuy.
            BaiduAddressEntity address = (BaiduAddressEntity)F6sRANnsBUYIfvbyikT9(HAI7yJnQouTyhsJKG4PW(XNZ3ZMOcfh));
            if (address == null)
            {
                return;
            }
            string receive = (string)hup("{0}-{1}-{2}",
                                xsd4YlnuA6j772B7Slel(huu(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address)))),
                                xsd4YlnuA6j772B7Slel(huv(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address)))),
                                xsd4YlnuA6j772B7Slel(QmqKIInsP9t3UKmZX85r(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address)))));
            d4YDEPnQV90usZsy8IqQ(kKO3m9wyuy, receive);
            if (!mlhGvUnQ5yKepBDoEZHB(HAI7yJnQouTyhsJKG4PW(kKO3m9wyuy)))
            {
                return;
            }
            BaseAreaManager manager = new BaseAreaManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
            BaseAreaEntity apCode = ((BaseManager)manager).GetList<BaseAreaEntity>(new KeyValuePair<string, object>(BaseAreaEntity.FieldFullName, xsd4YlnuA6j772B7Slel(QmqKIInsP9t3UKmZX85r(QUT5kQnsOTt0ljVvFqcJ(IMypwVns833F8VD7pihu(address))))), 0, (string)null).FirstOrDefault();
            if (apCode == null)
            {
                return;
            }
            BaseAreaEntity entityarea = (BaseAreaEntity)huw(manager, YsrAE2nsQDLneS0fSPyY(apCode));
            BaseAreaEntity cityname = (BaseAreaEntity)huw(manager, YsrAE2nsQDLneS0fSPyY(entityarea));
            d4YDEPnQV90usZsy8IqQ(kKO3m9wyuy, hup("{0}-{1}-{2}", mHTfoRnssaDFiAoXlcdP(cityname), mHTfoRnssaDFiAoXlcdP(entityarea), mHTfoRnssaDFiAoXlcdP(apCode)));
        }

        /// <summary>
        /// 选择收件人
        /// </summary>
        private void ChooseReceiveMan(object sender, EventArgs e)
        {
            // The chooser opens only when htz passes the check; otherwise the handler does
            // nothing.
            if (!jjLXVDnQp9Z8eb3fEYYf(htz))
            {
                return;
            }
            FrmChooseReceiveMan receiveinfo = new FrmChooseReceiveMan();
            // The record is loaded only when the dialog returns OK and ChooseId fails the check; a
            // null user leaves every field unchanged.
            if (JqwxcknsRsr7g35tifOw(receiveinfo) == System.Windows.Forms.DialogResult.OK && !mlhGvUnQ5yKepBDoEZHB(receiveinfo.receiveManControl1.ChooseId))
            {
                DrarelorUserEntity user = (DrarelorUserEntity)Lda4NZnstDBDmaxdu2bQ(new DrarelorUserManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper), receiveinfo.receiveManControl1.ChooseId);
                if (user != null)
                {
                    d4YDEPnQV90usZsy8IqQ(bQj3w0xURr, hut(user));
                    // Spaces are removed from the joined area, so a part such as "X Y" is stored
                    // as "XY"; the sender side keeps its spaces.
                    d4YDEPnQV90usZsy8IqQ(kKO3m9wyuy, gDKY6Pnujpp5AMPkPyNK(hup("{0}-{1}-{2}", NL8hFansSeTXKZB4csHC(user), BDFxf5nsqYW5U73K6RwN(user), q2Rc6qns9QPi3WjAwL6N(user)), " ", ""));
                    d4YDEPnQV90usZsy8IqQ(jwi33BtPcG, NL8hFansSeTXKZB4csHC(user));
                    d4YDEPnQV90usZsy8IqQ(XNZ3ZMOcfh, jgqagqns7ZJimKFO3Z1R(user));
                    d4YDEPnQV90usZsy8IqQ(RFd3IRKITn, l74P4DnskEVrLPVPlOT0("{0} {1}", OZDG1QnsTW3QkNJZtErK(user), JUi8r8nshCLp1SDhRnvX(user)));
                    d4YDEPnQV90usZsy8IqQ(d6v3gROPKj, dl61ffns4DehW2fCN7PO(user));
                }
            }
            // receiveinfo is passed to ckbJ6mnsFWuINZRTuy4b on every path, including cancel and an
            // unloaded user.
            ckbJ6mnsFWuINZRTuy4b(receiveinfo);
        }

        /// <summary>
        /// 识别地址
        /// </summary>
        private void RecognitionAddress(object sender, EventArgs e)
        {
            var frm = new FrmRecognitionAddress();
            // The recognition form is given this form through YjUu2Ynsy990EJT28kWc before it is
            // shown.
            YjUu2Ynsy990EJT28kWc(frm, this);
            if (JqwxcknsRsr7g35tifOw(frm) == System.Windows.Forms.DialogResult.OK)
            {
                // After OK, the result is read through hux(this); a null or a
                // non-DrarelorUserEntity value skips all filling.
                object obj2 = hux(this);
                if (null != obj2)
                {
                    DrarelorUserEntity user = obj2 as DrarelorUserEntity;
                    if (null != user)
                    {
                        // A value of "1" from guqXYinsjkyaXV5repN4 sends the user to the sender
                        // fields; any other value goes to LPCyHMapS.
                        if (huo(guqXYinsjkyaXV5repN4(user), "1"))
                        {
                            SetSendManData(user);
                        }
                        else
                        {
                            LPCyHMapS(user);
                        }
                        // KEGlj1nsl0cw9sgp882k is called with this and null only after a user has
                        // been applied to one side.
                        KEGlj1nsl0cw9sgp882k(this, null);
                    }
                }
            }
            ckbJ6mnsFWuINZRTuy4b(frm);
        }

        /// <summary>
        /// 填写发件人信息
        /// </summary>
        /// <param name="user"></param>
        private void SetSendManData(DrarelorUserEntity user)
        {
            // Fills the same seven sender targets as the default-sender path in
            // SetDefaultSendManData, but does not touch bQj3w0xURr or the saved setting.
            d4YDEPnQV90usZsy8IqQ(rBkBsDKH9, hut(user));
            d4YDEPnQV90usZsy8IqQ(TqZ3N3pWkm, hup("{0}-{1}-{2}", NL8hFansSeTXKZB4csHC(user), BDFxf5nsqYW5U73K6RwN(user), q2Rc6qns9QPi3WjAwL6N(user)));//寄件区域
            d4YDEPnQV90usZsy8IqQ(mLpH1mxxT, NL8hFansSeTXKZB4csHC(user));
            d4YDEPnQV90usZsy8IqQ(RvwQGWhrt, jgqagqns7ZJimKFO3Z1R(user)); //发件地址
            // The contact value joins the two user fields with a single space between them.
            d4YDEPnQV90usZsy8IqQ(ZNxzMrFQb, Q5RYLCnsDeCHZZ60IvhH(OZDG1QnsTW3QkNJZtErK(user), " ", JUi8r8nshCLp1SDhRnvX(user)));
            d4YDEPnQV90usZsy8IqQ(htx, dl61ffns4DehW2fCN7PO(user));
            d4YDEPnQV90usZsy8IqQ(aSl3LRWT6M, BIiuprnsfNeR4Z0ARZPq(user));
        }
    }
}
