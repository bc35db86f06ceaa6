/*
 * ICommand built from two delegates. A null CanExecuteDelegate means the command can run, and a
 * null ExecuteDelegate makes Execute do nothing. CanExecuteChanged hooks
 * CommandManager.RequerySuggested, so WPF requeries on its own.
 */
using System;
using System.Windows.Input;

namespace Welvatro.UI.DataAccess
{
    public class SimpleCommand : ICommand
    {
        public Predicate<Object> CanExecuteDelegate { get; set; }
        public Action<Object> ExecuteDelegate { get; set; }

        public bool CanExecute(Object parameter)
        {
            return CanExecuteDelegate == null || CanExecuteDelegate(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(Object parameter)
        {
            if (ExecuteDelegate != null)
                ExecuteDelegate(parameter);
        }
    }
}
