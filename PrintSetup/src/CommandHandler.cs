using System;
using System.Windows.Input;

namespace PrintSetup
{
    /// <summary>
    /// A command made of the action it runs and the test of whether it can run now; a control bound
    /// to it asks that test again when RaiseCanExecuteChanged is called.
    /// </summary>
    class CommandHandler : ICommand
    {
        private readonly Action<object> _action;
        private readonly Func<bool> _canExecute;

        public CommandHandler(Action<object> action, Func<bool> canExecute)
        {
            _action = action;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute();

        public void Execute(object parameter) => _action(parameter);

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
