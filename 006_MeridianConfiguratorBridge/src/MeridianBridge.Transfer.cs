using MeridianConfigurator;

namespace MeridianConfiguratorBridge
{
    public partial class MeridianBridge
    {
        /// <summary>
        /// Transfers the price list's category tree into the host's database: the host's basic
        /// price list gets the tree, a sale category of its own holds the products, and products
        /// of a category with no printer are made at the order printer.
        /// </summary>
        public void TransferPriceList(Category category)
        {
            PRESISTENTCOMLib.IPersistentSet priceLists_IPersSet = new RESTAURANTLib.RPriceListFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
            MainPriceList = priceLists_IPersSet.StrSeek("WHERE Name = '" + Resources.BasicPricelist.Replace("'", "''") + "'").Item(1) as RESTAURANTLib.RPriceList;
            if (MainPriceList == null)
            {
                MainPriceList = new RESTAURANTLib.RPriceListClass();
                MainPriceList.Name = Resources.BasicPricelist;
                (MainPriceList as PRESISTENTCOMLib.ISharePersistObj).Update();
            }
            rootPriceListCategory = MainPriceList.GetRootCategory();

            PRESISTENTCOMLib.IPersistentSet places_IPersSet = new RESTAURANTLib.RProductionPlaceFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
            ProductionPlace = places_IPersSet.StrSeek("WHERE Name = '" + Resources.OrderPrinter.Replace("'", "''") + "'").Item(1) as RESTAURANTLib.RProductionPlace;
            if (ProductionPlace == null)
            {
                ProductionPlace = new RESTAURANTLib.RProductionPlaceClass();
                (ProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Name = Resources.OrderPrinter;
                (ProductionPlace as PRESISTENTCOMLib.ISharePersistObj).Update();
            }

            RESTAURANTLib.RSaleProdCategory menuCategory = new RESTAURANTLib.RSaleProdCategoryClass();
            (menuCategory as PRESISTENTCOMLib.ISharePersistObj).Name = Resources.Menu;
            (menuCategory as PRESISTENTCOMLib.ISharePersistObj).Update();
            RootCategory = menuCategory as ORDERSERVERLib.SaleProdCategory;
            rootPriceListCategory.the_RSaleProdCategory = menuCategory;
            (rootPriceListCategory as PRESISTENTCOMLib.ISharePersistObj).Update();

            // The ingredients' category belongs to this transfer's root.
            IngredientsCategory = null;
            IngredientsAsProduct.Clear();

            AddSubCategory(category, RootCategory, rootPriceListCategory);
            AddCategoryProduct(category, RootCategory, rootPriceListCategory);
        }

        /// <summary>
        /// The host asks for the hand-held devices' price list of a room or list. The bridge's
        /// devices get theirs through TransferPriceList, and PriceListEx.UpDatePDAPriceList, the
        /// configurator's side of this call, keeps nothing of the list it builds: nothing to do.
        /// </summary>
        public void UpDatePDAPriceList(object _object)
        {
        }
    }
}
