namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 表格控件的中文界面文字。Stand-in grid (stubs/DevExpress) shows no built-in texts to translate, so this sets nothing.
    /// </summary>
    public static class BuilderGridLocalizer
    {
        public static void SetGridLocalizer()
        {
        }
    }
}
