// Stand-in for the point-of-sale host's order-server objects (ORDERSERVERLib): sale products,
// stock products, their categories, VAT categories and sales departments, stored as rows of the
// "OrderServer" database.
using System;
using System.Linq;
using System.Runtime.InteropServices;
using COMPOSITEINTRFLib;
using PRESISTENTCOMLib;

namespace ORDERSERVERLib
{
    [ComImport, Guid("34E52134-6D35-43DE-A6AD-8DBFC000D859"), CoClass(typeof(SaleProductClass))]
    public interface SaleProduct : ISaleProduct
    {
    }

    public class SaleProductClass : PersistentObject, SaleProduct
    {
        public string CurrentCurrency
        {
            get { return Get<string>("CurrentCurrency"); }
        }

        /// <summary>The category that holds the product (AddSaleProduct), or null.</summary>
        public SaleProdCategory GetProductCategory()
        {
            return Db.Rows.OfType<SaleProdCategoryClass>().FirstOrDefault(c => c.Products.Items.Contains(this));
        }
    }

    [ComImport, Guid("61387DBF-80E4-49FB-B82F-2424D7189FDC"), CoClass(typeof(MaterialProductClass))]
    public interface MaterialProduct : IMaterialProduct
    {
    }

    public class MaterialProductClass : SaleProductClass, MaterialProduct
    {
        public UNITMEASURELib.IUnit DefUnit
        {
            get { return Get<UNITMEASURELib.IUnit>("DefUnit"); }
        }

        public bool isPACProd
        {
            get { return Get<bool>("isPACProd"); }
        }

        /// <summary>Takes the amount out of the stock (counted in the default unit) and stores it.</summary>
        public void DecreaseAmount(double Amount, UNITMEASURELib.IUnit Unit)
        {
            Set("Amount", Get<double>("Amount") - Amount);
            StoreIfStored();
        }
    }

    /// <summary>The products of a category (its sale products).</summary>
    public class SaleProductList : HostCollection<SaleProduct>
    {
    }

    /// <summary>The sub-categories of a category (its components).</summary>
    public class ComponentList : HostCollection<IComponent>
    {
    }

    [ComImport, Guid("E11A55E3-501B-49E8-AD92-70DA3DC94A5B"), CoClass(typeof(SaleProdCategoryClass))]
    public interface SaleProdCategory : ISaleProdCategory, IComponent
    {
    }

    public class SaleProdCategoryClass : PersistentObject, SaleProdCategory
    {
        internal SaleProductList Products
        {
            get { return List<SaleProductList>("SaleProducts"); }
        }

        internal ComponentList Components
        {
            get { return List<ComponentList>("Components"); }
        }

        public IPsetItemCol GetSaleProducts()
        {
            return new PsetItemCol(Products.Items);
        }

        /// <summary>Puts the product in this category, out of any other. Returns 0.</summary>
        public int AddSaleProduct(SaleProduct TheSaleProduct)
        {
            SaleProdCategoryClass previous = (TheSaleProduct as SaleProductClass)?.GetProductCategory() as SaleProdCategoryClass;
            if (previous != null && previous != this)
                previous.RemoveSaleProduct(TheSaleProduct);
            Products.Add(TheSaleProduct);
            StoreIfStored();
            return 0;
        }

        public int RemoveSaleProduct(SaleProduct TheSaleProduct)
        {
            Products.Remove(TheSaleProduct);
            StoreIfStored();
            return 0;
        }

        public IPsetItemCol GetCollection()
        {
            return new PsetItemCol(Components.Items);
        }

        public int Add(IComponent The_component)
        {
            Components.Add(The_component);
            StoreIfStored();
            return 0;
        }

        public int Remove(IComponent The_component)
        {
            Components.Remove(The_component);
            StoreIfStored();
            return 0;
        }

        public int GetNumOfContObj()
        {
            return Components.Count;
        }
    }

    public interface IVatCategory : ISharePersistObj
    {
        double VatPerc { get; set; }
    }

    [ComImport, Guid("D800195D-0336-4F3E-8D56-AF3C58E0F05A"), CoClass(typeof(VatCategoryClass))]
    public interface VatCategory : IVatCategory
    {
    }

    public class VatCategoryClass : PersistentObject, VatCategory
    {
        public double VatPerc
        {
            get { return Get<double>("VatPerc"); }
            set { Set("VatPerc", value); }
        }
    }

    [ComImport, Guid("5248C5A3-B960-48B1-8774-C05A62D81BAE"), CoClass(typeof(VatCategoryFactoryClass))]
    public interface VatCategoryFactory : IPersistentSet
    {
    }

    public class VatCategoryFactoryClass : PersistentSet<VatCategoryClass>, VatCategoryFactory
    {
    }

    public interface ISalesDepartment : ISharePersistObj
    {
        SaleProdCategory GetRootCategory();
    }

    [ComImport, Guid("79099C0E-82FB-4DE8-B85F-2FFF6DFCB8DA"), CoClass(typeof(SalesDepartmentClass))]
    public interface SalesDepartment : ISalesDepartment
    {
    }

    public class SalesDepartmentClass : PersistentObject, SalesDepartment
    {
        /// <summary>The top category of the department's products, made with the department.</summary>
        public SaleProdCategory GetRootCategory()
        {
            SaleProdCategoryClass root = Get<SaleProdCategoryClass>("RootCategory");
            if (root == null)
            {
                root = new SaleProdCategoryClass();
                root.Name = Name;
                Set("RootCategory", root);
                StoreIfStored();
            }
            return root;
        }
    }

    [ComImport, Guid("980D6119-7EF0-40D4-971F-59DEB5327E53"), CoClass(typeof(SalesDepartmentFactoryClass))]
    public interface SalesDepartmentFactory : IPersistentSet
    {
    }

    /// <summary>
    /// The host's sales departments. The host owns its department: when the table is read
    /// empty, it makes and stores one.
    /// </summary>
    public class SalesDepartmentFactoryClass : PersistentSet<SalesDepartmentClass>, SalesDepartmentFactory
    {
        internal override void Prepare()
        {
            if (Rows().Count == 0)
            {
                SalesDepartmentClass department = new SalesDepartmentClass();
                department.Name = "Sales";
                department.GetRootCategory();
                department.Update();
            }
        }
    }
}
