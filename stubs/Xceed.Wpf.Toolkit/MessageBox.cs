// Stand-in for the Extended WPF Toolkit's MessageBox (package not served): only the Show call that
// Dallerex.MvvmWizard's MessageBoxService makes, shown through WPF's own System.Windows.MessageBox.
using System.Windows;

namespace Xceed.Wpf.Toolkit
{
    public static class MessageBox
    {
        public static MessageBoxResult Show(Window owner, string messageText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            // WPF's owner overload needs a window handle, so an ownerless box is shown without it.
            if (owner == null)
            {
                return System.Windows.MessageBox.Show(messageText, caption, button, icon);
            }

            return System.Windows.MessageBox.Show(owner, messageText, caption, button, icon);
        }
    }
}
