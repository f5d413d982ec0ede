namespace DRARELOR.WayBill.Properties
{
    internal partial class Resources
    {
        // Images the forms name that the generated class above lacks (blank placeholders in Resources.resources).

        internal static System.Drawing.Bitmap download
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("download", Culture); }
        }

        internal static System.Drawing.Bitmap excel_2013_01
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("excel_2013_01", Culture); }
        }

        internal static System.Drawing.Bitmap excel_2013_021
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("excel_2013_021", Culture); }
        }

        internal static System.Drawing.Bitmap save
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save", Culture); }
        }
    }
}
