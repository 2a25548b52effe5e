// Plain stand-ins for two packages that NuGet does not serve: WPFLocalizeExtension, whose culture App sets
// at start, and the old RibbonControlsLibrary, whose RibbonWindow is the framework's.
using System.Globalization;

namespace WPFLocalizeExtension.Engine
{
    public class LocalizeDictionary
    {
        public static LocalizeDictionary Instance { get; } = new LocalizeDictionary();

        public CultureInfo Culture { get; set; }
    }
}

namespace Microsoft.Windows.Controls.Ribbon
{
    public class RibbonWindow : System.Windows.Controls.Ribbon.RibbonWindow
    {
    }
}
