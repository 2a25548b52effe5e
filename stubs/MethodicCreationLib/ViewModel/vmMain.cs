// Replacement for the maker's MethodicCreationLib: the main window's view model, its ribbon menu and open workspaces.
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using FunctionsManager.Functions;
using FunctionsManager.Menu;

namespace MethodicCreationLib.ViewModel
{
    public class vmMain : ViewModelBase
    {
        public vmMain(UserMenu menu, string displayName)
        {
            Menu = menu;
            DisplayName = displayName;
            OpenCommand = new RelayCommand(p => Open((VisualFunction)p));
            ExitCommand = new RelayCommand(p => OnRequestClose());
        }

        public UserMenu Menu { get; }
        public ObservableCollection<ViewModelBase> Workspaces { get; } = new ObservableCollection<ViewModelBase>();
        public ICommand OpenCommand { get; }
        public ICommand ExitCommand { get; }

        private void Open(VisualFunction function)
        {
            ViewModelBase workspace = Workspaces.FirstOrDefault(w => w.GetType() == function.WorkspaceType);
            if (workspace == null)
                Workspaces.Add(workspace = (ViewModelBase)function.CreateWorkspace());
            CollectionViewSource.GetDefaultView(Workspaces).MoveCurrentTo(workspace);
        }
    }
}
