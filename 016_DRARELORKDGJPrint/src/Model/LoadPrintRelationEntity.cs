namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 订单详情(OrderDetail)保存前的检查用到的比较，written from its callers (no file of the program holds the class):
    /// 订单的一个状态值是否就是给的代码
    /// </summary>
    public static class LoadPrintRelationEntity
    {
        public static bool GetValueOfEncryptionInfo(string value, string code)
        {
            return value == code;
        }
    }
}
