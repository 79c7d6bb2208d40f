/*
 * Code-behind of the category mapping page; it only loads its XAML and has no logic of its own.
 */
namespace Dallerex.CadRmsSync.Tool.View.Pages
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for MappingCategoriesView.xaml
    /// </summary>
    public partial class MappingCategoriesView : UserControl
    {
        public MappingCategoriesView()
        {
            this.InitializeComponent();
        }
    }
}
