// Replacement for the maker's MethodicCreationLib: the login form's view model.
using System;
using System.Windows;
using System.Windows.Input;
using DataAccess.Entities;
using DataAccess.Enums;
using MethodicCreationLib.View;

namespace MethodicCreationLib.ViewModel
{
    public class LoginSucceedEventArgs : EventArgs
    {
        public LoginSucceedEventArgs(User loginUser)
        {
            LoginUser = loginUser;
        }

        public User LoginUser { get; }
    }

    /// <summary>
    /// Once the view has loaded, the last used login is tried with an empty password, so that user gets in without typing.
    /// </summary>
    public class vmLogin : ViewModelBase
    {
        private readonly E_UserSystem userSystem;

        public vmLogin(viewLogin view, E_UserSystem userSystem, string lastUsedLogin)
        {
            this.userSystem = userSystem;
            Login = lastUsedLogin;
            DisplayName = "Вход в систему";
            LoginCommand = new RelayCommand(p =>
            {
                if (!TryLogin(view.Password))
                    MessageBox.Show("Неверный логин или пароль.", DisplayName, MessageBoxButton.OK, MessageBoxImage.Warning);
            });
            CancelCommand = new RelayCommand(p => OnRequestClose());
            view.DataContext = this;
            view.Loaded += delegate
            {
                if (!string.IsNullOrEmpty(Login))
                    TryLogin("");
            };
        }

        public event EventHandler<LoginSucceedEventArgs> LoginSucceed;

        public string Login { get; set; }
        public ICommand LoginCommand { get; }
        public ICommand CancelCommand { get; }

        private bool TryLogin(string password)
        {
            User user = MethodicConstructorDB.FindUser(userSystem, Login, password);
            if (user == null)
                return false;
            LoginSucceed?.Invoke(this, new LoginSucceedEventArgs(user));
            OnRequestClose();
            return true;
        }
    }
}
