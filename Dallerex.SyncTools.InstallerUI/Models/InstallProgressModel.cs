/*
 * Holds the texts and the percentage that a progress view binds to; Set raises a change
 * notification for each of them. Progress is the plain average of the last cache percentage and
 * the last execute percentage, so cache at 100 and execute at 50 gives 75.
 */
using GalaSoft.MvvmLight;

namespace Dallerex.SyncTools.InstallerUI.Models
{
    public class InstallProgressModel : ObservableObject
    {
        private int cacheAcquiredProgress;
        private int executeProgress;

        private string detailedAction;
        public string DetailedAction
        {
            get => detailedAction;
            set => Set(ref detailedAction, value);
        }

        private string action;
        public string Action
        {
            get => action;
            set => Set(ref action, value);
        }

        private double progress;
        public double Progress
        {
            get => progress;
            set => Set(ref progress, value);
        }

        public void CaptureCacheAcquiredProgress(int value)
        {
            cacheAcquiredProgress = value;
            UpdateProgress();
        }

        public void CaptureExecuteProgress(int value)
        {
            executeProgress = value;
            UpdateProgress();
        }

        private void UpdateProgress()
        {
            // Dividing by 2.0 keeps the half on odd sums: 31 + 0 gives 15.5.
            Progress = (cacheAcquiredProgress + executeProgress) / 2.0;
        }
    }
}
