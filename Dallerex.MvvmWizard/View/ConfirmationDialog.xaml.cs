/*
 * Window that asks the user to confirm closing, or shows a warning or information message, with
 * texts picked by the constructor used. Each constructor fills the backing fields before
 * InitializeComponent, so the XAML reads the chosen Message, LabelText and button texts when the
 * view is built. Visibility changes come after InitializeComponent, because the named controls
 * exist only then. A "don't ask again" choice is stored through the configuration helper and read
 * back by CheckStoredOption.
 */
using System.Windows;
using System.Windows.Controls;
using Dallerex.MvvmWizard.Services;
using Dallerex.MvvmWizard.ViewModel;
using Dallerex.SyncTools.ObjectContainer;

namespace Dallerex.MvvmWizard.View
{
    /// <summary>
    /// Interaction logic for ConfirmationDialog.xaml
    /// </summary>
    public partial class ConfirmationDialog : Window
    {
        /// <summary>
        /// Only set by the first constructor; the other constructors leave it null, so
        /// CheckStoredOption and a checked box would fail on those dialogs.
        /// </summary>
        private IConfigurationHelper configurationHelper;

        /// <summary>
        /// Key shared by CheckStoredOption and closeButton_click; both must use the same name for a
        /// stored choice to be found again.
        /// </summary>
        const string CloseConfirmed = "CloseConfirmed";

        string message;

        public string Message
        {
            get { return message; }
        }

        string labelText = "Confirmation";
        public string LabelText
        {
            get { return labelText; }
        }

        string confirmButtonText = "Close";
        public string ConfirmButtonText
        {
            get { return confirmButtonText; }
        }

        string refuseButtonText = "Cancel";
        public string RefuseButtonText
        {
            get { return refuseButtonText; }
        }

        public ConfirmationDialog(IConfigurationHelper helper, Window parentWindow)
        {
            message = "Are you sure you want to close the application?";
            configurationHelper = helper;
            Owner = parentWindow;
            confirmButtonText = "Yes, close application";

            
            InitializeComponent();
        }
 
        public ConfirmationDialog(Window parentWindow)
        {
            message = "Are you sure you want to close the application?";
            Owner = parentWindow;
            confirmButtonText = "Yes, close application";

            InitializeComponent();
            // This constructor has no configuration helper to store the choice in, so the checkbox
            // is hidden.
            DontAskAgainCheckbox.Visibility = Visibility.Hidden;
        }

        public ConfirmationDialog(string message)
        {
            this.message = message;
            labelText = "Information";
            InitializeComponent();

            // With the cancel button hidden, confirming is the only button left, so this acts as
            // an information box.
            CancelButton.Visibility = Visibility.Hidden;
            DontAskAgainCheckbox.Visibility = Visibility.Hidden;
        }

        public ConfirmationDialog(string message, string confirmationButtonText, Window parentWindow)
        {
            this.message = message;
            confirmButtonText = confirmationButtonText;
            Owner = parentWindow;
            InitializeComponent();
            DontAskAgainCheckbox.Visibility = Visibility.Hidden;
        }

        public ConfirmationDialog(string message, Window parentWindow)
        {
            this.message = message;
            labelText = "Warning";
            confirmButtonText = "Close Application";
            Owner = parentWindow;
            
            InitializeComponent();
            DontAskAgainCheckbox.Visibility = Visibility.Hidden;
            CancelButton.Visibility = Visibility.Hidden;
        }

        public bool CheckStoredOption()
        {
            // Returns false while nothing has been stored, since false is the default passed to
            // ReadBool.
            return configurationHelper.ReadBool(CloseConfirmed, false);
        }

        public void closeButton_click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a bool?, so an unchecked and an indeterminate box are treated alike.
            if (DontAskAgainCheckbox.IsChecked == true)
            {
                configurationHelper.WriteBool(CloseConfirmed, true);
            }
            // Setting DialogResult closes a dialog opened with ShowDialog and makes ShowDialog
            // return true.
            DialogResult = true;
        }
    }
}
