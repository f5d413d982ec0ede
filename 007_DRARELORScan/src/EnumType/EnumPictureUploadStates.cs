/*
 * Maps byte upload-state codes to Chinese display texts and back again. The nine constants leave
 * gaps at 2 and 6. The display strings in the two methods must match character for character,
 * because the reverse lookup is an exact string switch.
 */
namespace DRARELOR.Scan.EnumType
{
    public class EnumPictureUploadStates
    {
        public const byte WaitUpload = 0;
        public const byte ZeroSize = 1;
        public const byte CheckFailed = 3;
        public const byte NoPicture = 4;
        public const byte PictureFailed = 5;
        public const byte PictureSizeError = 7;
        public const byte AutoThumbnail = 8;
        public const byte NeedHelp = 9;
        public const byte BillCodeError = 10;

        /// <summary>
        /// A null code, or any code with no constant such as 2 or 6, falls through to 未知.
        /// </summary>
        public static string PictureUpload_StatesShow(byte? type)
        {
            switch (type)
            {
                case WaitUpload:
                    return "待上传";

                case ZeroSize:
                    return "图片大小不可为0";

                case CheckFailed:
                    return "运单记录检查失败";

                case NoPicture:
                    return "图片不存在";

                case PictureFailed:
                    return "录单图片上传失败";

                case PictureSizeError:
                    return "图片超出100KB";

                case AutoThumbnail:
                    return "图片超出100KB，自动压缩";

                case NeedHelp:
                    return "系统异常，请联系客服处理";
                case BillCodeError:
                    return "警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：000 - 00000000 - 0000";
            }
            return "未知";
        }

        /// <summary>
        /// The return type is byte?, but the result is never null: any text not listed, including
        /// null and 未知, gives 0, which is WaitUpload. So PictureUpload_StatesShow(6) gives 未知, and
        /// passing that text back here gives 0, not 6.
        /// </summary>
        public static byte? PictureUpload_StatesByShow(string content)
        {
            byte type = 0;
            switch (content)
            {
                case "待上传":
                    type = WaitUpload;
                    break;
                case "图片大小不可为0":
                    type = ZeroSize;
                    break;
                case "运单记录检查失败":
                    type = CheckFailed;
                    break;
                case "图片不存在":
                    type = NoPicture;
                    break;
                case "录单图片上传失败":
                    type = PictureFailed;
                    break;
                case "图片超出100KB":
                    type = PictureSizeError;
                    break;
                case "图片超出100KB，自动压缩":
                    type = AutoThumbnail;
                    break;
                case "系统异常，请联系客服处理":
                    type = NeedHelp;
                    break;
                case "警告：非法单号，请至“违规处罚”举报，有奖励！咨询电话：000 - 00000000 - 0000":
                    type = BillCodeError;
                    break;
            }
            return type;
        }
    }
}
