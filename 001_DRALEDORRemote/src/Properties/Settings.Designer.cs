using System.Configuration;

namespace DRALEDORRemote.Properties
{
    /// <summary>
    /// User settings kept between runs.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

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
