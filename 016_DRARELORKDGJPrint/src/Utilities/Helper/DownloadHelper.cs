/*
 * Copies a print template (.grf) from the template folder beside the executable into a folder the
 * user picks, and reports the result in message boxes. A cancelled dialog, an empty selection or a
 * missing source template ends the method without any message. Any exception is logged and its
 * message shown, so nothing propagates to the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    public class DownloadHelper
    {
        /// <summary>
        /// 下载模板保存在本地
        /// </summary>
        /// <param name="tempName"></param>
        public static void DownloadPrintTemplate(string tempName)
        {
            try
            {
                string grfPath = Application.StartupPath + "\\template\\" + tempName + ".grf";
                // The using statement's body is the whole if block, so the dialog is disposed only
                // after the copy and the messages finish.
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog { Description = @"选择保存模板的目录" })
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string selectFilePath = folderBrowserDialog.SelectedPath;

                    bool isCopyPath = selectFilePath != "";
                    if (isCopyPath)
                    {
                        bool isTemplateExists = File.Exists(grfPath);
                        if (!isTemplateExists)
                        {
                            return;
                        }
                        // A drive root such as C:\ already ends in a backslash and gets the file
                        // name appended directly, giving C:\name.grf. D:\Temp gets a separator
                        // inserted first, giving D:\Temp\name.grf.
                        bool isDevicePath = selectFilePath.LastIndexOf("\\", StringComparison.Ordinal) == (selectFilePath.Length - 1);
                        if (isDevicePath)
                        {
                            selectFilePath = selectFilePath + tempName + ".grf";
                        }
                        else
                        {
                            selectFilePath = folderBrowserDialog.SelectedPath + "\\" + tempName + ".grf";
                        }
                        bool isExistsBefore = File.Exists(selectFilePath);
                        if (isExistsBefore)
                        {
                            MessageBox.Show(@"文件已经存在，是否覆盖", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        // The copy runs without the overwrite flag and is reached only when the
                        // target file does not exist yet.
                        File.Copy(grfPath, selectFilePath);
                        MessageBox.Show(@"下载成功", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Copy failures such as access denied or an invalid path end up here.
                LogUtil.WriteException(ex);
                MessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
