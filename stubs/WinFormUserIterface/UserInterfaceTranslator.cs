// Stand-in for UserInterfaceTranslator of the maker's WinFormUserIterface library, written from
// the calls in 002 and 003. The keys given to GetControlData stand for texts that this tree does
// not hold: it gives the key back, and decodes or invents nothing. The string table keeps the
// values the program itself writes into it, in the current user's registry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace WinFormUserIterface
{
    public class UserInterfaceTranslator
    {
        /// <summary>The product whose texts are translated.</summary>
        public static Guid ProductGuid { get; set; }

        /// <summary>The application whose texts are translated; by default the running program.</summary>
        public static string ApplicationName { get; set; }

        /// <summary>The cultures this translator has texts for: only the one the program runs in, as it holds no translations.</summary>
        public List<CultureInfo> Cultures
        {
            get { return new List<CultureInfo> { CultureInfo.CurrentUICulture }; }
        }

        /// <summary>Gives back the key: the texts it stands for are not held here.</summary>
        public string GetControlData(string key)
        {
            return key;
        }

        /// <summary>The value stored under the key in the string table; empty when none is stored.</summary>
        public string GetStringTableEntryValue(string key)
        {
            using (RegistryKey table = Registry.CurrentUser.OpenSubKey(StringTablePath))
                return (table == null ? null : table.GetValue(key) as string) ?? "";
        }

        /// <summary>Stores a value under the key in the string table.</summary>
        public void SetStringTableEntryValue(string key, string value)
        {
            using (RegistryKey table = Registry.CurrentUser.CreateSubKey(StringTablePath))
                table.SetValue(key, value ?? "");
        }

        private static string StringTablePath
        {
            get
            {
                string application = ApplicationName;
                if (string.IsNullOrWhiteSpace(application))
                    application = Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName);
                return @"Software\ZaldavexSoftware\" + application + @"\StringTable";
            }
        }
    }
}
