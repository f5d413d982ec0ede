using System;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// 常用配置节点静态类
    /// </summary>
    public class ConfigHelper
    {
        #region 自定义报表UI主键Key值

        /// <summary>
        /// 自定义报表UI主键Key值
        /// </summary>
        public static readonly string GridReportKey = "YOUR_GRID_REPORT_KEY";

        #endregion

        #region 保存运单跟打印失败的默认路径：文档/ZTOKHPrint/当前系统日期
        /// <summary>
        /// 保存运单跟打印失败的默认路径：文档/ZTOKHPrint/当前系统日期
        /// </summary>
        public static readonly string SaveFilePath =
            Environment.GetFolderPath(Environment.SpecialFolder.Personal) +
            "\\ZTOKHPrint\\" +
            DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat);
        #endregion

        #region 本地数据库备份文件夹
        /// <summary>
        /// 本地数据库备份文件夹
        /// </summary>
        public static readonly string BackUpDataBaseFolder = @"\BackupDataBase\";
        #endregion

        #region 本地数据库恢复文件夹
        /// <summary>
        /// 本地数据库恢复文件夹
        /// </summary>
        public static readonly string RestoreDataBaseFolder = @"\RestoreDataBase\";
        #endregion

        #region Apikey

        /// <summary>
        /// Apikey
        /// </summary>
        public static string ApiKey = @"YOUR_BAIDU_MAP_API_KEY";

        #endregion

        #region URl
        /// <summary>
        /// URl
        /// </summary>
        public static readonly string Url = @"http://api.map.baidu.com/geocoder/v2/";
        #endregion
    }
}
