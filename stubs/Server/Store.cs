// Stands in for the storage behind the maker's menu server: the menus, users, shares and devices
// it keeps, as XML files in the data folder, and the menu files themselves, which the HTTP side
// serves as .zpl downloads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using MeridianConfigurator.WebMeridianMenusService;

namespace MenuServer
{
    public class MenuRecord
    {
        public Guid ID;
        public MenuType Type;
        public string Name = "";
        // The timestamp the uploader sent with its last upload, and when the upload was stored.
        public DateTime Timestamp;
        public DateTime LastUpdateTime;
        // Who uploaded the menu first: the configurator's device and application, and the
        // credential of the user logged in there (Guid.Empty when none).
        public string DeviceID = "";
        public string ApplicationID = "";
        public Guid CredentialID;
        public string GrandAccessUser = "";
        // Make*Edit opens an edit copy ("{id}_edit.zpl"); uploads go to it until Commit*Change.
        public bool InEdit;
        public int EditVersion;
        public string EditName = "";
        public DateTime EditTimestamp;
        public DateTime EditLastUpdateTime;
    }

    public class UserRecord
    {
        public string Email = "";
        public string Salt = "";
        public string PasswordHash = "";
        public string Organization = "";
        public string Vat = "";
        public string Address = "";
        public Guid CredentialID;
        // The configurators (device ID + application ID) from which the user has uploaded.
        public List<string> DeviceKeys = new List<string>();
    }

    // The user a menu is shared with, given before the menu's first upload; the menu takes it
    // when it arrives.
    public class GrantRecord
    {
        public Guid ID;
        public MenuType Type;
        public string User = "";
    }

    public class DeviceMenu
    {
        public Guid MenuID;
        public MenuType Type;
        public string Name = "";
    }

    public class DeviceRecord
    {
        public string DeviceID = "";
        public string ApplicationID = "";
        public string DeviceName = "";
        public List<DeviceMenu> Menus = new List<DeviceMenu>();
        // Owner keys (see Store.OwnerKeys) of the menus ever assigned to the device.
        public List<string> Owners = new List<string>();
    }

    public class Store
    {
        public readonly string Root;
        public readonly string WcfBase;
        public readonly string HttpBase;
        public readonly object Lock = new object();

        public List<MenuRecord> Menus;
        public List<UserRecord> Users;
        public List<DeviceRecord> Devices;
        public List<GrantRecord> Grants;

        public Store(string root, string wcfBase, string httpBase)
        {
            Root = root;
            WcfBase = wcfBase;
            HttpBase = httpBase;
            Directory.CreateDirectory(Root);
            Menus = Load<MenuRecord>("menus.xml");
            Users = Load<UserRecord>("users.xml");
            Devices = Load<DeviceRecord>("devices.xml");
            Grants = Load<GrantRecord>("grants.xml");
        }

        private List<T> Load<T>(string file)
        {
            string path = Path.Combine(Root, file);
            if (!File.Exists(path))
                return new List<T>();
            using (var stream = File.OpenRead(path))
                return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(stream);
        }

        private void Save<T>(string file, List<T> items)
        {
            var data = new MemoryStream();
            new XmlSerializer(typeof(List<T>)).Serialize(data, items);
            WriteFile(Path.Combine(Root, file), data.ToArray());
        }

        // Written beside and then put in place, so a download never sees half a file.
        public static void WriteFile(string path, byte[] data)
        {
            string temp = path + ".tmp";
            File.WriteAllBytes(temp, data);
            if (File.Exists(path))
                File.Replace(temp, path, null);
            else
                File.Move(temp, path);
        }

        public void SaveMenus() { Save("menus.xml", Menus); }
        public void SaveUsers() { Save("users.xml", Users); }
        public void SaveDevices() { Save("devices.xml", Devices); }
        public void SaveGrants() { Save("grants.xml", Grants); }

        // The folder of each menu type is the path under which the programs download it.
        public static string Folder(MenuType type)
        {
            switch (type)
            {
                case MenuType.TextMenu: return "meridiantextmenus";
                case MenuType.GraphicMenu: return "meridiangraphictmenus";
                default: return "meridianrooms";
            }
        }

        public string MenuFile(MenuType type, Guid id, bool edit)
        {
            string folder = Path.Combine(Root, Folder(type));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, id.ToString() + (edit ? "_edit" : "") + ".zpl");
        }

        public string MenuUrl(MenuType type, Guid id, bool edit)
        {
            return HttpBase + Folder(type) + "/" + id.ToString() + (edit ? "_edit" : "") + ".zpl";
        }

        public MenuRecord FindMenu(MenuType type, Guid id)
        {
            return Menus.FirstOrDefault(m => m.Type == type && m.ID == id);
        }

        public UserRecord FindUser(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return null;
            return Users.FirstOrDefault(u => string.Equals(u.Email, email.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        public UserRecord FindUser(Guid credentialID)
        {
            if (credentialID == Guid.Empty)
                return null;
            return Users.FirstOrDefault(u => u.CredentialID == credentialID);
        }

        public static string Hash(string salt, string password)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + "\n" + (password ?? ""))));
        }

        public static string Norm(string s)
        {
            return s ?? "";
        }

        // A configurator is known by its device ID followed by its application ID, as the
        // configurator itself joins them when it asks for its menus.
        public static string DeviceKey(string deviceID, string applicationID)
        {
            return Norm(deviceID) + Norm(applicationID);
        }

        // A menu belongs to the configurator that first uploaded it and, when a user was logged in
        // there, to that user too.
        public List<string> OwnerKeys(MenuRecord menu)
        {
            var keys = new List<string> { "device:" + DeviceKey(menu.DeviceID, menu.ApplicationID) };
            var owner = FindUser(menu.CredentialID);
            if (owner != null)
                keys.Add("user:" + owner.Email.ToLowerInvariant());
            return keys;
        }

        // Every file name taken from a request keeps only letters, digits, '-' and '_'; any other
        // character is written as '~' and its code, so no name leaves its folder.
        public static string SafeName(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in Norm(s).Trim())
            {
                if ((c < 128 && char.IsLetterOrDigit(c)) || c == '-' || c == '_')
                    sb.Append(c);
                else
                    sb.Append('~').Append(((int)c).ToString("x4"));
            }
            return sb.ToString();
        }
    }
}
