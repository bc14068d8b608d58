// Stand-in for the point-of-sale host's machine registry (SALESAPPREGLib): card terminals (Pos),
// invoice dialogs and their invoice series, stored as rows of the "salesappreg" database.
using System;
using System.Runtime.InteropServices;
using PRESISTENTCOMLib;

namespace SALESAPPREGLib
{
    /// <summary>A row of the "salesappreg" database.</summary>
    public abstract class SalesAppRegObject : PersistentObject
    {
        internal override string Alias
        {
            get { return "salesappreg"; }
        }
    }

    public interface IPos : ISharePersistObj
    {
        string PosIP { get; set; }
        string PosPort { get; set; }
        string Type { get; set; }
        int Timeout { get; set; }

        /// <summary>The ids of the devices that use the terminal, each followed by ';'.</summary>
        string AssignedDevices { get; set; }
    }

    [ComImport, Guid("FC0A5AC1-925E-4359-B1F5-33E249DE79B8"), CoClass(typeof(PosClass))]
    public interface Pos : IPos
    {
    }

    /// <summary>A card terminal at an address and port.</summary>
    public class PosClass : SalesAppRegObject, Pos
    {
        public string PosIP
        {
            get { return Get<string>("PosIP"); }
            set { Set("PosIP", value); }
        }

        public string PosPort
        {
            get { return Get<string>("PosPort"); }
            set { Set("PosPort", value); }
        }

        public string Type
        {
            get { return Get<string>("Type"); }
            set { Set("Type", value); }
        }

        public int Timeout
        {
            get { return Get<int>("Timeout"); }
            set { Set("Timeout", value); }
        }

        public string AssignedDevices
        {
            get { return Get<string>("AssignedDevices"); }
            set { Set("AssignedDevices", value); }
        }
    }

    [ComImport, Guid("4C94BF13-8A6E-44DB-AFB0-408FB38E8985"), CoClass(typeof(PosFactoryClass))]
    public interface PosFactory : IPersistentSet
    {
    }

    public class PosFactoryClass : PersistentSet<PosClass>, PosFactory
    {
    }

    public interface ISeries : ISharePersistObj
    {
        /// <summary>The printer that prints documents of the series.</summary>
        string RawSeriesPrinter { get; set; }
    }

    [ComImport, Guid("2571E7BE-D32E-45DA-A1C3-57CA960FB818"), CoClass(typeof(SeriesClass))]
    public interface Series : ISeries
    {
    }

    /// <summary>A numbering series of invoices.</summary>
    public class SeriesClass : SalesAppRegObject, Series
    {
        public string RawSeriesPrinter
        {
            get { return Get<string>("RawSeriesPrinter"); }
            set { Set("RawSeriesPrinter", value); }
        }
    }

    public interface IInvoiceDialogInfo : ISharePersistObj
    {
        /// <summary>The class id of the invoice dialog, 32 hex digits.</summary>
        string InvDialCLSID { get; set; }

        /// <summary>1 for a dialog of sales documents.</summary>
        int ForSale { get; set; }

        IPsetItemCol GetSeries();

        void AddSeries(Series series);
    }

    [ComImport, Guid("1AE54D65-A79A-49B5-9381-6F2CAD4BD3D9"), CoClass(typeof(InvoiceDialogInfoClass))]
    public interface InvoiceDialogInfo : IInvoiceDialogInfo
    {
    }

    /// <summary>An invoice dialog of the host with the series it issues documents in.</summary>
    public class InvoiceDialogInfoClass : SalesAppRegObject, InvoiceDialogInfo
    {
        public string InvDialCLSID
        {
            get { return Get<string>("InvDialCLSID"); }
            set { Set("InvDialCLSID", value); }
        }

        public int ForSale
        {
            get { return Get<int>("ForSale"); }
            set { Set("ForSale", value); }
        }

        public IPsetItemCol GetSeries()
        {
            return new PsetItemCol(List<SeriesList>("Series").Items);
        }

        public void AddSeries(Series series)
        {
            List<SeriesList>("Series").Add(series);
            StoreIfStored();
        }
    }

    /// <summary>The series of an invoice dialog.</summary>
    public class SeriesList : HostCollection<Series>
    {
    }

    [ComImport, Guid("099D1A59-CBA3-4D40-94EC-8D323317D43B"), CoClass(typeof(InvoiceDialogInfoFactoryClass))]
    public interface InvoiceDialogInfoFactory : IPersistentSet
    {
    }

    public class InvoiceDialogInfoFactoryClass : PersistentSet<InvoiceDialogInfoClass>, InvoiceDialogInfoFactory
    {
    }
}
