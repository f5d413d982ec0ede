/*
 * Defines byte codes for picture upload states and converts between each code and its Chinese
 * display text. PictureUpload_StatesShow turns a code into text, and PictureUpload_StatesByShow
 * turns the same text back into the code. A round trip only works while both switches use exactly
 * the same strings.
 */
namespace DRARELOR.WayBill.EnumType
{
    /// <summary>
    ///上传状态
    /// </summary>
    public class EnumPictureUploadStates
    {
        /// <summary>
        /// 待上传
        /// </summary>
        public const byte WaitUpload = 0;
        /// <summary>
        /// 图片大小不可为0
        /// </summary>
        public const byte ZeroSize = 1;
        /// <summary>
        /// 运单记录检查失败
        /// </summary>
        public const byte CheckFailed = 3;
        /// <summary>
        /// 图片不存在
        /// </summary>
        public const byte NoPicture = 4;
        /// <summary>
        /// 录单图片上传失败
        /// </summary>
        public const byte PictureFailed = 5;
        /// <summary>
        /// 图片超出100KB
        /// </summary>
        public const byte PictureSizeError = 7;
        /// <summary>
        /// 图片超出100KB，自动压缩
        /// </summary>
        public const byte AutoThumbnail = 8;
        /// <summary>
        /// 系统异常，请联系客服处理
        /// </summary>
        public const byte NeedHelp = 9;
        /// <summary>
        /// 非法单号
        /// </summary>
        public const byte BillCodeError = 10;


        /// <summary>
        /// 图片大小、上传状态名称显示
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns></returns>
        public static string PictureUpload_StatesShow(byte? type)
        {
            // A null type matches no case and falls to the default, as do the unassigned values 2
            // and 6 and anything above 10; all of these give "未知".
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
                    // This text must match the BillCodeError case in PictureUpload_StatesByShow
                    // character for character, or the reverse lookup falls through to its default.
                    return "警告：非法单号，请举报至021-12345678，有奖励，不举报会被处罚哦！";  
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 根据显示名称获取上传状态
        /// </summary>
        /// <param name="content">显示名称</param>
        /// <returns></returns>
        public static byte? PictureUpload_StatesByShow(string content)
        {
            // Because index starts at WaitUpload, any text that matches no case, including null
            // and "未知", returns 0 and so reads as waiting to upload.
            byte index = WaitUpload;
       
              // The switch compares whole strings exactly, so text with extra spaces or any other
              // difference ends up in the default branch.
              switch (content)
            {
                case "待上传":
                    index = WaitUpload;
                    break;
                case "图片大小不可为0":
                    index = ZeroSize;
                    break;
                case "运单记录检查失败":
                    index = CheckFailed;
                    break;
                case "图片不存在":
                    index = NoPicture;
                    break;
                case "录单图片上传失败":
                    index = PictureFailed;
                    break;
                case "图片超出100KB":
                    index = PictureSizeError;
                    break;
                case "图片超出100KB，自动压缩":
                    index = AutoThumbnail;
                    break;
                case "系统异常，请联系客服处理":
                    index = NeedHelp;
                    break;
                case "警告：非法单号，请举报至021-12345678，有奖励，不举报会被处罚哦！":
                    index = BillCodeError;
                    break;
                    default :
                    break ;
            }
       


                // The return type is byte?, but index is a plain byte, so the result is never
                // null.
                return index;
        }
    }
}
