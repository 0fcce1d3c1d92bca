using System;
using System.Configuration;
using System.Reflection;

namespace solriBex.Tests
{
    /// <summary>Changes one setting in the test's config file for the time of a test.</summary>
    public sealed class AppSetting : IDisposable
    {
        private readonly string key;
        private readonly string old;

        public AppSetting(string key, string value)
        {
            this.key = key;
            // Read before the change so Dispose can put it back; if the key was absent this is
            // null, and Dispose then removes the key.
            old = ConfigurationManager.AppSettings[key];
            Set(key, value);
        }

        public void Dispose()
        {
            Set(key, old);
        }

        private static void Set(string key, string value)
        {
            // Opens the config file of the running domain, the one
            // ConfigurationManager.AppSettings reads.
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // Removing first leaves the key with exactly the new value, or gone when value is
            // null.
            config.AppSettings.Settings.Remove(key);
            if (value != null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            config.Save(ConfigurationSaveMode.Modified);
            // Mono's RefreshSection keeps the loaded file: drop it so that the next read loads the file anew.
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(system, null);
        }
    }
}
