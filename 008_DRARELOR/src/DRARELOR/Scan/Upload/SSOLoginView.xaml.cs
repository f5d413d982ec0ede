/*
 * Login window where closing it by any means ends the whole process with exit code -1.
 */
using HandyControl.Controls;
using System;
using System.Windows;
using System.Windows.Input;
using DRARELOR.Scan.Upload.Utils;

namespace DRARELOR.Scan.Upload
{
    /// <summary>
    /// SSOLoginView.xaml 的交互逻辑
    /// </summary>
    public partial class SSOLoginView : HandyControl.Controls.Window
    {
        public SSOLoginView()
        {
            InitializeComponent();
            this.Closing += SSOLoginView_Closing;
        }

        private void SSOLoginView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Environment.Exit(-1);
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e)
        {
            // On every key release, including keys that do not edit the text, the box's current
            // Password goes to PasswordBoxHelper.SetPassword.
            PasswordBoxHelper.SetPassword(txtPassword, txtPassword.Password);
        }
    }
}
