using System;
using System.Xml;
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
        /// The price list that the hand-held devices get: the list of the given room (or the given
        /// list, else the basic price list) with the host's waiters and the room's tables.
        /// </summary>
        public void UpDatePDAPriceList(object _object)
        {
            RESTAURANTLib.RPriceList rPriceList = _object as RESTAURANTLib.RPriceList;
            RESTAURANTLib.RRoom theRoom = _object as RESTAURANTLib.RRoom;

            try
            {
                PRESISTENTCOMLib.IPersistentSet ThePriceListsSet = new RESTAURANTLib.RPriceListFactoryClass() as PRESISTENTCOMLib.IPersistentSet;

                if (theRoom != null && theRoom.theRPriceListCollection != null &&
                    theRoom.theRPriceListCollection.GetAt(1) != null)
                {
                    rPriceList = theRoom.theRPriceListCollection.GetAt(1);
                }

                if (rPriceList == null)
                {
                    rPriceList = ThePriceListsSet.StrSeek("WHERE Name = '" + Resources.BasicPricelist.Replace("'", "''") + "'").Item(1) as RESTAURANTLib.RPriceList;
                }

                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml("<Menu/>");
                xDoc.DocumentElement.SetAttribute("CompanyName", Resources.ZaldavexSoftware);
                xDoc.DocumentElement.SetAttribute("PriceListName", rPriceList.Name);
                Category rootCategory = new Category(xDoc.DocumentElement, rPriceList.GetRootCategory(), null, rPriceList);

                xDoc.DocumentElement.SetAttribute("_ProductNextOID", Product.maxOID.ToString());
                xDoc.DocumentElement.SetAttribute("OID", Product.maxOID.ToString());
                xDoc.DocumentElement.SetAttribute("MeridianPriceListOID", rPriceList.IntOID.ToString());

                PRESISTENTCOMLib.IPersistentSet TheWaiterSet = new RESTAURANTLib.RWaiterFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                PRESISTENTCOMLib.IPersistentSet TheTableSet = new RESTAURANTLib.RTableFactoryClass() as PRESISTENTCOMLib.IPersistentSet;

                XmlElement theUpdateModeWaitersNode = xDoc.DocumentElement.AppendChild(xDoc.CreateElement("Waiters")) as XmlElement;
                PRESISTENTCOMLib.IPsetItemCol waiterCollection = TheWaiterSet.GetPsetItemCol();
                for (int i = 0; i != waiterCollection.Count(); ++i)
                {
                    theUpdateModeWaitersNode.AppendChild(xDoc.CreateElement("Waiter")).InnerText = waiterCollection.Item(i + 1).Name;
                }

                XmlElement theUpdateModeTablesNode = xDoc.DocumentElement.AppendChild(xDoc.CreateElement("RestaurantTables")) as XmlElement;
                if (theRoom != null)
                {
                    for (int i = 0; i != theRoom.CommitedResources.Count; ++i)
                    {
                        theUpdateModeTablesNode.AppendChild(xDoc.CreateElement("Table")).InnerText = (theRoom.CommitedResources.GetAt((short)(i + 1)) as RESTAURANTLib.RTable).resNumber.ToString();
                    }
                }
                else
                {
                    PRESISTENTCOMLib.IPsetItemCol tableCollection = TheTableSet.GetPsetItemCol();
                    for (int i = 0; i != tableCollection.Count(); ++i)
                    {
                        theUpdateModeTablesNode.AppendChild(xDoc.CreateElement("Table")).InnerText = (tableCollection.Item(i + 1) as RESTAURANTLib.RTable).resNumber.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
