using System.IO;
using System.Windows;
using System.Windows.Documents;
using Dallerex.SyncTools.InstallerUI.Core;

namespace Dallerex.SyncTools.InstallerUI.Views
{
    /// <summary>
    /// Licence page: shows the EulaDocument resource (RTF) and the accept check box.
    /// </summary>
    public partial class EulaView
    {
        public EulaView()
        {
            InitializeComponent();

            var eulaData = ViewModelFactory.Current.ResourceProvider.LoadEulaTextData();
            using (var stream = new MemoryStream(eulaData))
            {
                new TextRange(EulaDocument.Document.ContentStart, EulaDocument.Document.ContentEnd)
                    .Load(stream, DataFormats.Rtf);
            }
        }
    }
}
