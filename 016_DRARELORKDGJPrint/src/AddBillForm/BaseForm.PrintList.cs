using System;
using System.IO;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 打印列表窗体共用的菜单处理(列表窗体的右键菜单"打开面单文件夹"调用)。
    /// </summary>
    public partial class BaseForm
    {
        /// <summary>
        /// 打开保存运单跟打印失败文件的文件夹(没有则先建立)
        /// </summary>
        public virtual void TspOpenElecFolderClick(object sender, EventArgs e)
        {
            if (!Directory.Exists(ConfigHelper.SaveFilePath))
            {
                Directory.CreateDirectory(ConfigHelper.SaveFilePath);
            }
            System.Diagnostics.Process.Start(ConfigHelper.SaveFilePath);
        }
    }
}
