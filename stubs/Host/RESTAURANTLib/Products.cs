// Stand-in for the point-of-sale host's restaurant products (RESTAURANTLib): stock products with
// their ingredients and accompaniments, product categories and the price-list category tree,
// stored as rows of the "OrderServer" database.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using COMPOSITEINTRFLib;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using UNITMEASURELib;

namespace RESTAURANTLib
{
    [ComImport, Guid("8A468F3F-7E57-40F1-8B06-71A3638303ED"), CoClass(typeof(RMaterialProductClass))]
    public interface RMaterialProduct : IRMaterialProduct
    {
    }

    public class RMaterialProductClass : MaterialProductClass, RMaterialProduct
    {
        /// <summary>The first unit given becomes the product's default unit.</summary>
        public void AddUnitMeasure(IUnit UnitMeasure)
        {
            if (DefUnit == null)
                Set("DefUnit", UnitMeasure);
            StoreIfStored();
        }

        public double Price
        {
            get { return Get<double>("Price"); }
            set { Set("Price", value); }
        }

        public double Amount
        {
            get { return Get<double>("Amount"); }
            set { Set("Amount", value); }
        }

        public VatCategory vat
        {
            get { return Get<VatCategory>("Vat"); }
            set { Set("Vat", value); }
        }

        /// <summary>
        /// The price with the given profit percentage on top of the net price and of the
        /// ingredients' prices; with FinalPrice nonzero, VAT included.
        /// </summary>
        public double CalcSuggestSalePrice(double TempProfit, int FinalPrice)
        {
            double price = Price + ((HostCollection)theIngredAccompProds).Items.OfType<RIngredAccompProdClass>().Sum(i => i.price);
            price = price * (1 + TempProfit / 100);
            if (FinalPrice != 0 && vat != null)
                price = price * (1 + vat.VatPerc / 100);
            return price;
        }

        public void AddIngredAccompProd(RIngredAccompProd newIngredAccompProd)
        {
            List<RIngredAccompProdCollClass>("IngredAccompProds").Add(newIngredAccompProd);
            StoreIfStored();
        }

        public void DeleteIngredAccompProd(RIngredAccompProd a_IngredAccompProd)
        {
            List<RIngredAccompProdCollClass>("IngredAccompProds").Remove(a_IngredAccompProd);
            StoreIfStored();
        }

        public string GOID
        {
            get { return Get<string>("GOID"); }
            set { Set("GOID", value); }
        }

        public bool NewProduct
        {
            get { return Get<bool>("NewProduct"); }
            set { Set("NewProduct", value); }
        }

        public RIngredAccompProdColl theIngredAccompProds
        {
            get { return List<RIngredAccompProdCollClass>("IngredAccompProds"); }
            set { Set("IngredAccompProds", value); }
        }
    }

    [ComImport, Guid("C6D6B88F-C10B-4782-9DC7-7547A96C7637"), CoClass(typeof(RMaterialProductFactoryClass))]
    public interface RMaterialProductFactory : IPersistentSet
    {
    }

    public class RMaterialProductFactoryClass : PersistentSet<RMaterialProductClass>, RMaterialProductFactory
    {
    }

    public interface IRMatProdCollection
    {
        short Count { get; }

        RMaterialProduct GetAt(short index);

        void Add(RMaterialProduct item);
    }

    [ComImport, Guid("0A81A2EB-4174-4484-BB95-022595621F8F"), CoClass(typeof(RMatProdCollectionClass))]
    public interface RMatProdCollection : IRMatProdCollection
    {
    }

    public class RMatProdCollectionClass : HostCollection<RMaterialProduct>, RMatProdCollection
    {
    }

    public interface IRIngredAccompProd : ISharePersistObj
    {
        double price { get; set; }
        double Quant { get; set; }
        string GOID { get; set; }
        int BasicProd { get; set; }
        int CheckInSelection { get; set; }
        int ServedItem { get; set; }
        int QuantCode { get; set; }
        int HasChange { get; set; }

        void PutIngreddAccompProd(MaterialProduct product);

        RMaterialProduct GetIngredAccomp();

        RMaterialProduct GetRMaterialProduct();
    }

    [ComImport, Guid("DDF0840C-D7D0-48E9-AE8D-B1F871DEB2D5"), CoClass(typeof(RIngredAccompProdClass))]
    public interface RIngredAccompProd : IRIngredAccompProd
    {
    }

    /// <summary>
    /// An ingredient or accompaniment of a product: its own product (PutIngreddAccompProd) with
    /// price, quantity and selection.
    /// </summary>
    public class RIngredAccompProdClass : PersistentObject, RIngredAccompProd
    {
        public double price
        {
            get { return Get<double>("price"); }
            set { Set("price", value); }
        }

        public double Quant
        {
            get { return Get<double>("Quant"); }
            set { Set("Quant", value); }
        }

        public string GOID
        {
            get { return Get<string>("GOID"); }
            set { Set("GOID", value); }
        }

        public int BasicProd
        {
            get { return Get<int>("BasicProd"); }
            set { Set("BasicProd", value); }
        }

        public int CheckInSelection
        {
            get { return Get<int>("CheckInSelection"); }
            set { Set("CheckInSelection", value); }
        }

        public int ServedItem
        {
            get { return Get<int>("ServedItem"); }
            set { Set("ServedItem", value); }
        }

        public int QuantCode
        {
            get { return Get<int>("QuantCode"); }
            set { Set("QuantCode", value); }
        }

        public int HasChange
        {
            get { return Get<int>("HasChange"); }
            set { Set("HasChange", value); }
        }

        public void PutIngreddAccompProd(MaterialProduct product)
        {
            Set("IngredAccomp", product);
        }

        /// <summary>The product that this ingredient is.</summary>
        public RMaterialProduct GetIngredAccomp()
        {
            return Get<RMaterialProduct>("IngredAccomp");
        }

        /// <summary>The product that holds this ingredient.</summary>
        public RMaterialProduct GetRMaterialProduct()
        {
            return Db.Rows.OfType<RMaterialProductClass>().FirstOrDefault(p => (p.theIngredAccompProds as HostCollection)?.Items.Contains(this) == true);
        }
    }

    public interface IRIngredAccompProdColl
    {
        short Count { get; }

        RIngredAccompProd GetAt(short index);

        ObjectSet GetGenericCollection();
    }

    [ComImport, Guid("BE4F197C-C716-46F0-98E5-9DE84A8635B6"), CoClass(typeof(RIngredAccompProdCollClass))]
    public interface RIngredAccompProdColl : IRIngredAccompProdColl
    {
    }

    public class RIngredAccompProdCollClass : HostCollection<RIngredAccompProd>, RIngredAccompProdColl
    {
    }

    [ComImport, Guid("6A4F8BE6-2056-4C7C-91D6-565AA7B25DA0"), CoClass(typeof(RSaleProdCategoryClass))]
    public interface RSaleProdCategory : IRSaleProdCategory
    {
    }

    public class RSaleProdCategoryClass : SaleProdCategoryClass, RSaleProdCategory
    {
        public string GOID
        {
            get { return Get<string>("GOID"); }
            set { Set("GOID", value); }
        }
    }

    [ComImport, Guid("EF821AD5-DFA6-4BAA-8FAC-A6EE3BDC2E41"), CoClass(typeof(RSaleProdCategoryFactoryClass))]
    public interface RSaleProdCategoryFactory : IPersistentSet
    {
    }

    public class RSaleProdCategoryFactoryClass : PersistentSet<RSaleProdCategoryClass>, RSaleProdCategoryFactory
    {
    }

    [ComImport, Guid("8B6FD843-BE3E-44B6-84FB-AAA056022FE9"), CoClass(typeof(RSaleProdCategEquivalenceClass))]
    public interface RSaleProdCategEquivalence : IRSaleProdCategEquivalence, ISharePersistObj
    {
    }

    /// <summary>The sub-categories of a price-list category.</summary>
    public class EquivalenceList : HostCollection<IComponent>
    {
    }

    /// <summary>
    /// A category of a price list's tree: its sub-categories (Add), its products
    /// (AddRMaterialProduct), the product category it shows (the_RSaleProdCategory), its printer
    /// and colours.
    /// </summary>
    public class RSaleProdCategEquivalenceClass : PersistentObject, RSaleProdCategEquivalence, IComponent
    {
        internal EquivalenceList Children
        {
            get { return List<EquivalenceList>("Children"); }
        }

        public void DeleteRSaleProdCateg(RSaleProdCategory a_RSaleprodCateg)
        {
            if (the_RSaleProdCategory == a_RSaleprodCateg)
                Fields.Remove("SaleProdCategory");
            StoreIfStored();
        }

        public void AddRMaterialProduct(RMaterialProduct newProd)
        {
            theProdCollection.Add(newProd);
            StoreIfStored();
        }

        public void DeleteRMatProduct(RMaterialProduct a_matProd)
        {
            ((RMatProdCollectionClass)theProdCollection).Remove(a_matProd);
            StoreIfStored();
        }

        public int Add(IComponent The_component)
        {
            Children.Add(The_component);
            StoreIfStored();
            return 0;
        }

        public int Remove(IComponent The_component)
        {
            Children.Remove(The_component);
            StoreIfStored();
            return 0;
        }

        /// <summary>This category or the one below it that shows a_Categ; null when none does.</summary>
        public RSaleProdCategEquivalence GetEquivCategFromSource(RSaleProdCategory a_Categ)
        {
            if (the_RSaleProdCategory == a_Categ)
                return this;
            foreach (RSaleProdCategEquivalenceClass child in Children.Items.OfType<RSaleProdCategEquivalenceClass>())
            {
                RSaleProdCategEquivalence found = child.GetEquivCategFromSource(a_Categ);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>This category or the one below it whose CategoryCode is categCode; null when none.</summary>
        public RSaleProdCategEquivalence FindCategory(string categCode)
        {
            if (CategoryCode == categCode)
                return this;
            foreach (RSaleProdCategEquivalenceClass child in Children.Items.OfType<RSaleProdCategEquivalenceClass>())
            {
                RSaleProdCategEquivalence found = child.FindCategory(categCode);
                if (found != null)
                    return found;
            }
            return null;
        }

        public IPsetItemCol GetCollection()
        {
            return new PsetItemCol(Children.Items);
        }

        public int GetNumOfContObj()
        {
            return Children.Count;
        }

        public int RootEquivCategory
        {
            get { return Get<int>("RootEquivCategory"); }
            set { Set("RootEquivCategory", value); }
        }

        /// <summary>The number of products in the category; it follows from them, so a set is ignored.</summary>
        public int NumOfContObj
        {
            get { return theProdCollection.Count; }
            set { }
        }

        public string PrinterName
        {
            get { return Get<string>("PrinterName"); }
            set { Set("PrinterName", value); }
        }

        public string CategoryCode
        {
            get { return Get<string>("CategoryCode"); }
            set { Set("CategoryCode", value); }
        }

        public int printingOrder
        {
            get { return Get<int>("printingOrder"); }
            set { Set("printingOrder", value); }
        }

        public int PDACategoryColor
        {
            get { return Get<int>("PDACategoryColor"); }
            set { Set("PDACategoryColor", value); }
        }

        public byte RedColor
        {
            get { return Get<byte>("RedColor"); }
            set { Set("RedColor", value); }
        }

        public byte GreenColor
        {
            get { return Get<byte>("GreenColor"); }
            set { Set("GreenColor", value); }
        }

        public byte BlueColor
        {
            get { return Get<byte>("BlueColor"); }
            set { Set("BlueColor", value); }
        }

        public int ScanNumber
        {
            get { return Get<int>("ScanNumber"); }
            set { Set("ScanNumber", value); }
        }

        public RSaleProdCategory the_RSaleProdCategory
        {
            get { return Get<RSaleProdCategory>("SaleProdCategory"); }
            set { Set("SaleProdCategory", value); }
        }

        public RMatProdCollection theProdCollection
        {
            get { return List<RMatProdCollectionClass>("Products"); }
            set { Set("Products", value); }
        }
    }

    public interface IRSaleProdCategEquivCollection
    {
        void Add(RSaleProdCategEquivalence item);
    }

    [ComImport, Guid("F3B0FC07-BF15-4C8A-82E0-1F21AD517F22"), CoClass(typeof(RSaleProdCategEquivCollectionClass))]
    public interface RSaleProdCategEquivCollection : IRSaleProdCategEquivCollection
    {
    }

    public class RSaleProdCategEquivCollectionClass : HostCollection<RSaleProdCategEquivalence>, RSaleProdCategEquivCollection
    {
    }
}
