// Stand-in for the point-of-sale host's waiters, production places (kitchen printers),
// hand-held devices and graphic menus (RESTAURANTLib RWaiter, RProductionPlace, RPDA,
// RGraphicMenu), stored as rows of the "OrderServer" database.
using System;
using System.Runtime.InteropServices;
using PRESISTENTCOMLib;

namespace RESTAURANTLib
{
    public interface IRWaiter : ISharePersistObj
    {
    }

    [ComImport, Guid("F423092B-A352-436B-B4CE-EB79BD1FCC76"), CoClass(typeof(RWaiterClass))]
    public interface RWaiter : IRWaiter
    {
    }

    public class RWaiterClass : PersistentObject, RWaiter
    {
    }

    [ComImport, Guid("6AC81BB8-7417-43EF-91AE-B1D7BC46EE3C"), CoClass(typeof(RWaiterFactoryClass))]
    public interface RWaiterFactory : IPersistentSet
    {
    }

    public class RWaiterFactoryClass : PersistentSet<RWaiterClass>, RWaiterFactory
    {
    }

    public interface IRProductionPlace : ISharePersistObj
    {
        string PrinterName { get; set; }

        /// <summary>The configurator's XML of the place (products, devices, rooms).</summary>
        string ProductionPlaceEx { get; set; }

        void AddMaterialProduct(RMaterialProduct product);
    }

    [ComImport, Guid("EFA0AC4D-1B31-4A47-80A7-AAD37B9B8038"), CoClass(typeof(RProductionPlaceClass))]
    public interface RProductionPlace : IRProductionPlace
    {
    }

    public class RProductionPlaceClass : PersistentObject, RProductionPlace
    {
        public string PrinterName
        {
            get { return Get<string>("PrinterName"); }
            set { Set("PrinterName", value); }
        }

        public string ProductionPlaceEx
        {
            get { return Get<string>("ProductionPlaceEx"); }
            set { Set("ProductionPlaceEx", value); }
        }

        /// <summary>Orders of the product are printed at this place.</summary>
        public void AddMaterialProduct(RMaterialProduct product)
        {
            List<RMatProdCollectionClass>("Products").Add(product);
            StoreIfStored();
        }
    }

    [ComImport, Guid("F4061604-9EEA-468A-8D62-2CFC1538975A"), CoClass(typeof(RProductionPlaceFactoryClass))]
    public interface RProductionPlaceFactory : IPersistentSet
    {
    }

    public class RProductionPlaceFactoryClass : PersistentSet<RProductionPlaceClass>, RProductionPlaceFactory
    {
    }

    public interface IRPDA : ISharePersistObj
    {
        string DeviceID { get; set; }
        int SeriesID { get; set; }
    }

    [ComImport, Guid("D5F17B7D-BB5B-4966-AB7E-EA2585FC822A"), CoClass(typeof(RPDAClass))]
    public interface RPDA : IRPDA
    {
    }

    /// <summary>A hand-held device; SeriesID is the invoice series it prints with.</summary>
    public class RPDAClass : PersistentObject, RPDA
    {
        public string DeviceID
        {
            get { return Get<string>("DeviceID"); }
            set { Set("DeviceID", value); }
        }

        public int SeriesID
        {
            get { return Get<int>("SeriesID"); }
            set { Set("SeriesID", value); }
        }
    }

    [ComImport, Guid("A5704D9B-6D6D-465D-8318-C26F100E3B5E"), CoClass(typeof(RPDAFactoryClass))]
    public interface RPDAFactory : IPersistentSet
    {
    }

    public class RPDAFactoryClass : PersistentSet<RPDAClass>, RPDAFactory
    {
    }

    [ComImport, Guid("AB2BD277-9926-4492-B8D1-5B444AA5CD4A"), CoClass(typeof(RGraphicMenuClass))]
    public interface RGraphicMenu : IRGraphicMenu
    {
    }

    public class RGraphicMenuClass : PersistentObject, RGraphicMenu
    {
        public string GraphicsMenuStream
        {
            get { return Get<string>("GraphicsMenuStream"); }
            set { Set("GraphicsMenuStream", value); }
        }
    }

    [ComImport, Guid("A0C61989-6D6B-4294-9197-D6301BA19060"), CoClass(typeof(RGraphicMenuFactoryClass))]
    public interface RGraphicMenuFactory : IPersistentSet
    {
    }

    public class RGraphicMenuFactoryClass : PersistentSet<RGraphicMenuClass>, RGraphicMenuFactory
    {
    }
}
