// Replacement for the maker's MethodicCreationLib: the login form, whose password vmLogin reads.
namespace MethodicCreationLib.View
{
    public partial class viewLogin
    {
        public viewLogin()
        {
            InitializeComponent();
        }

        public string Password
        {
            get { return passwordBox.Password; }
        }
    }
}
