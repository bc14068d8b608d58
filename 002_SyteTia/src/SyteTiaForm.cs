/*
 * Runs as a hidden tray-icon form that compares a remote XML product catalog with the MSI products
 * installed on the machine. It reports support expiry, pending setup upgrades and service packs
 * through balloon tips, then downloads and runs the chosen installers. OnLoad loads the catalog
 * and starts a WMI scan on a worker thread; the scan's callback returns to the UI thread, shows
 * support balloons and hands off to CheckNextProductForUpdate. From then on the balloon and
 * double-click handlers drive a loop: upgrades go through InstallProductUpgrade, service packs
 * through a chain of InstallServicePack calls, and Sleep waits on oSignalEvent before rescanning.
 * Products is a work queue that each pass drains and refills, ProductElement, ProductUpgradeSetup
 * and ServicePacks carry the current offer between handlers, and AllProducts is replaced on worker
 * threads under LoadInstalledAppsLock.
 */
using CommerceSuite;
using Newtonsoft.Json;
using SoftwareLock;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Xml.Linq;
using WinFormUserIterface;

namespace SyteTia
{
    public class SyteTiaForm : Form
    {
        /// <summary>
        /// Queue of catalog product elements still to be examined. Loops walk a copy because
        /// entries are removed from this live list as products are handled, and it is refilled from
        /// ProductsDocument when it empties or a pass ends.
        /// </summary>
        private List<XElement> Products = new List<XElement>();
        System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer();

        public SyteTiaForm()
        {
            InitializeComponent();
            // Set before OnLoad performs any GetControlData lookup, since every translated tray
            // text in this form comes through UserInterfaceTranslator.
            UserInterfaceTranslator.ApplicationName = "Commerce";
            // The tray icon is the only visible surface; the form itself is hidden in OnLoad.
            TrayIcon = new NotifyIcon()
            {
                Icon = Properties.Resources.ZaldavexIcon
            };

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Timer.Tick += Timer_Tick;
            // The form is shrunk to zero size and moved off-screen, with Visible cleared before
            // and after, so only the tray icon is seen; ShowInTaskbar is false in
            // InitializeComponent.
            this.Visible = false;
            Size = new Size(0, 0);
            Location = new Point(-40, -40);
            this.Visible = false;
            // Handlers are attached before the icon is shown, so a click or close on the first
            // balloon always reaches the update loop.
            TrayIcon.DoubleClick += TrayIcon_DoubleClick;
            TrayIcon.BalloonTipClicked += TrayIcon_BalloonTipClicked;
            TrayIcon.BalloonTipClosed += TrayIcon_BalloonTipClosed;
            TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
            // Initial balloon content; GetOnLoadInstalledAppsCallback and
            // CheckNextProductForUpdate overwrite text, title and icon for each product they
            // offer.
            TrayIcon.BalloonTipText = "Update Available";
            TrayIcon.BalloonTipTitle = "Zaldavex Software";
            // On .NET Framework NotifyIcon.Text throws when longer than 63 characters, so every
            // translated tooltip text must stay within that length.
            TrayIcon.Text = new UserInterfaceTranslator().GetControlData("BF688192-D7AA-4D89-84D8-7F04A154FDB6");
            TrayIcon.Visible = true;
            // The catalog is loaded synchronously from the ProductsCatalogURL app setting, and
            // only here. Catalog changes are therefore seen only after a restart, and a load
            // failure ends OnLoad before the scan starts.
            ProductsDocument = XDocument.Load(System.Configuration.ConfigurationManager.AppSettings["ProductsCatalogURL"]);
            // GetAllInstalledApps runs on a thread-pool thread through the delegate's BeginInvoke,
            // keeping the slow WMI query off the UI thread.
            var x = new OperationCallHandel(GetAllInstalledApps);
            x.BeginInvoke(GetOnLoadInstalledAppsCallback, null);
        }

        /// <summary>
        /// Stops the timer on its first tick, so any start yields a single tick.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            Timer.Stop();            
        }

        private static void InitializeTaskService()
        {
            var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\microsoft\windows\currentversion\run", true);
            string path = Assembly.GetEntryAssembly().CodeBase;
            path = path.Replace("file:///", "");
            path = path.Replace("/", @"\");                        
            key.SetValue("SyteTiar", path);
        }

        /// <summary>
        /// The balloon closed without a click. With an upgrade pending, wait up to an hour, or
        /// until a double-click sets oSignalEvent, before rescanning. With the queue empty, refill
        /// Products and start the service-pack pass. Otherwise move on to the next product. Every
        /// branch continues on a worker thread.
        /// </summary>
        private void TrayIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            if (ProductElement != null && ProductUpgradeSetup != null)
            {
                var x = new SleepOperationCallHandel(Sleep);
                x.BeginInvoke(TimeSpan.FromHours(1), null, null);
            }
            else if (Products.Count == 0)
            {
                Products = ProductsDocument.Root.Elements("product").Select(r => r).ToList();
                var x = new OperationCallHandel(InstallProductServicePacks);
                x.BeginInvoke(null, null);
            }
            else
            {
                var x = new OperationCallHandel(CheckNextProductForUpdate);
                x.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Runs on a worker thread after a double-click. Downloads the chosen ProductSetup
        /// installer into a two-level folder under LocalApplicationData, creating each level as
        /// needed. It then starts the installer with AppConfigParameter pointing at
        /// RegisterOnDB.xml in that folder and blocks until the installer exits. A failed download
        /// returns quietly, and InstallProductUpgradeCallback still runs.
        /// </summary>
        private void InstallProductUpgrade(XElement productUpgrateElement)
        {
            var url = productUpgrateElement.Attribute("Url").Value;
            // The file name is the URL's last segment; a Url ending in /setups/app.msi gives
            // app.msi.
            var fileName = url.Substring(url.LastIndexOf("/") + 1);
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Arion";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = path + @"\Arion";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            fileName = path + @"\" + fileName;
            
            // DownloadFile skips the transfer when the local copy already matches the server's
            // size and timestamp, so a repeated upgrade reuses the cached installer.
            if (!DownloadFile(url, fileName))
            {
                return;
            }
            // This method never writes RegisterOnDB.xml; InstallServicePack writes it. The
            // installer therefore gets whatever the last database-creating service pack saved in
            // that folder, if anything.
            var arguments = $"AppConfigParameter=\"{path + @"\RegisterOnDB.xml"}\"";
            var psi = new ProcessStartInfo(fileName, arguments);
            var pi = Process.Start(psi);
            pi.WaitForExit();
            var exitCode = pi.ExitCode;
        }
        /// <summary>
        /// Completion of an upgrade install, moved to the UI thread. Clearing ProductUpgradeSetup
        /// restores the normal tray icon. A 30-second Sleep then rescans installed products, so the
        /// fresh install is counted before the next check.
        /// </summary>
        private void InstallProductUpgradeCallback(IAsyncResult ar)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CallBackHande(InstallProductUpgradeCallback), new object[] { ar });
                return;
            }
            else
            {
                ProductUpgradeSetup = null;
                var x = new SleepOperationCallHandel(Sleep);
                x.BeginInvoke(TimeSpan.FromSeconds(30), null, null);
            }
            
        }

        /// <summary>
        /// Service-pack pass, run on a worker thread. For each queued installed product whose
        /// registry value LastUnistallServicePack holds a date, it selects the catalog service
        /// packs for that product dated from that date up to support expiry. It drops packs already
        /// installed and starts the first; InstallServicePackCallback installs the rest. When no
        /// product yields work, it falls through to a one-hour Sleep.
        /// </summary>
        private void InstallProductServicePacks()
        {
            // ServicePacks can still be null on the first pass, and later steps read its Count.
            if (ServicePacks == null)
            {
                ServicePacks = new List<XElement>();
            }
            // Keys are IdentifyingNumber values in lowercase. Catalog guid attributes match only
            // when written in the same textual form. A duplicate number just overwrites, since
            // only presence is tested.
            var installedZaldavexProductsByGuid = new Dictionary<string, ManagementBaseObject>();
            // The list is read under the lock because GetAllInstalledApps replaces AllProducts
            // from other threads.
            lock (LoadInstalledAppsLock)
            {
                foreach (var objOS in AllProducts)
                {
                    installedZaldavexProductsByGuid[(objOS.Properties["IdentifyingNumber"].Value as string).ToLower()] = objOS;
                }
            }
            foreach (var xElement in new List<XElement>(Products))
            {
                // A product counts as installed if its own guid, or the guid of any of its
                // ProductSetup children, appears in the scan.
                bool isZaldavexProductInstalled = installedZaldavexProductsByGuid.ContainsKey(xElement.Attribute("guid").Value.ToLower());
                if (!isZaldavexProductInstalled)
                {
                    foreach (var setupElement in xElement.Elements("ProductSetup"))
                    {
                        isZaldavexProductInstalled = installedZaldavexProductsByGuid.ContainsKey(setupElement.Attribute("guid").Value.ToLower());
                        if (isZaldavexProductInstalled)
                        {
                            break;
                        }
                    }
                }
                if (isZaldavexProductInstalled)
                {
                    // A balloon click sets LastUnistallServicePack for the product, and
                    // InstallServicePackCallback clears it after the last pack of a chain. Only
                    // products whose offer was accepted get packs here.
                    var productRegistry = AppRegistry.OpenSubKey(@"Software\ZaldavexSoftware\" + xElement.Attribute("guid").Value, true);
                    var lastUnistallServicePack = productRegistry.GetValue("LastUnistallServicePack") as string;
                    if (!string.IsNullOrWhiteSpace(lastUnistallServicePack))
                    {
                        // Parsed with culture 1033 (en-US), the same culture used for catalog Date
                        // attributes, so month and day order agree on both sides.
                        var lastServicePackDate = DateTime.Parse(lastUnistallServicePack, new CultureInfo(1033));
                        var productGuid = Guid.Parse(xElement.Attribute("guid").Value);
                        var appLoginForm = new SoftwareLock.LoginForm();
                        Locker locker = null;
                        var appOwner = appLoginForm.GetAppOwner(productGuid, ref locker);
                        // Expiry starts at MinValue and takes the later of the device date (read
                        // only when a locker exists) and the owner's date. A rented licence pins
                        // it to now, so only packs already published qualify.
                        DateTime supportExpiryDate = DateTime.MinValue;
                        if (appOwner != null)
                        {
                            if (locker != null)
                            {
                                var lockCode = locker.GetLockCode();
                                var deviceId = Locker.GetWebDeviceID();
                                supportExpiryDate = appLoginForm.ResourceGroupManager.GetDeviceAppSupportExpiryDate(lockCode, deviceId, new Guid(xElement.Attribute("guid").Value));
                            }
                            if (supportExpiryDate < appOwner.SupportExpiryDate)
                            {
                                supportExpiryDate = appOwner.SupportExpiryDate;
                            }
                            if (locker != null && locker.IsRent)
                            {
                                supportExpiryDate = DateTime.Now;
                            }
                            // Collects every service-pack element whose Apps list names this
                            // product, orders them by Date, and keeps those dated on or after the
                            // recorded date and strictly before expiry. Example: recorded date 10
                            // days ago, expiry 5 days ahead. Packs dated 10, 3 and 1 day ago are
                            // kept; one dated 7 days ahead is dropped.
                            ServicePacks = ProductsDocument
                                .Root
                                .Element("ServicePack")
                                .Elements()
                                .SelectMany(spElement => spElement.Element("Apps").Elements(),
                                            (spElement, app) => new { spElement, app })
                                .Where(e => e.app.Attribute("Product") != null && e.app.Attribute("Product").Value.ToLower() == xElement.Attribute("guid").Value.ToLower())
                                .Select(e => new { spElement = e.spElement, date = DateTime.Parse(e.spElement.Attribute("Date").Value, new CultureInfo(1033)) })
                                .OrderBy(x => x.date)
                                .Where(x => x.date < supportExpiryDate && x.date >= lastServicePackDate)
                                .Select(x => x.spElement)
                                .ToList();

                            // The product leaves the queue whether or not any pack remains, so
                            // later passes in this run do not revisit it.
                            Products.Remove(xElement);
                            // Drops packs whose GUID attribute equals an installed
                            // IdentifyingNumber, compared in lowercase. The loop walks a copy
                            // because ServicePacks is edited inside it.
                            foreach (var spElement in new List<XElement>(ServicePacks))
                            {
                                lock (LoadInstalledAppsLock)
                                {
                                    foreach (var objOS in AllProducts)
                                    {
                                        string identifyingNumber = objOS.Properties["IdentifyingNumber"].Value as string;
                                        if (spElement.Attribute("GUID").Value.ToLower() == identifyingNumber.ToLower())
                                        {
                                            ServicePacks.Remove(spElement);
                                            break;
                                        }
                                    }
                                }
                            }
                            // The head pack is dequeued and installed on a worker thread.
                            // ProductElement records the owning product, which InstallServicePack
                            // and the callback read.
                            if (ServicePacks.Count > 0)
                            {
                                var spElement = ServicePacks[0];
                                ServicePacks.RemoveAt(0);
                                var x = new InstallAppHandle(InstallServicePack);
                                x.BeginInvoke(spElement, InstallServicePackCallback, null);
                                this.ProductElement = xElement;
                                return;
                            }
                        }
                    }                    
                }
            }
            {
                // Reached when no product produced a pack: wait up to an hour, cut short by
                // oSignalEvent, then rescan.
                var x = new SleepOperationCallHandel(Sleep);
                x.BeginInvoke(TimeSpan.FromHours(1), null, null);
            }
        }

        /// <summary>
        /// Continues a service-pack chain on the UI thread. It dequeues and installs the next pack.
        /// Once the queue is empty, it clears LastUnistallServicePack for ProductElement so that
        /// product is not processed again, then reruns the pass for the products still queued.
        /// </summary>
        private void InstallServicePackCallback(IAsyncResult ar)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CallBackHande(InstallServicePackCallback), new object[] { ar });
                return;
            }
            if (ServicePacks.Count > 0)
            {
                var spElement = ServicePacks[0];
                ServicePacks.RemoveAt(0);
                var x = new InstallAppHandle(InstallServicePack);
                x.BeginInvoke(spElement, InstallServicePackCallback, null);
            }
            else
            {
                var productRegistry = AppRegistry.OpenSubKey(@"Software\ZaldavexSoftware\" + ProductElement.Attribute("guid").Value, true);
                var lastUnistallServicePack = productRegistry.GetValue("LastUnistallServicePack") as string;
                productRegistry.SetValue("LastUnistallServicePack", "");
                var x = new OperationCallHandel(InstallProductServicePacks);
                x.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Worker-thread install of one service pack, downloaded into the same folder used for
        /// upgrades. For packs flagged DbCreation="1", it writes RegisterOnDB.xml from the pack's
        /// DBCreation child. The installer then runs with a hidden window and AppConfigParameter
        /// pointing at that file, and the thread blocks until it exits.
        /// </summary>
        private void InstallServicePack(XElement xElement)
        {
            var url = xElement.Attribute("Url").Value;
            var fileName = url.Substring(url.LastIndexOf("/") + 1);
            var path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Arion";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = path + @"\Arion";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            if (!DownloadFile(url, path + @"\" + fileName))
            {
                return;
            }

            if (xElement.Attribute("DbCreation") != null && xElement.Attribute("DbCreation").Value == "1")
            {
                // Parsing the element's string form yields a separate document, so the attributes
                // set below never alter the catalog in ProductsDocument.
                var doc = XDocument.Parse(xElement.Element("DBCreation").ToString());
                // InstanceName becomes localhost\ plus the product's instance attribute, so an
                // attribute value X gives localhost\X. ApplicationName and ProductGuid also come
                // from ProductElement, so ProductElement must name the owning product.
                doc.Root.SetAttributeValue("InstanceName", @"localhost\" + ProductElement.Attribute("instance").Value);
                doc.Root.SetAttributeValue("ApplicationName", ProductElement.Attribute("Name").Value);
                doc.Root.SetAttributeValue("ProductGuid", ProductElement.Attribute("guid").Value);
                doc.Save(path + @"\RegisterOnDB.xml");
            }            

            fileName = path + @"\" + fileName;

            string arguments = $"AppConfigParameter=\"{path + @"\RegisterOnDB.xml"}\"";
            var psi = new ProcessStartInfo(fileName, arguments) { WindowStyle = ProcessWindowStyle.Hidden };
            var pi = Process.Start(psi);
            pi.WaitForExit();
            var exitCode = pi.ExitCode;
        }

        /// <summary>
        /// Returns true when the file at filePath is ready to use, either because the server copy
        /// matches it or because a fresh download finished. It blocks the calling thread, polling
        /// every 100 ms until client_DownloadFileCompleted clears WaitFile, and deletes the file on
        /// error or cancellation. WaitFile and DownloadFileFailed are single fields, so only one
        /// download may run at a time.
        /// </summary>
        private bool DownloadFile(string webAddress, string filePath, bool displayMessage = true)
        {
            bool fileIsDifferent = CompareInternetToLocalFile(webAddress, filePath);
            if (fileIsDifferent)
            {
                // The old copy is removed first; the new transfer writes to the same path.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                var client = new System.Net.WebClient();
                try
                {
                    this.CurrentDownloadFileName = filePath.Substring(filePath.LastIndexOf(@"\") + 1);
                    client.DownloadFileCompleted += client_DownloadFileCompleted;
                    // Set before the async call starts, so a quick completion cannot clear the
                    // flag before the wait loop begins.
                    WaitFile = true;
                    client.DownloadFileAsync(new Uri(webAddress), filePath);
                    while (WaitFile)
                    {
                        Thread.Sleep(100);
                    }
                    if (DownloadFileFailed)
                    {
                        File.Delete(filePath);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions raised while starting the transfer are reported in a message box
                    // and treated as a failed download.
                    MessageBox.Show(ex.Message + " while downloading from " + webAddress);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Raised when the WebClient transfer ends. It records failure for an error or a
        /// cancellation, then releases DownloadFile's wait loop. The result is stored before
        /// WaitFile clears, so the waiting thread reads the final outcome.
        /// </summary>
        void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            DownloadFileFailed = e.Error != null || e.Cancelled;
            WaitFile = false;
        }
        /// <summary>
        /// Sends a HEAD request and reports the local file as different when it is missing, when
        /// the server's Last-Modified is later than its last write time, or when the sizes differ.
        /// A response without Content-Length reports -1, which never equals a file length, so such
        /// files are always fetched again.
        /// </summary>
        private bool CompareInternetToLocalFile(string webAddress, string saveAs)
        {
            bool fileIsDifferent = false;

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(webAddress);
            request.Method = "HEAD";
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            if (File.Exists(saveAs))
            {
                FileInfo localFileInfo = new FileInfo(saveAs);
                if (response.LastModified > localFileInfo.LastWriteTime || response.ContentLength != localFileInfo.Length)
                {
                    fileIsDifferent = true;
                }
            }
            else
            {
                fileIsDifferent = true;
            }
            response.Close();
            return fileIsDifferent;
        }
        
        /// <summary>
        /// A click accepts the offer in the balloon. With no upgrade pending and packs queued for a
        /// known product, the first pack's Date is stored in LastUnistallServicePack, so the next
        /// service-pack pass installs packs from that date on. The handler then starts that pass if
        /// the queue is empty, or checks the next product. A click while an upgrade is pending does
        /// nothing; the upgrade starts only on double-click.
        /// </summary>
        private void TrayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            if (ProductElement == null || ProductUpgradeSetup == null)
            {
                if (ProductElement != null && ServicePacks.Count > 0)
                {
                    var productRegistry = AppRegistry.OpenSubKey(@"Software\ZaldavexSoftware\" + ProductElement.Attribute("guid").Value, true);
                    productRegistry.SetValue("LastUnistallServicePack", ServicePacks.First().Attribute("Date").Value);
                }
                if (Products.Count == 0)
                {
                    Products = ProductsDocument.Root.Elements("product").Select(r => r).ToList();
                    var x = new OperationCallHandel(InstallProductServicePacks);
                    x.BeginInvoke(null, null);
                }
                else
                {
                    var x = new OperationCallHandel(CheckNextProductForUpdate);
                    x.BeginInvoke(null, null);
                }
            }
        }

        /// <summary>
        /// A double-click starts a pending upgrade on a worker thread. In every case it also sets
        /// oSignalEvent, ending any running Sleep early so a rescan follows at once.
        /// </summary>
        private void TrayIcon_DoubleClick(object sender, EventArgs e)
        {
            if (ProductElement != null && ProductUpgradeSetup != null)
            {
                var x = new InstallAppHandle(InstallProductUpgrade);
                x.BeginInvoke(ProductUpgradeSetup, InstallProductUpgradeCallback, null);
            }
            oSignalEvent.Set();
        }

        /// <summary>
        /// First-scan callback, moved to the UI thread. While AllProducts is null it restarts the
        /// scan with itself as callback. It then refills Products and, for each installed product
        /// with both owner and locker, sets the balloon and tooltip from the device support expiry.
        /// The first product within 60 days of expiry, or already expired, gets its balloon shown
        /// and ends the loop. An exception is shown in a message box, and the update check starts
        /// afterwards either way.
        /// </summary>
        private void GetOnLoadInstalledAppsCallback(IAsyncResult ar)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CallBackHande(GetOnLoadInstalledAppsCallback), new object[] { ar });
                return;
            }
            else
            {
                if (this.AllProducts == null)
                {
                    var x = new OperationCallHandel(GetAllInstalledApps);
                    x.BeginInvoke(GetOnLoadInstalledAppsCallback, null);
                    return;
                }


                Products = ProductsDocument.Root.Elements("product").Select(r => r).ToList();
                try
                {
                    foreach (var productElement in new List<XElement>(Products))
                    {
                        ProductSetupInfo productSetupInfo = null;
                        DateTime servicePackStartDate = DateTime.MinValue;
                        bool isLastServicePack = false;
                        // Assigning the property each iteration also resets the tray icon through
                        // its setter.
                        this.ProductUpgradeSetup = null;
                        var installedZaldavexProductsByGuid = new Dictionary<string, ManagementBaseObject>();
                        lock (LoadInstalledAppsLock)
                        {
                            foreach (var objOS in AllProducts)
                            {
                                installedZaldavexProductsByGuid[(objOS.Properties["IdentifyingNumber"].Value as string).ToLower()] = objOS;
                            }
                        }
                        bool isZaldavexProductInstalled = false;
                        isZaldavexProductInstalled = isZaldavexProductInstalled || installedZaldavexProductsByGuid.ContainsKey(productElement.Attribute("guid").Value.ToLower());
                        if (!isZaldavexProductInstalled)
                        {
                            foreach (var setupElement in productElement.Elements("ProductSetup"))
                            {
                                isZaldavexProductInstalled = installedZaldavexProductsByGuid.ContainsKey(setupElement.Attribute("guid").Value.ToLower());
                                if (isZaldavexProductInstalled)
                                {
                                    break;
                                }
                            }
                        }
                        var productUpgradeSetup = productElement.Attribute("Name").Value;
                        if (isZaldavexProductInstalled)
                        {
                            Locker locker = null;
                            var appLoginForm = new SoftwareLock.LoginForm();
                            var productGuid = Guid.Parse(productElement.Attribute("guid").Value);
                            var appOwner = appLoginForm.GetAppOwner(productGuid, ref locker);
                            if (appOwner != null && locker != null)
                            {
                                var lockCode = locker.GetLockCode();
                                var deviceId = Locker.GetWebDeviceID();
                                var supportExpiryDate = appLoginForm.ResourceGroupManager.GetDeviceAppSupportExpiryDate(lockCode, deviceId, new Guid(productElement.Attribute("guid").Value));

                                var productName = productElement.Attribute("Name").Value;
                                var supportMessage = "";
                                var message = "";
                                // The span includes the time of day, and TimeSpan.Days truncates
                                // toward zero. 59.9 days gives 59 and a days-left message. Half a
                                // day past expiry gives 0 and still counts as not expired.
                                var span = supportExpiryDate - DateTime.Now;
                                // Below 60 days a support message is built. From 60 days on, only
                                // the general message is set and supportMessage stays empty, so no
                                // balloon appears for this product.
                                if (span.Days < 60)
                                {
                                    if (span.Days > -1)
                                    {
                                        supportMessage = string.Format(new UserInterfaceTranslator().GetControlData("ed55a72d-2f01-47fb-8671-28b368afe0ae"), span.Days);
                                        TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
                                    }
                                    else
                                    {
                                        supportMessage = string.Format(new UserInterfaceTranslator().GetControlData("d1c25b8d-92bb-4516-9a42-602c5f36f642"), supportExpiryDate.ToShortDateString());
                                        TrayIcon.BalloonTipIcon = ToolTipIcon.Error;
                                    }
                                }
                                else
                                {
                                    message = new UserInterfaceTranslator().GetControlData("ec4b078e-ff9a-4c9c-a5ab-34e7ced46eb2");
                                    TrayIcon.BalloonTipIcon = ToolTipIcon.Info;
                                }
                                TrayIcon.BalloonTipText = supportMessage + " " + message;
                                TrayIcon.BalloonTipTitle = "Zaldavex Software";
                                TrayIcon.Text = string.Format(new UserInterfaceTranslator().GetControlData("0FEEE263-4C47-43FA-8E3D-BC59FC52E347"), supportExpiryDate.ToShortDateString());
                                TrayIcon.Visible = true;
                                if (!string.IsNullOrEmpty(supportMessage))
                                {
                                    TrayIcon.ShowBalloonTip(120000);
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (Exception f)
                {
                    MessageBox.Show("error = " + f.Message + " - " + f.StackTrace);
                }
                // Placed after the catch, so the update loop starts even when the support check
                // failed.
                var y = new OperationCallHandel(CheckNextProductForUpdate);
                y.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Callback of the rescan that Sleep triggers, called there with null. It moves to the UI
        /// thread and retries the scan while AllProducts is null. It then refills Products and
        /// starts a fresh update check on a worker thread.
        /// </summary>
        private void GetInstalledAppsCallback(IAsyncResult ar)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new CallBackHande(GetInstalledAppsCallback), new object[] { ar });
                return;
            }
            else
            {
                if (this.AllProducts == null)
                {
                    var x = new OperationCallHandel(GetAllInstalledApps);
                    x.BeginInvoke(GetInstalledAppsCallback, null);
                    return;
                }

                Products = ProductsDocument.Root.Elements("product").Select(r => r).ToList();
                var y = new OperationCallHandel(CheckNextProductForUpdate);
                y.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Backing field; assign through ProductUpgradeSetup so the tray icon follows.
        /// </summary>
        private XElement _ProductUpgradeSetup;

        /// <summary>
        /// The newest ProductSetup element the user may install, or null when none is pending.
        /// Setting it switches the tray icon to the pending-upgrade image, and clearing it restores
        /// the normal icon. The icon change is moved to the UI thread when the setter runs on a
        /// worker.
        /// </summary>
        private XElement ProductUpgradeSetup
        {
            get
            {
                return _ProductUpgradeSetup;
            }

            set
            {
                _ProductUpgradeSetup = value;
                if (_ProductUpgradeSetup != null)
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new OperationCallHandel(SetPendigUpgrate));
                    }
                    else
                    {
                        SetPendigUpgrate();
                    }
                }
                else
                {
                    if (InvokeRequired)
                    {
                        BeginInvoke(new OperationCallHandel(ResetPendigUpgrate));
                    }
                    else
                    {
                        ResetPendigUpgrate();
                    }
                }
            }
        }

        private Icon GetSupportDays(int days)
        {
            return null;
        }

        /// <summary>
        /// Switches the tray icon and tooltip to the expired-support state. When called from a
        /// worker such as CheckNextProductForUpdate, it re-enters itself on the UI thread first.
        /// </summary>
        private void SetExpiredSupport()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new OperationCallHandel(SetExpiredSupport));
            }
            else
            {
                TrayIcon.Icon = Properties.Resources.NoSupport;
                TrayIcon.Text = new UserInterfaceTranslator().GetControlData("D2D6FD94-7669-479A-8647-5D6FF421CDA0");
            }
        }

        /// <summary>
        /// Shows the pending-upgrade icon and tooltip, re-entering on the UI thread when needed.
        /// </summary>
        private void SetPendigUpgrate()
        {
            if (this.InvokeRequired) { BeginInvoke(new OperationCallHandel(SetPendigUpgrate)); }
            else
            {
                TrayIcon.Icon = Properties.Resources.ZaldavexIcon2;
                TrayIcon.Text = new UserInterfaceTranslator().GetControlData("183A7F69-2EF3-4F76-8848-D2CFA01B845E");
            }
        }

        /// <summary>
        /// No thread check is made here; its only caller is the ProductUpgradeSetup setter, which
        /// marshals first.
        /// </summary>
        private void ResetPendigUpgrate()
        {
            TrayIcon.Icon = Properties.Resources.ZaldavexIcon;
        }

        /// <summary>
        /// Main update check, run on a worker thread over a copy of Products. For an installed
        /// product it first looks for newer ProductSetup upgrades within support; if one exists it
        /// becomes the pending upgrade, a balloon shows and the method returns so the balloon
        /// handlers can continue. Otherwise, products with an empty LastUnistallServicePack are
        /// checked for uninstalled service packs within support, which are offered by balloon.
        /// Products with nothing to offer are removed; after the walk the queue is refilled and the
        /// service-pack pass starts.
        /// </summary>
        private void CheckNextProductForUpdate()
        {
            ProductUpgradeSetup = null;
            var installedZaldavexProductsByGuid = new Dictionary<string, ManagementBaseObject>();
            lock (LoadInstalledAppsLock)
            {
                foreach (var objOS in AllProducts)
                {
                    installedZaldavexProductsByGuid[(objOS.Properties["IdentifyingNumber"].Value as string).ToLower()] = objOS;
                }
            }
            // Each check starts with an empty pack list, so the balloon handlers see only packs
            // found in this run.
            this.ServicePacks = new List<XElement>();
            // Declared outside the loop, so once set it keeps the setup found for an earlier
            // product.
            XElement servicePackSetupInstalled = null;
            foreach (var productElement in new List<XElement>(Products))
            {
                ProductSetupInfo productSetupInfo = null;
                DateTime servicePackStartDate = DateTime.MinValue;
                bool isLastServicePack = false;
                // Cleared per product, so no product inherits an earlier product's pending
                // upgrade.
                this.ProductUpgradeSetup = null;

                bool isZaldavexProductInstalled = installedZaldavexProductsByGuid.ContainsKey(productElement.Attribute("guid").Value.ToLower());

                if (!isZaldavexProductInstalled)
                {
                    foreach (var setupElement in productElement.Elements("ProductSetup"))
                    {
                        isZaldavexProductInstalled = installedZaldavexProductsByGuid.ContainsKey(setupElement.Attribute("guid").Value.ToLower());
                        if (isZaldavexProductInstalled)
                        {
                            // When the product was installed through one of its setups, that
                            // setup's Date becomes the baseline for later setups and service
                            // packs.
                            servicePackStartDate = DateTime.Parse(setupElement.Attribute("Date").Value, new CultureInfo(1033));
                            servicePackSetupInstalled = setupElement;
                            break;
                        }
                    }
                }

                // This local list shadows the ProductUpgradeSetup property. Only the
                // this.ProductUpgradeSetup assignment below changes the pending upgrade and the
                // tray icon.
                var ProductUpgradeSetup = new List<XElement>();
                if (isZaldavexProductInstalled)
                {
                    // Candidates are setups dated after the installed setup. If the product was
                    // found by its own guid, every setup is a candidate.
                    if (servicePackSetupInstalled != null)
                    {
                        var installedPublishDate = DateTime.Parse(servicePackSetupInstalled.Attribute("Date").Value, new CultureInfo(1033));
                        ProductUpgradeSetup = productElement.Elements("ProductSetup")
                        .Select(productSetup => new { productSetup = productSetup, date = DateTime.Parse(productSetup.Attribute("Date").Value, new CultureInfo(1033)) })
                        .OrderBy(x => x.date).Where(x => x.date > installedPublishDate)
                        .Select(x => x.productSetup).ToList();
                    }
                    else
                    {
                        ProductUpgradeSetup = productElement.Elements("ProductSetup")
                        .Select(productSetup => new { productSetup = productSetup, date = DateTime.Parse(productSetup.Attribute("Date").Value, new CultureInfo(1033)) })
                        .OrderBy(x => x.date)
                        .Select(x => x.productSetup).ToList();
                    }
                }

                if (ProductUpgradeSetup.Count > 0)
                {
                    // AppRegistry and Locker are used through static members, so they are pointed
                    // at this product before its lock code is read.
                    AppRegistry.ApplicationName = productElement.Attribute("Name").Value;

                    Locker.LoadAppsLocks(Guid.Parse(productElement.Attribute("guid").Value));
                    var lockCode = "";
                    // If no lock code can be read, an empty lock code goes to the expiry lookup
                    // and the check continues.
                    try
                    {
                        lockCode = Locker.CurrentAppLocker.GetLockCode();
                    }
                    catch (Exception) { }
                    var deviceId = Locker.GetWebDeviceID();
                    Guid productGuid = Guid.Parse(productElement.Attribute("guid").Value);

                    var appLoginForm = new SoftwareLock.LoginForm();
                    Locker locker = null;
                    var appOwner = appLoginForm.GetAppOwner(productGuid, ref locker);
                    if (appOwner != null)
                    {
                        // Support runs to the later of the owner's date and the device's date; a
                        // rented licence resets it to now.
                        var supportExpiryDate = appOwner.SupportExpiryDate;
                        var supportExpiryDateByApp = appLoginForm.ResourceGroupManager.GetDeviceAppSupportExpiryDate(lockCode, deviceId, new Guid(productElement.Attribute("guid").Value));
                        if (supportExpiryDateByApp > supportExpiryDate)
                        {
                            supportExpiryDate = supportExpiryDateByApp;
                        }
                        if (locker != null && locker.IsRent)
                        {
                            supportExpiryDate = DateTime.Now;
                        }

                        // The list is rebuilt from all of the product's setups, keeping those
                        // published before expiry. Example: setups dated 30 and 5 days ago with
                        // expiry 10 days ago keep only the first, which becomes the offered
                        // upgrade.
                        ProductUpgradeSetup = productElement.Elements("ProductSetup")
                        .Select(productSetup => new { productSetup = productSetup, date = DateTime.Parse(productSetup.Attribute("Date").Value, new CultureInfo(1033)) })
                        .OrderBy(x => x.date)
                        .Where(x => x.date < supportExpiryDate)
                        .Select(x => x.productSetup).ToList();

                        var supportMessage = "";
                        var message = "";
                        // Comparing dates only gives whole days. Expiry tomorrow gives 1, today 0,
                        // and yesterday -1 with the expired message.
                        var span = supportExpiryDate.Date - DateTime.Now.Date;
                        if (span.Days < 0)
                        {
                            supportMessage = new UserInterfaceTranslator().GetControlData("d1c25b8d-92bb-4516-9a42-602c5f36f642");
                            supportMessage = string.Format(supportMessage, supportExpiryDate.ToShortDateString());
                            message = new UserInterfaceTranslator().GetControlData("D0913A00-F266-4BDB-88C3-97B909227C1A");
                        }
                        else if (span.Days < 31)
                        {
                            supportMessage = new UserInterfaceTranslator().GetControlData("ed55a72d-2f01-47fb-8671-28b368afe0ae");
                            supportMessage = string.Format(supportMessage, span.Days);
                            message = new UserInterfaceTranslator().GetControlData("ec4b078e-ff9a-4c9c-a5ab-34e7ced46eb2");
                        }
                        else
                        {
                            message = new UserInterfaceTranslator().GetControlData("ec4b078e-ff9a-4c9c-a5ab-34e7ced46eb2");
                        }
                        TrayIcon.BalloonTipText = message + " " + productElement.Attribute("Name").Value + Environment.NewLine + supportMessage;
                        TrayIcon.BalloonTipTitle = productElement.Attribute("Name").Value;
                        this.ProductElement = productElement;
                        // When a setup qualifies, the newest becomes the pending upgrade and the
                        // method stops; the close and double-click handlers take over. Otherwise
                        // isLastServicePack records that support covers no setup. Later branches
                        // then show this same balloon once before dropping the product.
                        if (ProductUpgradeSetup.Count > 0)
                        {
                            this.ProductUpgradeSetup = ProductUpgradeSetup.Last();
                            TrayIcon.ShowBalloonTip(120000);
                            return;
                        }
                        isLastServicePack = true;
                    }
                }

                // Service-pack offer for installed products, also reached when the upgrade path
                // offered nothing.
                if (isZaldavexProductInstalled)
                {
                    CommerceSuite.AppRegistry.ApplicationName = productElement.Attribute("Name").Value;
                    Locker.LoadAppsLocks(Guid.Parse(productElement.Attribute("guid").Value));
                    var lockCode = Locker.CurrentAppLocker.GetLockCode();
                    var deviceId = Locker.GetWebDeviceID();

                    var productRegistry = AppRegistry.OpenSubKey(@"Software\ZaldavexSoftware\" + productElement.Attribute("guid").Value, true);
                    var lastUnistallServicePack = productRegistry.GetValue("LastUnistallServicePack") as string;

                    // An empty value means packs have not yet been accepted for this product. A
                    // stored date leaves the product to InstallProductServicePacks, and it is only
                    // removed from the queue here.
                    if (string.IsNullOrWhiteSpace(lastUnistallServicePack))
                    {
                        Guid productGuid = Guid.Parse(productElement.Attribute("guid").Value);
                        var appLoginForm = new SoftwareLock.LoginForm();
                        var supportExpiryDate = appLoginForm.ResourceGroupManager.GetDeviceAppSupportExpiryDate(lockCode, deviceId, new Guid(productElement.Attribute("guid").Value));

                        Locker locker = null;
                        var appOwner = appLoginForm.GetAppOwner(productGuid, ref locker);
                        var spanExpired = supportExpiryDate.Date - DateTime.Now.Date;
                        // Device support is already past, so the tray switches to the expired
                        // state and the whole walk stops. The queue refill and service-pack pass
                        // after the loop still run.
                        if (spanExpired.Days < 0)
                        {
                            SetExpiredSupport();
                            break;
                        }

                        var currentLockCode = Locker.CurrentAppLocker.GetLockCode();
                        var currentDeviceId = Locker.GetWebDeviceID();

                        if (appOwner != null)
                        {
                            if (appOwner.SupportExpiryDate > supportExpiryDate)
                            {
                                supportExpiryDate = appOwner.SupportExpiryDate;
                            }
                            if (locker != null && locker.IsRent)
                            {
                                supportExpiryDate = DateTime.Now;
                            }

                            // First selection: the product's packs dated after the baseline, with
                            // no support bound, used to test whether anything newer exists at all.
                            ServicePacks = ProductsDocument
                                 .Root
                                 .Element("ServicePack")
                                 .Elements()
                                 .SelectMany(spElement => spElement.Element("Apps").Elements(),
                                             (spElement, app) => new { spElement, app })
                                 .Where(e => e.app.Attribute("Product") != null && e.app.Attribute("Product").Value.ToLower() == productElement.Attribute("guid").Value.ToLower())
                                 .Select(e => new { spElement = e.spElement, date = DateTime.Parse(e.spElement.Attribute("Date").Value, new CultureInfo(1033)) })
                                 .OrderBy(x => x.date)
                                 .Where(x => x.date > servicePackStartDate)
                                 .Select(x => x.spElement)
                                 .ToList();
                            Products.Remove(productElement);
                            foreach (var spElement in new List<XElement>(ServicePacks))
                            {
                                lock (LoadInstalledAppsLock)
                                {
                                    foreach (var objOS in AllProducts)
                                    {
                                        string identifyingNumber = objOS.Properties["IdentifyingNumber"].Value as string;
                                        if (spElement.Attribute("GUID").Value.ToLower() == identifyingNumber.ToLower())
                                        {
                                            ServicePacks.Remove(spElement);
                                            break;
                                        }
                                    }
                                }
                            }
                            if (ServicePacks.Count > 0)
                            {
                                // Second selection adds the support bound, so only packs published
                                // before expiry are offered. Installed ones are dropped again
                                // below.
                                ServicePacks = ProductsDocument
                                    .Root
                                    .Element("ServicePack")
                                    .Elements()
                                    .SelectMany(spElement => spElement.Element("Apps").Elements(),
                                                (spElement, app) => new { spElement, app })
                                    .Where(e => e.app.Attribute("Product") != null && e.app.Attribute("Product").Value.ToLower() == productElement.Attribute("guid").Value.ToLower())
                                    .Select(e => new { spElement = e.spElement, date = DateTime.Parse(e.spElement.Attribute("Date").Value, new CultureInfo(1033)) })
                                    .OrderBy(x => x.date)
                                    .Where(x => x.date > servicePackStartDate && x.date < supportExpiryDate)
                                    .Select(x => x.spElement)
                                    .ToList();

                                MessageBox.Show("ServicePacks " + this.ServicePacks.Count);
                                foreach (var spElement in new List<XElement>(ServicePacks))
                                {
                                    lock (LoadInstalledAppsLock)
                                    {
                                        foreach (var objOS in AllProducts)
                                        {
                                            string identifyingNumber = objOS.Properties["IdentifyingNumber"].Value as string;
                                            if (spElement.Attribute("GUID").Value.ToLower() == identifyingNumber.ToLower())
                                            {
                                                ServicePacks.Remove(spElement);
                                                break;
                                            }
                                        }
                                    }
                                }
                                // Packs are offered only when the owner has a user name; otherwise
                                // the method returns without a balloon.
                                if (!string.IsNullOrEmpty(appOwner.UserName))
                                {
                                    var supportMessage = "";
                                    var span = supportExpiryDate.Date - DateTime.Now.Date;
                                    if (span.Days < 0)
                                    {
                                        supportMessage = new UserInterfaceTranslator().GetControlData("d1c25b8d-92bb-4516-9a42-602c5f36f642");
                                        supportMessage = string.Format(supportMessage, supportExpiryDate.ToShortDateString());
                                    }
                                    else if (span.Days < 31)
                                    {
                                        supportMessage = new UserInterfaceTranslator().GetControlData("ed55a72d-2f01-47fb-8671-28b368afe0ae");
                                        supportMessage = string.Format(supportMessage, span.Days);
                                    }
                                    MessageBox.Show("support message = " + supportMessage + string.Format(" -- Span days = {0}", span.Days));

                                    var message = new UserInterfaceTranslator().GetControlData("ec4b078e-ff9a-4c9c-a5ab-34e7ced46eb2");
                                    // With packs left, the balloon invites a click. The click
                                    // stores the first pack's date, which lets
                                    // InstallProductServicePacks install them.
                                    if (ServicePacks.Count > 0)
                                    {
                                        TrayIcon.BalloonTipText = message + productElement.Attribute("Name").Value + Environment.NewLine + supportMessage;
                                        TrayIcon.BalloonTipTitle = productElement.Attribute("Name").Value;
                                        this.ProductElement = productElement;
                                        TrayIcon.ShowBalloonTip(120000);
                                        return;
                                    }
                                    else
                                    {
                                        // No uninstalled pack falls within support. If the upgrade
                                        // path also found none, its balloon is shown again;
                                        // otherwise the general message with the support note is
                                        // shown. The product is dropped either way.
                                        if (isLastServicePack)
                                        {
                                            TrayIcon.ShowBalloonTip(120000);
                                            Products.Remove(productElement);
                                            return;
                                        }
                                        else
                                        {
                                            TrayIcon.BalloonTipText = message + productElement.Attribute("Name").Value + Environment.NewLine + supportMessage;
                                            TrayIcon.BalloonTipTitle = productElement.Attribute("Name").Value;
                                            this.ProductElement = productElement;
                                            TrayIcon.ShowBalloonTip(120000);
                                            Products.Remove(productElement);
                                        }
                                    }
                                }
                                // A product with newer packs always ends the walk here, so the
                                // queue refill below is skipped.
                                return;
                            }
                            else if (isLastServicePack)
                            {
                                TrayIcon.ShowBalloonTip(120000);
                                Products.Remove(productElement);
                            }
                        }
                    }
                    else
                    {
                        Products.Remove(productElement);
                    }
                }
                else
                {
                    Products.Remove(productElement);
                }
            }
            // Every queued product was examined without an early return, so the queue is refilled
            // and the service-pack pass starts on a worker thread.
            Products = ProductsDocument.Root.Elements("product").Select(r => r).ToList();

            var y = new OperationCallHandel(InstallProductServicePacks);
            y.BeginInvoke(null, null);
        }

        /// <summary>
        /// These delegate types exist so their BeginInvoke can run a target on a thread-pool
        /// thread. That asynchronous delegate call is supported only on .NET Framework.
        /// </summary>
        private delegate void SystemCheckHandle();

        private delegate void InstallAppHandle(XElement appElement);

        private delegate void CallBackHande(IAsyncResult ar);

        delegate void OperationCallHandel();

        private delegate void SleepOperationCallHandel(TimeSpan time);

        /// <summary>
        /// Worker-thread wait between checks. The installed list is refreshed before the wait, so
        /// the following check sees the state as of the start of the wait. The wait ends on timeout
        /// or when a double-click sets oSignalEvent, and GetInstalledAppsCallback(null) then
        /// continues through the UI thread.
        /// </summary>
        private void Sleep(TimeSpan time)
        {
            GetAllInstalledApps();
            oSignalEvent.WaitOne(time);
            // Without Reset the manual-reset event would stay signalled, and every later Sleep
            // would return immediately.
            oSignalEvent.Reset();
            GetInstalledAppsCallback(null);
        }

        /// <summary>
        /// Static string used as the monitor for AllProducts. The loops that read the list, and the
        /// scan that replaces it, take this lock.
        /// </summary>
        static string LoadInstalledAppsLock = "lock";
        /// <summary>
        /// Lists installed MSI products through the WMI class Win32_Product and stores them in
        /// AllProducts. It also writes a JSON copy and a text listing into a folder under
        /// LocalApplicationData. Any failure, including writing those files, leaves AllProducts as
        /// an empty list, so later checks treat nothing as installed.
        /// </summary>
        private void GetAllInstalledApps()
        {
            var apps = new List<ManagementBaseObject>();
            lock (LoadInstalledAppsLock)
            {
                // Readers that take the lock wait for the whole query, so they never see this
                // intermediate null.
                AllProducts = null;
                try
                {
                    var objWQL = new WqlObjectQuery("SELECT * FROM Win32_Product");
                    var objSearch = new ManagementObjectSearcher(objWQL);
                    // apps is still empty at this point, so the query branch runs; apps serves as
                    // the empty fallback in the catch.
                    if (apps != null && apps.Count > 0)
                    {
                        AllProducts = apps;
                    }
                    else
                    {
                        AllProducts = objSearch.Get().Cast<ManagementBaseObject>().ToList();
                        var testSaveClearText = JsonConvert.SerializeObject(AllProducts);
                        var fileInstalledApps = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\arionsoftware\InstalledApps.json";
                        if (File.Exists(fileInstalledApps))
                        {
                            File.Delete(fileInstalledApps);
                        }
                        // Deleting first and then appending rewrites the file instead of growing
                        // it on each scan.
                        File.AppendAllText(fileInstalledApps, testSaveClearText);

                        var fileInstalledAppsTxt = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\arionsoftware\InstalledApps.txt";
                        if (File.Exists(fileInstalledAppsTxt))
                        {
                            File.Delete(fileInstalledAppsTxt);
                        }
                        foreach (var obj in AllProducts)
                        {
                            // One line per product: its Name, then " - ", then its
                            // IdentifyingNumber.
                            var appInstalled = obj["Name"]?.ToString() + " - " + obj["IdentifyingNumber"]?.ToString() + Environment.NewLine;
                            File.AppendAllText(fileInstalledAppsTxt, appInstalled);
                        }
                    }
                }
                catch (Exception)
                {
                    AllProducts = apps;
                }
            }
        }

        public void GetProductData(Guid productID)
        {
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Minimal designer setup; ShowInTaskbar false keeps the hidden form off the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            ShowInTaskbar = false;
            Text = "Form1";
        }

        /// <summary>
        /// Groups a product element, its chosen setup and balloon texts. The locals of this type in
        /// the check methods are declared and left null.
        /// </summary>
        class ProductSetupInfo
        {
            internal XElement ProductElement;
            internal XElement ProductUpgradeSetup;
            internal string BalloonTipText;
            public string BalloonTipTitle { get; internal set; }
        }

        /// <summary>
        /// Created in the constructor and configured in OnLoad; every balloon and tooltip change
        /// goes through it.
        /// </summary>
        private NotifyIcon TrayIcon;

        /// <summary>
        /// Manual-reset event that Sleep waits on; TrayIcon_DoubleClick sets it to end a wait
        /// early.
        /// </summary>
        private ManualResetEvent oSignalEvent = new ManualResetEvent(false);

        /// <summary>
        /// Catalog loaded once in OnLoad. Its root holds product elements and a ServicePack element
        /// whose children list their Apps.
        /// </summary>
        private XDocument ProductsDocument;

        /// <summary>
        /// Shared with client_DownloadFileCompleted; true while a download is in flight.
        /// </summary>
        private bool WaitFile;

        /// <summary>
        /// Outcome of the last download, read by DownloadFile after WaitFile clears.
        /// </summary>
        private bool DownloadFileFailed;


        private string CurrentDownloadFileName;

        /// <summary>
        /// Product whose upgrade or service packs are currently offered or installing. The balloon
        /// handlers, InstallServicePack and InstallServicePackCallback read it.
        /// </summary>
        XElement ProductElement;
        /// <summary>
        /// Latest WMI scan result. It is null before the first scan and while a scan runs, and an
        /// empty list after a failed scan.
        /// </summary>
        private List<ManagementBaseObject> AllProducts;
        /// <summary>
        /// Queue of service-pack elements for ProductElement; the head is removed as each install
        /// starts.
        /// </summary>
        List<XElement> ServicePacks;
        private System.ComponentModel.IContainer components;
    }
}
