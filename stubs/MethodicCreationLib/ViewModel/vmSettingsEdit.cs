// Replacement for the maker's MethodicCreationLib: the editor of the application's settings.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Windows.Input;

namespace MethodicCreationLib.ViewModel
{
    public class SettingItem
    {
        public SettingItem(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Every text is converted before any is stored, so a wrong one leaves all settings as they were.
    /// </summary>
    public class vmSettingsEdit : ViewModelBase
    {
        public vmSettingsEdit(Configuration configFile, ApplicationSettingsBase settings)
        {
            DisplayName = "Настройки";
            FilePath = configFile.FilePath;
            Items = settings.Properties.Cast<SettingsProperty>().OrderBy(p => p.Name)
                .Select(p => new SettingItem(p.Name, Convert.ToString(settings[p.Name], CultureInfo.InvariantCulture))).ToList();
            SaveCommand = new RelayCommand(p =>
            {
                Dictionary<string, object> values = Items.ToDictionary(i => i.Name,
                    i => TypeDescriptor.GetConverter(settings.Properties[i.Name].PropertyType).ConvertFromInvariantString(i.Value));
                foreach (KeyValuePair<string, object> value in values)
                    settings[value.Key] = value.Value;
                settings.Save();
            });
        }

        public string FilePath { get; }
        public List<SettingItem> Items { get; }
        public ICommand SaveCommand { get; }
    }
}
