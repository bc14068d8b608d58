// Stand-in for Locker of the maker's licence library SoftwareLock, written from the calls in 002 and 003.
// It always refuses: the current locker is locked, no unlocked locker exists, and no key, date,
// setting or start changes that. It also gives this machine's lock code and web device id, and
// the two server addresses from the running program's appSettings.
using System;
using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace SoftwareLock
{
    public class Locker
    {
        private static Locker currentAppLocker = new Locker();

        private Locker()
        {
        }

        /// <summary>The locker of the running application. It is always locked.</summary>
        public static Locker CurrentAppLocker
        {
            get { return currentAppLocker; }
        }

        /// <summary>The id a licence gives the application. No licence is found, so it is null.</summary>
        public string AppID
        {
            get { return null; }
        }

        /// <summary>Whether the licence is rented. There is no licence, so it is not.</summary>
        public bool IsRent
        {
            get { return false; }
        }

        public bool IsLocked()
        {
            return true;
        }

        /// <summary>This machine's lock code, as five groups of four hex digits.</summary>
        public string GetLockCode()
        {
            byte[] digest;
            using (var sha = SHA1.Create())
                digest = sha.ComputeHash(Encoding.UTF8.GetBytes(MachineFacts()));
            var code = new StringBuilder();
            for (int i = 0; i < 10; i += 2)
            {
                if (code.Length > 0)
                    code.Append('-');
                code.Append(digest[i].ToString("X2")).Append(digest[i + 1].ToString("X2"));
            }
            return code.ToString();
        }

        /// <summary>Loads the licences stored for an application. None is ever found: the current locker stays locked.</summary>
        public static void LoadAppsLocks(Guid appGuid)
        {
            currentAppLocker = new Locker();
        }

        /// <summary>A locker that holds a valid licence. There is none.</summary>
        public static Locker GetUnlockedLocker()
        {
            return null;
        }

        /// <summary>The id under which this machine is known to the menu services.</summary>
        public static string GetWebDeviceID()
        {
            using (var md5 = MD5.Create())
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(MachineFacts()))).ToString();
        }

        public static string MeridianMenuServerURL
        {
            get { return Setting("MeridianMenuServerURL", "http://127.0.0.1:8090/MeridianMenus.svc"); }
        }

        public static string ZaldavexApplicationServerUrl
        {
            get { return Setting("ZaldavexApplicationServerUrl", "http://127.0.0.1:8091/"); }
        }

        private static string Setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
        }

        /// <summary>The machine's name, processor count and the hardware addresses of its network cards.</summary>
        private static string MachineFacts()
        {
            string addresses = "";
            try
            {
                addresses = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(a => a.Length > 0 && a.Trim('0').Length > 0)
                    .OrderBy(a => a, StringComparer.Ordinal));
            }
            catch (NetworkInformationException) { }
            return Environment.MachineName + "|" + Environment.ProcessorCount + "|" + addresses;
        }
    }
}
