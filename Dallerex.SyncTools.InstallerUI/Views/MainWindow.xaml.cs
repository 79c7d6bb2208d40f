/*
 * Code-behind for the installer window. It answers messenger requests from the view model with
 * dialogs or a shutdown, refuses ordinary closing, and lets the custom title bar drag and minimize
 * the window.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using Dallerex.SyncTools.InstallerUI.ViewModels.Messages;

namespace Dallerex.SyncTools.InstallerUI.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        public MainWindow()
        {
            InitializeComponent();

            Messenger.Default.Register<ShutdownMessage>(this, CloseApplication);
            Messenger.Default.Register<InstallCancelMessage>(this, CancelInstallation);
            Messenger.Default.Register<NotEnoughFreeSpaceMessage>(this, ShowNotEnoughFreeSpace);

            // Unregistering on shutdown drops the messenger's references to this window.
            Dispatcher.ShutdownStarted += (sender, args) => { Messenger.Default.Unregister(this); };
        }

        private void TitleBarMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove only works while the left button is down.
            if (e.ButtonState == MouseButtonState.Pressed)
                DragMove();
        }

        private void MinimizeButtonClick(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void CloseApplication(ShutdownMessage message)
        {
            Dispatcher.InvokeShutdown();
        }

        private void CancelInstallation(InstallCancelMessage message)
        {
            // The window is disabled while the modal question is open and enabled again whatever
            // the answer.
            IsEnabled = false;

            // No is the default button, so Enter keeps the install going.
            if (MessageBox.Show(this, "Are you sure you want to cancel the installation?", "Cancel",
                    MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // The sender reads this flag once Send returns.
                message.ConfirmCancellation();
            }

            IsEnabled = true;
        }

        private void ShowNotEnoughFreeSpace(NotEnoughFreeSpaceMessage message)
        {
            // Location is the drive root, for example "C:\".
            var messageText = string.Format("There is not enough space available on the disk {0} ", message.Location)
                              + "to install DALLEREX Solution AD Sync. It's required at least 200 MB";

            MessageBox.Show(this, messageText, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        private void MainWindowClosing(object sender, CancelEventArgs e)
        {
            // Every close this handler receives is refused; the window only goes away when the
            // dispatcher is shut down.
            e.Cancel = true;
        }
    }
}
