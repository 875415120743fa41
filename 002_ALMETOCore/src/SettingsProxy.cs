/*
 * Keeps one shared instance, created on first read of Proxy, that holds an application settings
 * object and passes each replacement of it through the base class's property notifier.
 */
using Almeto.Mvvm;
using System.Configuration;

namespace ALMETO.Core
{
    public class SettingsProxy : PropertyNotificationObject
    {
        /// <summary>
        /// Stays null until Proxy is first read.
        /// </summary>
        private static SettingsProxy _proxy;
        private ApplicationSettingsBase _settings;

        public static SettingsProxy Proxy
        {
            get
            {
                if (_proxy == null)
                {
                    _proxy = new SettingsProxy();
                }
                return _proxy;
            }
        }

        public ApplicationSettingsBase Settings
        {
            get { return _settings; }
            set
            {
                PropertyNotifier.SetAndRaiseIfNecessary(ref _settings, value);
            }
        }
    }
}
