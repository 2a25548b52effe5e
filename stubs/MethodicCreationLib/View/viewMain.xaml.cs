// Replacement for the maker's MethodicCreationLib: the main window's content.
namespace MethodicCreationLib.View
{
    public partial class viewMain
    {
        public viewMain()
        {
            InitializeComponent();
        }
    }
}
