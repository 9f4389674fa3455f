// Stand-in for Prism's DelegateCommand<T>: an ICommand made from an Action<T>; it can always run.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _executeMethod;

        public DelegateCommand(Action<T> executeMethod)
        {
            _executeMethod = executeMethod;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public void Execute(T parameter) => _executeMethod(parameter);

        bool ICommand.CanExecute(object parameter) => true;

        void ICommand.Execute(object parameter) => Execute((T)parameter);
    }
}
