/*
 * Supplies the wizard view model from the object container for XAML binding, and defines a minimal
 * form page.
 */
using System.Windows;
using Dallerex.MvvmWizard.Services;
using Dallerex.SyncTools.ObjectContainer;

namespace Dallerex.MvvmWizard.ViewModel
{
    public class DummyPage : Base.BaseFormViewModel
    {
        public DummyPage() : base("DummyPage")
        {
        }

        public override bool IsPageValid()
        {
            return IsValid && !IsBusy;
        }

        public override void LongInitialization()
        {
        }

        public override void LongFinalization()
        {
        }
    }

    public class ViewModelLocator
    {
        public WizardViewModel Wizard
        {
            get
            {
                // Resolved on every read, so the container decides whether each binding sees the
                // same instance.
                return ObjectContainer.Resolve<WizardViewModel>();
            }
        }
    }
}
