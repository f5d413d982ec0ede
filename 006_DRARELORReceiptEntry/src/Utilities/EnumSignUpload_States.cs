/*
 * Byte status codes for sign record uploads, with lookups in both directions between each code and
 * its Chinese display text. The reverse lookup only recognises the exact strings the forward
 * lookup returns, so any text change has to be made in both switches. Codes 6 to 8 mean different
 * things from the same numbers in EnumPictureUpload_States.
 */
namespace DRARELOR.ReceiptEntry.Utilities
{
    public class EnumSignUpload_States
    {
        public const byte WaitUpload = 0;

        public const byte SignExist = 1;

        public const byte NeedDispatchScan = 2;

        public const byte CheckFailed = 3;

        public const byte NoSignMan = 4;

        /// <summary>
        /// 已上传：DRARELOR_SIGNManager.UpdateLocalSignsState 在上传成功后写入的状态
        /// </summary>
        public const byte Uploaded = 5;

        public const byte BillCodeError = 6;

        public const byte BillCodeReturn = 7;

        public const byte NoPicture = 8;

        public const byte NeedHelp = 9;

        /// <summary>
        /// 签收验证及上传的结果（按上面的状态码显示）
        /// </summary>
        public enum SignUpload_States : byte
        {
            /// <summary>
            /// Members alias the constants above, so casting one to byte gives a code that
            /// SignUpload_StatesShow can display: ValUnknown is 3, Fail is 8 and Error is 9.
            /// </summary>
            ValUnknown = CheckFailed,
            ValSucess = SignExist,
            ValFail = SignExist,
            Fail = NoPicture,
            Error = NeedHelp
        }

        /// <summary>
        /// Null and any value outside 0 to 9 fall through to "未知".
        /// </summary>
        public static string SignUpload_StatesShow(byte? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case EnumSignUpload_States.WaitUpload:
                        return "待上传";
                    case EnumSignUpload_States.SignExist:
                        return "签收记录已存在";
                    case EnumSignUpload_States.NeedDispatchScan:
                        return "需要先派件扫描";
                    case EnumSignUpload_States.CheckFailed:
                        return "签收检查失败";
                    case EnumSignUpload_States.NoSignMan:
                        return "待填写签收人";
                    case EnumSignUpload_States.Uploaded:
                        return "已上传";
                    case EnumSignUpload_States.BillCodeError:
                        return "警告：非法单号，请举报至010-55501234，有奖励，不举报会被处罚哦！";
                    case EnumSignUpload_States.BillCodeReturn:
                        return "此单号是拦截件单号！";
                    case EnumSignUpload_States.NoPicture:
                        return "图片不存在";
                    case EnumSignUpload_States.NeedHelp:
                        return "系统异常，请联系客服处理";
                    default:
                        break;
                }
            }
            return "未知";
        }



        /// <summary>
        /// Matching is exact and case-sensitive; for example, "待填写签收人" gives NoSignMan, which is 4.
        /// </summary>
        public static byte? SignUpload_StatesByShow(string content)
        {
            // Unmatched text leaves this at 0, the WaitUpload code, so unknown text reads back as
            // waiting for upload and null is never returned.
            byte? type = 0;
            switch (content)
            {
                case "待上传":
                    type = EnumSignUpload_States.WaitUpload;
                    break;
                case "签收记录已存在":
                    type = EnumSignUpload_States.SignExist;
                    break;
                case "需要先派件扫描":
                    type = EnumSignUpload_States.NeedDispatchScan;
                    break;
                case "签收检查失败":
                    type = EnumSignUpload_States.CheckFailed;
                    break;
                case "待填写签收人":
                    type = EnumSignUpload_States.NoSignMan;
                    break;
                case "已上传":
                    type = EnumSignUpload_States.Uploaded;
                    break;
                case "警告：非法单号，请举报至010-55501234，有奖励，不举报会被处罚哦！":
                    type = EnumSignUpload_States.BillCodeError;
                    break;
                case "此单号是拦截件单号！":
                    type = EnumSignUpload_States.BillCodeReturn;
                    break;
                case "图片不存在":
                    type = EnumSignUpload_States.NoPicture;
                    break;
                case "系统异常，请联系客服处理":
                    type = EnumSignUpload_States.NeedHelp;
                    break;
                default:
                    break;
            }
            return type;
        }
    }
}
