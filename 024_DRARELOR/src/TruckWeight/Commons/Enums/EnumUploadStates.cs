namespace DRARELOR.TruckWeight
{
    /// <summary>
    /// 上传状态（DATA_STATE_CODE）
    /// </summary>
    public enum DataStates : byte
    {
        /// <summary>
        /// 未上传
        /// </summary>
        NoUpload = 0,
        /// <summary>
        /// 已上传
        /// </summary>
        Uploaded = 1
    }

    /// <summary>
    /// 上传状态的显示文字（DATA_STATE）
    /// </summary>
    public class EnumUploadStates
    {
        public static string UploadStatesShow(byte? state)
        {
            switch (state)
            {
                case 0:
                    return "未上传";
                case 1:
                    return "已上传";
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// 班车查询范围（FrmTruck 的查询范围下拉框）
    /// </summary>
    public class EnumSearchScop
    {
        public static string SearchScopShow(byte? scop)
        {
            switch (scop)
            {
                case 1:
                    return "全部";
                case 2:
                    return "快速查询码";
                case 3:
                    return "班车牌号";
                case 4:
                    return "所属站点";
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// 图片上传状态
    /// </summary>
    public class EnumPictureUploadStates
    {
        /// <summary>
        /// 图片不存在
        /// </summary>
        public const byte PictureUpload_NotFind = 4;
        /// <summary>
        /// 网络异常
        /// </summary>
        public const byte PictureUpload_Web_Net = 6;

        public static string PictureUpload_StatesShow(byte? state)
        {
            switch (state)
            {
                case PictureUpload_NotFind:
                    return "图片不存在";
                case PictureUpload_Web_Net:
                    return "网络异常";
                default:
                    return string.Empty;
            }
        }
    }
}
