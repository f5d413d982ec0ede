using System;

namespace DRARELOR.Scan.ClientData.Models
{
    /// <summary>
    /// 扫描界面 特性
    /// </summary>
    public class MenuAttribute : Attribute
    {
        /// <summary>
        /// 窗体名称
        /// </summary>
        private string _frmName;
        /// <summary>
        /// 窗体标题
        /// </summary>
        private string _frmTitle;
        /// <summary>
        /// 特性值
        /// </summary>
        private string _frmFeature;

        /// <summary>
        /// 窗体名称
        /// </summary>
        public string FrmName { get => _frmName; set => _frmName = value; }
        /// <summary>
        /// 窗体标题
        /// </summary>
        public string FrmTitle { get => _frmTitle; set => _frmTitle = value; }
        /// <summary>
        /// 特性值
        /// </summary>
        public string FrmFeature { get => _frmFeature; set => _frmFeature = value; }

        /// <summary>
        /// Parameterless form lets FrmName, FrmTitle and FrmFeature be given as named arguments,
        /// leaving any not given as null.
        /// </summary>
        public MenuAttribute()
        { }
        /// <summary>
        /// Arguments are taken in the order name, title, feature; swapping two strings still
        /// compiles but mislabels the screen.
        /// </summary>
        public MenuAttribute(string frmName, string frmTitle, string frmFeature)
        {
            // Assigns through the properties, so each value lands in its matching backing field.
            this.FrmName = frmName;
            this.FrmTitle = frmTitle;
            this.FrmFeature = frmFeature;
        }

    }
}
