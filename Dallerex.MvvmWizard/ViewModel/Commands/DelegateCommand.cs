/*
 * Wraps an action and an optional predicate as a WPF ICommand. CanExecuteChanged is tied to
 * CommandManager.RequerySuggested, so bound buttons re-read CanExecute whenever WizardViewModel
 * calls InvalidateRequerySuggested.
 */
using System;
using System.Windows.Input;

namespace Dallerex.MvvmWizard.ViewModel.Commands
{
    /// <summary>
    /// Command over a delegate that takes the command parameter; its enabled state is re-read
    /// whenever WPF requeries commands.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action<object> execute;
        private readonly Predicate<object> canExecute;

        /// <summary>
        /// With no predicate, the command is always enabled.
        /// </summary>
        public DelegateCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public DelegateCommand(Action<object> execute, Predicate<object> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // A null predicate counts as enabled, so the one-argument constructor never disables
            // the command.
            return canExecute == null || canExecute(parameter);
        }

        /// <summary>
        /// This does not check canExecute itself, so WizardViewModel.OnNext and OnBack test their
        /// own conditions again.
        /// </summary>
        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
