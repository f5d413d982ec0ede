using DRARELOR.Scan.Upload.ViewModel;

namespace ElbeZa;

/// <summary>
/// The main window as the sign-in flow (SSOLoginViewModel.ShowMainForm) opens it.
/// </summary>
public partial class MainWindow
{
    public MainWindow(SSOLoginViewModel ssoLoginViewModel)
        : this()
    {
    }
}
