// Stand-in for AppRegistry and AppRegistryKey of the maker's CommerceSuite library, written from
// the calls in 002 and 003: keys of the current user's registry (Mono keeps it under the home
// folder) and the application's configuration folder in the user's application data.
using System;
using System.IO;
using Microsoft.Win32;

namespace CommerceSuite
{
    public static class AppRegistry
    {
        /// <summary>The application whose configuration folder AppConfigFolder gives; by default the running program.</summary>
        public static string ApplicationName { get; set; }

        /// <summary>Opens a key of the current user's registry for reading; null when it does not exist.</summary>
        public static AppRegistryKey OpenSubKey(string name)
        {
            return OpenSubKey(name, false);
        }

        /// <summary>Opens a key of the current user's registry; null when it does not exist.</summary>
        public static AppRegistryKey OpenSubKey(string name, bool writable)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(name, writable);
            return key == null ? null : new AppRegistryKey(key);
        }

        /// <summary>The application's folder in the user's application data; it is created when missing.</summary>
        public static string AppConfigFolder
        {
            get
            {
                string application = ApplicationName;
                if (string.IsNullOrWhiteSpace(application))
                    application = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZaldavexSoftware", application);
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }

    public class AppRegistryKey
    {
        private readonly RegistryKey key;

        internal AppRegistryKey(RegistryKey key)
        {
            this.key = key;
        }

        public object GetValue(string name)
        {
            return key.GetValue(name);
        }

        public void SetValue(string name, object value)
        {
            key.SetValue(name, value);
            key.Flush();
        }
    }
}
