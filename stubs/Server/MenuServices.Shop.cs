// Stands in for the maker's shop service (ZoomMarketService at /ZoomMarketService.svc, and the
// AlriNo service at /AlriNoService.svc): it keeps each shop's data, price list, logo and web
// menu, uploaded in segments by the configurator's web-menu form, under foodservers/<shop> in the
// data folder, and tells where the price list and full web menu of a shop can be downloaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using MeridianConfigurator.ZoomMarketService;

namespace MenuServer
{
    public partial class MenuServices : IZoomMarketService, IAlriNoService
    {
        private const string PriceListFile = "pricelist.zpl";
        private const string LogoFile = "logo.png";
        private const string WebMenuFile = "webmenu.zpl";
        private const string ShopFile = "foodserver.xml";
        private const string CompanyFile = "company.txt";

        // Uploads in progress, one per file and shop, from Start to End.
        private readonly Dictionary<string, MemoryStream> shopUploads = new Dictionary<string, MemoryStream>();

        private string ShopFolder(string foodServerUID)
        {
            string folder = Path.Combine(store.Root, "foodservers", Store.SafeName(foodServerUID));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private string StartShopUpload(string file, string foodServerUID, string companyName, byte[] data)
        {
            if (string.IsNullOrWhiteSpace(foodServerUID))
                return "The shop code is empty.";
            lock (store.Lock)
            {
                var upload = new MemoryStream();
                if (data != null)
                    upload.Write(data, 0, data.Length);
                shopUploads[file + ":" + foodServerUID.Trim()] = upload;
                return "";
            }
        }

        private void UpdateShopUpload(string file, string foodServerUID, byte[] data)
        {
            lock (store.Lock)
            {
                MemoryStream upload;
                if (foodServerUID == null || !shopUploads.TryGetValue(file + ":" + foodServerUID.Trim(), out upload))
                    throw new FaultException("No upload for shop " + foodServerUID + " has been started.");
                if (data != null)
                    upload.Write(data, 0, data.Length);
            }
        }

        private string EndShopUpload(string file, string foodServerUID, string companyName, byte[] data)
        {
            lock (store.Lock)
            {
                MemoryStream upload;
                if (foodServerUID == null || !shopUploads.TryGetValue(file + ":" + foodServerUID.Trim(), out upload))
                    return "No upload for shop " + foodServerUID + " has been started.";
                shopUploads.Remove(file + ":" + foodServerUID.Trim());
                if (data != null)
                    upload.Write(data, 0, data.Length);
                string folder = ShopFolder(foodServerUID);
                Store.WriteFile(Path.Combine(folder, file), upload.ToArray());
                File.WriteAllText(Path.Combine(folder, CompanyFile), companyName ?? "");
                return "";
            }
        }

        public string StartUpdatePriceList(string foodServerUID, string companyName, byte[] priceList)
        {
            return StartShopUpload(PriceListFile, foodServerUID, companyName, priceList);
        }

        public void UpdatePriceList(string foodServerUID, byte[] priceList)
        {
            UpdateShopUpload(PriceListFile, foodServerUID, priceList);
        }

        public string EndUpdatePriceList(string foodServerUID, string companyName, byte[] priceList)
        {
            return EndShopUpload(PriceListFile, foodServerUID, companyName, priceList);
        }

        public string StartUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage)
        {
            return StartShopUpload(LogoFile, foodServerUID, companyName, logoImage);
        }

        public void UpdateLogoImage(string foodServerUID, byte[] logoImage)
        {
            UpdateShopUpload(LogoFile, foodServerUID, logoImage);
        }

        public string EndUpdateLogoImage(string foodServerUID, string companyName, byte[] logoImage)
        {
            return EndShopUpload(LogoFile, foodServerUID, companyName, logoImage);
        }

        public string StartUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu)
        {
            return StartShopUpload(WebMenuFile, foodServerUID, companyName, webMenu);
        }

        public void UpdateWebMenu(string foodServerUID, byte[] webMenu)
        {
            UpdateShopUpload(WebMenuFile, foodServerUID, webMenu);
        }

        public string EndUpdateWebMenu(string foodServerUID, string companyName, byte[] webMenu)
        {
            return EndShopUpload(WebMenuFile, foodServerUID, companyName, webMenu);
        }

        // Keeps the shop's details as sent (address, hours, range, categories, delivery area).
        public string UpdateFoodServer(FoodServerData foodServerData)
        {
            if (foodServerData == null || string.IsNullOrWhiteSpace(foodServerData.FoodServerUID))
                return "The shop code is empty.";
            lock (store.Lock)
            {
                string path = Path.Combine(ShopFolder(foodServerData.FoodServerUID), ShopFile);
                using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
                    new DataContractSerializer(typeof(FoodServerData)).WriteObject(writer, foodServerData);
                return "";
            }
        }

        // The shop categories offered: those listed in restcategories.txt in the data folder (one
        // a line, kept by whoever runs the server) and those the stored shops already use.
        public string[] GetRestCategories()
        {
            lock (store.Lock)
            {
                string listPath = Path.Combine(store.Root, "restcategories.txt");
                var categories = (File.Exists(listPath) ? File.ReadAllLines(listPath) : new string[0]).Select(l => l.Trim()).Where(l => l != "").ToList();

                string shops = Path.Combine(store.Root, "foodservers");
                if (Directory.Exists(shops))
                {
                    foreach (string shopFile in Directory.GetFiles(shops, ShopFile, SearchOption.AllDirectories))
                    {
                        try
                        {
                            FoodServerData shop;
                            using (var reader = XmlReader.Create(shopFile))
                                shop = (FoodServerData)new DataContractSerializer(typeof(FoodServerData)).ReadObject(reader);
                            if (!string.IsNullOrWhiteSpace(shop.CategoriesXml))
                                categories.AddRange(XDocument.Parse(shop.CategoriesXml).Root.Elements("Category").Select(c => c.Value.Trim()));
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("MenuServer: " + shopFile + ": " + ex.Message);
                        }
                    }
                }
                return categories.Where(c => c != "").Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            }
        }

        private string DownloadUrl(string foodServerUID, string file, string what)
        {
            if (string.IsNullOrWhiteSpace(foodServerUID))
                throw new FaultException("The shop code is empty.");
            lock (store.Lock)
            {
                if (!File.Exists(Path.Combine(store.Root, "foodservers", Store.SafeName(foodServerUID), file)))
                    throw new FaultException("Shop " + foodServerUID.Trim() + " has no " + what + " on this server.");
                return store.HttpBase + "foodservers/" + Store.SafeName(foodServerUID) + "/" + file;
            }
        }

        public string GetFoodSreverPriceListPath(string foodServerUID)
        {
            return DownloadUrl(foodServerUID, PriceListFile, "price list");
        }

        public string GetFoodSreverFullWebMenuPath(string foodServerUID)
        {
            return DownloadUrl(foodServerUID, WebMenuFile, "web menu");
        }
    }
}
