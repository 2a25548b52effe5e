/*
 * Starts the WPF application and holds the logged-in user and main view model for the rest of the
 * program. The static constructor runs before any instance code: it upgrades per-user settings
 * once, sets the UI culture and creates the log folder and logger. OnStartup then picks the main
 * window type, registers the workspaces that menus later look up by system name, and connects to
 * the database, asking for a new connection string until one works or the user gives up. It then
 * shows a login window, and a successful login builds the user's menu and shows the main window.
 * The ISimpleLogger methods forward to the static ApplicationLogger.
 */
using System;
using System.Configuration;
using System.Threading;
using System.Windows;
using System.IO;
using System.Diagnostics;
using CommonLib;
using DataAccess.Entities;
using DataAccess.Enums;
using ControlLibrary.SpecialControls;
using Utilities.Xaml;
using FunctionsManager.Functions;
using MethodicCreationLib.ViewModel;
using MethodicCreationLib.View;
using ControlLibrary.RibbonControls.TabMenu;
using System.Windows.Media;
using ControlLibrary.Popups;
using System.Globalization;
using WPFLocalizeExtension.Engine;
using Utilities.FTPHelpers;


namespace MethodicPublicator
{
    /// <summary>
    /// Логика взаимодействия для App.xaml
    /// </summary>
    public partial class App : Application, ISimpleLogger
    {
        static App()
        {
            // Marker file beside the user's config: each user's settings are upgraded from an earlier
            // user config once, then the file stops the upgrade on later starts.
            string fileTouchPath = Path.Combine(Path.GetDirectoryName(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath), "upgraded");

            // Upgrade pulls values from an earlier user config, and Save writes them, before the
            // marker is created. A crash between these steps leaves no marker, so the upgrade runs
            // again on the next start.
            if (!File.Exists(fileTouchPath))
            {
                MethodicPublicator.Properties.Settings.Default.Upgrade();
                MethodicPublicator.Properties.Settings.Default.Save();

                // The per-user config folder may not exist yet on a first run, and WriteAllText
                // would fail without it.
                Directory.CreateDirectory(Path.GetDirectoryName(fileTouchPath));
                File.WriteAllText(fileTouchPath, "ok");
            }

            // these lines are needed for my app to use the local language rather than en-us
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentUICulture;
            LocalizeDictionary.Instance.Culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            // WPF elements otherwise format dates and numbers as en-US. OverrideMetadata may be
            // done only once per type in a process, and the static constructor runs once, so this
            // placement keeps it to one call.
            FrameworkElement.LanguageProperty.OverrideMetadata(
                typeof(FrameworkElement),
                new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.IetfLanguageTag)));

            // инициализируем папку для лог файлов
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName));
            // An empty setting falls back to LocalApplicationData plus the executable name without
            // extension plus "Logs". For example, MethodicPublicator.exe gives
            // ...\MethodicPublicator\Logs.
            if (String.IsNullOrEmpty(MethodicPublicator.Properties.Settings.Default.LogFilesPath))
                MethodicPublicator.Properties.Settings.Default.LogFilesPath = Path.Combine(folder, "Logs");

            if (!Directory.Exists(MethodicPublicator.Properties.Settings.Default.LogFilesPath))
                Directory.CreateDirectory(MethodicPublicator.Properties.Settings.Default.LogFilesPath);

            // инициализируем в этом процессе класс для записи логов
            ApplicationLogger.Initialize(LogLevel.Debug, Path.Combine(MethodicPublicator.Properties.Settings.Default.LogFilesPath, "appLogs.txt"));
        }

                #region Clients (User) & Login & About ...
                /// <summary>
                /// Null until a login succeeds; loginViewModel_LoginSucceed assigns it and then
                /// subscribes to its RequestClose.
                /// </summary>
                public static MethodicCreationLib.ViewModel.vmMain MainViewModel;

        /// <summary>
        /// Written only in loginViewModel_LoginSucceed, so CurrentUser returns null before a login
        /// succeeds.
        /// </summary>
        private static User currentUser;
        public static User CurrentUser
        {
            get { return currentUser; }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            // An OS major version below 6 (e.g. 5) gets a plain Window; 6 and above get a
            // RibbonWindow. Either window stays hidden until login succeeds.
            base.OnStartup(e);
            // Create the RootWindow.
            MainWindow = Environment.OSVersion.Version.Major < 6 ?
              new Window() : new Microsoft.Windows.Controls.Ribbon.RibbonWindow() { Background = Brushes.White };

            // Регистрируем неперехваченные исключения пользовательского
            // интерфейса в обработчике.
            this.Dispatcher.UnhandledException += CommonLib.ExceptionViewer.ExceptionHandler.CatchUnhandledExceptions;

            // FTP host, port and user come from user settings, so a change only takes effect after
            // a restart.
            FileExchanger.InitializeWithUser(MethodicPublicator.Properties.Settings.Default.FtpIpAddress,
                MethodicPublicator.Properties.Settings.Default.FtpPort, MethodicPublicator.Properties.Settings.Default.FtpUser);

            // устанавливаем ресурсы для кнопок OkCancelWindow
            OkCancelView.OkButtonStyle = XamlUtilites.GetResource<Style>("ResourceLibrary;component/ResDictionary.xaml", "ConfirmBtnStyle");
            OkCancelView.CancelButtonStyle = XamlUtilites.GetResource<Style>("ResourceLibrary;component/ResDictionary.xaml", "CloseBtnStyle");


            // устанавливаем сохраненный ранее язык интерфейса
            LocalizationControls.MainLanguage = (E_VisibleLanguage)MethodicPublicator.Properties.Settings.Default.MainLanguage;
            #region Регистрация функций

            // Each registration pairs a system name with a display name, icon, workspace type and
            // a factory lambda, which builds a new view model each time it is invoked. MPUserMenu
            // finds these by the same system names, so all registrations must finish before the
            // login handler builds the menu.
            FunctionManager.Register(new VisualFunction("Users",
                "Пользователи",
                new Uri("Images/User.png", UriKind.Relative),
                typeof(vmUserList<vmUserRecordEdit<viewPublicatorUserEdit>, viewPublicatorUserEdit>),
                () =>
                {
                    return new vmUserList<vmUserRecordEdit<viewPublicatorUserEdit>, viewPublicatorUserEdit>(E_UserSystem.Publicator);
                }));

                    FunctionManager.Register(new VisualFunction("MethodicPublication",
                        "Публикация методик",
                        new Uri("Images/Publicate.png", UriKind.Relative),
                        typeof(vmMethodicPublication),
                        () =>
                        {
                            return new vmMethodicPublication();
                        }));
              
                     FunctionManager.Register(new VisualFunction("SpecialMethodicList",
                        "Управление уникальными методиками",
                        new Uri("Images/HiddenMethodic.png", UriKind.Relative),
                        typeof(vmSpecialMethodicPasswordList),
                        () =>
                        {
                            return new vmSpecialMethodicPasswordList();
                        }
                        ));
                FunctionManager.Register(new VisualFunction("ReagentSeries",
               "Управление сериями",
               new Uri("Images/Reagents.png", UriKind.Relative),
               typeof(vmReagentSeries),
               () =>
               {
                   // The closure reads BarcodeSize and BarcodePrinter from Settings.Default each
                   // time the factory runs, not at registration, so saved settings changes reach
                   // the next instance.
                   return new vmReagentSeries(false, MethodicPublicator.Properties.Settings.Default.BarcodeSize, 
                       MethodicPublicator.Properties.Settings.Default.BarcodePrinter);
               }
               ));

                // Built with the factory-only constructor, so the name, icons and workspace type
                // are set through properties below. The factory reopens the per-user config file
                // on each call, so the editor sees what is currently on disk.
                VisualFunction settingsFunction = new VisualFunction(() =>
                {
                    System.Configuration.Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    return new vmSettingsEdit(configFile, MethodicPublicator.Properties.Settings.Default);
                });
                    settingsFunction.SystemName = "Settings";
                    settingsFunction.Name = "Настройки";
                    settingsFunction.PathToSmallPic = new Uri("Images/16X16/options.png", UriKind.Relative);
                    settingsFunction.PathToLargePic = new Uri("Images/32X32/options.png", UriKind.Relative);
                    settingsFunction.WorkspaceType = typeof(vmSettingsEdit);
                    FunctionManager.Register(settingsFunction);
            #endregion



            // инициализируем класс работы с данными
            string provider = ConfigurationManager.ConnectionStrings["MethodicConstructorCS"].ProviderName;
            // The provider comes from the application config entry, while the connection string
            // comes from user settings, so a user can point at another database without editing
            // the exe config.
            string dbConnectionString = MethodicPublicator.Properties.Settings.Default.DbConnectionString;
            try
            {
                DataAccess.Entities.MethodicConstructorDB.Initialize(dbConnectionString, provider);
            }
            catch (Exception ex)
            {
                // The loop keeps asking for a connection string until Initialize succeeds. Each
                // new failure replaces ex, so the next dialog shows the latest error message, and
                // the string the user typed last is offered for editing.
                CommonLib.ApplicationLogger.Log(ex);
                bool dbInitCompleted = false;
                while (!dbInitCompleted)
                {
                    // отображаем новое окно с настройками подключения
                    try
                    {
                        dbConnectionString = AmpliCommonControls.DbConnectionControls.DbConnectionSettingsControl.ShowDialog("Ошибка подключения к базе данных", string.Format("Произошла ошибка при подключении к базе данных (\"{0}\"). Задайте другие настройки подключения.", ex.Message), dbConnectionString);
                        // A null or empty result is treated as giving up: Shutdown is requested
                        // and the return skips creating the login window.
                        if (string.IsNullOrEmpty(dbConnectionString))
                        {
                            Shutdown();
                            return;
                        }
                        DataAccess.Entities.MethodicConstructorDB.Initialize(dbConnectionString, provider);
                        dbInitCompleted = true;

                        // если дошли до этой точки, значит БД проинициализировалась. Сохраняем настройки для следующих запусков. Видимо, они правильные.
                        MethodicPublicator.Properties.Settings.Default.DbConnectionString = dbConnectionString;
                        MethodicPublicator.Properties.Settings.Default.Save();
                    }
                    catch (Exception newEx) // поймали новую ошибку
                    {
                        ex = newEx;
                        CommonLib.ApplicationLogger.Log(ex);
                        dbInitCompleted = false;
                    }
                }
            }

            #region Пытаемся логиниться под последним юзером. Если получается, то входим не запрашивая имени пользователя и пароля

            // The login view model gets the last saved login, which lets it try to sign in without
            // asking for a name and password.
            Window loginWindow = new Window();

            viewLogin loginWindowContent = new viewLogin();
            vmLogin loginViewModel = new vmLogin(loginWindowContent, E_UserSystem.Publicator, MethodicPublicator.Properties.Settings.Default.LastUsedLogin);
            loginWindow.Title = loginViewModel.DisplayName;
            loginWindow.SizeToContent = SizeToContent.WidthAndHeight;

            loginViewModel.LoginSucceed += new EventHandler<LoginSucceedEventArgs>(loginViewModel_LoginSucceed);

            loginWindow.Content = loginWindowContent;

            // The handler is declared as null first so that the delegate can refer to itself and
            // unsubscribe before closing the window.
            EventHandler loginHandler = null;
            loginHandler = delegate(object sender, EventArgs args)
            {
                loginViewModel.RequestClose -= loginHandler;
                loginWindow.Close();
            };
            loginViewModel.RequestClose += loginHandler; // закрываем loginWindow если пришло такое сообщение из ViewModel

            // If the login window closes while the main window is still hidden, the application
            // shuts down. This means dismissing the login ends the program, since no other window
            // is shown at that point.
            loginWindow.Closed += delegate
                        {
                            if (MainWindow.Visibility != Visibility.Visible)
                                this.Shutdown();
                        };

            loginWindow.Show();

            #endregion


        }

        void loginViewModel_LoginSucceed(object sender, LoginSucceedEventArgs e)
        {
            // The login is saved at once so that the next start can pre-fill it in vmLogin.
            currentUser = e.LoginUser;

            // запоминаем логин под которым работаем, чтобы попробывать зайти на сервер. Если повезет, то не придется вводить пароль при входе в программу.
            MethodicPublicator.Properties.Settings.Default.LastUsedLogin = currentUser.Login;
            MethodicPublicator.Properties.Settings.Default.Save();

            // Убеждаюсь, что вход был успешен. Создаем основное окно.
            MainViewModel = new MethodicCreationLib.ViewModel.vmMain(MethodicPublicator.Menu.MPUserMenu.createDefaultMenuForUser(currentUser), "Публикация методик");

            viewMain viewMain = new viewMain();
            // The window title follows the view model's DisplayName through a binding instead of
            // being set once.
            MainWindow.SetBinding(Window.TitleProperty, new System.Windows.Data.Binding("DisplayName") { Source = MainViewModel });
            MainWindow.Content = viewMain; // связываем основное окно с контент-элементом.

            EventHandler viewModelClosedHandler = null;
            viewModelClosedHandler = delegate(object sender2, EventArgs args)
            {
                  // The handler unsubscribes itself, then closes the window and shuts down, so a
                  // RequestClose from the main view model ends the whole application.
                  MethodicPublicator.App.MainViewModel.RequestClose -= viewModelClosedHandler;
                  MainWindow.Close();
                  Shutdown();

                };
            MethodicPublicator.App.MainViewModel.RequestClose += viewModelClosedHandler; // закрываем основное окно, если пришло такое сообщение

            viewMain.DataContext = MethodicPublicator.App.MainViewModel;
            MainWindow.Show();
        }

        /// <summary>
        /// Запись логов
        /// </summary>
        /// <param name="contents"></param>
        public void Log(string contents)
        {
            // All ISimpleLogger members forward unchanged to the static ApplicationLogger. It was
            // initialized in the static constructor, so these calls write to appLogs.txt in the
            // log folder.
            ApplicationLogger.Log(contents);
        }

        /// <summary>
        /// Запись логов
        /// </summary>
        /// <param name="contents"></param>
        public void Log(Exception contents)
        {
            ApplicationLogger.Log(contents);
        }

        /// <summary>
        /// Запись логов
        /// </summary>
        /// <param name="contents"></param>
        public void Log(Exception contents, LogLevel level)
        {
            ApplicationLogger.Log(contents, level);
        }

        /// <summary>
        /// Запись логов (предупреждение)
        /// </summary>
        /// <param name="contents"></param>
        public void Warning(string contents)
        {
            ApplicationLogger.Warning(contents);
        }

        /// <summary>
        /// Запись логов ошибки
        /// </summary>
        /// <param name="contents"></param>
        public void Error(string contents)
        {
            ApplicationLogger.Error(contents);
        }

        /// <summary>
        /// Запись логов информации
        /// </summary>
        /// <param name="contents"></param>
        public void Information(string contents)
        {
            ApplicationLogger.Information(contents);
        }

        /// <summary>
        /// Запись логов дебаг инфо
        /// </summary>
        /// <param name="contents"></param>
        public void Debug(string contents)
        {
            ApplicationLogger.Debug(contents);
        }

        #endregion
    }
}
