/*
 * Checks whether a device may be used and records the outcome on the ztocom object. Once
 * authorised, the static BaseForm.Authorization flag short-circuits later checks; otherwise a
 * remote query decides, and success also writes a bill code pattern to ztocom through
 * AuthorizationTrue. Refusals are shown as stop messages, and exceptions are logged and not
 * rethrown.
 */
using DotNet.WinForm;
using System;
using DRARELOR.GatewayAgent;
using DRARELOR.Scan.Business;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DRARELOR.Scan.Utilities
{
    public class EquipmentAuthorization
    {

        public void AuthorizationExamine(DRARELORCommissioned ztocom, string sncode, string model, string manufacturer)
        {
            try
            {
                if (BaseForm.Authorization)//标识如果设备已授权
                {
                    ztocom.WritebackDeviceAuthorizationStatus(true);
                    AuthorizationTrue(ztocom);

                }
                else
                {
                    string companyCode = BaseSystemInfo.UserInfo.CompanyCode;
                    string result = new EquipmentAuthorizationAgent().AuthorizationQuery(sncode, model, manufacturer, companyCode);
                    // The status written back is true only for "1"; any other answer writes false
                    // before the branches below run.
                    ztocom.WritebackDeviceAuthorizationStatus(result == "1" ? true : false);
                    // For "-2" the serial is saved and the whole check runs again, repeating while
                    // the query keeps answering "-2"; when BaseForm.NewOld is set it stops with a
                    // message instead.
                    if (result == "-2")
                    {
                        if (BaseForm.NewOld)
                        {
                            LoadingUtil.ShowStopMessage("设备未授权!", "系统提示!");
                            return;
                        }
                        new EquipmentAuthorizationAgent().SaveAuthorizationSn(sncode);
                        AuthorizationExamine(ztocom, sncode, model, manufacturer);
                    }
                    else if (result == "-1")
                    {
                        // Answers other than "1", "-1" and "-2" end the check with false written
                        // back and no message.
                        LoadingUtil.ShowStopMessage("设备已绑定其它网点!", "系统提示!");
                        return;
                    }
                    //授权成功
                    else if (result == "1" && !BaseForm.Authorization)
                    {
                        AuthorizationTrue(ztocom);
                    }
                }
            }
            catch (Exception ex)
            {
                DotNet.Utilities.LogUtil.WriteException(ex);
                LoadingUtil.ShowStopMessage("授权接口出现异常!", "系统提示!");
                return;
            }
        }

        /// <summary>
        /// 授权成功
        /// </summary>
        private void AuthorizationTrue(DRARELORCommissioned ztocom)
        {
            // Set before the pattern is written, so later checks take the fast path even if
            // writing the pattern fails.
            BaseForm.Authorization = true;

            string regexStr = UCHelper.AcquireParameter();
            ztocom.WriteBillCodeRegularExpress(regexStr);

        }
    }
}
