/*
 * Answers XML requests from handheld order clients over a TCP server socket using the restaurant
 * COM components, and imports a tree of categories and products into the sales database. The first
 * bridge constructed becomes a static shared instance: it points the database manager at paths
 * read from the registry, and Start on any other instance forwards to it, so only that instance's
 * listener is started. Received bytes are decoded, optional prefixes are stripped, and the request
 * is routed by its XML root to order handling, message-coded requests (table states, bills,
 * transfers) or table data. AddSubCategory walks the category tree depth-first and hands each
 * category to AddCategoryProduct, which creates products, VAT categories, printers and ingredients
 * and reuses them through caches held in instance fields.
 */
using System;
using System.ComponentModel;
using System.Text;
using MeridianConfigurator;
using Microsoft.Win32;
using System.Xml;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace MeridianConfiguratorBridge
{
    [Guid("21BD3E30-1CCB-4e82-B26C-28CF3461FA6F")]
    public partial class MeridianBridge:ITransferPriceList
    {
        /// <summary>
        /// Listener for handheld requests; every instance creates one, but Start only starts the
        /// one on the shared instance.
        /// </summary>
        ServerSocket ServerSocket = new ServerSocket(false);
        /// <summary>
        /// Set by the first constructor call and never reset, so every later instance forwards
        /// Start to that first bridge.
        /// </summary>
        static MeridianBridge MonoStateMeridianBridge = null;

        /// <summary>
        /// Cached VAT category collection, loaded on first use by GetVatCategory and reloaded there
        /// when a rate is not found.
        /// </summary>
        PRESISTENTCOMLib.IPsetItemCol pVatCol;
        RESTAURANTLib.RSaleProdCategory IngredientsCategory;
        /// <summary>
        /// Overwritten with the current currency of each product created during import, so it holds
        /// the value from the last product.
        /// </summary>
        string Currency;
        ORDERSERVERLib.SaleProdCategory RootCategory;
        RESTAURANTLib.RProductionPlace ProductionPlace;
        RESTAURANTLib.RPriceList MainPriceList;
        RESTAURANTLib.RSaleProdCategEquivalence rootPriceListCategory;

        /// <summary>
        /// Maps an ingredient name to the product created for it, so an ingredient used by several
        /// products is created only once; keys use the default case-sensitive string comparison.
        /// </summary>
        System.Collections.Hashtable IngredientsAsProduct = new System.Collections.Hashtable();
        /// <summary>
        /// Printers keyed by trimmed printer name; only printers found by a database query are
        /// stored here.
        /// </summary>
        System.Collections.Hashtable CategoryPrinters = new System.Collections.Hashtable();
        ClientSocket Socket = new ClientSocket();
      

        #region ITransferPriceList Members

        /// <summary>
        /// Only the first instance configures the database paths; later instances leave all shared
        /// state untouched.
        /// </summary>
        public MeridianBridge()
        {
            if (MonoStateMeridianBridge == null)
            {
                MonoStateMeridianBridge = this;
                try
                {
                    PRESISTENTCOMLib.DBmanipulatorClass tDBman = new PRESISTENTCOMLib.DBmanipulatorClass();
                    // If a registry subkey is missing, OpenSubKey returns null and the next call
                    // throws; the empty catch swallows it, so construction succeeds with whatever
                    // paths were already set.
                    string szPath = (Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\ZaldavexSoftware\\Commerce\\database").GetValue("COMMERCE")) as string;
                    string szDataType = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\ZaldavexSoftware\\Commerce\\DataType").GetValue("COMMERCE") as string;

                    tDBman.SetDbPath("OrderServer", szPath, "", "", szDataType);

                    szPath = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\ZaldavexSoftware\\Commerce\\MachineDatabase").GetValue("COMMERCE") as string;
                    // The machine database is always opened as an Access database, whatever the
                    // DataType key says.
                    szDataType = "ACCESS";  

                    tDBman.SetDbPath("salesappreg", szPath, "", "", szDataType); 
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The Start method
        /// </summary>
        public void Start()
        {
            // Forwards to the shared instance so a second bridge never starts a second listener on
            // the same port.
            if (MonoStateMeridianBridge != this)
            {
                MonoStateMeridianBridge.Start();
                return;            
            }
            // The fixed port the handhelds connect to.
            ServerSocket.Start(49185);
            ServerSocket.Notify += new ServerSocket.NotifyEventHandler(OnNotifyEventHandler);
        }

        public void OnNotifyEventHandler(NotifyCommand command, object data)
        {
            // Every other notification kind is ignored.
            if (command == NotifyCommand.ReceivedData)
            {
                // Payloads are read as UTF-16 little-endian text, so clients must send that
                // encoding.
                string s = Encoding.Unicode.GetString((byte[])data, 0, ((byte[])data).Length);
                XmlDocument xml = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the request are not
                // fetched.
                xml.XmlResolver = null;
                if (s.IndexOf("##Server##") == 0)
                {
                    // Replace removes every occurrence, not just the leading one; this check runs
                    // before the locked check, so a request starting with both prefixes still sets
                    // the flag.
                    s = s.Replace("##Server##", "");
                }
                bool licenseFound = false;
                // The locked marker makes bill, partial bill, transfer and close requests receive
                // the fixed no-license bill below.
                if (s.IndexOf("##Locked##") == 0)
                {
                    s = s.Replace("##Locked##","");
                    licenseFound = true;
                }
                // Parsing happens outside the try block, so malformed XML throws out of the
                // handler and no reply is sent.
                xml.LoadXml(s);
                // Order submissions go to the order dialog component, and its result is sent back.
                if (xml.DocumentElement.Name == "Orders")//Meridian Order
                {
                    
                    RESTAURANTLibUI.RPDAOrderCollectionDlgClass MeridianOrderManager = new RESTAURANTLibUI.RPDAOrderCollectionDlgClass();
                   
                    RESTAURANTLib.RCommunicator communicator = new RESTAURANTLib.RCommunicatorClass();
                    string orn = MeridianOrderManager.ReadOrders(communicator.GetPDAOrders(xml.OuterXml));
                    // An empty result is replaced by an empty Main element so the client always
                    // receives well-formed XML.
                    if (orn == null || orn.Trim().Length == 0)
                    {
                        orn = "<Main/>";
                    }
                    ServerSocket.Responce(orn);
                    return;
                }
                else if (xml.DocumentElement.FirstChild.Name == "Message")
                {
                    // TableState is assumed when the message carries no MessageCode element.
                    MessageType messageType=MessageType.TableState;
                    foreach (XmlElement child in xml.DocumentElement.FirstChild.ChildNodes)
                    {
                        if (child.Name == "MessageCode")
                        {
                            string str=child.GetAttribute("MessageCode");
                            // Parsed as base 10; a non-numeric code throws here, outside the try
                            // block, and no reply is sent.
                            messageType=(MessageType)Convert.ToInt32(str,10);
                            break;
                        }
                    }
                    if (messageType == MessageType.TableState)
                    {
                        XmlDocument doc = new XmlDocument();
                        // XmlDocument drops the whitespace after the opening tag by default, so
                        // Tables is child index 2 below.
                        doc.LoadXml("<MainNode> " +
                               "<Message>NotAvailable</Message>" +
                               "<TechnicianMode>0</TechnicianMode>" +
                               "<Tables></Tables>"+
                               "</MainNode>");
                        // The Message element stays NotAvailable and TechnicianMode stays 0; only
                        // the table list is filled.
                        XmlElement tables = doc.DocumentElement.ChildNodes[2] as XmlElement;
                        PRESISTENTCOMLib.IPersistentSet tables_IPersSet = new RESTAURANTLib.RTableFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                        PRESISTENTCOMLib.IPsetItemCol tables_itemCol = tables_IPersSet.GetPsetItemCol();
                        // Persistent collections are 1-based, hence Item(i + 1); each table is
                        // refreshed before its state is read.
                        for (int i = 0; i != tables_itemCol.Count(); i++)
                        {
                            RESTAURANTLib.RTable table = tables_itemCol.Item(i + 1) as RESTAURANTLib.RTable;
                            (table as PRESISTENTCOMLib.ISharePersistObj).Refresh();                            
                            XmlElement tableElement = tables.AppendChild(tables.OwnerDocument.CreateElement("Table")) as XmlElement;
                            tableElement.SetAttribute("Name", table.resNumber.ToString());
                            tableElement.InnerText = table.resNumber.ToString();
                            // Only the FREE state maps to Available; every other state is reported
                            // as NotAvailable.
                            if (table.theResourceState.theCurrentState == RESTAURANTLib.State.FREE)
                            {
                                tableElement.SetAttribute("State", "Available");
                            }
                            else
                            {
                                tableElement.SetAttribute("State", "NotAvailable");
                            }
                        }
                        ServerSocket.Responce(doc.OuterXml);
                        return;
                    }
                    else if (messageType == MessageType.TransferTable
                        || messageType == MessageType.LastTableOrdfer
                        || messageType == MessageType.BillRequest
                        || messageType == MessageType.PartialBill
                        || messageType == MessageType.CloseTable)
                    {
                        // LastTableOrdfer is absent from the inner check, so it is still processed
                        // normally when the request is locked.
                        if(licenseFound)
                        {
                            if (messageType == MessageType.TransferTable
                                || messageType == MessageType.BillRequest
                                || messageType == MessageType.PartialBill
                                || messageType == MessageType.CloseTable)
                            {
                                // A single zero-value product whose name is the no-license
                                // resource text, so the handheld prints it instead of a real bill.
                                string responce = "<bill><PrintBill>1</PrintBill>"+
                                "<Product><name>" + Resources.NoLicenseFound + "</name><ProductValue>0</ProductValue>" +
                                "<itemID>5336</itemID><Amount>0</Amount><PayedBeforeBill>0</PayedBeforeBill></Product></bill>";

                                ServerSocket.Responce(responce);
                                return;
                            }
                        }
                        // Unlocked requests of these five types are passed to the order dialog
                        // component's message handling, with the same empty-result fallback as
                        // orders.
                        RESTAURANTLibUI.RPDAOrderCollectionDlg MeridianOrderManager = new RESTAURANTLibUI.RPDAOrderCollectionDlgClass();
                        RESTAURANTLib.RCommunicator communicator = new RESTAURANTLib.RCommunicatorClass();
                        string orn = MeridianOrderManager.ReadMessages(communicator.GetPDAMessages(xml.OuterXml));
                        if (orn == null || orn.Trim().Length == 0)
                        {
                            orn = "<Main/>";
                        }
                        ServerSocket.Responce(orn);
                        return;
                    }
                    

                }
                // Any other message code and any other root element fall through to here.
                try
                {
                    if (xml.DocumentElement.Name == "Table")
                    {
                        Table meridianTable = new Table(xml);
                        PRESISTENTCOMLib.IPersistentSet tables_IPersSet = new RESTAURANTLib.RTableFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                        // Looks tables up by their number and takes the first match; if none
                        // exists, the exception path below replies.
                        RESTAURANTLib.IRTable table = tables_IPersSet.StrSeek("WHERE resNumber = " + meridianTable.TableNumber).Item(1) as RESTAURANTLib.IRTable;
                        string name = (table as PRESISTENTCOMLib.ISharePersistObj).Name;
                        int number = table.resNumber;
                        meridianTable.TransferData(table);
                    }
                    // Register is sent whenever no exception occurs, including for roots that are
                    // not Table.
                    ServerSocket.Responce("Register");
                }
                catch (Exception ex)
                {
                    // The error text replaces the request's content, and the request is echoed
                    // back to the client.
                    xml.DocumentElement.InnerText = ex.Message +"    " +ex.StackTrace;
                    ServerSocket.Responce(xml.OuterXml);
                }
            }
        }

        /// <summary>
        /// Creates each product of the category with its net price, VAT category, price-list entry,
        /// printer and ingredients. ProductionPlace, MainPriceList and RootCategory are used
        /// without null checks, so they must be assigned before the import runs.
        /// </summary>
        private void AddCategoryProduct(Category category,ORDERSERVERLib.SaleProdCategory rCategory,
            RESTAURANTLib.RSaleProdCategEquivalence priceListCategory)
        {           
            // A new pieces unit is created and saved on each call, so every category gets its own
            // unit.
            UNITMEASURELib.IUnit piecsMesrureUnit = new UNITMEASURELib.UnitClass() as UNITMEASURELib.IUnit;
            piecsMesrureUnit.Name = Resources.UnitMeasure;
            piecsMesrureUnit.DecPoints = 0;
            piecsMesrureUnit.DefaultUnitType = 1;
            piecsMesrureUnit.ReferTo = 1;
            (piecsMesrureUnit as PRESISTENTCOMLib.ISharePersistObj).Update();            
            
            foreach (Product product in category.Products)
            {
                // The product is saved once before its name is set, then saved again after its VAT
                // and unit are attached.
                RESTAURANTLib.RMaterialProduct MeridianProduct = new RESTAURANTLib.RMaterialProductClass();
                (MeridianProduct as PRESISTENTCOMLib.ISharePersistObj).Update();
                (MeridianProduct as PRESISTENTCOMLib.ISharePersistObj).Name = product.Name;
                // Reuses an existing VAT category with exactly this rate, or creates one, which
                // GetVatCategory finds on a later call after reloading its cache.
                ORDERSERVERLib.VatCategory vat= GetVatCategory(product.Vat);
                if (vat == null)
                {
                    vat = new ORDERSERVERLib.VatCategoryClass();
                    vat.VatPerc=product.Vat;
                    // For example, a rate of 7 gets the name "7%".
                    vat.Name = product.Vat.ToString() + "%";
                    vat.Update();
                }
                // Configured prices include VAT and are stored net: a price of 118 at 18% becomes
                // 118 / 1.18 = 100.
                MeridianProduct.Price = product.Price/(1.0+product.Vat/100.0);
                MeridianProduct.vat = vat;
                MeridianProduct.AddUnitMeasure(piecsMesrureUnit);
                (MeridianProduct as PRESISTENTCOMLib.ISharePersistObj).Update();
                this.Currency = MeridianProduct.CurrentCurrency;
                
                priceListCategory.AddRMaterialProduct(MeridianProduct as RESTAURANTLib.RMaterialProduct);

                // The main price list entry for a quantity of 1 receives the same name and net
                // price.
                ORDERSERVERLib.ProductPrice MeridianProductPrice =
                    MainPriceList.GetPriceFor(MeridianProduct as ORDERSERVERLib.SaleProduct, 1);

                MeridianProductPrice.Name = (MeridianProduct as PRESISTENTCOMLib.ISharePersistObj).Name;
                MeridianProductPrice.Price = MeridianProduct.Price;
                MeridianProductPrice.Update();
                
                rCategory.AddSaleProduct(MeridianProduct as ORDERSERVERLib.SaleProduct);
                
                // A category without a printer routes its products to the default production
                // place.
                if (category.Printer==null || category.Printer.Trim().Length == 0)
                {
                    ProductionPlace.AddMaterialProduct(MeridianProduct as RESTAURANTLib.RMaterialProduct);
                }
                else
                {
                    PRESISTENTCOMLib.IPersistentSet printer_IPersSet = new RESTAURANTLib.RProductionPlaceFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                    RESTAURANTLib.RProductionPlace printer = null;
                    if (CategoryPrinters.Contains(category.Printer.Trim()))
                    {
                        printer = CategoryPrinters[category.Printer.Trim()] as RESTAURANTLib.RProductionPlace;
                    }
                    else 
                    {
                        // Single quotes are doubled for the SQL literal, so a printer named Bar's
                        // becomes 'Bar''s'.
                        printer = printer_IPersSet.StrSeek("WHERE PrinterName = '" + category.Printer.Trim().Replace("'", "''") + "'").Item(1) as RESTAURANTLib.RProductionPlace;
                    }
                    // A printer created here is not put in the cache, so the next product for it
                    // repeats the query.
                    if (printer == null)
                    {
                        printer = new RESTAURANTLib.RProductionPlaceClass();
                        (printer as PRESISTENTCOMLib.ISharePersistObj).Name = category.Printer.Trim();
                        printer.PrinterName = category.Printer.Trim();
                        (printer as PRESISTENTCOMLib.ISharePersistObj).Update();
                    }
                    else
                    {
                        CategoryPrinters[category.Printer.Trim()] = printer;
                    }
                    
                    printer.AddMaterialProduct(MeridianProduct as RESTAURANTLib.RMaterialProduct);
                }

                foreach (MeridianConfigurator.Ingredient ingredient in product.Ingredients)
                {
                    // The Ingredients category is created lazily under the root category the first
                    // time any product has an ingredient, then reused for the lifetime of this
                    // instance.
                    if (IngredientsCategory == null)
                    {
                        IngredientsCategory=new RESTAURANTLib.RSaleProdCategoryClass();
                        (IngredientsCategory as PRESISTENTCOMLib.ISharePersistObj).Name=Resources.Ingredients;
                        (IngredientsCategory as PRESISTENTCOMLib.ISharePersistObj).Update();

                        
                        (RootCategory as COMPOSITEINTRFLib.IComponent).Add(IngredientsCategory as COMPOSITEINTRFLib.IComponent);
                    }

                    RESTAURANTLib.IRMaterialProduct MeridianIngredient = null;
                    // Ingredient products are shared by name; only the first occurrence creates
                    // and saves one.
                    if (!IngredientsAsProduct.Contains(ingredient.Name))
                    {
                        MeridianIngredient = new RESTAURANTLib.RMaterialProductClass();
                        (MeridianIngredient as PRESISTENTCOMLib.ISharePersistObj).Update();
                        (MeridianIngredient as PRESISTENTCOMLib.ISharePersistObj).Name = ingredient.Name;
                        
                        (MeridianIngredient as PRESISTENTCOMLib.ISharePersistObj).Update();
                        IngredientsCategory.AddSaleProduct(MeridianIngredient as ORDERSERVERLib.SaleProduct);
                        IngredientsAsProduct.Add(ingredient.Name, MeridianIngredient);
                    }
                    else
                    {
                        MeridianIngredient = IngredientsAsProduct[ingredient.Name] as RESTAURANTLib.RMaterialProduct;
                    }
                    
                    // Each product gets its own accompaniment record even when the ingredient
                    // product is shared.
                    RESTAURANTLib.RIngredAccompProd RIngredAccompProd=new RESTAURANTLib.RIngredAccompProdClass();
                    RIngredAccompProd.Name = ingredient.Name;
                    // Ingredient prices are made net using the parent product's VAT rate: 2.36 at
                    // 18% becomes 2.
                    RIngredAccompProd.price = ingredient.Price / (1.0 + product.Vat / 100.0); 
                    // Selected ingredients are checked in selection with quantity code 1; for
                    // unselected ones BasicProd keeps its default value.
                    if (ingredient.Selected)
                    {
                        RIngredAccompProd.BasicProd = 0;
                        RIngredAccompProd.CheckInSelection = 1;

                        RIngredAccompProd.ServedItem = -1;

                        RIngredAccompProd.QuantCode = 1;
                    }
                    else
                    {
                        RIngredAccompProd.CheckInSelection = 0;

                        RIngredAccompProd.ServedItem = 0;

                        RIngredAccompProd.QuantCode = 0;
                    }
                    // Links the record to the shared ingredient product and saves it before
                    // attaching it to the product and saving it again.
                    RIngredAccompProd.PutIngreddAccompProd(MeridianIngredient as ORDERSERVERLib.MaterialProduct);
                    RIngredAccompProd.Update();
                    (MeridianProduct as PRESISTENTCOMLib.ISharePersistObj).Update();
                    MeridianProduct.CalcSuggestSalePrice(2, 3);
                    MeridianProduct.AddIngredAccompProd(RIngredAccompProd);
                    RIngredAccompProd.Update();
                }

            }
        }

        /// <summary>
        /// Finds a VAT category by exact rate, comparing doubles with ==. The cached collection is
        /// scanned first; on a miss it is reloaded and scanned again, because categories created
        /// since the last load are not in it.
        /// </summary>
        private ORDERSERVERLib.VatCategory GetVatCategory(double vat)
        {
            
            ORDERSERVERLib.VatCategoryFactory vatCategoryFactory=new ORDERSERVERLib.VatCategoryFactoryClass();
            if(pVatCol==null)
            {
                pVatCol=(vatCategoryFactory as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol();               
            }
            int price_itemCol_Col=pVatCol.Count();
            for (int i=0;i!=price_itemCol_Col;i++)
            {
                ORDERSERVERLib.VatCategory VatCategory = pVatCol.Item(i + 1) as ORDERSERVERLib.VatCategory;
                double p = VatCategory.VatPerc;
                // Exact comparison: 7.0 matches a stored 7 but not a stored 7.0000001.
                if (VatCategory.VatPerc == vat)
                {                    
                    return VatCategory;
                }
            }

            //refresh the cache because maybe we added some vat categories
            pVatCol =(vatCategoryFactory as PRESISTENTCOMLib.IPersistentSet).GetPsetItemCol();
               

            // After the reload the cache reflects the database, so a later call for this rate hits
            // on the first scan.
            price_itemCol_Col = pVatCol.Count();
            for (int i = 0; i != price_itemCol_Col; i++)
            {
                ORDERSERVERLib.VatCategory VatCategory = pVatCol.Item(i + 1) as ORDERSERVERLib.VatCategory;
                
                if (VatCategory.VatPerc == vat)
                {
                    return VatCategory;
                }
            }
            // Null tells AddCategoryProduct to create a new category for this rate.
            return null;
        }
        /// <summary>
        /// Recursively mirrors the configured tree. For each child it adds a sale category under
        /// rCategory and a price-list category under priceListCategory, and links the two.
        /// </summary>
        private void AddSubCategory(Category category, ORDERSERVERLib.SaleProdCategory rCategory,
            RESTAURANTLib.RSaleProdCategEquivalence priceListCategory)
        {
            foreach (Category child in category.SubCategories)
            {
                RESTAURANTLib.RSaleProdCategory MeridianSubCategory = new RESTAURANTLib.RSaleProdCategoryClass();
                (MeridianSubCategory as PRESISTENTCOMLib.ISharePersistObj).Name = child.Name;
                (MeridianSubCategory as PRESISTENTCOMLib.ISharePersistObj).Update();
                
                (rCategory as COMPOSITEINTRFLib.IComponent).Add(MeridianSubCategory as COMPOSITEINTRFLib.IComponent);
                
                RESTAURANTLib.RSaleProdCategEquivalence category_PriceList_Equivalance =
                        new RESTAURANTLib.RSaleProdCategEquivalenceClass();
                
                (category_PriceList_Equivalance as PRESISTENTCOMLib.ISharePersistObj).Name = child.Name;
                
                (category_PriceList_Equivalance as PRESISTENTCOMLib.ISharePersistObj).Update();
                // Colour channels are copied one by one as bytes onto the price-list category.
                category_PriceList_Equivalance.BlueColor = (byte)child.Color.B;
                category_PriceList_Equivalance.RedColor = (byte)child.Color.R;
                category_PriceList_Equivalance.GreenColor = (byte)child.Color.G;
                
                priceListCategory.Add(category_PriceList_Equivalance as COMPOSITEINTRFLib.IComponent);

                category_PriceList_Equivalance.the_RSaleProdCategory = MeridianSubCategory;
                category_PriceList_Equivalance.printingOrder = child.PrintOrder;
                
                // Recurses first, so every nested subcategory is built before this child's own
                // products are added.
                AddSubCategory(child,MeridianSubCategory as ORDERSERVERLib.SaleProdCategory,category_PriceList_Equivalance);
                AddCategoryProduct(child, MeridianSubCategory as ORDERSERVERLib.SaleProdCategory, category_PriceList_Equivalance);
                
            }
           
        }
        #endregion
    }
}
