/*
 * Shows the wizard window, bound to the main view model, which is resolved from the container
 * before the XAML is loaded.
 */
namespace Dallerex.CadRmsSync.Tool.View
{
    using System.Windows;

    using Dallerex.CadRmsSync.Tool.ViewModel;
    using Dallerex.SyncTools.ObjectContainer;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.DataContext = ObjectContainer.Resolve<MainWindowViewModel>();
            this.InitializeComponent();
        }
    }
}
