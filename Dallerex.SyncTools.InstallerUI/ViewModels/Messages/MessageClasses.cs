/*
 * Messenger payloads between the view model and the window; an InstallCancelMessage is answered in
 * place, IsCanceled staying false unless a recipient calls ConfirmCancellation.
 */
namespace Dallerex.SyncTools.InstallerUI.ViewModels.Messages
{
    public sealed class ShutdownMessage { }

    public sealed class InstallCancelMessage
    {
        public bool IsCanceled { get; private set; }

        public void ConfirmCancellation()
        {
            IsCanceled = true;
        }
    }

    public sealed class NotEnoughFreeSpaceMessage
    {
        public NotEnoughFreeSpaceMessage(string location)
        {
            Location = location;
        }

        public string Location { get; }
    }
}
