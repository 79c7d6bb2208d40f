/*
 * Shows an open-file dialog prefilled with the given name and filtered to CSV or all files. On OK
 * it stores the chosen path in FileName and returns true; on cancel it returns false and leaves
 * FileName unchanged.
 */
namespace Dallerex.CadRmsSync.Tool.Services
{
    using Microsoft.Win32;

    class OpenFileService : IOpenFileService
    {
        public string FileName { get; private set; }

        public bool SelectFile(string fileName)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = fileName;
            dialog.Filter = "CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
            if (dialog.ShowDialog() == true)
            {
                this.FileName = dialog.FileName;
                return true;
            }

            return false;
        }
    }
}
