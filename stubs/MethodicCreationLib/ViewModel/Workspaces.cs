// Plain stand-ins for the maker's MethodicCreationLib workspaces of methodic publication, special methodic
// passwords and reagent series: their work would outgrow this program, so each shows only its name.
namespace MethodicCreationLib.ViewModel
{
    public class vmMethodicPublication : ViewModelBase
    {
        public vmMethodicPublication()
        {
            DisplayName = "Публикация методик";
        }
    }

    public class vmSpecialMethodicPasswordList : ViewModelBase
    {
        public vmSpecialMethodicPasswordList()
        {
            DisplayName = "Управление уникальными методиками";
        }
    }

    public class vmReagentSeries : ViewModelBase
    {
        public vmReagentSeries(bool readOnly, int barcodeSize, string barcodePrinter)
        {
            DisplayName = "Управление сериями";
        }
    }
}
