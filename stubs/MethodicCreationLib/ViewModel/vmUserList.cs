// Replacement for the maker's MethodicCreationLib: the list of a user system's users and the editor of one user.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using ControlLibrary.Popups;
using DataAccess.Entities;
using DataAccess.Enums;

namespace MethodicCreationLib.ViewModel
{
    public abstract class vmUserListBase : ViewModelBase
    {
        public ObservableCollection<User> Users { get; } = new ObservableCollection<User>();
        public ICommand AddCommand { get; protected set; }
        public ICommand EditCommand { get; protected set; }
    }

    public class vmUserList<TRecordEdit, TView> : vmUserListBase
        where TRecordEdit : vmUserRecordEdit<TView>
        where TView : FrameworkElement, new()
    {
        private readonly E_UserSystem userSystem;

        public vmUserList(E_UserSystem userSystem)
        {
            this.userSystem = userSystem;
            DisplayName = "Пользователи";
            AddCommand = new RelayCommand(p => Edit(new User { UserSystem = userSystem, Login = "", Password = "" }));
            EditCommand = new RelayCommand(p =>
            {
                if (p != null)
                    Edit((User)p);
            });
            Load();
        }

        private void Edit(User user)
        {
            if (((TRecordEdit)Activator.CreateInstance(typeof(TRecordEdit), user)).ShowDialog())
                Load();
        }

        private void Load()
        {
            Users.Clear();
            foreach (User user in MethodicConstructorDB.GetUsers(userSystem))
                Users.Add(user);
        }
    }

    /// <summary>
    /// Edits copies of the user's fields in TView, so that Cancel leaves the user as it was.
    /// </summary>
    public class vmUserRecordEdit<TView> : ViewModelBase where TView : FrameworkElement, new()
    {
        private readonly User user;

        public vmUserRecordEdit(User user)
        {
            this.user = user;
            DisplayName = "Пользователь";
            Login = user.Login;
            Password = user.Password;
            Rights = user.Rights;
        }

        public string Login { get; set; }
        public string Password { get; set; }
        public int Rights { get; set; }

        public bool ShowDialog()
        {
            if (!OkCancelView.ShowDialog(DisplayName, new TView { DataContext = this }))
                return false;
            user.Login = Login;
            user.Password = Password;
            user.Rights = Rights;
            MethodicConstructorDB.SaveUser(user);
            return true;
        }
    }
}
