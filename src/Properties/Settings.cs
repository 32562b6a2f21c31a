using System.Configuration;

namespace TORRIVAN.Properties
{
    /// <summary>
    /// Application settings; a value in the .exe.config overrides the default below.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Where the index of current firmware files and the files themselves are downloaded from.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8765/")]
        public string updateServer
        {
            get { return (string)this["updateServer"]; }
        }
    }
}
