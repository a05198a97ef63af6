using System.Configuration;

namespace DRALEDORRemote.Properties
{
    /// <summary>
    /// User settings kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        // Mono's Save writes every setting not set in this run as empty, so ControllerAddress would
        // come back blank after DVBForm saves romPath. Setting each to its own value keeps it.
        public Settings()
        {
            SettingsSaving += delegate
            {
                foreach (SettingsProperty property in Properties)
                    this[property.Name] = this[property.Name];
            };
        }

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Folder last used for ROM and capture files.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string romPath
        {
            get { return (string)this["romPath"]; }
            set { this["romPath"] = value; }
        }

        /// <summary>Host name or address of the controller.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string ControllerAddress
        {
            get { return (string)this["ControllerAddress"]; }
            set { this["ControllerAddress"] = value; }
        }
    }
}
