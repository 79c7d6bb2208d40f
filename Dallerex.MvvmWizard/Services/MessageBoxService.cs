/*
 * Shows an error message box titled "Error" with an OK button, owned by the given window.
 */
using System.Windows;

namespace Dallerex.MvvmWizard.Services
{
    public static class MessageBoxService
    {
        public static void ShowError(Window owner, string message)
        {
            Xceed.Wpf.Toolkit.MessageBox.Show(owner, message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
