namespace Dallerex.SyncTools.InstallerUI.Views
{
    /// <summary>
    /// Progress page: the install action texts and progress, then cancel or finish.
    /// </summary>
    public partial class InstallProgressView
    {
        public InstallProgressView()
        {
            InitializeComponent();
        }
    }
}
