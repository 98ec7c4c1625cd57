// The two WPF enums, with WPF's values, that UIHelper.ShowMessageBox names in its signature.
// Mono has no PresentationFramework; HostBooking resolves it to this assembly in the tests.
namespace System.Windows
{
    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }

    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }
}
