// Replacement for the maker's MethodicCreationLib: the base of its view models and the command of their buttons.
using System;
using System.Windows.Input;

namespace MethodicCreationLib.ViewModel
{
    public abstract class ViewModelBase
    {
        public string DisplayName { get; protected set; }

        public event EventHandler RequestClose;

        protected void OnRequestClose()
        {
            RequestClose?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RelayCommand : ICommand
    {
        private readonly Action<object> execute;

        public RelayCommand(Action<object> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute(parameter);
        }
    }
}
