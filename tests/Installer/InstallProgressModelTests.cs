/*
 * Checks that install progress is the mean of the cache and execute percentages: 100 cached with 0
 * executed gives 50, then 51 executed gives (100 + 51) / 2 = 75.5, with the fraction kept.
 */
using Dallerex.SyncTools.InstallerUI.Models;
using Xunit;

namespace Dallerex.Tests.Installer
{
    public class InstallProgressModelTests
    {
        [Fact]
        public void ProgressIsTheMeanOfCacheAndExecuteKeepingTheFraction()
        {
            var model = new InstallProgressModel();

            model.CaptureCacheAcquiredProgress(100);
            Assert.Equal(50, model.Progress);

            model.CaptureExecuteProgress(51);
            Assert.Equal(75.5, model.Progress);
        }
    }
}
