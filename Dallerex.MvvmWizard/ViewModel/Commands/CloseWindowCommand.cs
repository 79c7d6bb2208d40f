using System;
using System.Windows.Input;
using Dallerex.MvvmWizard.Services;
using Dallerex.MvvmWizard.View;
using Dallerex.SyncTools.ObjectContainer;

namespace Dallerex.MvvmWizard.ViewModel.Commands
{
    public class CloseWindowCommand : ICommand
    {
        readonly IConfigurationHelper configurationHelper;
        
        public CloseWindowCommand(IConfigurationHelper helper)
        {
            configurationHelper = helper;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            var window = (System.Windows.Window)parameter;

            var viewModel = ObjectContainer.Resolve<WizardViewModel>();

            bool? result; 
            
            // Before the last page a close may lose work, so the remembered choice can skip the
            // prompt; on the last page the prompt is always shown.
            if (!viewModel.IsOnLastPage)
            {
                var dialog = new ConfirmationDialog(configurationHelper, window);
                // A stored true means "don't ask again", which counts as an already confirmed
                // close.
                result = dialog.CheckStoredOption();      // sets the result to the user option: "CloseConfirmed" setting     
                if (result != true)                              // if value is true the if condition will not happen
                {
                    result = dialog.ShowDialog();                // opens the confirmation dialog
                }
            }
            else
            {
                var dialog = new ConfirmationDialog(window);
                result = dialog.ShowDialog();                // opens the confirmation dialog
            }

            // A null or false result, as from cancelling or closing the dialog, leaves the window
            // open.
            if (result == true)                                      // if dialog return value is true it will close the app
            {
               window.Close();
            }
        }
    }
}
