/*
 * Runs sign-in for a picture upload client. On construction it builds the upload provider, loads
 * the saved user and tokens into the model, starts a 30-minute timer and tries a token refresh at
 * once. A failed refresh hides the main window and opens the login view. A successful SSO login
 * saves or clears the remembered user name and shows the main window. The login view and main
 * window are created on first use and then reused.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using HandyControl.Controls;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Plugins;
using DRARELOR.Scan.Upload.Model;
using ElbeZa.Utils;
using MessageBox = HandyControl.Controls.MessageBox;
namespace DRARELOR.Scan.Upload.ViewModel
{
	public class SSOLoginViewModel
	{
		public bool RefreshSuccess { get; set; }

		public ElbeZa.MainWindow mainWindow { get; set; }

		private readonly ICommand _btnCmd;

		/// <summary>
		/// Cleared when an automatic refresh fails and set again only by a successful login, so
		/// timer ticks make no refresh calls in between.
		/// </summary>
		private bool refreshSwitch;

		/// <summary>
		/// Counts failed or throwing logins for this instance and is never reset here.
		/// </summary>
		private int failureTimes;

		private PictureUploadProvider pictureUploadProvider;

		public SSOLoginModel currentModel { get; set; }

		private DispatcherTimer dispatcherTimer;

		private SSOLoginView loginView;

		public ICommand BtnCmd => _btnCmd;

		public SSOLoginViewModel()
		{
			refreshSwitch = true;
			failureTimes = 0;
			currentModel = new SSOLoginModel();
			_btnCmd = new DelegateCommand(delegate(object str)
			{
				DoAction(str);
			});
			// InitProvider must run first, because SetDefaultValue and RefreshToken use
			// pictureUploadProvider without checking for null; if the provider cannot be built,
			// the process exits.
			InitProvider();
			SetDefaultValue();
			InitializationEventAttribute();
			RefreshToken();
		}

		public void DoAction(object btn)
		{
			if (btn.ToString() == "LoginSSO")
			{
				LoginSSO();
			}
		}

		private void InitProvider()
		{
			try
			{
				pictureUploadProvider = new PictureUploadProvider(false);
			}
			catch (Exception ex)
			{
				MessageBox.Show("初始化服务时出错：\n" + ex.ToString() + "");
				Environment.Exit(-1);
			}
		}

		private void SetDefaultValue()
		{
			if (!pictureUploadProvider.IsNull() && !pictureUploadProvider.PictureUploadCDNService.IsNull())
			{
				Setting drarelorClientSetting = pictureUploadProvider.PictureUploadCDNService.DrarelorClientSetting;
				ClientData.Models.PictureUpload.PictureUploadSetting uploadSetting = pictureUploadProvider.PictureUploadCDNService.UploadSetting;
				if (uploadSetting.RememberMe)
				{
					currentModel.RememberMe = true;
					currentModel.UserName = uploadSetting.UserName;
				}
				// A refresh token in the client setting wins over the upload setting's tokens; it
				// is copied into the model, then blanked and saved, so it is used only once.
				if (drarelorClientSetting.RefershToken.IsNotNull())
				{
					currentModel.RefershToken = drarelorClientSetting.RefershToken;
					drarelorClientSetting.RefershToken = string.Empty;
					drarelorClientSetting.Save();
				}
				else if (uploadSetting.AccessToken.IsNotNull())
				{
					currentModel.AccessToken = uploadSetting.AccessToken;
					currentModel.RefershToken = uploadSetting.RefershToken;
				}
			}
		}

		private void InitializationEventAttribute()
		{
			dispatcherTimer = new DispatcherTimer();
			dispatcherTimer.Interval = new TimeSpan(0, 30, 0);
			dispatcherTimer.Tick += DispatcherTimer_Tick;
			dispatcherTimer.Start();
		}

		private void DispatcherTimer_Tick(object sender, EventArgs e)
		{
			RefreshToken();
		}

		private void RefreshToken()
		{
			// The model's token only decides whether to call the provider, which is given no token
			// argument. With no token, RefreshSuccess stays false and Show opens the login form.
			if (!currentModel.RefershToken.IsNull() && refreshSwitch)
			{
				RefreshSuccess = pictureUploadProvider.RefreshToken();
				if (!RefreshSuccess)
				{
					refreshSwitch = false;
					HideMainForm();
					ShowLoginForm();
				}
			}
		}

		private void LoginSSO()
		{
			if (currentModel.UserName.IsNull() || currentModel.Password.IsNull())
			{
				MessageBox.Show("账号或者密码不能为空，请重新输入。");
				return;
			}
			// Checked before the attempt, so five failures still allow a sixth try; after six
			// failures (6 > 5) every later attempt is refused.
			if (failureTimes > 5)
			{
				MessageBox.Show("错误次数多于5次，暂时无法登录，请上报IT寻求解决。");
				return;
			}
			try
			{
				RefreshSuccess = pictureUploadProvider.LoginSSO(currentModel.UserName, currentModel.Password);
				if (RefreshSuccess)
				{
					if (currentModel.RememberMe)
					{
						pictureUploadProvider.SaveUploadUserInfoSetting(currentModel.UserName, currentModel.RememberMe);
					}
					else
					{
						// Without RememberMe, the stored user name is overwritten with an empty
						// string.
						pictureUploadProvider.SaveUploadUserInfoSetting("", false);
					}
					refreshSwitch = true;
					ShowMainForm();
				}
				else
				{
					MessageBox.Show("账号密码错误或者账户已经过期，请检查账号状态。");
					failureTimes++;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("登录出错：\n" + ex.Message);
				failureTimes++;
			}
		}

		public void Show()
		{
			// The choice rests on the last refresh or login result.
			if (RefreshSuccess)
			{
				ShowMainForm();
			}
			else
			{
				ShowLoginForm();
			}
		}

		public void ShowLoginForm()
		{
			if (loginView.IsNull())
			{
				loginView = new SSOLoginView();
				loginView.DataContext = this;
			}
			// A prefilled user name moves the focus straight to the password box.
			if (currentModel.UserName.IsNotNull())
			{
				loginView.txtPassword.Focus();
			}
			loginView.Show();
		}

		public void HideMainForm()
		{
			if (mainWindow.IsNotNull())
			{
				mainWindow.notifyIcon.Visible = true;
				mainWindow.Hide();
				mainWindow.StopTick();
			}
		}

		public void ShowMainForm()
		{
			if (loginView.IsNotNull())
			{
				loginView.Hide();
			}
			if (mainWindow.IsNull())
			{
				mainWindow = new ElbeZa.MainWindow(this);
			}
			mainWindow.notifyIcon.Visible = true;
			mainWindow.StartTick();
			mainWindow.Show();
		}
	}
}
