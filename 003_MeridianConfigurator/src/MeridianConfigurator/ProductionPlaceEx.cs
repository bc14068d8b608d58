/*
 * Wraps a persisted production place and keeps its extra settings as an XML string in the place's
 * ProductionPlaceEx property: a root element holding Products, Devices and Rooms lists, plus
 * StationDeviceID and PrintOrderItemForIngredient attributes. The constructor parses that string
 * into ProductionPlaceDoc and indexes the product elements by PRODUID, and the mutators edit the
 * document and write it back through Update. Two static caches, DefaultProductionPlaces and
 * RestaurantRooms, are filled from their factories on first use and shared by all instances.
 * GetRProductionPlaceFor uses them to route a product ID to one place, and GetSubOrderItems uses
 * that routing to split an order item into per-place items for its ingredients.
 */
using PRESISTENTCOMLib;
using RESTAURANTLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WinFormUserIterface;

namespace MeridianConfigurator {
    /// <summary>
    /// The fixed GUID gives the class a stable COM identity for callers that reach it through
    /// IProductionPlaceEx.
    /// </summary>
    [System.Runtime.InteropServices.Guid("ee6f2d6b-2251-4861-934a-62e2fb8953c5")]
    public class ProductionPlaceEx : IProductionPlaceEx {
        /// <summary>
        /// Leaves RProductionPlace and ProductionPlaceDoc null. Instances built this way can use
        /// the lookup methods, which work from the static caches and fresh wrappers, but any member
        /// that reads the document needs the other constructor.
        /// </summary>
        public ProductionPlaceEx() { }
        /// <summary>
        /// The persisted object this wrapper edits. Every write to the XML ends by assigning its
        /// ProductionPlaceEx string and calling Update on it.
        /// </summary>
        public readonly RProductionPlace RProductionPlace;
        /// <summary>
        /// Parsed form of RProductionPlace.ProductionPlaceEx. Edits reach storage only when the
        /// whole document is serialised back, which Save, AddDevice, AddRoom and the successful
        /// Remove calls do.
        /// </summary>
        System.Xml.Linq.XDocument ProductionPlaceDoc;
        /// <summary>
        /// Filled once, by the first GetRProductionPlaceFor call. Nothing in this class reloads it,
        /// so rooms created afterwards are not seen by this cache.
        /// </summary>
        private static List<RestaurantRoomEx> RestaurantRooms;

        /// <summary>
        /// Loads the four prefixes used to name ingredient sub-items. For each key whose entry is
        /// blank, a default text is written to the string table and then read back, so each
        /// property holds what the table returns after seeding.
        /// </summary>
        static ProductionPlaceEx() {
            WithoutPrompt = new UserInterfaceTranslator().GetStringTableEntryValue("849BC9D5-9F85-44B9-B9F1-8EDF8B53098E");
            if (string.IsNullOrWhiteSpace(WithoutPrompt)) {
                new UserInterfaceTranslator().SetStringTableEntryValue("849BC9D5-9F85-44B9-B9F1-8EDF8B53098E", "Χωρίς ");
                WithoutPrompt = new UserInterfaceTranslator().GetStringTableEntryValue("849BC9D5-9F85-44B9-B9F1-8EDF8B53098E");
            }

            WithPrompt = new UserInterfaceTranslator().GetStringTableEntryValue("3D5A79D5-155E-42C6-8470-F7597F35B35E");
            if (string.IsNullOrWhiteSpace(WithPrompt)) {
                new UserInterfaceTranslator().SetStringTableEntryValue("3D5A79D5-155E-42C6-8470-F7597F35B35E", "Με ");
                WithPrompt = new UserInterfaceTranslator().GetStringTableEntryValue("3D5A79D5-155E-42C6-8470-F7597F35B35E");
            }

            DoublePrompt = new UserInterfaceTranslator().GetStringTableEntryValue("AD48D358-8913-41DA-B9E5-A4DF8C1613E4");
            if (string.IsNullOrWhiteSpace(DoublePrompt)) {
                new UserInterfaceTranslator().SetStringTableEntryValue("AD48D358-8913-41DA-B9E5-A4DF8C1613E4", "Διπλό ");
                DoublePrompt = new UserInterfaceTranslator().GetStringTableEntryValue("AD48D358-8913-41DA-B9E5-A4DF8C1613E4");
            }

            SemiPrompt = new UserInterfaceTranslator().GetStringTableEntryValue("63EE6F29-DD9F-4E43-B40E-917F0AF6D97D");
            if (string.IsNullOrWhiteSpace(SemiPrompt)) {
                new UserInterfaceTranslator().SetStringTableEntryValue("63EE6F29-DD9F-4E43-B40E-917F0AF6D97D", "Λίγο ");
                SemiPrompt = new UserInterfaceTranslator().GetStringTableEntryValue("63EE6F29-DD9F-4E43-B40E-917F0AF6D97D");
            }
        }
        /// <summary>
        /// Returns the raw RProductionPlace whose IntOID equals the argument. It returns null if no
        /// place matches, and also if DefaultProductionPlaces has not been loaded yet, because this
        /// method does not load the cache.
        /// </summary>
        public object GettheProductionPlace(int PRodPlaceID) {
            var target = DefaultProductionPlaces;
            if (target == null) {
                return null;
            }

            return target.Where(x => (x.RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).IntOID == PRodPlaceID).FirstOrDefault()
                ?.RProductionPlace;
        }

        #region IProductionPlaceEx Members

        /// <summary>
        /// The argument must be an RMaterialOrderItem. Each ingredient of its product is routed to
        /// a production place. That place then receives either one synthesized item per ingredient
        /// or, if its PrintOrderItemForIngredient flag is set, a single copy of the whole order
        /// item. The result is a new item collection returned as object.
        /// </summary>
        public object GetSubOrderItems(object orderItem) {

            var materialOrderItem = orderItem as RMaterialOrderItem;

            String CurrentDevID = materialOrderItem.DeviceID;

            // The order's price list extension resolves the sold material product to a Product,
            // whose Ingredients drive the loop below.
            PriceListEx priceListEx = ((materialOrderItem).GetOrder() as RMaterialOrder).itsPriceList.PriceListEx as PriceListEx;

            Product p = priceListEx.GetProduct(((materialOrderItem).GetSaleProduct() as RMaterialProduct));

            IPsetItemCol psetItemColGen = new PsetItemColForLoad();
            List<RProductionPlace> addedPlaces = new List<RProductionPlace>();
            foreach (Ingredient ingr in p.Ingredients) {
                // Ingredients without their own PRODUID cannot be routed, so they produce no
                // sub-item.
                if (ingr.PRODUID != Guid.Empty) {
                    // Table number 0 skips the room step of the routing, so only sole ownership or
                    // the order item's device can pick the place.
                    RProductionPlace ingrPrPl = GetRProductionPlaceFor(ingr.PRODUID.ToString(), CurrentDevID, 0) as RProductionPlace;
                    if (ingrPrPl != null) {

                        var saleProduct = (materialOrderItem).GetSaleProduct() as RMaterialProduct;
                        if (saleProduct != null) {
                            // Finds the product's default accompaniment for this ingredient. Its
                            // GOID holds the ingredient's UID as a string.
                            RIngredAccompProd ingredientAcomp =
                                saleProduct.theIngredAccompProds.GetGenericCollection().ToList<RIngredAccompProd>().Where(x => x.GOID == ingr.UID.ToString()).FirstOrDefault();

                            if (ingredientAcomp != null) {
                                // Only accompaniments the guest changed (HasChange 1) count as
                                // overrides of the product defaults.
                                List<RIngredAccompProd> lst = (materialOrderItem).GetIngredAccompColl().GetGenericCollection().ToList<RIngredAccompProd>().Where(x => x.HasChange == 1).ToList();

                                RIngredAccompProd hasRIngredAccomp =
                                    lst.Where(x => x.GOID == ingredientAcomp.GOID).FirstOrDefault();

                                // QuantCode 0 means the ingredient is left out. These two tests
                                // keep it when a change exists with a nonzero code, or when no
                                // change exists and the default code is nonzero. For example,
                                // default 1 with no change is kept, default 1 changed to 0 is
                                // dropped, and default 0 changed to 2 is kept.
                                if (hasRIngredAccomp == null || hasRIngredAccomp.QuantCode != 0) {
                                    if (hasRIngredAccomp != null || ingredientAcomp.QuantCode != 0) {


                                        // Each place is recorded once, however many ingredients
                                        // route to it, so the loop after this one adds at most one
                                        // whole-item copy per place.
                                        if (!addedPlaces.Contains(ingrPrPl)) {
                                            addedPlaces.Add(ingrPrPl);
                                        }

                                        // From here on, saleProduct is the ingredient's own
                                        // material product rather than the ordered product. When
                                        // it is null, no per-ingredient item is made, but the
                                        // place is still recorded above.
                                        saleProduct = ingredientAcomp.GetRMaterialProduct();
                                        if (saleProduct != null)
                                            if (!(new ProductionPlaceEx(ingrPrPl).PrintOrderItemForIngredient)) {

                                                // Remembers the ingredient's material product under
                                                // its PRODUID string on this instance. A later
                                                // ingredient with the same PRODUID replaces the
                                                // entry.
                                                this.IngrRMatProducts[ingr.PRODUID.ToString()] = saleProduct;
                                                RMaterialOrderItem rMaterialOrderItem = new RMaterialOrderItem();

                                                rMaterialOrderItem.ReceiptPrinted = true;
                                                rMaterialOrderItem.tableNumber = materialOrderItem.tableNumber;
                                                rMaterialOrderItem.RoleAObj = saleProduct as PRESISTENTCOMLib.ISharePersistObj;
                                                rMaterialOrderItem.RoleBObj = (materialOrderItem).GetOrder() as RMaterialOrder;
                                                rMaterialOrderItem.Amount = 1;
                                                
                                                // QuantCode 2 uses DoublePrompt and any code above 2
                                                // uses SemiPrompt. Unchanged or code-1 ingredients
                                                // get no prefix, so a doubled ingredient on a main
                                                // item reads "<DoublePrompt> <ingredient> - <item>".
                                                if (hasRIngredAccomp != null && hasRIngredAccomp.QuantCode == 2) {
                                                    rMaterialOrderItem.Name = DoublePrompt + " " + ingr.Name + " - " + (materialOrderItem).Name;
                                                } else if (hasRIngredAccomp != null && hasRIngredAccomp.QuantCode > 2) {
                                                    rMaterialOrderItem.Name = SemiPrompt + " " + ingr.Name + " - " + (materialOrderItem).Name;

                                                } else {
                                                    rMaterialOrderItem.Name = ingr.Name + " - " + (materialOrderItem).Name;

                                                }
                                                // The place's IntOID routes this synthesized item to
                                                // the place chosen above.
                                                rMaterialOrderItem.PRodPlaceID = (ingrPrPl as PRESISTENTCOMLib.ISharePersistObj).IntOID;

                                                psetItemColGen.AddItem(rMaterialOrderItem as PRESISTENTCOMLib.IPSetObject);
                                            }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Places that print whole items get one copy of the original order item, including its
            // changed accompaniments, instead of the per-ingredient lines.
            foreach (RProductionPlace productionPlace in addedPlaces) {
                if (new ProductionPlaceEx(productionPlace).PrintOrderItemForIngredient) {
                    RMaterialOrderItem orderItemCopy = CopyOrderItem(materialOrderItem);
                    orderItemCopy.PRodPlaceID = (productionPlace as PRESISTENTCOMLib.ISharePersistObj).IntOID;
                    psetItemColGen.AddItem(orderItemCopy as PRESISTENTCOMLib.IPSetObject);
                }
            }



            return psetItemColGen;

        }

        /// <summary>
        /// Builds an unsaved item with the same product, order, amount and name, marked
        /// ReceiptPrinted. PRodPlaceID is left for the caller to set. Only accompaniments with
        /// HasChange 1 are copied, so defaults the guest did not touch are not repeated.
        /// </summary>
        private RMaterialOrderItem CopyOrderItem(RMaterialOrderItem rMaterialOrder) {
            RMaterialOrderItem rMaterialOrderItem = new RMaterialOrderItem();

            rMaterialOrderItem.ReceiptPrinted = true;
            rMaterialOrderItem.tableNumber = rMaterialOrder.tableNumber;
            rMaterialOrderItem.RoleAObj = rMaterialOrder.GetSaleProduct() as PRESISTENTCOMLib.ISharePersistObj;
            rMaterialOrderItem.RoleBObj = rMaterialOrder.GetOrder() as RMaterialOrder;
            rMaterialOrderItem.Amount = rMaterialOrder.Amount;
            rMaterialOrderItem.Name = rMaterialOrder.Name;
            List<RIngredAccompProd> lst =
                rMaterialOrder.GetIngredAccompColl().GetGenericCollection().ToList<RIngredAccompProd>()
                    .Where(x => x.HasChange == 1).ToList();
            foreach (RIngredAccompProd accompProd in lst) {
                RIngredAccompProd item = new RIngredAccompProd();

                // The copied accompaniments carry no price or quantity. Only the name, QuantCode,
                // selection and GOID are kept.
                item.price = 0;
                item.Quant =0;
                item.Name = accompProd.Name;
                item.QuantCode = accompProd.QuantCode;
                item.CheckInSelection = accompProd.CheckInSelection;
                item.GOID = accompProd.GOID;
                item.HasChange = 1;
                rMaterialOrderItem.AddIngredAccomp(item);
                var tst = rMaterialOrderItem.GetIngredAccompColl().GetGenericCollection().ToList<RIngredAccompProd>()
                    .Where(x => x.HasChange == 1).ToList();

            }
            
            return rMaterialOrderItem;
        }


        /// <summary>
        /// Routes a product ID to a production place. If exactly one cached place lists the ID, it
        /// wins outright. Otherwise the first candidate linked to the room holding the table wins,
        /// then the first candidate listing deviceID. If none of these match, the result is null.
        /// </summary>
        public object GetRProductionPlaceFor(string GOID, string deviceID, int tableNumber) {



            if (RestaurantRooms == null) {
                RestaurantRooms = new List<RestaurantRoomEx>();

                var roomFactory = (RRoomFactory)new RESTAURANTLib.RRoomFactoryClass();
                IPsetItemCol psetItemCol = (roomFactory as IPersistentSet).GetPsetItemCol();

                if (psetItemCol.Count() > 0) {
                    // The collection's Item is indexed from 1, hence itmCount + 1 for a 0-based
                    // loop over Count items.
                    for (int itmCount = 0; itmCount < psetItemCol.Count(); itmCount++) {
                        RRoom onneRoom = psetItemCol.Item(itmCount + 1) as RRoom;

                        string roomViews = onneRoom.RoomViews;
                        RestaurantRooms.Add(new RestaurantRoomEx(onneRoom));
                    }
                }
            }
            List<ProductionPlaceEx> productionPlaces = new List<ProductionPlaceEx>();


            // Same lazy load as GetProductionPlaces. The static cache is shared, so a Refresh call
            // elsewhere changes what every later lookup sees.
            if (DefaultProductionPlaces == null) {
                List<RProductionPlace> lstProdPlaces =

                    ((RProductionPlaceFactory)new RESTAURANTLib.RProductionPlaceFactoryClass()
                    as IPersistentSet)
                        .GetPsetItemCol().ToList<RProductionPlace>();

                DefaultProductionPlaces =
                    lstProdPlaces.Select(productionPlace => new ProductionPlaceEx(productionPlace)).ToList();

            }




            foreach (ProductionPlaceEx productionPlace in DefaultProductionPlaces) {
                // GOID must be a GUID string. Guid.Parse throws FormatException otherwise, as soon
                // as at least one place is cached.
                if (productionPlace.Products.ContainsKey(Guid.Parse(GOID))) {
                    productionPlaces.Add(productionPlace);
                }
            }
            // A single owning place is returned even when its rooms or devices do not match the
            // table or device. With zero matches, the later steps find nothing and the method
            // returns null.
            if (productionPlaces.Count == 1) {
                return productionPlaces[0].RProductionPlace;
            }

            // Table 0 skips this step. The room is the first cached room reporting that it
            // contains the table, taken from its RoomID attribute.
            if (tableNumber != 0) {

                // If no room holds the table, restaurantRoomID is null and no candidate's Rooms
                // can contain it, so routing falls through to the device check.
                string restaurantRoomID =
                   RestaurantRooms.Where(restaurantRoom => restaurantRoom.ContainsTable(tableNumber))
                       .Select(restaurantRoom => restaurantRoom.MeridianRoomDoc.Root.Attribute("RoomID").Value).FirstOrDefault();

                foreach (ProductionPlaceEx productionPlace in productionPlaces) {
                    if (productionPlace.Rooms.Contains(restaurantRoomID)) {
                        return productionPlace.RProductionPlace;
                    }
                }



            }

            // Device matching runs only after the room step failed. Candidates are tried in cache
            // order, so when two share a device, the first loaded place wins.
            if (!String.IsNullOrWhiteSpace(deviceID)) {
                foreach (ProductionPlaceEx productionPlace in productionPlaces) {
                    if (productionPlace.Devices.Contains(deviceID)) {
                        return productionPlace.RProductionPlace;
                    }
                }
            }




            // Reached when the product is unowned, or when it is shared by several places and
            // neither the room nor the device disambiguates.
            return null;
        }
        #endregion

        #region IProductionPlace Members
        /// <summary>
        /// Maps each PRODUID to its Product element inside ProductionPlaceDoc, so removing a value
        /// here also detaches it from the XML.
        /// </summary>
        internal Dictionary<System.Guid, XElement> Products = new Dictionary<Guid, XElement>();
        public bool Contains(Product product) {
            return Products.ContainsKey(product.PRODUID);
        }
        public bool Contains(Ingredient ingr) {
            return Products.ContainsKey(ingr.PRODUID);
        }

        /// <summary>
        /// A blank extension string is replaced by an empty root and persisted at once, so every
        /// later parse has a root element. Product elements are indexed by their PRODUID attribute,
        /// and duplicates keep the last element read.
        /// </summary>
        public ProductionPlaceEx(RProductionPlace rProductionPlace) {
            RProductionPlace = rProductionPlace;
            if (String.IsNullOrWhiteSpace(RProductionPlace.ProductionPlaceEx)) {
                RProductionPlace.ProductionPlaceEx = "<Main/>";
                (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();
            }

            ProductionPlaceDoc = XDocument.Parse(RProductionPlace.ProductionPlaceEx);
            if (ProductionPlaceDoc.Root.Element("Products") != null) {
                foreach (XElement productElement in ProductionPlaceDoc.Root.Element("Products").Elements()) {
                    Products[Guid.Parse(productElement.Attribute("PRODUID").Value)] = productElement;
                }
            }
        }

        /// <summary>
        /// Reads and writes an attribute on the root. The setter persists immediately through Save.
        /// </summary>
        public string StationDeviceID {
            get { return ProductionPlaceDoc.Root.GetAttribute("StationDeviceID"); }
            set { ProductionPlaceDoc.Root.SetAttribute("StationDeviceID", value); Save(); }
        }

        public bool PrintOrderItemForIngredient {
            // Only the exact text "True" counts as set. The setter writes "True" or "False" and
            // persists immediately.
            get { return ProductionPlaceDoc.Root.GetAttribute("PrintOrderItemForIngredient") == true.ToString(); }
            set { ProductionPlaceDoc.Root.SetAttribute("PrintOrderItemForIngredient", value.ToString()); Save(); }
        }
        /// <summary>
        /// Loads the cache if needed and returns the first place, in load order, whose Products
        /// index holds the product's PRODUID. It returns null if no place does.
        /// </summary>
        public static ProductionPlaceEx GetProductionPlace(Product product) {
            GetProductionPlaces();
            foreach (ProductionPlaceEx productionPlace in DefaultProductionPlaces) {
                if (productionPlace.Contains(product)) {
                    return productionPlace;
                }
            }
            return null;
        }
        /// <summary>
        /// Builds one wrapper per persisted production place on first call and returns the same
        /// shared list afterwards.
        /// </summary>
        public static List<ProductionPlaceEx> GetProductionPlaces() {
            if (DefaultProductionPlaces == null) {
                List<RProductionPlace> lstProdPlaces =

                    ((RProductionPlaceFactory)new RESTAURANTLib.RProductionPlaceFactoryClass()
                    as IPersistentSet)
                        .GetPsetItemCol().ToList<RProductionPlace>();

                DefaultProductionPlaces =
                    lstProdPlaces.Select(productionPlace => new ProductionPlaceEx(productionPlace)).ToList();


            }
            return DefaultProductionPlaces;
        }



        /// <summary>
        /// Rebuilds the shared cache unconditionally, so later lookups see newly created places.
        /// Wrappers held elsewhere keep their old documents, and RestaurantRooms is not reloaded.
        /// </summary>
        public void RefreshDefaultProductionPlaces() {
            List<RProductionPlace> lstProdPlaces =

                ((RProductionPlaceFactory)new RESTAURANTLib.RProductionPlaceFactoryClass()
                as IPersistentSet)
                    .GetPsetItemCol().ToList<RProductionPlace>();

            DefaultProductionPlaces =
                lstProdPlaces.Select(productionPlace => new ProductionPlaceEx(productionPlace)).ToList();

        }

        /// <summary>
        /// Adds the product to the in-memory document and returns true. It returns false when the
        /// PRODUID is already listed. Nothing is persisted here: the addition is stored by the next
        /// Save or by another persisting edit on the same instance.
        /// </summary>
        public bool AddProduct(Product product) {
            try {
                // A product with an empty PRODUID is first sent through the price list's
                // SynchroForm. The PRODUID is then read again for the checks below.
                if (product.PRODUID == Guid.Empty) {
                    product.Category.PriceListEx.SynchroForm.UpdateProduct(product, (product.Category.PriceListEx.RPriceList as RPriceList).RowGOID);

                }
                if (!Products.ContainsKey(product.PRODUID)) {
                    if (ProductionPlaceDoc.Root.Element("Products") == null) {
                        ProductionPlaceDoc.Root.Add(new XElement("Products"));
                    }
                    XElement productElement = new XElement("Product");
                    productElement.SetAttributeValue("Name", product.Name);
                    productElement.SetAttributeValue("PRODUID", product.PRODUID.ToString());
                    ProductionPlaceDoc.Root.Element("Products").Add(productElement);
                    Products[product.PRODUID] = productElement;

                    return true;
                }
            }
            catch (Exception) {
                throw;
            }
            return false;
        }
        /// <summary>
        /// Same as the Product overload, but keyed by the ingredient's PRODUID. When that is empty,
        /// it is the ingredient's parent product that is sent through SynchroForm.
        /// </summary>
        public bool AddProduct(Ingredient ingredient) {
            try {
                var product = ingredient.Product;
                if (ingredient.PRODUID == Guid.Empty) {
                    product.Category.PriceListEx.SynchroForm.UpdateProduct(product, (product.Category.PriceListEx.RPriceList as RPriceList).RowGOID);

                }
                if (!Products.ContainsKey(ingredient.PRODUID)) {
                    if (ProductionPlaceDoc.Root.Element("Products") == null) {
                        ProductionPlaceDoc.Root.Add(new XElement("Products"));
                    }
                    XElement productElement = new XElement("Product");
                    // The stored name is prefixed with an asterisk so ingredient entries can be
                    // told apart from whole products in the list.
                    productElement.SetAttributeValue("Name", "*" + ingredient.Name);
                    productElement.SetAttributeValue("PRODUID", ingredient.PRODUID.ToString());
                    ProductionPlaceDoc.Root.Element("Products").Add(productElement);
                    Products[ingredient.PRODUID] = productElement;

                    return true;
                }
            }
            catch (Exception) {
                throw;
            }
            return false;
        }
        /// <summary>
        /// Removes the element from both the XML and the index. An unknown ID is ignored. As with
        /// AddProduct, the change is kept in memory until the document is next saved.
        /// </summary>
        public void RemoveProduct(Guid productUID) {
            if (Products.ContainsKey(productUID)) {
                Products[productUID].Remove();
                Products.Remove(productUID);
            }
        }
        /// <summary>
        /// Name lives on the persisted object, not in the XML, and the setter updates it
        /// immediately.
        /// </summary>
        public string Name
        {
            get { return (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Name; }
            set { (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Name = value; (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update(); }
        }


        /// <summary>
        /// Serialises the whole document, so any pending product additions or removals are stored
        /// together with the change that triggered the save.
        /// </summary>
        internal void Save() {
            RProductionPlace.ProductionPlaceEx = ProductionPlaceDoc.ToString();
            (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();
        }

        #endregion
        /// <summary>
        /// Filled by GetSubOrderItems, keyed by ingredient PRODUID string, only for ingredients
        /// routed to places that do not print the whole item.
        /// </summary>
        private Dictionary<String, RMaterialProduct> IngrRMatProducts = new Dictionary<string, RMaterialProduct>();


        /// <summary>
        /// Returns the text of each Device element, or an empty array when no Devices element
        /// exists. GetRProductionPlaceFor matches order devices against this list.
        /// </summary>
        public string[] Devices {
            get {
                if (ProductionPlaceDoc.Root.Element("Devices") == null) {
                    return new string[] { };
                }
                return ProductionPlaceDoc.Root.Element("Devices").Elements("Device")
                    .Select(deviceElement => deviceElement.Value).ToArray();
            }
        }

        /// <summary>
        /// Returns the text of each Room element, or an empty array when no Rooms element exists.
        /// These are compared with the RoomID of the room holding a table.
        /// </summary>
        public string[] Rooms {
            get {
                if (ProductionPlaceDoc.Root.Element("Rooms") == null) {
                    return new string[] { };
                }
                return ProductionPlaceDoc.Root.Element("Rooms").Elements("Room")
                    .Select(deviceElement => deviceElement.Value).ToArray();
            }
        }

        /// <summary>
        /// Set only by the static constructor.
        /// </summary>
        public static string WithoutPrompt { get; }

        public static string WithPrompt { get; }

        /// <summary>
        /// Prefix for sub-items whose ingredient change has QuantCode 2.
        /// </summary>
        public static string DoublePrompt { get; }

        /// <summary>
        /// Prefix for sub-items whose ingredient change has QuantCode above 2.
        /// </summary>
        public static string SemiPrompt { get; }

        /// <summary>
        /// Appends the device without checking for duplicates and persists the whole document,
        /// including any pending product edits.
        /// </summary>
        internal void AddDevice(string deviceID) {

            if (ProductionPlaceDoc.Root.Element("Devices") == null) {
                ProductionPlaceDoc.Root.Add(new XElement("Devices"));
            }
            XElement deviceElement = new XElement("Device");
            deviceElement.Value = deviceID;
            ProductionPlaceDoc.Root.Element("Devices").Add(deviceElement);
            RProductionPlace.ProductionPlaceEx = ProductionPlaceDoc.ToString();
            (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();
        }

        /// <summary>
        /// Removes only the first Device element with that text. When one is found, it persists the
        /// document and returns true. Otherwise it returns false, and an empty Devices element
        /// created here stays in memory only.
        /// </summary>
        internal bool RemoveDevice(string deviceID) {
            if (ProductionPlaceDoc.Root.Element("Devices") == null) {
                ProductionPlaceDoc.Root.Add(new XElement("Devices"));
            }
            XElement deviceElement = ProductionPlaceDoc.Root.Element("Devices").Elements("Device").Where(deviceEl => deviceEl.Value == deviceID).FirstOrDefault();
            if (deviceElement != null) {
                deviceElement.Remove();
                RProductionPlace.ProductionPlaceEx = ProductionPlaceDoc.ToString();
                (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();

                return true;

            }
            return false;
        }

        /// <summary>
        /// Appends the room ID without checking for duplicates and persists the whole document.
        /// </summary>
        internal void AddRoom(string roomID) {
            if (ProductionPlaceDoc.Root.Element("Rooms") == null) {
                ProductionPlaceDoc.Root.Add(new XElement("Rooms"));
            }
            XElement roomElement = new XElement("Room");
            roomElement.Value = roomID;
            ProductionPlaceDoc.Root.Element("Rooms").Add(roomElement);
            RProductionPlace.ProductionPlaceEx = ProductionPlaceDoc.ToString();
            (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();
        }

        /// <summary>
        /// Removes only the first matching Room element. It persists and returns true when one is
        /// found, and returns false otherwise.
        /// </summary>
        internal bool RemoveRoom(string roomID) {
            if (ProductionPlaceDoc.Root.Element("Rooms") == null) {
                ProductionPlaceDoc.Root.Add(new XElement("Rooms"));
            }
            XElement roomElement = ProductionPlaceDoc.Root.Element("Rooms").Elements("Room").Where(roomEl => roomEl.Value == roomID).FirstOrDefault();
            if (roomElement != null) {
                roomElement.Remove();
                RProductionPlace.ProductionPlaceEx = ProductionPlaceDoc.ToString();
                (RProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();

                return true;

            }
            return false;
        }
        /// <summary>
        /// Shared cache of wrappers for every persisted production place, null until
        /// GetProductionPlaces, GetRProductionPlaceFor or RefreshDefaultProductionPlaces first
        /// fills it.
        /// </summary>
        public static List<ProductionPlaceEx> DefaultProductionPlaces;
    }
}
