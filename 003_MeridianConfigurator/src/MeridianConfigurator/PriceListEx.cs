/*
 * Wraps a COM price list in an XML menu document held as a Category tree, and keeps that menu in
 * step with a remote menus web service and with the local restaurant products. The root element's
 * attributes carry the state read throughout: MenuID, PriceListName, Timestamp, Edit, Share and
 * EditMenuID. Loading XML through UpDate or the PriceListXML setter rebuilds MenuCategory and may
 * start a thread running SynchronizeWebMenus, which compares local and web timestamps and either
 * uploads the menu in zipped chunks through TransferTextMenu or downloads a newer copy. A second
 * thread, SyncRestaurantProducts, pushes changed products through SynchroForm. Edit makes an
 * "_edit" copy of the list, and CommitChanges or AbortChanges folds that copy back and deletes it.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace MeridianConfigurator
{
    /// <summary>
    /// COM clients get this class under a fixed GUID. No class interface is generated, so they
    /// reach it through IPriceListEx, which is also declared as its event source.
    /// </summary>
    [Guid("2DA2AC36-99EF-4633-B0B2-6DE4EF4D9D1A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IPriceListEx))]
    [ComVisible(true)]
    public class PriceListEx : IPriceListEx
    {
        /// <summary>
        /// Static, so one setting pauses the web-menu check for every instance. While it is true,
        /// SynchronizeWebMenus keeps waking each second but skips the timestamp comparison.
        /// </summary>
        public static bool SuspendSynchronization = false;

        #region Fields
        /// <summary>
        /// Shared by all instances; CancelPriceListXmlUpdate returns it unchanged.
        /// </summary>
        public static bool PriceListsReadOnly;
        /// <summary>
        /// Created on first use by the MeridianMenus property and then reused for every service
        /// call this instance makes.
        /// </summary>
        private MeridianConfigurator.WebMeridianMenusService.IMeridianMenus _MeridianMenus;
        private static string _ServerURL;
        /// <summary>
        /// Written only by the RPriceList setter, whose as-cast stores null for any object that is
        /// not an RPriceList.
        /// </summary>
        private RESTAURANTLib.RPriceList _RPriceList;
        private SynchroForm _SynchroForm;
        private Category _MenuCategory;

        /// <summary>
        /// Ends the SynchronizeWebMenus loop once the current pass is done, and also forces that
        /// pass to run its check at once. In SyncRestaurantProducts it skips further product
        /// updates and breaks the product loop. It is set by the form-closed handler, by the
        /// PriceListXML setter, and on the edit copy by CommitChanges and AbortChanges.
        /// </summary>
        public bool StopSynchronization;
        /// <summary>
        /// UpDate sets this so that a running SyncRestaurantProducts pass leaves its product loop
        /// after the current product. The loop clears it when it breaks.
        /// </summary>
        public bool RestartSynchronization;
        /// <summary>
        /// These statics, together with ItemsForUpdate and RemainingItemsForUpdate, report the
        /// product-sync progress of whichever instance wrote them last. StopSyncRestaurantProducts
        /// clears them only when CurrentPriceMenuID matches its own MenuID.
        /// </summary>
        public static string CurrentPriceListName;
        public static string CurrentPriceMenuID;
        public static string CurrentUpdatingProductName;
        public static bool OnTransferTextMenu = false;
        /// <summary>
        /// Cached by RestApiMessageServer after a successful lookup. It stays null after a failed
        /// lookup, so the next read tries again.
        /// </summary>
        private static string _RestApiMessageServer;
        #endregion

        #region Properties
        /// <summary>
        /// Lock for the product pass in SyncRestaurantProducts. A string literal is interned, so
        /// all instances lock on the same object and only one price list runs a product pass at a
        /// time.
        /// </summary>
        private static string _synclock = "synclock";
        /// <summary>
        /// Count of products found stale at the start of the current product pass.
        /// RemainingItemsForUpdate starts at the same value and is recounted after each update.
        /// </summary>
        public static int ItemsForUpdate = 0;
        public static int RemainingItemsForUpdate = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Body that SendReloadPriceList serialises to JSON and posts to the message server.
        /// </summary>
        public class Request
        {
            public string ServiceID;
            public string Details { get; set; }
        }

        #region PriceList Synchronization

        /// <summary>
        /// Posts a PriceListActionData carrying this MenuID and the action Edit, as UTF-8 JSON, to
        /// the PriceListSyncURL app setting. Edit calls it once the copy is saved. Any failure,
        /// including a missing setting, is swallowed.
        /// </summary>
        public void MenuSyncEdit()
        {
            try
            {
                var client = new HttpClient();

                PriceListActionData LocatorDevice = new PriceListActionData();
                LocatorDevice.PriceListID = this.MenuID;
                LocatorDevice.Action = "Edit";

                var json = Newtonsoft.Json.JsonConvert.SerializeObject(LocatorDevice);
                var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");

                // Blocks the calling thread until the post completes; the response status is not
                // read.
                var result = client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["PriceListSyncURL"], content).Result;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sends the same request as MenuSyncEdit but with the action Commit.
        /// </summary>
        public void MenuSyncCommit()
        {
            try
            {
                var client = new HttpClient();

                PriceListActionData LocatorDevice = new PriceListActionData();
                LocatorDevice.PriceListID = this.MenuID;
                LocatorDevice.Action = "Commit";

                var json = Newtonsoft.Json.JsonConvert.SerializeObject(LocatorDevice);
                var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");

                var result = client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["PriceListSyncURL"], content).Result;
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        /// <summary>
        /// SendReloadPriceList posts through this client; being static, one client serves every
        /// instance.
        /// </summary>
        internal static HttpClient client = new HttpClient();

        /// <summary>
        /// When the product works with the commerce platform, reading SynchroForm creates the form
        /// up front. Otherwise the form is created on first use.
        /// </summary>
        public PriceListEx()
        {
            if (ProductsUI.OutOfCommercePlatform == false)
            {
                var tmp = SynchroForm;
            }
        }
        #endregion

        public bool CancelPriceListXmlUpdate
        {
            get
            {
                return PriceListsReadOnly;
            }
        }

        /// <summary>
        /// Raised by UpDate after the menu is rebuilt and the COM list is updated.
        /// </summary>
        public event RefreshPriceListHandle Refresh;
        #region Service Properties
        /// <summary>
        /// Sent as ServiceID in every reload message from SendReloadPriceList.
        /// </summary>
        public static string ServiceBusID { get; set; }
        /// <summary>
        /// Rebuilds MenuCategory from xmlString. An empty string or invalid XML falls back to an
        /// empty &lt;Menu&gt; with _ProductNextOID 1. It then makes sure the root has a MenuID,
        /// writes the COM list's name back, updates the COM object, raises Refresh, and may restart
        /// the web-sync thread. Any exception is swallowed, so callers see no error.
        /// </summary>
        public void UpDate(string xmlString)
        {
            try
            {
                // The name is read from the COM object before the rebuild, because the new XML may
                // carry a different PriceListName. The assignment to Name below writes this value
                // to both sides again.
                string PriceListName = ((RESTAURANTLib.RPriceList)this.RPriceList).Name;
                if (string.IsNullOrEmpty(xmlString) == false)
                {
                    // Makes a running SyncRestaurantProducts pass break after its current product,
                    // so the next pass works on the rebuilt tree.
                    RestartSynchronization = true;
                    if (xmlString != BackUpPriceListXML)
                        BackUpPriceListXML = xmlString;

                    try
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml(xmlString);
                        this.MenuCategory = new Category(xDoc, null, this);
                    }
                    catch (Exception ex)
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml("<Menu/>");
                        xDoc.DocumentElement.SetAttribute("_ProductNextOID", "1");
                        this.MenuCategory = new Category(xDoc, null, this);
                    }
                }
                else
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml("<Menu/>");
                    xDoc.DocumentElement.SetAttribute("_ProductNextOID", "1");
                    this.MenuCategory = new Category(xDoc, null, this);
                }

                string menuID = this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");
                if (string.IsNullOrEmpty(menuID))
                {
                    // A menu without an id gets a new GUID in hyphenated D format, the form that
                    // the MenuID getter normalises to.
                    this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID", Guid.NewGuid().ToString());
                }
                this.Name = PriceListName;
                if (this.RPriceList is RESTAURANTLib.RPriceList)
                {
                    (this.RPriceList as RESTAURANTLib.RPriceList).Update();
                }

                if (Refresh != null)
                    Refresh(this);

                if (ProductsUI.OutOfCommercePlatform == false)
                {
                    // A new thread is only started when a Thread object already exists and is not
                    // in the Running state. The first sync thread of an instance comes from the
                    // PriceListXML setter.
                    if (Thread != null && Thread.ThreadState != System.Threading.ThreadState.Running)
                    {
                        Thread = new System.Threading.Thread(new System.Threading.ThreadStart(SynchronizeWebMenus));
                        Thread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private System.Threading.Thread SyncRestaurantProductsThread = null;
        /// <summary>
        /// Aborts this instance's previous product-sync thread before starting another one on
        /// SyncRestaurantProducts.
        /// </summary>
        public void StartSyncRestaurantProducts()
        {
            StopSyncRestaurantProducts();
            SyncRestaurantProductsThread = new System.Threading.Thread(SyncRestaurantProducts);
            SyncRestaurantProductsThread.Start();
        }

        /// <summary>
        /// Resets the static progress fields only when they were last set for this MenuID, so
        /// stopping one list leaves another list's progress alone. Exceptions, including any from
        /// Abort, are swallowed.
        /// </summary>
        public void StopSyncRestaurantProducts()
        {
            try
            {
                if (SyncRestaurantProductsThread != null)
                {
                    SyncRestaurantProductsThread.Abort();
                    if (CurrentPriceMenuID == this.MenuID)
                    {
                        CurrentPriceListName = null;
                        CurrentPriceMenuID = null;
                        RemainingItemsForUpdate = 0;
                        ItemsForUpdate = 0;
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Builds the SOAP client on first use, with a basic HTTP binding to ServerURL. The URL is
        /// read once, so a later change of the locker URL does not reach an existing client. Buffer
        /// and received-message size are both 65536 bytes, so a larger reply fails. Receive timeout
        /// is ten minutes; open, close and send timeouts are one minute each.
        /// </summary>
        private MeridianConfigurator.WebMeridianMenusService.IMeridianMenus MeridianMenus
        {
            get
            {
                if (_MeridianMenus == null)
                {
                    BasicHttpBinding binding = new BasicHttpBinding()
                    {
                        Name = "Name your binding here",
                        CloseTimeout = new TimeSpan(0, 1, 0),
                        OpenTimeout = new TimeSpan(0, 1, 0),
                        ReceiveTimeout = new TimeSpan(0, 10, 0),
                        SendTimeout = new TimeSpan(0, 1, 0),
                        AllowCookies = false,
                        BypassProxyOnLocal = false,
                        HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                        MaxBufferSize = 65536,
                        MaxBufferPoolSize = 524288,
                        MaxReceivedMessageSize = 65536,
                        MessageEncoding = WSMessageEncoding.Text,
                        TransferMode = TransferMode.Buffered,
                        UseDefaultWebProxy = true
                    };

                    EndpointAddress endpoint = new EndpointAddress(ServerURL);

                    _MeridianMenus = new MeridianConfigurator.WebMeridianMenusService.MeridianMenusClient(binding, endpoint);
                }

                return _MeridianMenus;
            }
        }
        #endregion



        /// <summary>
        /// Read from the software locker on every access; nothing here caches it.
        /// </summary>
        public static string ServerURL
        {
            get
            {
                return SoftwareLock.Locker.MeridianMenuServerURL;
            }
        }



        /// <summary>
        /// Writes the buffer as a single zip entry named data at level 2 (on the 0 to 9 scale) and
        /// returns the bytes of the whole archive. Finish completes the archive without closing the
        /// memory stream, so the stream can still be read back before Close.
        /// </summary>
        private static byte[] Compress(byte[] buffer)
        {
            MemoryStream ms = new MemoryStream();
            ZipOutputStream zipStream = new ZipOutputStream(ms);
            zipStream.SetLevel(2);
            ZipEntry entry = new ZipEntry("data");
            zipStream.PutNextEntry(entry);
            zipStream.Write(buffer, 0, buffer.Length);
            zipStream.Finish();
            // After Finish, ms.Length covers the entry data and the central directory.
            buffer = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(buffer, 0, buffer.Length);
            zipStream.Close();
            return buffer;
        }

        #region PriceList related methods
        /// <summary>
        /// Builds a new menu tree from a COM price list's root category and copies the list's name.
        /// It then gives the list a RowGOID in 32-digit N format if it has none, and uses the
        /// RowGOID as the MenuID. The first read of MenuID afterwards rewrites that value to
        /// hyphenated D format. Exceptions are rethrown unchanged.
        /// </summary>
        public void TransferData(object rPriceList)
        {
            try
            {
                RESTAURANTLib.RPriceList priceList = rPriceList as RESTAURANTLib.RPriceList;
                RESTAURANTLib.RSaleProdCategEquivalence theRootCategory = priceList.GetRootCategory();
                String RootCategoryName = (theRootCategory as PRESISTENTCOMLib.ISharePersistObj).Name;
                XmlDocument xDoc = new XmlDocument();
                //the price list 
                xDoc.LoadXml("<Menu/>");
                xDoc.DocumentElement.SetAttribute("_ProductNextOID", "1");
                this.MenuCategory = new Category(xDoc.DocumentElement, theRootCategory, null, priceList);

                // The Name setter writes the same name back to the COM list and calls its Update,
                // besides setting PriceListName in the XML.
                this.Name = priceList.Name;
                if (string.IsNullOrWhiteSpace(priceList.RowGOID))
                {
                    priceList.RowGOID = Guid.NewGuid().ToString("N");
                    (priceList as PRESISTENTCOMLib.ISharePersistObj).Update();
                }

                if (string.IsNullOrWhiteSpace(priceList.RowGOID))
                {
                    priceList.RowGOID = Guid.NewGuid().ToString("N");
                    (priceList as PRESISTENTCOMLib.ISharePersistObj).Update();
                }

                this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID", priceList.RowGOID);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Accepts a price list or a room; for a room, the room's first price list is used. With
        /// neither, it looks up the first price list whose Name equals the fixed name in the query.
        /// It then builds a &lt;Menu&gt; document with the category tree, the OID attributes, the
        /// waiter names and the table numbers. Failures are swallowed.
        /// </summary>
        public void UpDatePDAPriceList(object _object)
        {
            RESTAURANTLib.RPriceList rPriceList = _object as RESTAURANTLib.RPriceList;
            RESTAURANTLib.RRoom theRoom = _object as RESTAURANTLib.RRoom;

            try
            {
                PRESISTENTCOMLib.IPersistentSet TheDepartmentsSet = new ORDERSERVERLib.SalesDepartmentFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                PRESISTENTCOMLib.IPersistentSet ThePriceListsSet = new RESTAURANTLib.RPriceListFactoryClass() as PRESISTENTCOMLib.IPersistentSet;

                // These COM collections are 1-based, so GetAt(1) is the first price list of the
                // room.
                if (theRoom != null && theRoom.theRPriceListCollection != null &&
                    theRoom.theRPriceListCollection.GetAt(1) != null)
                {
                    rPriceList = theRoom.theRPriceListCollection.GetAt(1);
                }

                if (rPriceList == null)
                {
                    // Item(1) takes the first row of the name lookup.
                    PRESISTENTCOMLib.IPsetItemCol FoundPriceLists = ThePriceListsSet.StrSeek("WHERE Name = 'Βασικός Τιμοκατάλογος'");

                    rPriceList = FoundPriceLists.Item(1) as RESTAURANTLib.RPriceList;
                }

                XmlDocument xDoc = new XmlDocument();
                //the price list 
                xDoc.LoadXml("<Menu/>");
                xDoc.DocumentElement.SetAttribute("CompanyName", "Zaldavex");
                xDoc.DocumentElement.SetAttribute("PriceListName", rPriceList.Name);
                Category rootCategory = new Category(xDoc.DocumentElement, rPriceList.GetRootCategory(), null, rPriceList);

                // Product.maxOID is read only after the Category tree is built, and the same value
                // is written to both _ProductNextOID and OID.
                xDoc.DocumentElement.SetAttribute("_ProductNextOID", Product.maxOID.ToString());
                xDoc.DocumentElement.SetAttribute("OID", Product.maxOID.ToString());
                xDoc.DocumentElement.SetAttribute("MeridianPriceListOID", rPriceList.IntOID.ToString());

                PRESISTENTCOMLib.IPersistentSet TheWaiterSet = new RESTAURANTLib.RWaiterFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                PRESISTENTCOMLib.IPersistentSet TheTableSet = new RESTAURANTLib.RTableFactoryClass() as PRESISTENTCOMLib.IPersistentSet;


                XmlElement theUpdateModeWaitersNode = (xDoc.DocumentElement.AppendChild(xDoc.DocumentElement.OwnerDocument.CreateElement("Waiters")) as XmlElement);
                PRESISTENTCOMLib.IPsetItemCol waiterCollection = TheWaiterSet.GetPsetItemCol();

                // i runs from 0 but Item is read at i + 1 because the collection is 1-based. For a
                // Count of 3, items 1, 2 and 3 are read.
                for (int i = 0; i != waiterCollection.Count(); ++i)
                {
                    theUpdateModeWaitersNode.AppendChild(theUpdateModeWaitersNode.OwnerDocument.CreateElement("Waiter")).InnerText = (waiterCollection.Item(i + 1).Name);
                }


                XmlElement theUpdateModeTablesNode = (xDoc.DocumentElement.AppendChild(xDoc.DocumentElement.OwnerDocument.CreateElement("RestaurantTables")) as XmlElement);
                PRESISTENTCOMLib.IPsetItemCol tableCollection = TheTableSet.GetPsetItemCol();

                // A room contributes only its committed resources as tables. Without a room, every
                // table in the table set is listed.
                if (theRoom != null)
                {
                    for (int i = 0; i != theRoom.CommitedResources.Count; ++i)
                    {
                        // GetAt takes a short index here, and each resource is cast to RTable to
                        // read its resNumber.
                        theUpdateModeTablesNode.AppendChild(theUpdateModeWaitersNode.OwnerDocument.CreateElement("Table")).InnerText = (theRoom.CommitedResources.GetAt((short)(i + 1)) as RESTAURANTLib.RTable).resNumber.ToString();
                    }
                }

                else
                {
                    for (int i = 0; i != tableCollection.Count(); ++i)
                    {
                        theUpdateModeTablesNode.AppendChild(theUpdateModeWaitersNode.OwnerDocument.CreateElement("Table")).InnerText = (tableCollection.Item(i + 1) as RESTAURANTLib.RTable).resNumber.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Scans all products of the tree and returns the Category of the first one whose PRODUID,
        /// as a string, equals the COM product's GOID. The string comparison is exact and
        /// case-sensitive, so a GOID in another GUID format or case does not match. Returns null
        /// for a non-product argument or when nothing matches.
        /// </summary>
        public object GetCategory(object rmaterialProduct)
        {
            RESTAURANTLib.IRMaterialProduct rProduct = rmaterialProduct as RESTAURANTLib.IRMaterialProduct;
            if (rProduct == null)
                return null;
            foreach (Product product in this.MenuCategory.GetAllProducst())
            {
                if (product.PRODUID.ToString() == rProduct.GOID)
                    return product.Category;
            }
            return null;
        }

        /// <summary>
        /// Uses the same PRODUID-to-GOID match as GetCategory, but returns the Product itself.
        /// </summary>
        public object GetProductPrice(object rmaterialProduct)
        {
            RESTAURANTLib.IRMaterialProduct rProduct = rmaterialProduct as RESTAURANTLib.IRMaterialProduct;
            if (rProduct == null)
                return null;

            foreach (Product product in this.MenuCategory.GetAllProducst())
            {
                if (product.PRODUID.ToString() == rProduct.GOID)
                    return product as Product;
            }
            return null;
        }
        /// <summary>
        /// Matches on the Product's UID rather than PRODUID, and returns the first match or null.
        /// </summary>
        public Product GetProductPrice(Guid productPriceUID)
        {
            var productsList = this.MenuCategory.GetAllProducst().Select(x => x.Name).ToArray();
            var found = this.MenuCategory.GetAllProducst().Where(prod => prod.UID == productPriceUID).ToArray();
            if (found.Length > 0)
                return found[0];
            else
                return null;

        }

        /// <summary>
        /// Builds a new COM collection on every read, holding only the root MenuCategory.
        /// </summary>
        public object RSaleProdCategEquivColl
        {
            get
            {
                RESTAURANTLib.RSaleProdCategEquivCollection categoryCollection = new RESTAURANTLib.RSaleProdCategEquivCollectionClass();
                categoryCollection.Add(MenuCategory);
                return categoryCollection;
            }
        }
        /// <summary>
        /// Uses the same PRODUID-to-GOID match, and returns the Product through an as-cast to
        /// IProductPrice, which gives null if Product does not implement it.
        /// </summary>
        internal ORDERSERVERLib.IProductPrice GetPriceFor(ORDERSERVERLib.SaleProduct materialProduct)
        {
            RESTAURANTLib.IRMaterialProduct rProduct = materialProduct as RESTAURANTLib.IRMaterialProduct;
            if (rProduct != null)
            {
                foreach (Product product in this.MenuCategory.GetAllProducst())
                {
                    if (product.PRODUID.ToString() == rProduct.GOID)
                        return product as ORDERSERVERLib.IProductPrice;
                }
            }
            return null;
        }

        #endregion


        /// <summary>
        /// Besides storing the COM list, the setter aligns the list's GOID with the menu's MenuID
        /// whenever the menu has one, and gives the list a RowGOID if it lacks one. MenuCategory
        /// must already be set, because the setter reads its document.
        /// </summary>
        public object RPriceList
        {
            get
            {
                return _RPriceList;
            }
            set
            {
                _RPriceList = value as RESTAURANTLib.RPriceList;
                string pricelistName = _RPriceList.Name;
                string pricelistguid = _RPriceList.GOID;
                // Example: with MenuID "g_edit" in the XML and GOID "g" on the list, the list's
                // GOID becomes "g_edit" and the list is updated.
                if (string.IsNullOrWhiteSpace(MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("MenuID")) == false &&
                    this._RPriceList.GOID != MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("MenuID"))
                {
                    _RPriceList.GOID = MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("MenuID");
                    _RPriceList.Update();
                }
                if (string.IsNullOrWhiteSpace(_RPriceList.RowGOID))
                {
                    _RPriceList.RowGOID = Guid.NewGuid().ToString("N");
                    (_RPriceList as PRESISTENTCOMLib.ISharePersistObj).Update();
                }
            }
        }

        /// <summary>
        /// Created on first read and kept for the life of the instance.
        /// </summary>
        public SynchroForm SynchroForm
        {
            get
            {
                if (_SynchroForm == null)
                {
                    _SynchroForm = new SynchroForm();
                }
                return _SynchroForm;
            }
        }

        /// <summary>
        /// Marks the list Deleted, so TransferTextMenu no longer uploads it, and aborts the
        /// web-sync thread. It then removes the menu from the service under its MenuID and deletes
        /// the COM record. The MenuID attribute is parsed straight into a Guid, so it must hold a
        /// plain GUID.
        /// </summary>
        public void Delete()
        {
            string appId = null;

            // With no unlocked locker, appId stays null when sent to the service.
            if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                appId = SoftwareLock.Locker.GetUnlockedLocker().AppID;

            Guid guid = new Guid(this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID"));
            Deleted = true;
            Thread.Abort();

            MeridianMenus.DeleteTextMenu(guid, "", SoftwareLock.Locker.GetWebDeviceID(), appId, ProductsUI.CredentialID);
            ((PRESISTENTCOMLib.ISharePersistObj)RPriceList).Delete(1);
        }

        /// <summary>
        /// Decides whether this instance uploads its menu. On the commerce platform that covers a
        /// plain list (no Edit, no Share, no EditMenuID) and an unshared edit copy. Off the
        /// platform it covers only a shared edit copy. Example: IsEdit true and IsShared false
        /// gives true on the platform and false off it.
        /// </summary>
        public bool UpdateWebFiles
        {
            get
            {
                return (((this.IsEdit == false && this.IsShared == false && string.IsNullOrWhiteSpace(this.EditMenuID)) ||
                    (this.IsEdit == true && this.IsShared == false)) && ProductsUI.OutOfCommercePlatform == false) ||
                    (this.IsEdit == true && this.IsShared == true && ProductsUI.OutOfCommercePlatform == true);
            }
        }

        /// <summary>
        /// Loop of the thread started by UpDate or PriceListXML. Every second it checks whether
        /// more than 30 seconds have passed since the last upload, or whether a stop was asked for.
        /// With no Timestamp it stamps and uploads. Otherwise it uploads when the local copy is
        /// more than 2 seconds newer than the web copy, and downloads a shared edit copy when the
        /// web copy is more than 30 seconds newer. It exits after a pass that sees
        /// StopSynchronization.
        /// </summary>
        internal void SynchronizeWebMenus()
        {
            try
            {
                // Closing the first open form sets StopSynchronization and so ends this loop. With
                // no form open, the index throws and the outer catch ends the method before the
                // loop starts.
                Application.OpenForms[0].FormClosed += new FormClosedEventHandler(PriceListEx_FormClosed);
                // Starting two minutes back puts the first pass past the 30-second gate at once.
                DateTime lastUpdate = DateTime.Now - TimeSpan.FromMinutes(2);
                var priceListName = Name;
                do
                {
                    System.Threading.Thread.Sleep(1000);
                    // This if has no braces; it governs the whole if block that follows, so a
                    // suspended pass only sleeps.
                    if (!SuspendSynchronization)

                        if ((DateTime.Now - lastUpdate).TotalMinutes > 0.5 || StopSynchronization)
                        {
                            if (string.IsNullOrEmpty(this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("Timestamp")))
                            {
                                if (UpdateWebFiles)
                                {
                                    // LCID 1033 is en-US, which fixes the text format so that
                                    // DateTime.Parse with the same culture reads it back.
                                    this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("Timestamp", DateTime.UtcNow.ToString(CultureInfo.GetCultureInfo(1033)));
                                    this.TransferTextMenu();
                                    lastUpdate = DateTime.Now;
                                    try
                                    {
                                        // The uploaded XML becomes the backup, and when a COM list
                                        // is attached SynchroForm saves it.
                                        BackUpPriceListXML = this.MenuCategory.XMLDocument.OuterXml;

                                        if (this.RPriceList != null)
                                            this.SynchroForm.SavePriceList(this);
                                    }
                                    catch (Exception ex)
                                    { };
                                }
                            }
                            else
                            {
                                try
                                {
                                    // The stored text is the UTC time written in en-US format;
                                    // parsing it gives a DateTime of unspecified kind.
                                    DateTime menuTimestamp = DateTime.Parse(this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("Timestamp"), CultureInfo.GetCultureInfo(1033));
                                    menuTimestamp = menuTimestamp.AddHours(menuTimestamp.Hour - menuTimestamp.ToUniversalTime().Hour);
                                    // The web stamp is asked for under OrgMenuID, so an edit copy
                                    // is compared with its original's entry on the service.
                                    DateTime webMenuTimestamp = MeridianMenus.GetTextMenuTimestamp(new Guid(OrgMenuID));
                                    double seconds = (menuTimestamp - webMenuTimestamp).TotalSeconds;

                                    if (UpdateWebFiles)
                                    {
                                        // Uploads only when the local stamp, in UTC, is more than
                                        // 2 seconds newer than the web stamp; the upload writes a
                                        // fresh local Timestamp.
                                        if ((menuTimestamp.ToUniversalTime() - webMenuTimestamp.ToUniversalTime()).TotalSeconds > 2)
                                        {
                                            webMenuTimestamp = MeridianMenus.GetTextMenuTimestamp(new Guid(OrgMenuID));


                                            this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("Timestamp", DateTime.UtcNow.ToString(CultureInfo.GetCultureInfo(1033)));
                                            this.TransferTextMenu();
                                            lastUpdate = DateTime.Now;
                                            try
                                            {
                                                BackUpPriceListXML = this.MenuCategory.XMLDocument.OuterXml;

                                                if (this.RPriceList != null)
                                                    this.SynchroForm.SavePriceList(this);
                                            }
                                            catch (Exception ex)
                                            { };
                                        }
                                    }

                                    if (this.RPriceList is PRESISTENTCOMLib.ISharePersistObj)
                                    {
                                        int oid = (this.RPriceList as PRESISTENTCOMLib.ISharePersistObj).IntOID;
                                    }



                                    // Downloads only when the web copy is more than 30 seconds
                                    // newer, for a shared edit copy on the commerce platform, and
                                    // only while SusspenSync is off.
                                    if ((webMenuTimestamp.ToUniversalTime() - menuTimestamp.ToUniversalTime()).TotalMinutes > 0.5 ||
                                        string.IsNullOrEmpty(this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("Timestamp")))
                                    {
                                        if (ProductsUI.OutOfCommercePlatform
                                            == false && IsEdit && IsShared && ProductsUI.SusspenSync == false)
                                        {
                                            WebClient wb = new WebClient();
                                            // The storage path is built from the raw MenuID
                                            // attribute, including any _edit suffix, with a .zpl
                                            // extension.
                                            string azureFileURL = string.Format(System.Configuration.ConfigurationManager.AppSettings["MenusStorageURL"] + "meridiantextmenus/{0}.zpl", this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID"));

                                            byte[] file = wb.DownloadData(azureFileURL);
                                            // The download is decompressed, decoded as UTF-8 and
                                            // parsed. Its root is stamped with the web time in UTC
                                            // before SynchroForm.RefreshPriceList receives it.
                                            file = WebMenuConfigForm.DeCompress(file);
                                            var strFile = Encoding.UTF8.GetString(file, 0, file.Length);
                                            var doc = XDocument.Parse(strFile);
                                            doc.Root.SetAttribute("Timestamp", webMenuTimestamp.ToUniversalTime().ToString(CultureInfo.GetCultureInfo(1033)));
                                            this.SynchroForm.RefreshPriceList(this, doc.ToString());
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                }
                while (this.StopSynchronization == false);
            }
            catch (Exception ex)             { }
        }

        /// <summary>
        /// Chunk size, in bytes, of TransferTextMenu uploads.
        /// </summary>
        private static int bufferLength = 16384;

        /// <summary>
        /// Keeps running passes for as long as RPriceList is non-null. Each pass takes the shared
        /// string lock and works only on a plain list (no Edit, no Share, no EditMenuID). It picks
        /// the stale products, sends each through SynchroForm.UpdateProduct with 100 ms pauses,
        /// saves the list if its XML changed, and asks devices to reload the list.
        /// </summary>
        public void SyncRestaurantProducts()
        {

            while (this.RPriceList != null)
            {
                var pricelistName = _RPriceList.Name;

                bool anythingSynced = false;
                lock (_synclock)
                {
                    // Snapshot of the XML, compared after the pass to decide whether a save is
                    // needed.
                    string currentCategoryXml = this.MenuCategory.XMLDocument.OuterXml;

                    if (this.IsEdit == false
                && this.IsShared == false
                && string.IsNullOrWhiteSpace(this.EditMenuID))
                    {
                        var allProducts = this.MenuCategory.GetAllProducst();
                        // A product is stale when its sync stamp for this list's RowGOID is less
                        // than or equal to its change stamp. Equal stamps count, so a product
                        // synced and changed at the same instant is sent again.
                        ItemsForUpdate = allProducts.Where(x => (x.GetSychronizationTimeStamp((RPriceList as RESTAURANTLib.RPriceList).RowGOID) <= x.ProductChangeTimeStamp)).ToList().Count;
                        RemainingItemsForUpdate = ItemsForUpdate;
                        CurrentPriceListName = this.Name;
                        CurrentPriceMenuID = this.MenuID;

                        allProducts = allProducts.Where(x => (x.GetSychronizationTimeStamp((RPriceList as RESTAURANTLib.RPriceList).RowGOID) <= x.ProductChangeTimeStamp)).ToList();
                        foreach (var product in allProducts)
                        {
                            var productSyncTimeStamp = product.GetSychronizationTimeStamp((RPriceList as RESTAURANTLib.RPriceList).RowGOID);
                            var productNameStamp = product.ProductChangeTimeStamp;
                            // Skips the update once sync is stopped; the check further down then
                            // breaks the loop.
                            if (RPriceList != null && StopSynchronization == false)
                            {
                                if (product.Category != null)
                                {
                                    CurrentUpdatingProductName = product.Category.Name + "/" + product.Name;
                                }
                                else
                                {
                                    CurrentUpdatingProductName = product.Name;
                                }
                                SynchroForm.UpdateProduct(product, (RPriceList as RESTAURANTLib.RPriceList).RowGOID);
                                // Recounts the stale products of this pass by the same rule, so
                                // the count reflects any stamps that UpdateProduct has changed.
                                RemainingItemsForUpdate = allProducts.Where(x => (x.GetSychronizationTimeStamp((RPriceList as RESTAURANTLib.RPriceList).RowGOID) <= x.ProductChangeTimeStamp)).ToList().Count;
                            }
                            System.Threading.Thread.Sleep(100);
                            // Uses the stamps read before the update. The list holds only products
                            // that passed this same test when it was filtered.
                            if (productSyncTimeStamp <= productNameStamp)
                                anythingSynced = true;
                            // A stop or a restart ends the pass after the current product.
                            // Clearing RestartSynchronization here lets the next pass run to the
                            // end.
                            if (this.StopSynchronization || this.RestartSynchronization)
                            {
                                this.RestartSynchronization = false;
                                break;
                            }

                        }
                        if (anythingSynced)
                        {
                            // Saves only when the XML differs from the snapshot taken at the start
                            // of the pass.
                            if (RPriceList != null && currentCategoryXml != this.MenuCategory.XMLDocument.OuterXml)
                                SynchroForm.SavePriceList(this);


                            try
                            {
                                this.SendReloadPriceList();
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        // Only the name is cleared; CurrentPriceMenuID and the counters keep their
                        // last values.
                        CurrentPriceListName = null;
                    }
                }
            }
        }
        #region Service Methods
        /// <summary>
        /// Parses OrgMenuID, so an edit copy reports the GUID of its original.
        /// </summary>
        public Guid UID
        {
            get
            {

                Guid tmpID = new Guid(this.OrgMenuID);
                return tmpID;
            }
        }

        /// <summary>
        /// Set on an original while an edit copy exists, and holds the copy's MenuID; CommitChanges
        /// and AbortChanges remove it.
        /// </summary>
        public string EditMenuID
        {
            get
            {
                return MenuCategory.XMLDocument.DocumentElement.GetAttribute("EditMenuID");
            }
        }
        /// <summary>
        /// Example: on the commerce platform, a plain list (IsEdit false) is locked. An unshared
        /// edit copy with no EditMenuID is not locked.
        /// </summary>
        public bool LockUI
        {

            get
            {
                if (ProductsUI.OutOfCommercePlatform == false && this.IsEdit == false)
                    return true;

                if (ProductsUI.OutOfCommercePlatform == false && this.IsShared)
                    return true;

                if (string.IsNullOrWhiteSpace(this.EditMenuID) == false)
                    return true;

                return false;
            }
        }



        /// <summary>
        /// Loads a registration XML from the MenusStorageURL location and takes the server
        /// attribute of its MobileRegistration element. It drops the text after that value's last
        /// slash and appends /api/MessageServer. Example: a value ending in "a/b" gives one ending
        /// in "a/api/MessageServer".
        /// </summary>
        internal static string RestApiMessageServer
        {
            get
            {
                if (_RestApiMessageServer == null)
                {
                    try
                    {
                        var doc = XDocument.Load(System.Configuration.ConfigurationManager.AppSettings["MenusStorageURL"] + "applications/apps/AppRegistrationServer.xml");
                        var url = doc.Root.Element("MobileRegistration").Attribute("MeridianDevicesServer").Value;
                        url = url.Substring(0, url.LastIndexOf("/"));

                        _RestApiMessageServer = url + "/api/MessageServer";
                    }
                    catch (Exception ex)
                    {
                    }
                }

                return _RestApiMessageServer;
            }
        }

        /// <summary>
        /// Posts a message with code 112 carrying this MenuID, wrapped in a Request with
        /// ServiceBusID, to the message server. It blocks until the reply arrives and reads the
        /// body only on a success status. SyncRestaurantProducts wraps this call in a catch.
        /// </summary>
        public void SendReloadPriceList()
        {
            XDocument xdoc = XDocument.Parse(@"<PDAProperties>
										    <Message>
                                                <PDAName PDAName=""pdaUSER""/>
										        <MessageCode MessageCode=""112""/>
										    </Message>
									    </PDAProperties>");

            xdoc.Root.Element("Message").SetAttributeValue("MenuID", this.MenuID);

            Request req = new Request();
            req.ServiceID = ServiceBusID;
            req.Details = xdoc.ToString();

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(req);
            var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");

            var result = client.PostAsync(RestApiMessageServer, content).Result;

            if (result.IsSuccessStatusCode)
            {
                var  resultContent = result.Content.ReadAsStringAsync();
                resultContent.Wait();
                var output = resultContent.Result;
            }
        }
        #region UUIDs
        /// <summary>
        /// Rewrites an id stored in 32-digit N format, or in any case, to lowercase hyphenated D
        /// format and saves it back, so later reads return the D form. Ids containing _edit come
        /// back as stored. Any other id that is not a GUID makes Guid.Parse throw.
        /// </summary>
        public string MenuID
        {
            get
            {
                string id = this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");

                if (id.IndexOf("_edit") == -1)
                {
                    Guid tmpID = Guid.Parse(id);
                    if (id.ToLower() == tmpID.ToString("N").ToLower())
                    {                        
                        this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID", tmpID.ToString());
                        id = this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");
                    }
                }

                return id;
            }
        }
        /// <summary>
        /// Strips _edit and reformats the rest as a D-format GUID. Example: "g_edit" gives "g", so
        /// an edit copy and its original share one id on the service.
        /// </summary>
        public string OrgMenuID
        {
            get
            {
                if (this.MenuID.IndexOf("_edit") != -1)
                {          
                    Guid tmpID = Guid.Parse(this.MenuID.Replace("_edit", ""));
                    return tmpID.ToString();
                }
                else
                {
                    return this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");
                }
            }
        }
        #endregion

        /// <summary>
        /// true.ToString() is "True", so only that exact text counts as an edit copy; IsShared
        /// reads Share the same way.
        /// </summary>
        public bool IsEdit
        {
            get
            {
                return this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("Edit") == true.ToString();
            }
        }

        public bool IsShared
        {
            get
            {
                return this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("Share") == true.ToString();
            }
        }
        /// <summary>
        /// Stamps the menu with the current UTC time, zips the root XML, and uploads it under
        /// OrgMenuID in 16384-byte chunks. StartUpdateTextMenu opens the upload with the first
        /// chunk, UpdateTextMenu sends middle chunks, and FinalUpdateTextMenu sends the last chunk
        /// with the name and stamp. Example: a 40000-byte archive goes up as 16384 (start), 16384
        /// (update) and 7232 (final). An archive of 16384 bytes or less is sent whole with the
        /// start call, followed by a final call with an empty segment.
        /// </summary>
        internal void TransferTextMenu()
        {
            // OnTransferTextMenu is static, so while one transfer is running every other price
            // list skips its upload. Edit sets the flag so that UpDate and the saves it calls do
            // not upload. A deleted list is not uploaded again.
            if (OnTransferTextMenu || Deleted)
                return;

            try
            {
                this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("Timestamp", DateTime.UtcNow.ToString(CultureInfo.GetCultureInfo(1033)));

                DateTime lastUpdate = DateTime.Parse(this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("Timestamp"), CultureInfo.GetCultureInfo(1033));
                lastUpdate = lastUpdate.ToUniversalTime() + (lastUpdate - lastUpdate.ToUniversalTime());
                // Set only after stamping, so from here until the finally block other instances
                // skip their uploads.
                OnTransferTextMenu = true;

                byte[] file = Encoding.UTF8.GetBytes(this.MenuCategory.XMLDocument.DocumentElement.OuterXml);
                file = PriceListEx.Compress(file);
                Guid oid = new Guid(this.OrgMenuID);
                bool isFirst = true;
                int j = 0;
                while (j < file.Length)
                {
                    if ((file.Length - j) > bufferLength)
                    {
                        byte[] segment = new byte[bufferLength];
                        for (int n = 0; n < segment.Length; n++)
                        {
                            segment[n] = file[j++];
                        }
                        if (isFirst)
                        {
                            string appId = "";

                            if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                                appId = SoftwareLock.Locker.GetUnlockedLocker().AppID;

                            var error = MeridianMenus.StartUpdateTextMenu(oid, "", SoftwareLock.Locker.GetWebDeviceID(), appId, ProductsUI.CredentialID, segment);
                            // A non-empty error string from the service is shown to the user and
                            // ends the upload; the finally block still clears the flag.
                            if (string.IsNullOrEmpty(error) == false)
                            {
                                MessageBox.Show(error);
                                return;
                            }
                            isFirst = false;
                        }
                        else
                        {
                            MeridianMenus.UpdateTextMenu(oid, segment);
                        }
                    }
                    else
                    {
                        if (isFirst)
                        {
                            byte[] segment = new byte[file.Length - j];
                            for (int n = 0; n < segment.Length; n++)
                            {
                                segment[n] = file[j++];
                            }

                            string appId = "";

                            if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                                appId = SoftwareLock.Locker.GetUnlockedLocker().AppID;

                            var error = MeridianMenus.StartUpdateTextMenu(oid, "", SoftwareLock.Locker.GetWebDeviceID(), appId, ProductsUI.CredentialID, segment);
                            if (string.IsNullOrEmpty(error) == false)
                            {
                                MessageBox.Show(error);
                                return;
                            }

                            segment = new byte[0];
                            MeridianMenus.FinalUpdateTextMenu(oid, Name, "", SoftwareLock.Locker.GetWebDeviceID(), appId, ProductsUI.CredentialID, segment, lastUpdate);
                        }
                        else
                        {
                            byte[] segment = new byte[file.Length - j];
                            for (int n = 0; n < segment.Length; n++)
                            {
                                segment[n] = file[j++];
                            }
                            string appId = "";

                            if (SoftwareLock.Locker.GetUnlockedLocker() != null)
                                appId = SoftwareLock.Locker.GetUnlockedLocker().AppID;

                            var error = MeridianMenus.FinalUpdateTextMenu(oid, Name, "", SoftwareLock.Locker.GetWebDeviceID(), appId, ProductsUI.CredentialID, segment, lastUpdate);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                OnTransferTextMenu = false;
            }
        }
        #endregion

        /// <summary>
        /// Wired up by SynchronizeWebMenus, so closing the first form ends that instance's loop.
        /// </summary>
        private void PriceListEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.StopSynchronization = true;
        }

        /// <summary>
        /// Checks each product first for the same COM object reference, then for a PRODUID equal to
        /// the GOID parsed as a GUID. A GUID match binds that Product to this COM object. An empty
        /// GOID leaves productID as Guid.Empty, so only a product with an empty PRODUID can match
        /// by id.
        /// </summary>
        internal Product GetProduct(RESTAURANTLib.IRMaterialProduct meridianProduct)
        {
            if (this.MenuCategory == null) { return null; }
            Guid productID = Guid.Empty;
            // A non-empty GOID that is not a GUID makes this constructor throw.
            if (string.IsNullOrEmpty(meridianProduct.GOID) == false)
                productID = new Guid(meridianProduct.GOID);

            // FIND EXISTING PRODUCT
            foreach (Product p in this.MenuCategory.GetAllProducst())
            {
                if (p.RMaterialProduct == meridianProduct)
                {
                    return p;
                }
                if (p.PRODUID == productID)
                {
                    p.RMaterialProduct = meridianProduct;
                    return p;
                }

            }
            return null;
        }

        #region Properties
        public Category MenuCategory
        {
            get
            {
                return _MenuCategory;
            }
            set
            {
                _MenuCategory = value;
            }
        }
        /// <summary>
        /// Kept in the root's PriceListName attribute. Whenever a COM list is attached, the setter
        /// also writes its name and calls Update, even when the name is unchanged.
        /// </summary>
        public string Name
        {
            get
            {
                if (MenuCategory.XMLDocument != null)
                    return MenuCategory.XMLDocument.DocumentElement.GetAttribute("PriceListName");
                else
                    return null;
            }
            set
            {
                if (RPriceList != null)
                {
                    (RPriceList as RESTAURANTLib.RPriceList).Name = value;
                    (RPriceList as RESTAURANTLib.RPriceList).Update();
                }

                if (MenuCategory.XMLDocument != null && MenuCategory.XMLDocument.DocumentElement.GetAttribute("PriceListName") != value)
                {
                    MenuCategory.XMLDocument.DocumentElement.SetAttribute("PriceListName", value);
                    string id = MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");
                }
            }
        }
        /// <summary>
        /// The getter returns an empty string while no tree is loaded.
        /// </summary>
        public string PriceListXML
        {
            get
            {
                if (MenuCategory != null)
                {
                    string xml = MenuCategory.XMLDocument.OuterXml;

                    return xml;
                }
                else
                    return "";
            }
            // Unlike UpDate, the setter stops the current sync loop, waits for it in 500 ms steps,
            // then clears the stop flag and starts a new SynchronizeWebMenus thread. No thread
            // starts when BlockPriceListSynch is set or off the commerce platform. The COM list is
            // not touched and Refresh is not raised.
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    StopSynchronization = true;
                    if (value != BackUpPriceListXML)
                        BackUpPriceListXML = value;
                    try
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml(value);
                        this.MenuCategory = new Category(xDoc, null, this);
                    }
                    catch (Exception ex)
                    {
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml("<Menu/>");
                        xDoc.DocumentElement.SetAttribute("_ProductNextOID", "1");
                        this.MenuCategory = new Category(xDoc, null, this);
                    }
                }
                else
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml("<Menu/>");
                    xDoc.DocumentElement.SetAttribute("_ProductNextOID", "1");
                    this.MenuCategory = new Category(xDoc, null, this);
                }
                string menuID = this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");
                if (string.IsNullOrEmpty(menuID))
                {
                    this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID", Guid.NewGuid().ToString());
                }


                // The old loop exits after the pass that sees StopSynchronization, which can take
                // a second plus the time of any upload in progress.
                while (this.Thread != null && Thread.IsAlive)
                    System.Threading.Thread.Sleep(500);

                StopSynchronization = false;
                if (BlockPriceListSynch == false)
                    if (ProductsUI.OutOfCommercePlatform == false)
                    {
                        Thread = new System.Threading.Thread(new System.Threading.ThreadStart(SynchronizeWebMenus));
                        Thread.Start();
                    }

            }
        }

        /// <summary>
        /// Returns the root's MeridianPriceListOID attribute, which is empty when absent, or an
        /// empty string while no tree is loaded.
        /// </summary>
        public string GOID
        {
            get
            {
                if (MenuCategory != null)
                    return MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("MeridianPriceListOID");
                else
                {
                    return "";
                }
            }
        }
        public string FilePath { get; internal set; }

        /// <summary>
        /// The SynchronizeWebMenus thread, replaced by UpDate and the PriceListXML setter, and
        /// aborted by Delete, CommitChanges and AbortChanges.
        /// </summary>
        System.Threading.Thread Thread;
        /// <summary>
        /// Last XML loaded or uploaded; UpDate and the PriceListXML setter set it on load, and
        /// SynchronizeWebMenus sets it after each upload.
        /// </summary>
        private string BackUpPriceListXML;

        /// <summary>
        /// Set by Delete on this list, and by CommitChanges and AbortChanges on the edit copy;
        /// TransferTextMenu returns at once while it is true.
        /// </summary>
        public bool Deleted { get; private set; }

        #endregion

        /// <summary>
        /// Static; while it is true, the PriceListXML setter starts no sync thread for any
        /// instance.
        /// </summary>
        public static bool BlockPriceListSynch = false;

        /// <summary>
        /// Creates an edit copy only when no EditMenuID is set; otherwise returns null. The copy
        /// gets this XML, the name plus "- Edit", Edit=True, and this MenuID plus _edit as both its
        /// MenuID and its COM GOID. This list stores the copy's id in EditMenuID. Example: MenuID g
        /// gives a copy g_edit, and EditMenuID becomes g_edit.
        /// </summary>
        public PriceListEx Edit()
        {
            if (string.IsNullOrWhiteSpace(MenuCategory.XMLDocument.DocumentElement.GetAttribute("EditMenuID")))
            {
                OnTransferTextMenu = true;
                try
                {
                    RESTAURANTLib.IRPriceList menu = new RESTAURANTLib.RPriceListClass();
                    PriceListEx theEdit = menu.PriceListEx as PriceListEx;
                    // UpDate runs before the copy is renamed or given its new id, so at this point
                    // the copy still carries this list's MenuID.
                    theEdit.UpDate(this.MenuCategory.XMLDocument.OuterXml);
                    menu.Name = this.Name + "- Edit";
                    theEdit.Name = this.Name + "- Edit";
                    (theEdit.RPriceList as RESTAURANTLib.RPriceList).GOID = this.MenuID + "_edit";
                    theEdit.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID", this.MenuID + "_edit");
                    theEdit.MenuCategory.XMLDocument.DocumentElement.SetAttribute("Edit", true.ToString());
                    this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("EditMenuID", theEdit.MenuID);
                    // With EditMenuID now set, this list matches neither save branch of
                    // internalSave, so the call only writes the name back to the COM list.
                    internalSave();
                    theEdit.internalSave();
                    MenuSyncEdit();

                    OnTransferTextMenu = true;
                    return theEdit;
                }
                finally
                {
                    OnTransferTextMenu = false;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Writes the name back and makes sure a MenuID exists. On the commerce platform, a plain
        /// list gets an empty Timestamp and its COM object is updated. Off the platform, the XML is
        /// written to FilePath.
        /// </summary>
        internal void Save()
        {
            Name = Name; // Da ftiaxei to xml
            string id = this.MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID");
            if (string.IsNullOrEmpty(id))
            {
                this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID", Guid.NewGuid().ToString());
            }

            if ((IsEdit == false && this.IsShared == false && string.IsNullOrWhiteSpace(this.EditMenuID)) && ProductsUI.OutOfCommercePlatform == false)
            {
                // An empty Timestamp sends SynchronizeWebMenus down its first-upload branch on its
                // next pass.
                this.MenuCategory.XMLDocument.DocumentElement.SetAttribute("Timestamp", "");
                if (RPriceList is RESTAURANTLib.RPriceList)
                {
                    (RPriceList as RESTAURANTLib.RPriceList).Update();
                }
            }
            else if (ProductsUI.OutOfCommercePlatform)
            {
                this.MenuCategory.CategoryElement.OwnerDocument.Save(this.FilePath);
            }
        }

        /// <summary>
        /// Like Save but without the MenuID and Timestamp steps. Off the platform it writes the
        /// file only for a shared edit copy with no EditMenuID.
        /// </summary>
        private void internalSave()
        {
            Name = Name;
            if ((IsEdit == false && this.IsShared == false && string.IsNullOrWhiteSpace(this.EditMenuID)) && ProductsUI.OutOfCommercePlatform == false)
            {
                if (RPriceList is RESTAURANTLib.RPriceList)
                {
                    (RPriceList as RESTAURANTLib.RPriceList).Update();
                }
            }
            else if (ProductsUI.OutOfCommercePlatform && IsEdit && IsShared && string.IsNullOrWhiteSpace(this.EditMenuID))
            {
                this.MenuCategory.CategoryElement.OwnerDocument.Save(this.FilePath);
            }
        }
        /// <summary>
        /// With an edit copy, stops and aborts its thread, deletes its COM record and marks it
        /// Deleted. It strips Edit and Share from the copy, gives it this MenuID, and loads its XML
        /// into this document. Then it removes EditMenuID, saves, rebuilds through UpDate and
        /// restores the original name. Without a copy, it only strips the edit attributes from this
        /// list. Both ways end with an upload.
        /// </summary>
        internal void CommitChanges(PriceListEx editPricelistMenuEx)
        {
            if (editPricelistMenuEx != null)
            {
                // Captured before the merge, because the copy's XML carries the name with "-
                // Edit"; the assignment at the end restores it.
                var pricelistname = Name;
                editPricelistMenuEx.StopSynchronization = true;
                editPricelistMenuEx.Thread.Abort();
                ((PRESISTENTCOMLib.ISharePersistObj)editPricelistMenuEx.RPriceList).Delete(1);
                editPricelistMenuEx.Deleted = true;
                editPricelistMenuEx.MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Edit");
                editPricelistMenuEx.MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Share");
                editPricelistMenuEx.MenuCategory.XMLDocument.DocumentElement.SetAttribute("MenuID",
                    MenuCategory.XMLDocument.DocumentElement.GetAttribute("MenuID"));
                // LoadXml replaces the content of this list's own XmlDocument; UpDate below
                // rebuilds MenuCategory from the merged XML.
                MenuCategory.XMLDocument.LoadXml(editPricelistMenuEx.MenuCategory.XMLDocument.OuterXml);

                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("EditMenuID");
                internalSave();
                UpDate(editPricelistMenuEx.MenuCategory.XMLDocument.DocumentElement.OuterXml);
                Name = pricelistname;
            }
            else
            {
                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Edit");
                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Share");

                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("EditMenuID");
                internalSave();
            }
            TransferTextMenu();
        }

        /// <summary>
        /// Tears the edit copy down in the same way as CommitChanges, but keeps this list's own
        /// XML. It only removes Edit, Share and EditMenuID, then saves, rebuilds and uploads.
        /// </summary>
        internal void AbortChanges(PriceListEx editPricelistMenuEx)
        {
            if (editPricelistMenuEx != null)
            {
                var pricelistname = Name;
                editPricelistMenuEx.StopSynchronization = true;
                editPricelistMenuEx.Thread.Abort();
                ((PRESISTENTCOMLib.ISharePersistObj)editPricelistMenuEx.RPriceList).Delete(1);
                editPricelistMenuEx.Deleted = true;

                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Edit");
                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Share");

                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("EditMenuID");
                internalSave();

                // Rebuilding from the list's own XML also sets RestartSynchronization, so a
                // running product pass starts over.
                UpDate(MenuCategory.XMLDocument.DocumentElement.OuterXml);
                Name = pricelistname;
            }
            else
            {
                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Edit");
                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("Share");

                MenuCategory.XMLDocument.DocumentElement.RemoveAttribute("EditMenuID");
                internalSave();
            }
            TransferTextMenu();
        }
    }
}
