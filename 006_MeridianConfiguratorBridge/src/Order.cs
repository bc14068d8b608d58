/*
 * Reads one order from an XML element, with its occupancy dates, waiter, cancel flag and OrderItem
 * children, and writes it into a stored material order. TransferData finds or creates the waiter
 * by name, marks the order, and cancels it if flagged. It then looks up each item's product by
 * IntOID, skips items whose product is not found, and adds the rest, reducing stock unless the
 * product is flagged isPACProd. TransferData uses only what the constructor parsed.
 */
using System;
using System.Xml;
using RESTAURANTLib;

namespace MeridianConfiguratorBridge
{
    public class Order
    {
        public string Waiter=String.Empty;
        public DateTime OccupandDate;
        public DateTime OccupandEndDate;
        public bool Canceled;
        /// <summary>
        /// Filled only by the constructor from OrderItems/OrderItem children; other child names are
        /// ignored.
        /// </summary>
        System.Collections.ArrayList OrderItems = new System.Collections.ArrayList();
        public Order(XmlNode xmlNode)
        {
            // OccupandDate is required: a missing attribute gives an empty string, which
            // DateTime.Parse rejects with an exception out of the constructor.
            OccupandDate = DateTime.Parse((xmlNode as XmlElement).GetAttribute("OccupandDate"));
            
            // Without an end date, the order starts and ends at the same moment.
            if ((xmlNode as XmlElement).HasAttribute("OccupandEndDate"))
            {
                OccupandEndDate = DateTime.Parse((xmlNode as XmlElement).GetAttribute("OccupandEndDate"));
            }
            else
            {
                OccupandEndDate = OccupandDate;
            }

            Waiter = (xmlNode as XmlElement).GetAttribute("Waiter");
            // Only true or false parse, in any case; a missing or other value leaves Canceled
            // false because the parse exception is swallowed.
            string cancel = (xmlNode as XmlElement).GetAttribute("Cancel").ToLower();
            try
            {
                Canceled = Boolean.Parse(cancel);
            }
            catch (Exception ex)
            {

            }

            foreach (XmlNode child in xmlNode.ChildNodes)
            {
                if (child.Name == "OrderItems")
                {
                    foreach (XmlNode innerChild in child.ChildNodes)
                    {
                        if (innerChild.Name == "OrderItem")
                        {
                            OrderItems.Add(new OrderItem(innerChild));
                        }
                    }
                }
            }

        }

        public void TransferData(RMaterialOrder RMaterialOrder)
        {
            PRESISTENTCOMLib.IPersistentSet waiters_IPersSet = new RESTAURANTLib.RWaiterFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
            // A blank waiter name is replaced by a fixed placeholder, so all such orders share one
            // placeholder waiter record.
            if (Waiter == null || Waiter.Trim().Length == 0)
            {
                Waiter = "******************";
            }
            // Single quotes are doubled for the filter string, and Item(1) takes the first waiter
            // with that name; a new waiter is created and stored when none exists.
            RWaiter waiter = waiters_IPersSet.StrSeek("WHERE Name = '" + Waiter.Replace("'", "''") + "'").Item(1) as RWaiter;
            if (waiter == null)
            {
                waiter = new RWaiterClass();
                (waiter as PRESISTENTCOMLib.ISharePersistObj).Name = Waiter;
                (waiter as PRESISTENTCOMLib.ISharePersistObj).Update();
            }
            (RMaterialOrder as RESTAURANTLib.IRMaterialOrder).IsInCashRegistry = true;
            (RMaterialOrder as RESTAURANTLib.IRMaterialOrder).waiterRecHisPerc = true;
			(RMaterialOrder as RESTAURANTLib.IRMaterialOrder).Update();
            (RMaterialOrder as RESTAURANTLib.IRMaterialOrder).itsWaiter = waiter;
            // A canceled order is switched to the canceled state before its items are added.
            if (Canceled)
            {
                (RMaterialOrder as RESTAURANTLib.IRMaterialOrder).ChangeState(ORDERSERVERLib.OrderState.OS_CANCELED);
            }
            foreach (OrderItem orderItem in OrderItems)
            {
                PRESISTENTCOMLib.IPersistentSet products_IPersSet = new RESTAURANTLib.RMaterialProductFactoryClass() as PRESISTENTCOMLib.IPersistentSet;
                // The product is matched on IntOID; items whose product is not found are dropped
                // without notice.
                RESTAURANTLib.RMaterialProduct product =
                        products_IPersSet.StrSeek("WHERE IntOID = " + orderItem.ProductOID.ToString()).Item(1) as RESTAURANTLib.RMaterialProduct;
                if (product != null)
                {
                    RESTAURANTLib.RMaterialOrderItem items = new RESTAURANTLib.RMaterialOrderItemClass();
                    // The item's own data is copied in first, so Amount is set before it is
                    // negated or used for stock.
                    orderItem.TransferData(items);

                    // Canceled orders carry negated amounts: an amount of 2 becomes -2, and -2 is
                    // what DecreaseAmount receives below.
                    if (Canceled)            
                    {
                        (items as RESTAURANTLib.IRMaterialOrderItem).Amount = -(items as RESTAURANTLib.IRMaterialOrderItem).Amount;
                    }
                    (items as RESTAURANTLib.IRMaterialOrderItem).Update();
                    (items as RESTAURANTLib.IRMaterialOrderItem).PutSaleProduct(product as ORDERSERVERLib.SaleProduct);
                    
                    // Stock is reduced in the product's default unit unless the product is flagged
                    // isPACProd.
                    if (!(product as RESTAURANTLib.IRMaterialProduct).isPACProd)
                    {
                        (product as RESTAURANTLib.IRMaterialProduct).DecreaseAmount((items as RESTAURANTLib.IRMaterialOrderItem).Amount, (product as RESTAURANTLib.IRMaterialProduct).DefUnit);
                    }

                    (RMaterialOrder as RESTAURANTLib.IRMaterialOrder).AddOrderItem(items as ORDERSERVERLib.OrderItem);
                 }
            }
        }
    }
}
