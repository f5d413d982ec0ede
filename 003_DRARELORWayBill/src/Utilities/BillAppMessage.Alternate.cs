/*
 * Holds the fixed status and validation strings for the waybill entry screens, together with the
 * cash-on-delivery amount range for electronic waybills. These are public static fields that are
 * not readonly, so any caller can reassign them. BillWarningMessage rebuilds its tip list on every
 * read and returns it as one numbered, multi-line text block.
 */
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Text;
namespace DRARELOR.WayBill.Utilities
{
    public class BillAppMessage
    {
        public static string AppTaoBao = "未带出淘宝信息";
        public static string BillSucess = "正常单号";
        public static string BillWrong = "单号错误";
        public static string BillInput = "请输入运单号";
        public static string BillToPayMent = "该单号不是到付款单号";
        public static string NotOpenToPayMent = "收件区域未开通到付款";
        public static string SendAreaWrong = "发件区域填写不正确，请重新填写";
        public static string ReceiveAreaWrong = "收件区域填写不正确，请重新填写";
        public static string TaoBaoGoodsType = "淘宝物品";
        public static string BagBill = "包号无需录单";
        public static string ExsitSignBill = "该运单已被签收，无法录单";
        public static string ExsitBill = "本地存在此运单，请勿重复录单";
        public static string ExsitServerBill = "服务器已经存在此运单号码，请勿重复提交";
        public static string InputError = "黄色文本框必填";
        public static string IsToPayMentBill = "该单号是到付款单号";
        public static string RemarkTip = "回车保存到本地";
        /// <summary>
        /// These bounds match the 1-10000 range quoted in the tip list, so keep the two in step if
        /// either changes.
        /// </summary>
        public static int MinElectricBillGoodsPayment = 1;
        public static int MaxElectricBillGoodsPayment = 10000;

        /// <summary>
        /// 录单使用小技巧
        /// </summary>
        public static string BillWarningMessage
        {
            get
            {
                // The list is created fresh on each get, and each entry's position in it decides
                // its printed number.
                var list = new List<string>
                {
                    "录单录入错误或到付款、代收货款金额错误的，请联系总部到付中心（021-00000000），请认真核对数据",
                    "录单请点击左上角添加按钮或按F3键；输入运单编号按回车，淘宝单号可带出淘宝信息",
                    "只有7518开头到付专用单号才可以录入到付款，且必需录入完整的运单信息才可以录入到付款，请注意不允许先录到付款再录运单信息",
                    "只有528开头代收专用单号才可以录入代收货款，且必需录入完整的运单信息才可以录入代收金额，请注意不允许先录代收金额再录运单信息",
                    "电子面单只支持代收录入",
                    "电子面单代收货款金额限制为：1-10000元",
                    "香港件录单界面收件省市区请填写香港区域信息，填写大陆省市区无法识别为香港件，到付和代收的香港件请填写具体港币金额，系统会自动转换为人民币进行结算",
                    "寄件省市区必须是当前网点所在省市区，否则系统会校验不通过，无法保存",
                    "由于代收货款业务有个别地方还未开通，系统会根据寄件地址和收件地址自动判断收件区域是否开通代收货款，如提示收件区域未开通代收货款，则无法录入代收金额",
                    "无法上传服务器，请检查是否含有特殊字符或者保存好数据后退出重新登录中天，当天数据请当天上传",
                    "下载中天系统最新指定模板进行运单导入，填写正确电话、省市区信息方可导入，请勿删除模板中的列，紫色背景列为必填列，否则无法导入",
                    "录单图标是灰色的无法打开，请卸载后在OA-IT-常用软件，中重新下载安装最新版本的中天系统就可以了",
                    "已经签收单号总部规定不允许进行录单，请及时录单",
                    "录单卡顿请尝试登录界面-网络配置，选择相对应的服务器进行登录（推荐安全认证服务器），然后开始录单",
                    "发件和收件详细地址填写具体的街道地址即可，无需填写省市区，且最少输入三个字符，最多输入五十个字符",
                    "阅读完毕后，请点击黄色区域关闭"
                };
                // nindex is incremented inside the interpolation before it is printed, so the
                // first tip reads "1." and the last reads "16.".
                var nindex = 0;
                // Seeding the builder with a newline makes the returned text open with a line
                // break.
                var stringBuilder = new StringBuilder(Environment.NewLine);
                for (var i = 0; i < list.Count; i++)
                {
                    // AppendLine adds one line break after the embedded one, which leaves a blank
                    // line between tips. For example, the first entry yields "1.<tip>。" followed
                    // by two line breaks.
                    stringBuilder.AppendLine($"{(nindex += 1) + "."}{list[i]}。{Environment.NewLine}");
                }
                return stringBuilder.ToString();
            }
        }
    }
}
