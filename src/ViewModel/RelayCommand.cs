/*
 * Generic ICommand that casts the command parameter to T and passes it to the two delegates given
 * at construction.
 */
using System;
using System.Windows.Input;

namespace ManageProfileTELVIDEX.ViewModel
{
    class RelayCommand<T> : ICommand
    {
        private readonly Predicate<T> _canExecute;
        private readonly Action<T> _execute;
        /// <summary>
        /// Constructor
        /// </summary>
        public RelayCommand(Predicate<T> canExecute, Action<T> execute)
        {
            // execute is required. A null canExecute means the command can always run.
            if (execute == null)
                throw new ArgumentNullException("execute");

            _canExecute = canExecute;
            _execute = execute;
        }
        public bool CanExecute(object parameter)
        {
            try
            {
                // A parameter that cannot be cast to T makes the cast throw, for example null when
                // T is a value type. The catch then reports the command as executable.
                return _canExecute == null ? true : _canExecute((T)parameter);
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Handlers are attached to CommandManager.RequerySuggested, so WPF re-checks CanExecute
        /// after its own input events without this class raising the event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter)
        {
            // Unlike CanExecute, a failed cast here is not caught and the exception reaches the
            // caller.
            _execute((T)parameter);
        }
    }
}
