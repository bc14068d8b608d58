/*
 * Sends one configurator product to a WooCommerce store through its REST API, and keeps the store
 * connection and FTP settings as string values read through AppRegistry. TransferProduct builds a
 * client from the URL, key and secret properties and loads the store's categories with
 * GetCategories. It looks up the product already linked through WCCode and passes both to
 * ProductToWooProduct, which refreshes that product or builds a new one. GetTopings turns the
 * product's visible ingredients into add-on groups stored under the "_product_addons" meta key.
 * Some property getters and setters copy their values into the shared static ConnectionData, and
 * GetOrder moves one on-hold order to processing.
 */
namespace MeridianConfigurator {
    using CommerceSuite;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using WooCommerceNET;
    using WooCommerceNET.WooCommerce.v3;
    using ProductMeta = WooCommerceNET.WooCommerce.v2.ProductMeta;
    using WooProduct = WooCommerceNET.WooCommerce.v3.Product;

    public class WooCommerceUpdater
    {
        /// <summary>
        /// Shared by all callers. The WoocommerceURL getter and setter, the CustormerKey setter and
        /// the CustormerSecret getter and setter write into it, so it holds whichever values were
        /// last read or written through those members.
        /// </summary>
        public static ConnectionData ConnectionData = new ConnectionData();

        private static List<ProductCategory> _wCategories;

        /// <summary>
        /// On success, commerceProduct.WCCode ends up holding the store id of the updated or newly
        /// added product, which links the same product again on the next call.
        /// </summary>
        public static async Task TransferProduct(MeridianConfigurator.Product commerceProduct, string name)
        {
            try
            {
                // The URL, key and secret are read through AppRegistry again on every call, so a
                // changed setting applies to the next transfer without a restart.
                var rest = new RestAPI($"{WoocommerceURL}/wp-json/wc/v3/", CustormerKey, CustormerSecret);
                var wc = new WCObject(rest);
                string imagePath = null;

                var categories =await GetCategories(wc);

                WooProduct existingWCProduct = null;
                // Only a numeric WCCode is looked up. An empty, blank or non-numeric code leaves
                // existingWCProduct null, so a new store product is built and added.
                if (   !string.IsNullOrWhiteSpace(commerceProduct.WCCode))
                {
                   {
                    int uid = 0;
                    if (int.TryParse(commerceProduct.WCCode, out uid))
                    {
                            try
                            {
                            existingWCProduct = await  wc.Product.Get(uid);
                            // A trashed product is treated as missing, so a new product is added
                            // rather than the trashed one being restored.
                            if(existingWCProduct.status== "trash")
                            {
                                existingWCProduct=null;
                            }
                            }
                            catch (System.Exception)
                            {
                                // A product that can no longer be read counts as missing, so a
                                // new product is added.
                                existingWCProduct = null;
                            }
                    }
                }
                }

                var wcProduct = ProductToWooProduct(
                    commerceProduct,
                    imagePath,
                    existingWCProduct,
                    categories);
                // For a newly built product, id has no value and Nullable.ToString gives an empty
                // string. WCCode stays empty until the Add below returns an id.
                commerceProduct.WCCode = wcProduct.id.ToString();

                // Only the first category line is checked. A line without an id comes from
                // ProductToWooProduct finding no store category with that name. The category is
                // created first, and its id is written into the line before the product is sent.
                // It is also appended to the loaded list.
                if(wcProduct.categories.Count > 0)
                {
                    if(!wcProduct.categories[0].id.HasValue)
                    {
                        var wcCategory = new ProductCategory() { name = wcProduct.categories[0].name };
                        wcCategory = await wc.Category.Add(wcCategory);
                        wcProduct.categories[0].id = wcCategory.id;
                        categories.Add(wcCategory);
                    }
                }

                // Set on both paths, so updating an existing draft or private product also
                // publishes it.
                wcProduct.type = "simple";
                wcProduct.status = "publish";
                if (existingWCProduct != null)
                {
                    var ex = await wc.Product.Update(
                        (int)existingWCProduct.id.Value,
                        wcProduct);

                    if (ex.id.HasValue)
                    {
                        var json = await wc.Product.GetRow((int)ex.id.Value);
                        var o = JsonConvert.DeserializeObject<WooProduct>(json);
                        var addons = o.meta_data.Where(x => x.key == "_product_addons").FirstOrDefault();

                        var xx = addons.value.ToString();
                        var topings = JsonConvert.DeserializeObject<List<Topings>>(xx);
                        var t2 = (wcProduct.meta_data.Where(x => x.key == "_product_addons").FirstOrDefault().value as List<Topings>);

                    }

                }
                else
                {
                    // Add returns the created product. Its id is then used to fetch the product
                    // again, and the fetched id replaces the empty WCCode set above.
                    var ex = await wc.Product.Add(wcProduct);

                    if (ex.id.HasValue)
                    {
                        var newO = await wc.Product.Get((int)ex.id.Value);
                        commerceProduct.WCCode = newO.id.ToString();
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        


        /// <summary>
        /// Has two paths. An existing store product is edited in place: name, regular price, zero
        /// stock, the first image when a path is given, and the add-on meta; its categories and
        /// other fields are left as they are. Otherwise a new product is built with sku, name,
        /// price, zero stock, add-on meta and one category line.
        /// </summary>
        private static WooProduct ProductToWooProduct(MeridianConfigurator.Product myItem, string imagePath, WooProduct existingProduct, List<ProductCategory> wCategories)
        {
            if (existingProduct != null)
            {
                // Price is cast to decimal because the library's regular_price field is a decimal.
                existingProduct.regular_price = (decimal)myItem.Price;
                existingProduct.name = myItem.Name;
                existingProduct.stock_quantity = 0;
                {
                    if (!string.IsNullOrWhiteSpace(imagePath))
                    {
                        if (existingProduct.images == null)
                        {
                            existingProduct.images = new List<WooCommerceNET.WooCommerce.v3.ProductImage>();
                        }
                        // Only the first image is touched: it is added when the list is empty,
                        // otherwise its src is replaced.
                        if (existingProduct.images.Count == 0)
                        {
                            var image = new ProductImage() { src = imagePath };
                            existingProduct.images.Add(image);
                        }
                        else
                        {
                            existingProduct.images[0].src = imagePath;
                        }
                    }
                }

                var topings = GetTopings(myItem);
                // The existing "_product_addons" entry is reused so the product keeps a single
                // such entry; a new entry is appended only when none exists. Either way its value
                // is replaced by the freshly computed groups.
                ProductMeta meta = existingProduct.meta_data.Where(x => x.key == "_product_addons").FirstOrDefault();
                if (meta == null)
                {
                    meta = new ProductMeta();
                    existingProduct.meta_data.Add(meta);
                }
                meta.value = topings;
                meta.key = "_product_addons";

                return existingProduct;
            }
            else
            {

                var wProduct = new WooProduct();
                wProduct.sku = myItem.UID.ToString("N");
                wProduct.name = myItem.Name;
                wProduct.stock_quantity = 0;
                wProduct.meta_data = new List<ProductMeta>();

                wProduct.regular_price = (decimal)myItem.Price;

                var ingrs = myItem.Ingredients.OfType <Ingredient>().ToList();
                ingrs.Clear();

                var str = Encoding.UTF8.GetString(Properties.Resources.Pizza);

                ProductMeta m = new ProductMeta();
                var topings = GetTopings(myItem);
                m.value = (dynamic)topings;
                m.key = "_product_addons";
                wProduct.meta_data.Add(m);

                var product = myItem;
                // The product's category name is trimmed before the exact, case-sensitive
                // comparison with store names, so "Pizza " matches "Pizza" but "pizza" does not.
                var categoryName = product.Category.Name?.Trim();
                var category = wCategories.Where(x => x.name == categoryName).FirstOrDefault();

                if (category != null)
                {
                    wProduct.categories = new List<ProductCategoryLine>() { new ProductCategoryLine() { name = category.name, id = category.id, slug = category.slug } };
                }
                else
                {
                    // The untrimmed name goes into a line without an id. TransferProduct then
                    // creates that category in the store.
                    wProduct.categories = new List<ProductCategoryLine>() { new ProductCategoryLine() { name = product.Category.Name } };
                }




                return wProduct;
            }
        }

        /// <summary>
        /// Builds the add-on groups from ingredients not hidden from the client. Ingredients with
        /// QuantityCode 1 form one fixed-name group, preselected at price "0", added only when
        /// non-empty. Ingredients with QuantityCode 0 form one group per CategoryName, unselected
        /// and priced. Positions count up from 0 with no gaps.
        /// </summary>
        private static List<Topings> GetTopings(MeridianConfigurator.Product myItem)
        {



            List<Topings> to = new List<Topings>();

            Topings t = new Topings();
            t.name = "Περιέχει ";
            t.position = 0;
            t.description = "";
            t.options = new List<Option>();

            foreach (Ingredient ingr in myItem.GetIngredients().Where(ingr => ingr.QuantityCode == 1 && ingr.HideFromClient == false).ToList())
            {
                Option o = new Option();
                o.@default = "1";
                o.label = ingr.Name;
                o.price = "0";
                o.optionID = ingr.OID.ToString();
                t.options.Add(o);
            }

            // pos is the next free position. For example, two QuantityCode 1 ingredients plus
            // extras in categories A and B give positions 0, 1 and 2. With no QuantityCode 1
            // ingredients, A starts at 0.
            var pos = 0;

            if (t.options.Count > 0)
            {
                to.Add(t);
                pos++;
            }


            // GroupBy keeps null, empty and whitespace keys as separate groups, so each becomes
            // its own group under the same fallback name.
            foreach (IGrouping<string, Ingredient> ingrGroup in myItem.GetIngredients().Where(ingr => ingr.QuantityCode == 0 && ingr.HideFromClient == false).GroupBy(ingr => ingr.CategoryName).Select(ingrGroup => ingrGroup).ToList())
            {
                var tName = ingrGroup.Key;

                if(string.IsNullOrWhiteSpace(tName))
                {
                    tName = "Μπορείτε να προσθέσετε";
                }
               
                 

                t = new Topings();
                t.name = tName;
                t.position = pos;
                pos++;
                t.description = "";
                t.options = new List<Option>();
                foreach (Ingredient ingr in ingrGroup)
                {
                    Option o = new Option();
                    o.@default = "0";
                    o.label = ingr.Name;
                    // The price is formatted with a fixed culture rather than the machine's, so
                    // the text sent to the store does not change with the user's regional
                    // settings.
                    o.price = ingr.Price.ToString(CultureInfo.GetCultureInfo(1033));
                    o.optionID = ingr.OID.ToString();
                    t.options.Add(o);
                }
                to.Add(t);

            }
            return to;
        }

        /// <summary>
        /// Requests categories 100 per page, starting at page 1, until a page comes back empty. For
        /// example, 230 categories return 100, 100 and 30 on pages 1 to 3, then page 4 is empty:
        /// four requests in total.
        /// </summary>
        private static async Task<List<ProductCategory>> GetCategories(WCObject wc)
        {

            var categories = new List<ProductCategory>();
        int page = 1;
               
                    var p = await wc.Category.GetAll(
                        new Dictionary<string, string>
                        {
                            {"page", page.ToString()},
                            {"per_page", "100"},
                        });
                    var q = p.ToList();
                    while (q.Count > 0)
                    {
                        foreach (var c in q)
                        {
                            categories.Add(c);
                        }


                        page++;
                        p = await wc.Category.GetAll(
                        new Dictionary<string, string>
                        {
                            {"page", page.ToString()},
                            {"per_page", "100"},
                        });
                        q = p.ToList();

                    }





            return categories;
        }

        /// <summary>
        /// Each getter opens the key again and returns "" when the key is absent, or null when the
        /// key exists but has no such value. Each setter opens the key writable before storing the
        /// value.
        /// </summary>
        public static string WoocommerceURL
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce");
                if (CommerceSuiteKey == null) return "";
                // Reading the URL also refreshes ConnectionData.WoocommerceURL, so every client
                // built in TransferProduct or GetOrder updates it.
                ConnectionData.WoocommerceURL = CommerceSuiteKey.GetValue("WoocommerceURL") as string;
                return ConnectionData.WoocommerceURL;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce", true);
                CommerceSuiteKey.SetValue("WoocommerceURL", value);
                ConnectionData.WoocommerceURL = value;
            }
        }
        /// <summary>
        /// The three FTP values live in the parent key, not in the WooCommerce subkey used by the
        /// store settings.
        /// </summary>
        public static string FTPUser
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio");
                if (CommerceSuiteKey == null) return "";
                return CommerceSuiteKey.GetValue("FTPUser") as string;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio", true);
                CommerceSuiteKey.SetValue("FTPUser", value);
            }
        }
        public static string FTPPassword
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio");
                if (CommerceSuiteKey == null) return "";
                return CommerceSuiteKey.GetValue("FTPPassword") as string;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio", true);
                CommerceSuiteKey.SetValue("FTPPassword", value);
            }
        }
        public static string FTPImageLocation
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio");
                if (CommerceSuiteKey == null) return "";
                return CommerceSuiteKey.GetValue("FTPImageLocation") as string;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio", true);
                CommerceSuiteKey.SetValue("FTPImageLocation", value);
            }
        }
        /// <summary>
        /// The getter returns the stored key without touching ConnectionData; only the setter
        /// copies the key there.
        /// </summary>
        public static string CustormerKey
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce");
                if (CommerceSuiteKey == null) return "";
                string ck = CommerceSuiteKey.GetValue("CustormerKey") as string;
                return ck;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce", true);
                string ck = value;
                CommerceSuiteKey.SetValue("CustormerKey", ck);
                ConnectionData.CustormerKey = value;
            }
        }

        public static string CustormerSecret
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce");
                if (CommerceSuiteKey == null) return "";
                string cs = CommerceSuiteKey.GetValue("CustormerSecret") as string;
                // Unlike the CustormerKey getter, reading the secret also copies it into
                // ConnectionData.
                ConnectionData.CustormerSecret = cs;
                return cs;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce", true);
                string cs = value;
                CommerceSuiteKey.SetValue("CustormerSecret", cs);
                ConnectionData.CustormerSecret = value;
            }
        }
        /// <summary>
        /// Stored and returned as text; any numeric meaning is left to the caller.
        /// </summary>
        public static string WebPriceListID
        {
            get
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce");
                if (CommerceSuiteKey == null) return "";
                return CommerceSuiteKey.GetValue("WebPriceListID") as string;
            }
            set
            {
                var CommerceSuiteKey = AppRegistry.OpenSubKey(@"Software\ValneLio\WooCommerce", true);
                CommerceSuiteKey.SetValue("WebPriceListID", value);
            }
        }

        /// <summary>
        /// Requests only the first page of up to 10 on-hold orders and changes only the first order
        /// returned, sending it back with status "processing". When no order is on hold, nothing is
        /// sent.
        /// </summary>
        internal static async void GetOrder()
        {
            var page = 1;

            var rest = new RestAPI($"{WoocommerceURL}/wp-json/wc/v3/", CustormerKey, CustormerSecret);
            var wc = new WCObject(rest);

            var o = await wc.Order.GetAll(
                        new Dictionary<string, string>
                        {
                            {"page", page.ToString()},
                            {"per_page", "10"},
                            {"status","on-hold"}
                        });
            var orders = o.ToList();
            if (orders.Count > 0)
            {
                orders[0].status = "processing";
               var h= await wc.Order.Update((int)orders[0].id.Value,orders[0]);
            }

        }
    }
}
