/*
 * Copies a template file from the template folder under the application's startup path into a
 * folder the user picks, then offers to open the copy. The two methods share one flow and differ
 * only in file extension, .pdf or .docx, and in dialog text. The flow is: pick a folder, build the
 * target path, open an existing copy instead of overwriting it, copy the file, then ask. Errors
 * are shown in a message box and are not thrown.
 */
using DotNet.Utilities;
using System;
using System.Windows.Forms;

namespace DRARELOR.Scan.Utilities
{
    public class DownloadTemplateDocx
    {
        /// <summary>
        ///  下载excel模板
        /// </summary>
        /// <param name="tempName"></param>
        public static void DownloadExcelTemplate(string tempName)
        {
            try
            {
                // The source is tempName plus ".pdf", so "Guide" gives
                // <startup>\template\Guide.pdf.
                string mFile = Application.StartupPath + @"\template\" + tempName + @".pdf";

                //判断源文件存在不存在
                FolderBrowserDialog mFolder = new FolderBrowserDialog();


                string mSavePath = "";

                mFolder.Description = "选择保存的目录";

                if (mFolder.ShowDialog() == DialogResult.OK)
                {
                    // An empty selection or a missing source file leaves mSavePath empty, and the
                    // method then returns quietly below without any message.
                    if (mFolder.SelectedPath != "")
                        if (System.IO.File.Exists(mFile))
                        {
                            mSavePath = mFolder.SelectedPath;

                            // A selected path that ends in a backslash, such as a drive root, gets
                            // no second one; otherwise one is inserted before the file name.
                            if (mSavePath.LastIndexOf("\\") == mSavePath.Length - 1)
                                mSavePath = mFolder.SelectedPath + tempName + ".pdf";
                            else
                                mSavePath = mFolder.SelectedPath + "\\" + tempName + ".pdf";

                            //如果该路径下已经有此文件,提示是否打开
                            if (System.IO.File.Exists(mSavePath))
                            {
                                // An existing file is never overwritten: this OK-only box is a
                                // notice, and the existing file opens whatever the user clicks.
                                MessageBox.Show(mFolder.SelectedPath + "  已经存在文件，是否打开" + tempName + ".pdf", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Process.Start with a file path opens the file in the program
                                // associated with its extension.
                                System.Diagnostics.Process.Start(mSavePath);
                                return;
                            }

                            // File.Copy does not overwrite; an IO or access error here reaches the
                            // catch and is shown to the user.
                            System.IO.File.Copy(mFile, mSavePath);
                        }
                    if (mSavePath == "")
                        return;

                    // Only OK opens the new copy; Cancel leaves it saved.
                    if (MessageBox.Show("使用文档下载成功,是否打开？ ", AppMessage.MSG0000,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(mSavePath);
                    }
                }
                else
                {
                    return;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 下载Word模板
        /// </summary>
        /// <param name="tempName"></param>
        public static void DownloadDocxTemplate(string tempName)
        {
            try
            {
                // Same steps as DownloadExcelTemplate, with a .docx source and target.
                string mFile = Application.StartupPath + @"\template\" + tempName + @".docx";

                //判断源文件存在不存在
                FolderBrowserDialog mFolder = new FolderBrowserDialog();


                string mSavePath = "";

                mFolder.Description = "选择保存模板的目录";

                if (mFolder.ShowDialog() == DialogResult.OK)
                {
                    if (mFolder.SelectedPath != "")
                        if (System.IO.File.Exists(mFile))
                        {
                            mSavePath = mFolder.SelectedPath;

                            if (mSavePath.LastIndexOf("\\") == mSavePath.Length - 1)
                                mSavePath = mFolder.SelectedPath + tempName + ".docx";
                            else
                                mSavePath = mFolder.SelectedPath + "\\" + tempName + ".docx";

                            //如果该路径下已经有此文件,提示是否打开
                            if (System.IO.File.Exists(mSavePath))
                            {
                                MessageBox.Show(mFolder.SelectedPath + "  已经存在文件，是否打开" + tempName + ".docx", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                System.Diagnostics.Process.Start(mSavePath);
                                return;
                            }

                            System.IO.File.Copy(mFile, mSavePath);
                        }
                    if (mSavePath == "")
                        return;

                    if (MessageBox.Show("使用文档下载成功,是否打开？ ", AppMessage.MSG0000,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        System.Diagnostics.Process.Start(mSavePath);
                    }
                }
                else
                {
                    return;

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
