namespace DRARELOR.Scan.Data{
    /// <summary>
    /// 基础数据类目枚举
    /// </summary>
    public enum BasicCategoryEnum{
                /// <summary>
                /// 全部
                /// </summary>
         全部 = 0,
                /// <summary>
                /// 班次
                /// </summary>
         班次 = 1,
                /// <summary>
                /// 货物
                /// </summary>
         货物 = 2,
    }
}
