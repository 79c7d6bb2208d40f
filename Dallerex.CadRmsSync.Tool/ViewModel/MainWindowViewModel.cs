namespace Dallerex.CadRmsSync.Tool.ViewModel
{
    using System;
    using System.Windows.Input;

    using Dallerex.CadRmsSync.Tool.ViewModel.Pages;
    using Dallerex.MvvmWizard.Services;
    using Dallerex.MvvmWizard.ViewModel;
    using Dallerex.MvvmWizard.ViewModel.Base;
    using Dallerex.MvvmWizard.ViewModel.Commands;
    using Dallerex.SyncTools.ObjectContainer;

    /// <summary>
    /// The main window: the wizard with its pages in order, and the close command that remembers
    /// the user's "don't ask again".
    /// </summary>
    public class MainWindowViewModel
    {
        /// <summary>
        /// The tool's own settings file, next to the service's settings.json.
        /// </summary>
        private static readonly string ToolSettingsPath = $"{Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)}\\Dallerex\\CadRmsSync\\tool.json";

        public MainWindowViewModel()
        {
            this.Wizard = ObjectContainer.Resolve<WizardViewModel>();
            this.Wizard.SetPages(new BaseFormViewModel[]
            {
                ObjectContainer.Resolve<SettingsViewModel>(),
                ObjectContainer.Resolve<MappingFieldsViewModel>(),
                ObjectContainer.Resolve<MappingCategoriesViewModel>(),
                ObjectContainer.Resolve<SummaryViewModel>()
            });

            this.CloseCommand = new CloseWindowCommand(new JsonFileConfigurationHelper(ToolSettingsPath));
        }

        public WizardViewModel Wizard { get; }

        public ICommand CloseCommand { get; }
    }
}
