using System;
using System.Collections.Generic;
using System.Text;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 运单录单界面使用到的所有消息提示
    /// </summary>
    public class BillAppMessage
    {
        /// <summary>
        /// 请运单录单界面提示语
        /// </summary>
        public static string BillWarningMessage
        {
            // The list and the string are rebuilt on every read, so each access returns a new
            // string.
            get
            {
                List<string> warningList = null;
                // The order of this list sets the shown numbers, so inserting an item renumbers
                // every rule after it. The amount range in the sixth rule repeats
                // MinElectricBillGoodsPayment and MaxElectricBillGoodsPayment as literal text, so
                // keep it in step with those fields.
                warningList = new List<string>()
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
                // The builder starts with a line break, so the returned text always begins with an
                // empty line, before rule 1.
                StringBuilder builder = new StringBuilder(Environment.NewLine);
                for (int i = 0; i < warningList.Count; i++)
                {
                    // The order variable is the list index shifted to 1-based, so the index itself
                    // stays usable for warningList[i].
                    int order = i;
                    order = order + 1;
                    // Each rule is numbered from 1, so the first comes out as "1." plus its text
                    // plus a full-width "。". AppendLine plus the extra Environment.NewLine leaves
                    // a blank line between rules.
                    builder.AppendLine(order + "." + warningList[i] + "。" + Environment.NewLine);
                }
                // The text ends with the line breaks from the last rule, so it ends with a blank
                // line.
                return builder.ToString();
            }
        }
        /// <summary>
        /// 淘宝消息
        /// </summary>
        public static string AppTaoBao = "未带出淘宝信息";
        /// <summary>
        /// 正常单号消息
        /// </summary>
        public static string BillSucess = "正常单号";
        /// <summary>
        /// 错误单号信息
        /// </summary>
        public static string BillWrong = "单号错误";
        /// <summary>
        /// 请输入运单消息
        /// </summary>
        public static string BillInput = "请输入运单号";
        /// <summary>
        /// 提示这个单号不是到付款消息
        /// </summary>
        public static string BillToPayMent = "该单号不是到付款单号";
        /// <summary>
        /// 提示收件区域未开通到付款消息
        /// </summary>
        public static string NotOpenToPayMent = "收件区域未开通到付款";
        /// <summary>
        /// 发件区域填写错误消息
        /// </summary>
        public static string SendAreaWrong = "发件区域填写不正确，请重新填写";
        /// <summary>
        /// 收件区域填写错误消息
        /// </summary>
        public static string ReceiveAreaWrong = "收件区域填写不正确，请重新填写";
        /// <summary>
        /// 淘宝默认物品类型
        /// </summary>
        public static string TaoBaoGoodsType = "淘宝物品";
        /// <summary>
        /// 包消息提示，不用输入运单号
        /// </summary>
        public static string BagBill = "包号无需录单";
        /// <summary>
        /// 该单号已签收消息提示，无法录单
        /// </summary>
        public static string ExsitSignBill = "该运单已被签收，无法录单";
        /// <summary>
        /// 该单号在本地已存在
        /// </summary>
        public static string ExsitBill = "本地存在此运单，请勿重复录单";
        /// <summary>
        /// 该运单在服务已经存在
        /// </summary>
        public static string ExsitServerBill = "服务器已经存在此运单号码，请勿重复提交";
        /// <summary>
        /// 录入错误，因为有些必录项目不存在
        /// </summary>
        public static string InputError = "黄色文本框必填";
        /// <summary>
        /// 是到付款运单
        /// </summary>
        public static string IsToPayMentBill = "该单号是到付款单号";
        /// <summary>
        /// 接取备注时回车立刻保存提示
        /// </summary>
        public static string RemarkTip = "回车保存到本地";
        /// <summary>
        /// 电子面单货款代收最小金额限制
        /// </summary>
        public static int MinElectricBillGoodsPayment = 1;
        /// <summary>
        /// 电子面单货款代收金额限制
        /// </summary>
        public static int MaxElectricBillGoodsPayment = 10000;
    }
}
