// Replacement for the maker's Utilities: loading of shared XAML resources and the FTP server's settings.
using System;
using System.Windows;

namespace Utilities.Xaml
{
    public static class XamlUtilites
    {
        public static T GetResource<T>(string dictionary, string key)
        {
            return (T)new ResourceDictionary { Source = new Uri("/" + dictionary, UriKind.Relative) }[key];
        }
    }
}

namespace Utilities.FTPHelpers
{
    public static class FileExchanger
    {
        public static string Address { get; private set; }
        public static int Port { get; private set; }
        public static string User { get; private set; }

        public static void InitializeWithUser(string address, int port, string user)
        {
            Address = address;
            Port = port;
            User = user;
        }
    }
}
