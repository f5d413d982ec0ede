/*
 * Copies a Word template from the "template" folder beside the executable into a folder the user
 * picks, then offers to open it. If a file with that name already exists, nothing is copied and
 * the existing file is opened. Any exception is shown in a message box instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Utilities
{
    public class DownloadTemplateDocx
    {
         /// <summary>
         /// 下载文档模板
         /// </summary>
        public static void DownloadExcelTemplate(string tempName)
        {
            try
            {
                // The template name has no extension; ".docx" is added here and again for the
                // target path.
                var startupPath = Application.StartupPath + "\\template\\" + tempName + ".docx";
                string path = "";
                var folderBrowserDialog = new FolderBrowserDialog
                {
                    Description = "选择保存模板的目录"
                };

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // If the user picks nothing or the bundled template is missing, the method
                    // returns without any message.
                    if (folderBrowserDialog.SelectedPath != "" && File.Exists(startupPath))
                    {
                        path = folderBrowserDialog.SelectedPath;
                        // A root selection such as "C:\" already ends in a backslash, so no second
                        // separator is added.
                        if (path.LastIndexOf(@"\") != path.Length - 1)
                        {
                            path = path + @"\" + tempName + ".docx";
                        }
                        else
                        {
                            path = path + tempName + ".docx";
                        }
                        if (File.Exists(path))
                        {
                            // The existing file is opened only if the user confirms with OK.
                            if (MessageBox.Show(folderBrowserDialog.SelectedPath + @"  已经存在文件，是否打开" + tempName + ".docx", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                            {
                                Process.Start(path);
                            }
                        }
                        else
                        {
                            // The earlier existence check means File.Copy never hits its
                            // no-overwrite error for an existing target here.
                            File.Copy(startupPath, path);
                            if (MessageBox.Show("使用文档下载成功,是否打开？ ", AppMessage.MSG0000, MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question) == DialogResult.OK)
                            {
                                Process.Start(path);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Copy failures and errors from starting the .docx handler both end up here.
                MessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
