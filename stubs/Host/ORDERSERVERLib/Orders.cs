// Stand-in for the point-of-sale host's order lines (ORDERSERVERLib OrderItem, OrderState): an
// order line is a stored relation between a sale product (role A) and its order (role B).
using System;
using System.Runtime.InteropServices;
using PRESISTENTCOMLib;

namespace ORDERSERVERLib
{
    public enum OrderState
    {
        SENT,
        CANCELLED,
        OS_CANCELED,
    }

    public interface IOrderItem : IRelationObj
    {
        double Amount { get; set; }
        double Price { get; set; }

        void PutSaleProduct(SaleProduct TheSaleProduct);

        SaleProduct GetSaleProduct();

        ISharePersistObj GetOrder();
    }

    [ComImport, Guid("BF8F45A8-801A-42A3-B88F-DF83FEC79FCA"), CoClass(typeof(OrderItemClass))]
    public interface OrderItem : IOrderItem
    {
    }

    public class OrderItemClass : RelationObject, OrderItem
    {
        public double Amount
        {
            get { return Get<double>("Amount"); }
            set { Set("Amount", value); }
        }

        public double Price
        {
            get { return Get<double>("Price"); }
            set { Set("Price", value); }
        }

        public void PutSaleProduct(SaleProduct TheSaleProduct)
        {
            RoleAObj = TheSaleProduct as ISharePersistObj;
            StoreIfStored();
        }

        public SaleProduct GetSaleProduct()
        {
            return RoleAObj as SaleProduct;
        }

        public ISharePersistObj GetOrder()
        {
            return RoleBObj;
        }
    }

    public class MaterialOrderItemClass : OrderItemClass
    {
    }

    [ComImport, Guid("8E7BEA9F-DCFF-4F2C-87BC-772D21EB81EC"), CoClass(typeof(MaterialOrderItemFactoryClass))]
    public interface MaterialOrderItemFactory : IPersistentSet
    {
    }

    public class MaterialOrderItemFactoryClass : PersistentSet<MaterialOrderItemClass>, MaterialOrderItemFactory
    {
    }
}
