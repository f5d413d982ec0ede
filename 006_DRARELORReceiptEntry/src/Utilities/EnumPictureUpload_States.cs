/*
 * Byte status codes for picture-based sign uploads, with a pair of lookups that turn a code into
 * its Chinese display text and that text back into the code. The two switches must list the same
 * strings, because the reverse lookup matches the exact text that the forward one returns. Codes 0
 * to 3 and 9 match EnumSignUpload_States, but the others differ (NoPicture is 4 here and 8 there),
 * so a stored code only has meaning together with the class that wrote it.
 */
namespace DRARELOR.ReceiptEntry.Utilities
{
    public class EnumPictureUpload_States
    {
        public const byte WaitUpload = 0;

        public const byte SignExist = 1;

        public const byte NeedDispatchScan = 2;

        public const byte CheckFailed = 3;

        public const byte NoPicture = 4;

        public const byte PictureFailed = 5;

        public const byte DataFailed = 6;

        public const byte PictureSizeError = 7;

        public const byte AutoThumbnail = 8;

        public const byte NeedHelp = 9;

        public const byte BillCodeError = 10;

        public const byte BillCodeReturn = 11;

        /// <summary>
        /// 上传失败的原因（按上面的状态码显示）
        /// </summary>
        public enum PictureUpload_States : byte
        {
            /// <summary>
            /// Each member takes its value from a constant above, so casting it to byte gives a
            /// code that PictureUpload_StatesShow understands. For example, PictureToLarge is 7 and
            /// shows the over-100KB text.
            /// </summary>
            Error = NeedHelp,
            PostFail = PictureFailed,
            PictureNotExists = NoPicture,
            PictureToLarge = PictureSizeError
        }


        /// <summary>
        /// Null and any byte outside 0 to 11 both give "未知", so the caller cannot tell a missing
        /// status from an unmapped one.
        /// </summary>
        public static string PictureUpload_StatesShow(byte? type)
        {
            if (type != null)
            {
                switch (type)
                {
                    case EnumPictureUpload_States.WaitUpload:
                        return "待上传";
                    case EnumPictureUpload_States.SignExist:
                        return "签收记录已存在";
                    case EnumPictureUpload_States.NeedDispatchScan:
                        return "需要先派件扫描";
                    case EnumPictureUpload_States.CheckFailed:
                        return "签收检查失败";
                    case EnumPictureUpload_States.NoPicture:
                        return "图片不存在";
                    case EnumPictureUpload_States.PictureFailed:
                        return "签收图片上传失败";
                    case EnumPictureUpload_States.DataFailed:
                        return "签收数据上传失败";
                    case EnumPictureUpload_States.PictureSizeError:
                        return "图片超出100KB";
                    case EnumPictureUpload_States.AutoThumbnail:
                        return "图片超出100KB，自动压缩";
                    case EnumPictureUpload_States.NeedHelp:
                        return "系统异常，请联系客服处理";
                    case EnumPictureUpload_States.BillCodeError:
                        return "警告：非法单号，请举报至010-55501234，有奖励，不举报会被处罚哦！";
                    case EnumPictureUpload_States.BillCodeReturn:
                        return "此单号是拦截件单号！";
                    default:
                        break;
                }
            }
            return "未知";
        }

        /// <summary>
        /// The text is matched exactly and case-sensitively against the strings that
        /// PictureUpload_StatesShow returns. For example, "图片超出100KB" gives 7, while the longer
        /// auto-compress text gives 8.
        /// </summary>
        public static byte? PictureUpload_StatesByShow(string content)
        {
            // Unmatched text keeps this starting 0, which is WaitUpload, so unknown text reads
            // back as "待上传" and null is never returned.
            byte? type = 0;
            switch (content)
            {
                case "待上传":
                    type = EnumPictureUpload_States.WaitUpload;
                    break;
                case "签收记录已存在":
                    type = EnumPictureUpload_States.SignExist;
                    break;
                case "需要先派件扫描":
                    type = EnumPictureUpload_States.NeedDispatchScan;
                    break;
                case "签收检查失败":
                    type = EnumPictureUpload_States.CheckFailed;
                    break;
                case "图片不存在":
                    type = EnumPictureUpload_States.NoPicture;
                    break;
                case "签收图片上传失败":
                    type = EnumPictureUpload_States.PictureFailed;
                    break;
                case "签收数据上传失败":
                    type = EnumPictureUpload_States.DataFailed;
                    break;
                case "图片超出100KB":
                    type = EnumPictureUpload_States.PictureSizeError;
                    break;
                case "图片超出100KB，自动压缩":
                    type = EnumPictureUpload_States.AutoThumbnail;
                    break;
                case "系统异常，请联系客服处理":
                    type = EnumPictureUpload_States.NeedHelp;
                    break;
                case "警告：非法单号，请举报至010-55501234，有奖励，不举报会被处罚哦！":
                    type = EnumPictureUpload_States.BillCodeError;
                    break;
                case "此单号是拦截件单号！":
                    type = EnumPictureUpload_States.BillCodeReturn;
                    break;
                default:
                    break;
            }
            return type;
        }
    }
}
