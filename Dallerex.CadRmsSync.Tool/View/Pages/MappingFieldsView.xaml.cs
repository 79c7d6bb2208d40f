/*
 * Code-behind of the field mapping page; it only loads its XAML and holds no logic.
 */
namespace Dallerex.CadRmsSync.Tool.View.Pages
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MappingFieldsView.xaml
    /// </summary>
    public partial class MappingFieldsView : UserControl
    {
        public MappingFieldsView()
        {
            this.InitializeComponent();
        }
    }
}
