// Stands in for the maker's menu server (IMeridianMenus at /MeridianMenus.svc): it keeps the text
// menus, graphic menus and rooms that the configurator uploads in 16384-byte segments of a zipped
// UTF-8 XML file, their timestamps, edit copies and shares, the user accounts, and the menu
// devices with the menus assigned to them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MeridianConfigurator.WebMeridianMenusService;

namespace MenuServer
{
    // One service object answers all three contracts on one listen address (see Program.cs);
    // this part answers IMeridianMenus, MenuServices.Shop.cs the shop service.
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class MenuServices : IMeridianMenus
    {
        private class Upload
        {
            public MemoryStream Data = new MemoryStream();
            public string DeviceID;
            public string ApplicationID;
            public Guid CredentialID;
        }

        private readonly Store store;
        // Uploads in progress, one per menu type and id, from Start to Final.
        private readonly Dictionary<string, Upload> uploads = new Dictionary<string, Upload>();

        public MenuServices(Store store)
        {
            this.store = store;
        }

        #region Segmented uploads

        private string Start(MenuType type, Guid id, string deviceID, string applicationID, Guid credentialID, byte[] segment)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(type, id);
                if (menu != null && !MayWrite(menu, deviceID, applicationID, credentialID))
                    return "The menu " + id + " belongs to another account and is not shared with this user.";
                var upload = new Upload { DeviceID = Store.Norm(deviceID), ApplicationID = Store.Norm(applicationID), CredentialID = credentialID };
                Append(upload, segment);
                uploads[type + ":" + id] = upload;
                return "";
            }
        }

        private void Update(MenuType type, Guid id, byte[] segment)
        {
            lock (store.Lock)
            {
                Upload upload;
                if (!uploads.TryGetValue(type + ":" + id, out upload))
                    throw new FaultException("No upload of " + id + " has been started.");
                Append(upload, segment);
            }
        }

        private string Final(MenuType type, Guid id, string name, string deviceID, string applicationID, Guid credentialID, byte[] segment, DateTime timestamp)
        {
            lock (store.Lock)
            {
                Upload upload;
                if (!uploads.TryGetValue(type + ":" + id, out upload))
                    return "No upload of " + id + " has been started.";
                uploads.Remove(type + ":" + id);
                Append(upload, segment);

                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null)
                {
                    menu = new MenuRecord { ID = id, Type = type, DeviceID = upload.DeviceID, ApplicationID = upload.ApplicationID, CredentialID = upload.CredentialID };
                    store.Menus.Add(menu);
                    GrantRecord grant = store.Grants.FirstOrDefault(g => g.Type == type && g.ID == id);
                    if (grant != null)
                    {
                        menu.GrandAccessUser = grant.User;
                        store.Grants.Remove(grant);
                        store.SaveGrants();
                    }
                }
                Store.WriteFile(store.MenuFile(type, id, menu.InEdit), upload.Data.ToArray());
                if (menu.InEdit)
                {
                    menu.EditName = Store.Norm(name);
                    menu.EditTimestamp = timestamp;
                    menu.EditLastUpdateTime = DateTime.UtcNow;
                }
                else
                {
                    menu.Name = Store.Norm(name);
                    menu.Timestamp = timestamp;
                    menu.LastUpdateTime = DateTime.UtcNow;
                }
                store.SaveMenus();

                UserRecord user = store.FindUser(upload.CredentialID);
                string deviceKey = Store.DeviceKey(upload.DeviceID, upload.ApplicationID);
                if (user != null && !user.DeviceKeys.Contains(deviceKey))
                {
                    user.DeviceKeys.Add(deviceKey);
                    store.SaveUsers();
                }
                return "";
            }
        }

        private static void Append(Upload upload, byte[] segment)
        {
            if (segment != null)
                upload.Data.Write(segment, 0, segment.Length);
        }

        // The configurator that uploaded a menu first may write it again, and so may its user and
        // the user it is shared with, from any configurator.
        private bool MayWrite(MenuRecord menu, string deviceID, string applicationID, Guid credentialID)
        {
            if (menu.DeviceID == Store.Norm(deviceID) && menu.ApplicationID == Store.Norm(applicationID))
                return true;
            UserRecord user = store.FindUser(credentialID);
            if (user == null)
                return false;
            UserRecord owner = store.FindUser(menu.CredentialID);
            return owner == user || string.Equals(user.Email, menu.GrandAccessUser.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        public string StartUpdateTextMenu(Guid textMenuID, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList)
        {
            return Start(MenuType.TextMenu, textMenuID, deviceID, applicationID, credentialID, priceList);
        }

        public void UpdateTextMenu(Guid textMenuID, byte[] priceList)
        {
            Update(MenuType.TextMenu, textMenuID, priceList);
        }

        public string FinalUpdateTextMenu(Guid textMenuID, string menuName, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList, DateTime timestamp)
        {
            return Final(MenuType.TextMenu, textMenuID, menuName, deviceID, applicationID, credentialID, priceList, timestamp);
        }

        public string StartUpdateGraphicMenu(Guid graphicMenuID, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList)
        {
            return Start(MenuType.GraphicMenu, graphicMenuID, deviceID, applicationID, credentialID, priceList);
        }

        public void UpdateGraphicMenu(Guid graphicMenuID, byte[] priceList)
        {
            Update(MenuType.GraphicMenu, graphicMenuID, priceList);
        }

        public string FinalUpdateGraphicMenu(Guid graphicMenuID, string menuName, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] priceList, DateTime timestamp)
        {
            return Final(MenuType.GraphicMenu, graphicMenuID, menuName, deviceID, applicationID, credentialID, priceList, timestamp);
        }

        public string StartUpdateMeridianRoom(Guid meridianRoomID, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] meridianRoomBuffer)
        {
            return Start(MenuType.MeridianRoom, meridianRoomID, deviceID, applicationID, credentialID, meridianRoomBuffer);
        }

        public void UpdateMeridianRoom(Guid meridianRoomID, byte[] meridianRoomBuffer)
        {
            Update(MenuType.MeridianRoom, meridianRoomID, meridianRoomBuffer);
        }

        public string FinalUpdateMeridianRoom(Guid meridianRoomID, string roomName, string accountID, string deviceID, string applicationID, Guid credentialID, byte[] meridianRoomBuffer, DateTime timestamp)
        {
            return Final(MenuType.MeridianRoom, meridianRoomID, roomName, deviceID, applicationID, credentialID, meridianRoomBuffer, timestamp);
        }

        #endregion

        #region Timestamps, names, deletion

        // While an edit copy is open, the timestamp is that of the edit copy.
        private DateTime Timestamp(MenuType type, Guid id)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null)
                    return DateTime.MinValue;
                return menu.InEdit ? menu.EditTimestamp : menu.Timestamp;
            }
        }

        public DateTime GetTextMenuTimestamp(Guid textMenuID)
        {
            return Timestamp(MenuType.TextMenu, textMenuID);
        }

        public DateTime GetGraphicMenuTimestamp(Guid graphicMenuID)
        {
            return Timestamp(MenuType.GraphicMenu, graphicMenuID);
        }

        public DateTime GetMeridianRoomTimestamp(Guid meridianRoomID)
        {
            return Timestamp(MenuType.MeridianRoom, meridianRoomID);
        }

        // A menu not uploaded yet takes its name with its first upload.
        public void SetTextMenuName(Guid textMenuID, string menuName)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(MenuType.TextMenu, textMenuID);
                if (menu == null)
                    return;
                menu.Name = Store.Norm(menuName);
                store.SaveMenus();
            }
        }

        // Only the owner removes a menu from the server; for anyone else, and for a menu never
        // uploaded, there is nothing to remove.
        private void Delete(MenuType type, Guid id, string deviceID, string applicationID, Guid credentialID)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null)
                    return;
                UserRecord user = store.FindUser(credentialID);
                bool owner = (menu.DeviceID == Store.Norm(deviceID) && menu.ApplicationID == Store.Norm(applicationID))
                    || (user != null && user == store.FindUser(menu.CredentialID));
                if (!owner)
                    return;
                store.Menus.Remove(menu);
                uploads.Remove(type + ":" + id);
                File.Delete(store.MenuFile(type, id, false));
                File.Delete(store.MenuFile(type, id, true));
                foreach (var device in store.Devices)
                    device.Menus.RemoveAll(m => m.MenuID == id);
                store.SaveMenus();
                store.SaveDevices();
            }
        }

        public void DeleteTextMenu(Guid textMenuID, string accountID, string deviceID, string applicationID, Guid credentialID)
        {
            Delete(MenuType.TextMenu, textMenuID, deviceID, applicationID, credentialID);
        }

        public void DeleteGraphicMenu(Guid graphicMenuID, string accountID, string deviceID, string applicationID, Guid credentialID)
        {
            Delete(MenuType.GraphicMenu, graphicMenuID, deviceID, applicationID, credentialID);
        }

        public void DeleteMeridianRoom(Guid meridianRoomID, string accountID, string deviceID, string applicationID, Guid credentialID)
        {
            Delete(MenuType.MeridianRoom, meridianRoomID, deviceID, applicationID, credentialID);
        }

        #endregion

        #region Edit copies and shares

        // Opens an edit copy of the stored menu; later uploads go to the copy, which is served as
        // "{id}_edit.zpl", and the published menu stays as it was.
        private void MakeEdit(MenuType type, Guid id)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null || menu.InEdit)
                    return;
                menu.InEdit = true;
                menu.EditVersion++;
                menu.EditName = menu.Name;
                menu.EditTimestamp = menu.Timestamp;
                menu.EditLastUpdateTime = DateTime.UtcNow;
                string published = store.MenuFile(type, id, false);
                if (File.Exists(published))
                    File.Copy(published, store.MenuFile(type, id, true), true);
                store.SaveMenus();
            }
        }

        // Ends the edit: the copy is dropped and the published menu is served again. The
        // configurator calls this both when it keeps its changes, which it then uploads as the
        // menu itself, and when it throws them away.
        private void CommitChange(MenuType type, Guid id)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null || !menu.InEdit)
                    return;
                menu.InEdit = false;
                File.Delete(store.MenuFile(type, id, true));
                store.SaveMenus();
            }
        }

        public void MakeTextMenuEdit(Guid textMenuID)
        {
            MakeEdit(MenuType.TextMenu, textMenuID);
        }

        public void CommitTextMenuChange(Guid textMenuID)
        {
            CommitChange(MenuType.TextMenu, textMenuID);
        }

        public void MakeGraphicMenuEdit(Guid textMenuID)
        {
            MakeEdit(MenuType.GraphicMenu, textMenuID);
        }

        public void CommitGraphicMenuChange(Guid textMenuID)
        {
            CommitChange(MenuType.GraphicMenu, textMenuID);
        }

        // A menu not uploaded yet (a graphic menu is shared before its first upload) keeps the
        // user until it arrives.
        private void SetGrandAccessUser(MenuType type, Guid id, string userID)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null)
                {
                    store.Grants.RemoveAll(g => g.Type == type && g.ID == id);
                    if (Store.Norm(userID).Trim() != "")
                        store.Grants.Add(new GrantRecord { ID = id, Type = type, User = userID.Trim() });
                    store.SaveGrants();
                    return;
                }
                menu.GrandAccessUser = Store.Norm(userID).Trim();
                store.SaveMenus();
            }
        }

        public void SetTextMenuGrandAccessUser(Guid graphicMenuID, string userID)
        {
            SetGrandAccessUser(MenuType.TextMenu, graphicMenuID, userID);
        }

        public void SetGraphicMenuGrandAccessUser(Guid textMenuID, string userID)
        {
            SetGrandAccessUser(MenuType.GraphicMenu, textMenuID, userID);
        }

        public string GetGraphicMenuGrandAccessUser(Guid graphicMenuID)
        {
            lock (store.Lock)
            {
                MenuRecord menu = store.FindMenu(MenuType.GraphicMenu, graphicMenuID);
                if (menu == null)
                    return store.Grants.Where(g => g.Type == MenuType.GraphicMenu && g.ID == graphicMenuID).Select(g => g.User).FirstOrDefault() ?? "";
                return menu.GrandAccessUser;
            }
        }

        #endregion

        #region Menu lists

        private MeridianMenuData MenuData(MenuRecord menu, bool deviceAssigned)
        {
            UserRecord owner = store.FindUser(menu.CredentialID);
            return new MeridianMenuData
            {
                MenuID = menu.ID.ToString(),
                MenuType = menu.Type,
                DeviceAssigned = deviceAssigned,
                OwnerID = owner != null ? owner.Email : Store.DeviceKey(menu.DeviceID, menu.ApplicationID),
                OwnerTitle = owner != null ? owner.Organization : "",
                EditVersion = menu.EditVersion,
                LastUpdateTime = menu.InEdit ? menu.EditLastUpdateTime : menu.LastUpdateTime,
                MenuHttpPath = store.MenuUrl(menu.Type, menu.ID, false),
                EditMenuHttpPath = menu.InEdit ? store.MenuUrl(menu.Type, menu.ID, true) : null
            };
        }

        // The owner asked for: the account, when one is given with its password, or else the
        // configurator (device ID and application ID).
        private string OwnerKey(string accountID, string password, string deviceID, string applicationID)
        {
            if (string.IsNullOrWhiteSpace(accountID))
                return "device:" + Store.DeviceKey(deviceID, applicationID);
            UserRecord user = store.FindUser(accountID);
            if (user == null || user.PasswordHash != Store.Hash(user.Salt, password))
                throw new FaultException("Unknown account or wrong password.");
            return "user:" + user.Email.ToLowerInvariant();
        }

        private List<MenuRecord> OwnedMenus(string ownerKey)
        {
            return store.Menus.Where(m => store.OwnerKeys(m).Contains(ownerKey)).ToList();
        }

        public MeridianMenuData[] GetAppOwnerMeridianMenus(string accountID, string password, string deviceID, string applicationID)
        {
            lock (store.Lock)
            {
                string ownerKey = OwnerKey(accountID, password, deviceID, applicationID);
                return OwnedMenus(ownerKey).Select(m => MenuData(m, false)).ToArray();
            }
        }

        // The menus a device or configurator (device ID followed by application ID) sees: those
        // it uploaded, those assigned to it, and those shared with a user who uploads from it.
        public MeridianMenuData[] GetMeridianMenus(string deviceID)
        {
            lock (store.Lock)
            {
                string key = Store.Norm(deviceID);
                DeviceRecord device = store.Devices.FirstOrDefault(d => d.DeviceID == key);
                var users = store.Users.Where(u => u.DeviceKeys.Contains(key)).Select(u => u.Email.ToLowerInvariant()).ToList();
                return store.Menus
                    .Where(m => Store.DeviceKey(m.DeviceID, m.ApplicationID) == key
                        || (device != null && device.Menus.Any(a => a.MenuID == m.ID && a.Type == m.Type))
                        || (m.GrandAccessUser != "" && users.Contains(m.GrandAccessUser.ToLowerInvariant())))
                    .Select(m => MenuData(m, device != null && device.Menus.Any(a => a.MenuID == m.ID && a.Type == m.Type)))
                    .ToArray();
            }
        }

        #endregion

        #region Devices

        // The owner's devices, each with all of the owner's menus, marked when assigned to it.
        public MeridianDeviceData[] GetDevices(string accountID, string password, string deviceID, string applicationID)
        {
            lock (store.Lock)
            {
                string ownerKey = OwnerKey(accountID, password, deviceID, applicationID);
                List<MenuRecord> menus = OwnedMenus(ownerKey);
                return store.Devices
                    .Where(d => d.Owners.Contains(ownerKey))
                    .Select(d => new MeridianDeviceData
                    {
                        DeviceID = d.DeviceID,
                        DeviceName = d.DeviceName,
                        Server = store.WcfBase + "MeridianMenus.svc",
                        MeridianMenusData = menus.Select(m => MenuData(m, d.Menus.Any(a => a.MenuID == m.ID && a.Type == m.Type))).ToArray()
                    })
                    .ToArray();
            }
        }

        private DeviceRecord Device(string deviceID, string applicationID)
        {
            DeviceRecord device = store.Devices.FirstOrDefault(d => d.DeviceID == Store.Norm(deviceID));
            if (device == null)
            {
                device = new DeviceRecord { DeviceID = Store.Norm(deviceID), ApplicationID = Store.Norm(applicationID) };
                store.Devices.Add(device);
            }
            return device;
        }

        // A menu device takes a stored menu; the device then belongs to the menu's owner too.
        private void Assign(MenuType type, string deviceID, string applicationID, string deviceMenu, Guid id)
        {
            lock (store.Lock)
            {
                if (string.IsNullOrWhiteSpace(deviceID))
                    throw new FaultException("A device ID is needed.");
                MenuRecord menu = store.FindMenu(type, id);
                if (menu == null)
                    throw new FaultException("Unknown menu " + id + ".");
                DeviceRecord device = Device(deviceID, applicationID);
                device.Menus.RemoveAll(a => a.MenuID == id && a.Type == type);
                device.Menus.Add(new DeviceMenu { MenuID = id, Type = type, Name = Store.Norm(deviceMenu) });
                foreach (string key in store.OwnerKeys(menu))
                    if (!device.Owners.Contains(key))
                        device.Owners.Add(key);
                store.SaveDevices();
            }
        }

        public void AssignMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, Guid graphicMenuID)
        {
            Assign(MenuType.GraphicMenu, deviceID, applicationID, deviceMenu, graphicMenuID);
        }

        public void AssignMeridianDeviceTextMenu(string deviceID, string applicationID, string deviceMenu, Guid textMenuID)
        {
            Assign(MenuType.TextMenu, deviceID, applicationID, deviceMenu, textMenuID);
        }

        public void AssignMeridianDeviceRoom(string deviceID, string applicationID, string deviceMenu, Guid roomID)
        {
            Assign(MenuType.MeridianRoom, deviceID, applicationID, deviceMenu, roomID);
        }

        // The configurator removes any kind of menu from a device through this one call.
        public void RemoveMeridianDeviceGraphicMenu(string deviceID, string applicationID, string deviceMenu, Guid graphicMenuID)
        {
            lock (store.Lock)
            {
                DeviceRecord device = store.Devices.FirstOrDefault(d => d.DeviceID == Store.Norm(deviceID));
                if (device == null)
                    return;
                device.Menus.RemoveAll(a => a.MenuID == graphicMenuID);
                store.SaveDevices();
            }
        }

        public void SetMeridianDeviceName(string deviceID, string applicationID, string deviceName)
        {
            lock (store.Lock)
            {
                if (string.IsNullOrWhiteSpace(deviceID))
                    throw new FaultException("A device ID is needed.");
                Device(deviceID, applicationID).DeviceName = Store.Norm(deviceName);
                store.SaveDevices();
            }
        }

        #endregion

        #region Accounts

        public bool UserExist(string ownerEmail)
        {
            lock (store.Lock)
                return store.FindUser(ownerEmail) != null;
        }

        // Guid.Empty when the name is taken or missing, as the login form reads it.
        public Guid RegisterUser(string ownerEmail, string password, string organization, string vat, string address)
        {
            lock (store.Lock)
            {
                if (string.IsNullOrWhiteSpace(ownerEmail) || string.IsNullOrEmpty(password) || store.FindUser(ownerEmail) != null)
                    return Guid.Empty;
                var user = new UserRecord
                {
                    Email = ownerEmail.Trim(),
                    Salt = Guid.NewGuid().ToString("N"),
                    Organization = Store.Norm(organization),
                    Vat = Store.Norm(vat),
                    Address = Store.Norm(address),
                    CredentialID = Guid.NewGuid()
                };
                user.PasswordHash = Store.Hash(user.Salt, password);
                store.Users.Add(user);
                store.SaveUsers();
                return user.CredentialID;
            }
        }

        // Guid.Empty for an unknown user or a wrong password.
        public Guid Login(string userName, string password)
        {
            lock (store.Lock)
            {
                UserRecord user = store.FindUser(userName);
                if (user == null || user.PasswordHash != Store.Hash(user.Salt, password))
                    return Guid.Empty;
                return user.CredentialID;
            }
        }

        #endregion
    }
}
