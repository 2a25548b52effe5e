// Replacement for the maker's MethodicCreationLib: the fields of one user of the publicator.
namespace MethodicCreationLib.View
{
    public partial class viewPublicatorUserEdit
    {
        public viewPublicatorUserEdit()
        {
            InitializeComponent();
        }
    }
}
