using System.Configuration;

namespace MethodicPublicator.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : ApplicationSettingsBase {
        
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());
        
        public static Settings Default {
            get { return defaultInstance; }
        }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string LogFilesPath { get { return (string)this["LogFilesPath"]; } set { this["LogFilesPath"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("127.0.0.1")]
        public string FtpIpAddress { get { return (string)this["FtpIpAddress"]; } set { this["FtpIpAddress"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("21")]
        public int FtpPort { get { return (int)this["FtpPort"]; } set { this["FtpPort"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("anonymous")]
        public string FtpUser { get { return (string)this["FtpUser"]; } set { this["FtpUser"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("0")]
        public int MainLanguage { get { return (int)this["MainLanguage"]; } set { this["MainLanguage"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("2")]
        public int BarcodeSize { get { return (int)this["BarcodeSize"]; } set { this["BarcodeSize"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string BarcodePrinter { get { return (string)this["BarcodePrinter"]; } set { this["BarcodePrinter"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("Host=localhost;Database=methodic_constructor;Username=postgres")]
        public string DbConnectionString { get { return (string)this["DbConnectionString"]; } set { this["DbConnectionString"] = value; } }
        
        [UserScopedSetting, DefaultSettingValue("")]
        public string LastUsedLogin { get { return (string)this["LastUsedLogin"]; } set { this["LastUsedLogin"] = value; } }
    }
}
