using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Utilities;
using DotNet.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace DRARELOR.WayBill.Utilities
{
    /// <summary>
    /// 下载模板帮助类
    /// </summary>
    public class DownloadTemplateDocx
    {
        /// <summary>
        /// 下载Word模板
        /// </summary>
        /// <param name="tempName">模板名称</param>
        public static void DownloadExcelTemplate(string tempName)
        {
            // Any failure while copying or starting the document is shown as a message instead of
            // being thrown.
            try
            {
                // 获取模板路径
                string defaultTempPath = Application.StartupPath + "\\template\\" + tempName + ".docx";
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                string savePath = "";
                folderBrowserDialog.Description = "选择保存模板的目录";
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    // A missing template is silent: savePath stays empty and the method returns at
                    // the next check.
                    if (folderBrowserDialog.SelectedPath != "" && File.Exists(defaultTempPath))
                    {
                        savePath = folderBrowserDialog.SelectedPath;
                        // This avoids a doubled separator when the chosen path already ends with
                        // "\\", as a drive root such as "C:\\" does.
                        if (savePath.LastIndexOf("\\") != savePath.Length - 1)
                        {
                            savePath = folderBrowserDialog.SelectedPath + "\\" + tempName + ".docx";
                        }
                        else
                        {
                            savePath = folderBrowserDialog.SelectedPath + tempName + ".docx";
                        }
                        // An existing file is never overwritten. It is opened instead, if the user
                        // confirms with OK.
                        if (File.Exists(savePath))
                        {
                            if (MessageBox.Show(folderBrowserDialog.SelectedPath + "  已经存在文件，是否打开" + tempName + ".docx", "提示", MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                Process.Start(savePath);
                            }
                            return;
                        }
                        File.Copy(defaultTempPath, savePath);
                    }
                    // Reached when the dialog gave no usable path or the template was missing, so
                    // nothing was copied.
                    if (savePath == "")
                    {
                        return;
                    }
                    if (MessageBox.Show("使用文档下载成功,是否打开？ ", AppMessage.MSG0000, MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Process.Start(savePath);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
