/*
 * Reads a table's orders from an XML document and writes them to the table object in two passes.
 * The first pass closes the current occupant and creates one occupant for each distinct
 * OccupandDate that has no match yet. The second pass creates one material order under each of
 * those new occupants, assigns it a code number, fills it from the Order, and sets its state.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using RESTAURANTLib;
using ORDERSERVERLib;
using PRESISTENTCOMLib;

namespace MeridianConfiguratorBridge
{
   public class Table
   {
      public int TableNumber;

      ArrayList Orders = new ArrayList();

      public Table(XmlDocument xmlDocument)
      {
         // Holds the waiter of the first order read, even if that value is empty.
         String waiter = null;
         TableNumber = Int32.Parse((xmlDocument.DocumentElement as XmlElement).GetAttribute("TableNumber"));

         foreach (XmlNode xmlNode in xmlDocument.DocumentElement.ChildNodes)
         {
            if (xmlNode.Name == "TableOrders")
            {
               foreach (XmlNode xmlNodeInner in xmlNode.ChildNodes)
               {
                  Order order = new Order(xmlNodeInner);
                  if (waiter == null)
                     waiter = order.Waiter;
                  // A cancelled order with a blank waiter takes that first waiter.
                  if (order.Canceled && (order.Waiter == null || order.Waiter.Trim().Length == 0))
                     order.Waiter = waiter;
                  Orders.Add(order);
               }
               // Only the first TableOrders element is read.
               break;
            }
         }
      }

      public void TransferData(IRTable RTable)
      {
         ROccupant RREsieveOccupant = null;
         RTable.CloseCurrentOccupant();
         // Maps each OccupandDate to the occupant created for it in this call, so that orders
         // sharing a date reuse one occupant.
         Hashtable RREsieveMaterialOrderList = new Hashtable();
         foreach (Order order in Orders)
         {
            if (!RREsieveMaterialOrderList.Contains(order.OccupandDate))
            {
               RREsieveOccupant = null;
               ROccupantCollection RREsieveOccupantCollection = RTable.GetOccupants(order.OccupandDate, order.OccupandDate);
               // GetAt is indexed from 1, which is why the counter is offset by one. If several
               // occupants match the date, the last match is kept.
               for (short occupantCounter = 0; occupantCounter != RREsieveOccupantCollection.Count; occupantCounter++)
                  if (order.OccupandDate == RREsieveOccupantCollection.GetAt((short)(occupantCounter + 1)).OccupantDateIn)
                     RREsieveOccupant = RREsieveOccupantCollection.GetAt((short)(occupantCounter + 1));
               // Only occupants created here go into the table. When an existing occupant matches
               // the date, nothing is stored, and the second pass skips that date's orders.
               if (RREsieveOccupant == null)
               {
                  RREsieveOccupant = new ROccupant();
                  RREsieveOccupant.OccupantDateIn = order.OccupandDate;
                  RREsieveOccupant.OccupantDateOut = order.OccupandEndDate;
                  RREsieveOccupant.Update();
                  RREsieveMaterialOrderList.Add(order.OccupandDate, RREsieveOccupant);
                  RTable.AddOccupant(RREsieveOccupant);
               }
            }
         }
         foreach (Order order in Orders)
         {
            RREsieveOccupant = RREsieveMaterialOrderList[order.OccupandDate] as ROccupant;
            if (RREsieveOccupant != null)
            {
               IPersistentSet ResPersistentSet = new RSingleAssistanceFactory() as IPersistentSet;
               // Takes the first record whose SingletonObject is 1 and uses it to issue order code
               // numbers.
               RSingleAssistance RSingleAssistance = ResPersistentSet.StrSeek("WHERE SingletonObject=1").Item(1) as RSingleAssistance;
               RMaterialOrder RREsieveMaterialOrder = new RMaterialOrder();
               RREsieveOccupant.AddOrder(RREsieveMaterialOrder);
               RREsieveMaterialOrder.DateIn = order.OccupandDate;
               RREsieveMaterialOrder.ordDate = order.OccupandDate;
               RREsieveMaterialOrder.Name = (RTable as ISharePersistObj).Name;                  
               RREsieveMaterialOrder.CodeNumber = RSingleAssistance.GetOrderCodeNumber();
               RREsieveMaterialOrder.Name = String.Format("{0} {1}", Resources.Table, TableNumber);
               RREsieveMaterialOrder.tableNumber = TableNumber;
               // The material order is saved before the Order fills in its own data. It is saved
               // again after the state is set, and cancellation overrides SENT.
               RREsieveMaterialOrder.Update();
               order.TransferData(RREsieveMaterialOrder);
               RREsieveMaterialOrder.theOrderState = OrderState.SENT;
               if (order.Canceled)
                  RREsieveMaterialOrder.theOrderState = OrderState.CANCELLED;
               RREsieveMaterialOrder.Update();
            }
         }
      }

   }
}
