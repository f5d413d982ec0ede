/*
 * Static helpers that show DevExpress message boxes and a DevExpress wait form. Each message
 * method passes its button and icon set to ShowMessage, which first closes any open splash form so
 * the dialog is not left behind it. StopLoading is the one close path for forms opened by either
 * loading method.
 */
using DotNet.Utilities;
using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraEditors;
using System.Security.Cryptography;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJUtil;
namespace DRARELOR.KDGJPrint
{
  public class LoadingUtil
{
  public static System.Windows.Forms.DialogResult ShowInformationMessage(string statusMessage, string appMessage)
  {
   DialogResult result = ShowMessage(statusMessage, appMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
   return result;
  }

  /// <summary>
  /// 弹出错误信息
  /// </summary>
  /// <param name="statusMessage">错误码</param>
  /// <param name="appMessage">系统信息</param>
  public static System.Windows.Forms.DialogResult ShowStopMessage(string statusMessage, string appMessage)
  {
   DialogResult result = ShowMessage(statusMessage, appMessage, MessageBoxButtons.OK, MessageBoxIcon.Stop);
   return result;
  }

  /// <summary>
  /// 弹出询问信息
  /// </summary>
  /// <param name="statusMessage">错误码</param>
  /// <param name="appMessage">系统信息</param>
  public static System.Windows.Forms.DialogResult ShowQuestionMessage(string statusMessage, string appMessage)
  {
   // Callers compare the returned value with DialogResult.Yes to learn the user's choice.
   DialogResult result = ShowMessage(statusMessage, appMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
   return result;
  }
  static System.Windows.Forms.DialogResult ShowMessage(object statusMessage, object appMessage, MessageBoxButtons mbb, MessageBoxIcon mbi)
  {
   // Passing false lets this run with no splash form open without throwing.
   StopLoading();
   // statusMessage becomes the box text and appMessage its caption; a null for either fails on
   // ToString.
   DialogResult result = XtraMessageBox.Show(statusMessage.ToString(), appMessage.ToString(), mbb, mbi);
   return result;
  }

  /// <summary>
  /// 关闭提示窗体
  /// </summary>
  public static void StopLoading()
  {
   SplashScreenManager.CloseForm(false);
  }

  /// <summary>
  /// 等待窗口
  /// </summary>
  public static void ShowWaitLoading(Form frm)
  {
  }

  /// <summary>
  /// 等待窗口
  /// </summary>
  public static void ShowWaitLoading()
  {
   // Opens WaitForm with no parent form, fading in and out.
   SplashScreenManager.ShowForm(null, typeof(WaitForm), true, true, false);
  }

  /// <summary>
  /// 启动窗体
  /// </summary>
  public static void ShowStartLoading()
  {
   // Opens the same WaitForm through the overload without a parent argument.
   SplashScreenManager.ShowForm(typeof(WaitForm), true, true);
  }

 }
}
