using System;
using System.Windows.Input;

namespace TorriNix.Wpf.Extensions.Base
{
    /// <summary>
    /// Command that runs the given action with the command parameter; it can always execute unless
    /// a check is given.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public virtual event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute?.Invoke(parameter) ?? true;

        public void Execute(object parameter) => _execute(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Relay command whose can-execute state is asked again whenever WPF suggests a requery.
    /// </summary>
    public class RelayCommandWithRS : RelayCommand
    {
        public RelayCommandWithRS(Action<object> execute, Predicate<object> canExecute = null)
            : base(execute, canExecute)
        {
        }

        public override event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
    }
}
