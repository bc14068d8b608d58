/*
 * Runs as a tray-icon application context that loads a product catalog XML from the location in
 * the ProductsCatalogURL app setting and then starts a background scan of installed products. The
 * scan fills AllProducts with Win32_Product WMI objects and saves them as JSON under the user's
 * application data folder. When the scan finishes, the callback matches catalog product guids
 * against installed IdentifyingNumber values. For each match it asks LoginForm for the owning app
 * and its locker, then selects that product's service packs dated before the support expiry.
 */
using SyteTia.Properties;
using Newtonsoft.Json;
using SoftwareLock;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;
using System.IO;

namespace SyteTia
{
    public class SyteTiaAppContext : System.Windows.Forms.ApplicationContext
    {
        private System.Windows.Forms.NotifyIcon TrayIcon;
        System.Xml.Linq.XDocument ProductsDocument;

        public SyteTiaAppContext()
        {
            // InitializeComponent creates TrayIcon, so it must run before Visible is set.
            InitializeComponent();

            TrayIcon.Visible = true;
        }

        /// <summary>
        /// The catalog is loaded before BeginInvoke so the callback, which reads ProductsDocument,
        /// finds it already assigned.
        /// </summary>
        void InitializeComponent()
        {
            TrayIcon = new System.Windows.Forms.NotifyIcon();
            TrayIcon.Icon = Resources.ZaldavexIcon;
            TrayIcon.DoubleClick += TrayIcon_DoubleClick;
            TrayIcon.BalloonTipClicked += TrayIcon_BalloonTipClicked;
            TrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            TrayIcon.BalloonTipText = "Hello";
            TrayIcon.BalloonTipTitle = "Zaldavex Software";
            TrayIcon.Text = "Νέα από Zaldavex Software";
            
            ProductsDocument = System.Xml.Linq.XDocument.Load(System.Configuration.ConfigurationManager.AppSettings["ProductsCatalogURL"]);
            GetAllInstalledAppsHandel getInstalledAppsDeligate = GetAllInstalledApps;

            getInstalledAppsDeligate.BeginInvoke(GetInstalledAppsCallback, null);

            IEnumerable<System.Xml.Linq.XAttribute> productsNames = ProductsDocument.Root.Elements("product").Where((productElement) =>
                    productElement.Attribute("SupportInstaller") != null && productElement.Attribute("SupportInstaller").Value != "no").Select
                    (productElement => productElement.Attribute("Name"));
        }

        private void TrayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
        }

        void TrayIcon_DoubleClick(object sender, EventArgs e)
        {

        }

        delegate void CallBackHande(IAsyncResult ar);

        /// <summary>
        /// Runs after GetAllInstalledApps completes, so AllProducts is set. Both guids are
        /// lowercased, so a catalog "ABC" matches an installed "abc".
        /// </summary>
        void GetInstalledAppsCallback(IAsyncResult ar)
        {
            foreach (var productElement in ProductsDocument.Root.Elements("product").Select(productElement => productElement))
            {
                bool isInstalled = false;
                foreach (ManagementBaseObject productInfo in AllProducts)
                {
                    string possibleGuid = productInfo.Properties["IdentifyingNumber"].Value as string;

                    if (productElement.Attribute("guid").Value.ToLower() == possibleGuid.ToLower())
                    {
                        isInstalled = true;
                    }
                }

                if (isInstalled)
                {
                    var id = Guid.Parse(productElement.Attribute("guid").Value);

                    LoginForm loginfrom = new LoginForm();
                    // Starts null and is filled only through the ref argument; the rental check
                    // below handles it staying null.
                    Locker inforLocker = null;

                    var serviceApp = loginfrom.GetAppOwner(id, ref inforLocker);

                    if (serviceApp != null)
                    {
                        var supportExpiryDate = serviceApp.SupportExpiryDate;
                        // For a rented product the expiry becomes the current time, so only
                        // service packs dated before now qualify.
                        if ( inforLocker!= null && inforLocker.IsRent)
                        {
                            supportExpiryDate = DateTime.Now;
                        }
                       
                        // Pairs each service pack with its Apps children and keeps those whose
                        // Product attribute matches this guid, ignoring case. Dates are parsed
                        // with en-US culture, sorted, and kept only when strictly earlier than
                        // supportExpiryDate.
                        var serviecPacks = ProductsDocument.Root.Element("ServicePack").Elements()
                            .SelectMany((spElement) => spElement.Element("Apps").Elements(),
                                (spElement, app) => new { spElement, app })
                            .Where(e => e.app.Attribute("Product") != null &&
                            e.app.Attribute("Product").Value.ToLower() == productElement.Attribute("guid").Value.ToLower())
                            .Select((e) => new { spElement = e.spElement, date = DateTime.Parse(e.spElement.Attribute("Date").Value, new CultureInfo(1033)) })
                            .OrderBy(x => x.date).Where(x => x.date < supportExpiryDate).Select(x => x.spElement).ToList();

                        if (serviecPacks.Count == 0)
                        {
                            continue;
                        }
                    }
                }
            }
        }


        delegate void GetAllInstalledAppsHandel();
        List<ManagementBaseObject> AllProducts;

        void GetAllInstalledApps()
        {
            List<ManagementBaseObject> foundProducts = null;

            try
            {
                string txt = "";
                foundProducts = JsonConvert.DeserializeObject<List<ManagementBaseObject>>(txt);
            }
            catch (Exception)
            {

            }


            WqlObjectQuery q = new WqlObjectQuery("SELECT * FROM Win32_Product");
            ManagementObjectSearcher s = new ManagementObjectSearcher(q);


            // A deserialized list is used only when it is non-null and non-empty; otherwise WMI is
            // queried.
            if (foundProducts != null && foundProducts.Count > 0)
            {
                AllProducts = foundProducts;
            }
            else
            {
                AllProducts = s.Get().Cast<ManagementBaseObject>().ToList();
            }

            string text = JsonConvert.SerializeObject(AllProducts);

            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\arionsoftware\InstalledApps.txt";
            // The previous file is deleted before the new JSON is written.
            if (File.Exists(path))
            {
                File.Delete(path);
            }

            File.WriteAllText(path, text);

        }

        public void GetProductData(Guid productID)
        {
        }

        delegate void SystemCheckHandle();
    }
}
