using System.Drawing;

namespace DRARELOR.Scan.ClientData.Properties
{
    /// <summary>
    /// 界面图片资源。原图没有随代码提供：每个都是空白占位图，展开导航栏的 expand_right 是画出的 “>>”。
    /// </summary>
    public static class Resources
    {
        private static Bitmap Blank() => new Bitmap(16, 16);

        public static Bitmap DRARELORLogo => Blank();

        public static Bitmap SnowyRec => Blank();

        public static Bitmap _return => Blank();

        public static Bitmap backflow => Blank();

        public static Bitmap baoheContact => Blank();

        public static Bitmap baohe_split_flow => Blank();

        public static Bitmap come => Blank();

        public static Bitmap dispatch => Blank();

        public static Bitmap expand_right
        {
            get
            {
                var b = new Bitmap(32, 32);
                using (var g = Graphics.FromImage(b))
                using (var pen = new Pen(Color.White, 3))
                    foreach (var x in new[] { 8, 16 }) g.DrawLines(pen, new[] { new Point(x, 8), new Point(x + 8, 16), new Point(x, 24) });
                return b;
            }
        }

        public static Bitmap image_close => Blank();

        public static Bitmap image_max => Blank();

        public static Bitmap image_min => Blank();

        public static Bitmap image_restore => Blank();

        public static Bitmap import => Blank();

        public static Bitmap more => Blank();

        public static Bitmap receive => Blank();

        public static Bitmap search => Blank();

        public static Bitmap setting => Blank();

        public static Bitmap setting01 => Blank();

        public static Bitmap sorting => Blank();

        public static Bitmap truck_snowflake => Blank();

        public static Bitmap valid => Blank();

        public static Bitmap 修改密码 => Blank();
    }
}
