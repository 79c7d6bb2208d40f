namespace Dallerex.CadRmsSync.Tool.View.Pages
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for SummaryView.xaml
    /// </summary>
    public partial class SummaryView : UserControl
    {
        public SummaryView()
        {
            this.InitializeComponent();
        }
    }
}
