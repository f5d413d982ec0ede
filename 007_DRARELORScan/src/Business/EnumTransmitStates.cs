/*
 * Names the six device transmission results as byte codes 0 to 5 and converts between a code and
 * its message text in both directions, with both switches built on the same constants so a defined
 * code survives a round trip.
 */
namespace DRARELOR.Scan.Business
{
    /**********************************************
     * * 设备传输状态
     * ************************************************/
    public class EnumTransmitStates
    {
        /// <summary>
        /// Success takes 0, the same value TransmitStatesByShow returns when no message matches, so
        /// an unrecognised message reads back as Success.
        /// </summary>
        public const byte Success = 0;      // 读取数据成功。
        public const byte AddIdError = 1;    // 加入ID号错误。
        public const byte OpenError = 2;    //  打开通讯口错误。
        public const byte UploadError = 3;   //  数据上传错误。
        public const byte TransmitError = 4; //  传输错误：请检查连线、通迅座和终端是否正常
        public const byte CloseError = 5;    //  关闭通讯口错误。	

        /// <summary>
        /// 获取文本内容
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string TransmitStatesShow(byte? type)
        {
            // Null or a byte above 5 matches no case and yields "未知"; TransmitStatesShow(2)
            // returns "打开通讯口错误。".
            switch (type)
            {
                case Success :
                    {
                        return "读取数据成功。";
                    }
                case AddIdError:
                    {
                        return "加入ID号错误。";
                    }
                case OpenError:
                    {
                        return "打开通讯口错误。";
                    }
                case UploadError:
                    {
                        return "数据上传错误。";
                    }
                case TransmitError:
                    {
                        return "传输错误：请检查连线、通迅座和终端是否正常。";
                    }
                case CloseError:
                    {
                        return "关闭通讯口错误。";
                    }
            }
            return "未知";
        }

        /// <summary>
        /// 根据文本内容获取对应值
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static byte? TransmitStatesByShow(string content)
        {
            byte b = 0;
            // Each label includes its trailing full-width full stop, and matching is exact, so
            // text without the "。" is not recognised.
            switch (content)
            {
                case "读取数据成功。":
                    {
                        b = Success;
                        break;
                    }
                case "加入ID号错误。":
                    {
                        b = AddIdError;
                        break;
                    }
                case "打开通讯口错误。":
                    {
                        b = OpenError;
                        break;
                    }
                case "数据上传错误。":
                    {
                        b = UploadError;
                        break;
                    }
                // This label has a final "。" that the constant's own comment lacks, so only the
                // exact text TransmitStatesShow produces maps back to 4.
                case "传输错误：请检查连线、通迅座和终端是否正常。":
                    {
                        b = TransmitError;
                        break;
                    }
                case "关闭通讯口错误。":
                    {
                        b = CloseError;
                        break;
                    }
            }
            return b;
        }
    }
}
