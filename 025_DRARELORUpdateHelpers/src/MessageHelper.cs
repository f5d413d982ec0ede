using System;
using System.Windows.Forms;

namespace DRARELOR.Update.Helpers
{
    public class MessageHelper
    {
        private static FrmCheckUpdate _frmCheckUpdate;

        private static FrmNetworkError _frmNetworkError;//网络错误
        private static FrmNetworkSuccess _frmNetworkSuccess;//网络成功
        private static FrmNewVersion _frmNewVersion;//新版本
        private static FrmUpdateSuccess _frmUpdateSuccess;//更新成功
        private static FrmUpdateError _frmUpdateError;//更新失败
        private static FrmUpdateInfo _frmUpdateInfo;//更新过程信息

        #region 公共方法

        private static void HideGifForm()
        {
            _frmCheckUpdate.Visible = true;
            _frmCheckUpdate.GifContainer.Controls.Clear();
            _frmCheckUpdate.GifContainer.Visible = false;
        }

        public static void CreateCheckUpdateForm(UserControl control, Action action)
        {
            if (!SystemInfoHelper.IsAutoUpate) System.Threading.Thread.Sleep(1500);

            _frmCheckUpdate = SystemInfoHelper.ContainerForm as FrmCheckUpdate;
            if (_frmCheckUpdate == null)
            {
                _frmCheckUpdate = new FrmCheckUpdate();
            }

            if (_frmCheckUpdate.InvokeRequired)
            {
                _frmCheckUpdate.Invoke(new Action(HideGifForm));
            }
            else
            {
                HideGifForm();
            }

            control.Dock = DockStyle.Fill;
            _frmCheckUpdate.ContainerPanel.Controls.Clear();
            _frmCheckUpdate.Invoke(action);
        }



        public static void ShowNetworkError()
        {
            if (!SystemInfoHelper.IsAutoUpate)
            {
                if (_frmNetworkError == null)
                {
                    _frmNetworkError = new FrmNetworkError();
                }
                CreateCheckUpdateForm(_frmNetworkError, AddErrorControl);
            }
            else {
                Application.Exit();
            }
        }

        private static void AddErrorControl()
        {
            _frmCheckUpdate.LblInfo.Visible = false;
            _frmCheckUpdate.ContainerPanel.Controls.Add(_frmNetworkError);
        }

        private static void AddSuccessControl()
        {
            _frmCheckUpdate.LblInfo.Visible = false;
            _frmCheckUpdate.ContainerPanel.Controls.Add(_frmNetworkSuccess);
        }

        private static void AddUpdateSuccessControl()
        {
            _frmCheckUpdate.LblInfo.Visible = false;
            _frmCheckUpdate.ContainerPanel.Controls.Add(_frmUpdateSuccess);
        }

        private static void AddUpdateErrorControl()
        {
            _frmCheckUpdate.LblInfo.Visible = false;
            _frmCheckUpdate.ContainerPanel.Controls.Add(_frmUpdateError);
        }

        private static void AddUpdateInfoControl()
        {
            _frmCheckUpdate.LblInfo.Visible = false;
            _frmCheckUpdate.ContainerPanel.Controls.Add(_frmUpdateInfo);
        }

        private static void AddNewVersionControl()
        {
            _frmCheckUpdate.LblInfo.Visible = false;
            _frmCheckUpdate.UpdateButton.Visible = true;
            _frmCheckUpdate.ContainerPanel.Controls.Add(_frmNewVersion);
        }

        //显示窗体 自动触发
        private static void ShowCheckUpdateForm()
        {
            ShowCheckUpdateFormControlBox();
            _frmCheckUpdate.Visible = true;
            Application.Run(_frmCheckUpdate);
        }

        //强制更新时隐藏关闭按钮
        private static void ShowCheckUpdateFormControlBox()
        {
            if (ServerConfig.Force)
            {
                _frmCheckUpdate.ControlBox = false;
            }
        }


        public static void ShowNoUpdate()
        {
            if (!SystemInfoHelper.IsAutoUpate)
            {
                //默认显示网络连接成功
                if (_frmNetworkSuccess == null)
                {
                    _frmNetworkSuccess = new FrmNetworkSuccess();
                }

                CreateCheckUpdateForm(_frmNetworkSuccess, AddSuccessControl);
            }
            else {
                Application.Exit();
            }
        }

        public static void ShowUpdate()
        {
            if (_frmNewVersion == null)
            {
                _frmNewVersion = new FrmNewVersion();
            }

            CreateCheckUpdateForm(_frmNewVersion, AddNewVersionControl);

            if (SystemInfoHelper.IsAutoUpate)
            {
                _frmCheckUpdate.Invoke(new Action(ShowCheckUpdateForm));
            }
            else
            {
                _frmCheckUpdate.Invoke(new Action(ShowCheckUpdateFormControlBox));
            }

        }

        public static void ShowUpdateSuccess()
        {
            _frmCheckUpdate = SystemInfoHelper.ContainerForm as FrmCheckUpdate;
            if (_frmCheckUpdate == null)
            {
                _frmCheckUpdate = new FrmCheckUpdate();
            }
            HideGifForm();
            _frmCheckUpdate.UpdateButton.Visible = false;
            if (_frmUpdateSuccess == null)
            {
                _frmUpdateSuccess = new FrmUpdateSuccess();
            }

            _frmUpdateSuccess.Dock = DockStyle.Fill;
            _frmCheckUpdate.ContainerPanel.Controls.Clear();
            _frmCheckUpdate.Invoke(new Action(AddUpdateSuccessControl));
        }

        public static void ShowUpdateError(string info)
        {
            _frmCheckUpdate = SystemInfoHelper.ContainerForm as FrmCheckUpdate;
            if (_frmCheckUpdate == null)
            {
                _frmCheckUpdate = new FrmCheckUpdate();
            }
            _frmCheckUpdate.Invoke(new Action(HideGifForm));

            if (SystemInfoHelper.IsFileValidated || SystemInfoHelper.IsInUse)
            {
                _frmCheckUpdate.AcceptButton = _frmCheckUpdate.RestartButton;
                _frmCheckUpdate.RestartButton.Visible = true;
                _frmCheckUpdate.UpdateButton.Visible = false;
            }
            else
            {
                _frmCheckUpdate.RestartButton.Visible = false;
                _frmCheckUpdate.UpdateButton.Visible = false;
            }

            if (_frmUpdateError == null)
            {
                _frmUpdateError = new FrmUpdateError(info);
            }

            _frmUpdateError.Dock = DockStyle.Fill;
            _frmCheckUpdate.ContainerPanel.Controls.Clear();
            _frmCheckUpdate.Invoke(new Action(AddUpdateErrorControl));
        }

        public static void ShowUpdateInfo(string info)
        {
            _frmCheckUpdate = SystemInfoHelper.ContainerForm as FrmCheckUpdate;
            if (_frmCheckUpdate == null)
            {
                _frmCheckUpdate = new FrmCheckUpdate();
            }

            if (_frmCheckUpdate.InvokeRequired)
            {
                _frmCheckUpdate.Invoke(new Action(HideGifForm));
            }
            else
            {
                HideGifForm();
            }

            if (SystemInfoHelper.IsFileValidated || SystemInfoHelper.IsInUse)
            {
                _frmCheckUpdate.AcceptButton = _frmCheckUpdate.RestartButton;
                _frmCheckUpdate.RestartButton.Visible = true;
                _frmCheckUpdate.UpdateButton.Visible = false;
            }
            else
            {
                _frmCheckUpdate.RestartButton.Visible = false;
                _frmCheckUpdate.UpdateButton.Visible = false;
            }

            if (_frmUpdateInfo == null)
            {
                _frmUpdateInfo = new FrmUpdateInfo(info);
            }
            _frmUpdateInfo.Dock = DockStyle.Fill;
            _frmCheckUpdate.ContainerPanel.Controls.Clear();
            _frmCheckUpdate.Invoke(new Action(AddUpdateInfoControl));
        }
        #endregion
    }
}
