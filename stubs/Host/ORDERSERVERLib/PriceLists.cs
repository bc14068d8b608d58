// Stand-in for the point-of-sale host's price lists and prices (ORDERSERVERLib PriceList,
// ProductPrice): a price is a stored relation between a sale product and a price list.
using System;
using System.Runtime.InteropServices;
using PRESISTENTCOMLib;

namespace ORDERSERVERLib
{
    [ComImport, Guid("76F13A05-A79B-40D3-818C-811AC204A0F4"), CoClass(typeof(PriceListClass))]
    public interface PriceList : IPriceList
    {
    }

    public class PriceListClass : PersistentObject, PriceList
    {
    }

    [ComImport, Guid("3B0E1052-CCC1-42A3-8D6D-54468FA3D2E3"), CoClass(typeof(ProductPriceClass))]
    public interface ProductPrice : IProductPrice
    {
    }

    /// <summary>The price of a sale product (role A) in a price list (role B).</summary>
    public class ProductPriceClass : RelationObject, ProductPrice
    {
        public void PutSaleProduct(SaleProduct The_SaleProduct)
        {
            RoleAObj = The_SaleProduct as ISharePersistObj;
        }

        public SaleProduct GetSaleProduct()
        {
            return RoleAObj as SaleProduct;
        }

        public PriceList GetPriceList()
        {
            return RoleBObj as PriceList;
        }

        public double Price
        {
            get { return Get<double>("Price"); }
            set { Set("Price", value); }
        }

        public string CurrencyName
        {
            get { return Get<string>("CurrencyName"); }
            set { Set("CurrencyName", value); }
        }
    }
}
