// Stand-in for LoginForm, AppOwner and ResourceGroupManager of the maker's licence library
// SoftwareLock, written from the calls in 002. The licence server is not asked: no owner is ever
// found and no device has support, so every check that depends on them stays refused.
using System;

namespace SoftwareLock
{
    public class LoginForm
    {
        private readonly ResourceGroupManager resourceGroupManager = new ResourceGroupManager();

        public ResourceGroupManager ResourceGroupManager
        {
            get { return resourceGroupManager; }
        }

        /// <summary>Finds the registered owner of an application and its locker. None is found: it gives null and leaves the locker as it is.</summary>
        public AppOwner GetAppOwner(Guid appGuid, ref Locker locker)
        {
            return null;
        }
    }

    /// <summary>The registered owner of an application, as GetAppOwner would give it.</summary>
    public class AppOwner
    {
        public DateTime SupportExpiryDate { get; private set; }

        public string UserName { get; private set; }
    }

    public class ResourceGroupManager
    {
        /// <summary>The date the device's support for an application ends. No device has support: it has always ended.</summary>
        public DateTime GetDeviceAppSupportExpiryDate(string lockCode, string deviceId, Guid appGuid)
        {
            return DateTime.MinValue;
        }
    }
}
