// Stand-in for the point-of-sale host's hand-held order link (RESTAURANTLib.RCommunicator) and
// its device order manager (RESTAURANTLibUI.RPDAOrderCollectionDlg): the communicator reads what
// a device sent; the manager books the device's orders at their tables and answers its requests
// (a table's bill, part of it, its last order, closing it, moving it) from the stored rows.
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using ORDERSERVERLib;
using PRESISTENTCOMLib;
using RESTAURANTLib;

namespace RESTAURANTLib
{
    public interface IRCommunicator
    {
        object GetPDAOrders(string xml);

        object GetPDAMessages(string xml);
    }

    [ComImport, Guid("8057AAA3-72BC-416E-998E-ED594A24F34F"), CoClass(typeof(RCommunicatorClass))]
    public interface RCommunicator : IRCommunicator
    {
    }

    /// <summary>Reads what a hand-held device sent (XML) into a document.</summary>
    public class RCommunicatorClass : RCommunicator
    {
        public object GetPDAOrders(string xml)
        {
            XmlDocument orders = new XmlDocument();
            orders.LoadXml(xml);
            return orders;
        }

        public object GetPDAMessages(string xml)
        {
            XmlDocument messages = new XmlDocument();
            messages.LoadXml(xml);
            return messages;
        }
    }
}

namespace RESTAURANTLibUI
{
    public interface IRPDAOrderCollectionDlg
    {
        string ReadOrders(object orders);

        string ReadMessages(object messages);
    }

    [ComImport, Guid("404CECA6-9C52-422E-8BC8-99306C99A009"), CoClass(typeof(RPDAOrderCollectionDlgClass))]
    public interface RPDAOrderCollectionDlg : IRPDAOrderCollectionDlg
    {
    }

    /// <summary>
    /// What a device sends, as the communicator read it:
    /// orders  &lt;Orders&gt;&lt;Order TableNumber="3" Waiter="Maria"&gt;&lt;OrderItems&gt;&lt;OrderItem ProdOID="12" Quantity="2"/&gt;...
    /// requests &lt;PDAProperties&gt;&lt;Message&gt;&lt;MessageCode MessageCode="10"/&gt;&lt;TableNumber TableNumber="3"/&gt;...
    /// (10 bill, 14 part of the bill with &lt;Product itemID="7" Amount="1"/&gt; lines, 12 close the table,
    /// 20 the table's last order, 30 move the table to &lt;NewTableNumber NewTableNumber="5"/&gt;).
    /// A table's bill is made of the orders of its open sittings. An unknown table gets no answer ("").
    /// </summary>
    public class RPDAOrderCollectionDlgClass : RPDAOrderCollectionDlg
    {
        /// <summary>
        /// Books each order at its table (in the table's open sitting, else in a new one) with
        /// the host's products and prices; answers the booked orders' code numbers.
        /// </summary>
        public string ReadOrders(object orders)
        {
            XmlDocument reply = new XmlDocument();
            reply.LoadXml("<Main/>");
            foreach (XmlElement orderElement in ((XmlDocument)orders).DocumentElement.SelectNodes("Order"))
            {
                RTableClass table = Table(orderElement.GetAttribute("TableNumber"));
                if (table == null)
                    continue;
                ROccupantClass sitting = table.OpenOccupants().LastOrDefault();
                if (sitting == null)
                {
                    sitting = new ROccupantClass { OccupantDateIn = DateTime.Now };
                    sitting.Update();
                    table.AddOccupant(sitting);
                }
                RMaterialOrderClass order = new RMaterialOrderClass();
                order.Name = table.Name;
                order.DateIn = order.ordDate = DateTime.Now;
                order.tableNumber = table.resNumber;
                order.itsWaiter = new RWaiterFactoryClass().Rows().FirstOrDefault(w => w.Name == orderElement.GetAttribute("Waiter"));
                order.CodeNumber = ((RSingleAssistance)new RSingleAssistanceFactoryClass().GetPsetItemCol().Item(1)).GetOrderCodeNumber();
                order.theOrderState = OrderState.SENT;
                foreach (XmlElement itemElement in orderElement.SelectNodes("OrderItems/OrderItem"))
                {
                    RMaterialProductClass product = new RMaterialProductFactoryClass().Rows().FirstOrDefault(p => p.IntOID.ToString(CultureInfo.InvariantCulture) == itemElement.GetAttribute("ProdOID"));
                    if (product == null)
                        continue;
                    RMaterialOrderItemClass item = new RMaterialOrderItemClass();
                    item.Name = product.Name;
                    item.Amount = Number(itemElement.GetAttribute("Quantity"));
                    item.Price = product.Price;
                    item.vat = product.vat == null ? 0 : product.vat.VatPerc;
                    item.tableNumber = table.resNumber;
                    item.MoveDate = DateTime.Now;
                    item.PutSaleProduct(product);
                    order.AddOrderItem(item);
                }
                sitting.AddOrder(order);
                XmlElement booked = (XmlElement)reply.DocumentElement.AppendChild(reply.CreateElement("Order"));
                booked.SetAttribute("TableNumber", table.resNumber.ToString(CultureInfo.InvariantCulture));
                booked.SetAttribute("CodeNumber", order.CodeNumber.ToString(CultureInfo.InvariantCulture));
            }
            return reply.OuterXml;
        }

        public string ReadMessages(object messages)
        {
            XmlElement message = ((XmlDocument)messages).DocumentElement["Message"];
            RTableClass table = Table(Value(message, "TableNumber"));
            if (table == null)
                return "";
            switch (Value(message, "MessageCode"))
            {
                case "10":
                    return Bill(table, Lines(table).Select(l => Tuple.Create(l, l.Amount)), 1);
                case "14":
                    // Pays the given amounts of the given lines; the answer is the bill of those.
                    var paid = message.SelectNodes("Product").Cast<XmlElement>()
                        .Select(p => Tuple.Create(Lines(table).FirstOrDefault(l => l.IntOID.ToString(CultureInfo.InvariantCulture) == p.GetAttribute("itemID")), Number(p.GetAttribute("Amount"))))
                        .Where(p => p.Item1 != null).ToList();
                    string partialBill = Bill(table, paid, 1);
                    foreach (var line in paid)
                    {
                        line.Item1.Paid += line.Item2;
                        line.Item1.StoreIfStored();
                    }
                    return partialBill;
                case "12":
                    string finalBill = Bill(table, Lines(table).Select(l => Tuple.Create(l, l.Amount)), 1);
                    table.CloseCurrentOccupant();
                    return finalBill;
                case "20":
                    return LastOrder(table);
                case "30":
                    RTableClass newTable = Table(Value(message, "NewTableNumber"));
                    if (newTable == null || newTable == table)
                        return "";
                    table.MoveOpenOccupantsTo(newTable);
                    return Bill(newTable, Lines(newTable).Select(l => Tuple.Create(l, l.Amount)), 0);
            }
            return "";
        }

        private static RTableClass Table(string number)
        {
            return new RTableFactoryClass().Rows().FirstOrDefault(t => t.resNumber.ToString(CultureInfo.InvariantCulture) == number);
        }

        /// <summary>The value of a request's element &lt;Name Name="value"/&gt;.</summary>
        private static string Value(XmlElement message, string name)
        {
            XmlElement element = message == null ? null : message[name];
            return element == null ? null : element.GetAttribute(name);
        }

        private static double Number(string text)
        {
            double number;
            double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            return number;
        }

        private static RMaterialOrderClass[] Orders(RTableClass table)
        {
            return table.OpenOccupants().SelectMany(o => o.Orders.Items.OfType<RMaterialOrderClass>()).ToArray();
        }

        private static RMaterialOrderItemClass[] Lines(RTableClass table)
        {
            return Orders(table).SelectMany(o => o.Items.Items.OfType<RMaterialOrderItemClass>()).ToArray();
        }

        /// <summary>The price of an amount of a line, VAT included.</summary>
        private static string Value(RMaterialOrderItemClass line, double amount)
        {
            return Math.Round(line.Price * (1 + line.vat / 100) * amount, 2).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A bill of the given amounts of lines; PrintBill 1 asks the device to print it.</summary>
        private static string Bill(RTableClass table, System.Collections.Generic.IEnumerable<Tuple<RMaterialOrderItemClass, double>> lines, int printBill)
        {
            XmlDocument bill = new XmlDocument();
            bill.LoadXml("<bill><PrintBill>" + printBill + "</PrintBill></bill>");
            foreach (var line in lines)
            {
                XmlElement product = (XmlElement)bill.DocumentElement.AppendChild(bill.CreateElement("Product"));
                product.AppendChild(bill.CreateElement("name")).InnerText = line.Item1.Name;
                product.AppendChild(bill.CreateElement("ProductValue")).InnerText = Value(line.Item1, line.Item2);
                product.AppendChild(bill.CreateElement("itemID")).InnerText = line.Item1.IntOID.ToString(CultureInfo.InvariantCulture);
                product.AppendChild(bill.CreateElement("Amount")).InnerText = line.Item2.ToString(CultureInfo.InvariantCulture);
                product.AppendChild(bill.CreateElement("PayedBeforeBill")).InnerText = line.Item1.Paid.ToString(CultureInfo.InvariantCulture);
            }
            return bill.OuterXml;
        }

        /// <summary>The table's last order, in the form a device sends orders (Price: the line's value).</summary>
        private static string LastOrder(RTableClass table)
        {
            XmlDocument reply = new XmlDocument();
            reply.LoadXml("<Main/>");
            RMaterialOrderClass last = Orders(table).OrderBy(o => o.CodeNumber).LastOrDefault();
            if (last == null)
                return reply.OuterXml;
            XmlElement order = (XmlElement)reply.DocumentElement.AppendChild(reply.CreateElement("Order"));
            order.SetAttribute("CodeNumber", last.CodeNumber.ToString(CultureInfo.InvariantCulture));
            order.SetAttribute("Waiter", last.itsWaiter == null ? "" : last.itsWaiter.Name);
            XmlElement items = (XmlElement)order.AppendChild(reply.CreateElement("OrderItems"));
            foreach (RMaterialOrderItemClass line in last.Items.Items.OfType<RMaterialOrderItemClass>())
            {
                XmlElement item = (XmlElement)items.AppendChild(reply.CreateElement("OrderItem"));
                item.SetAttribute("Name", line.Name);
                item.SetAttribute("Quantity", line.Amount.ToString(CultureInfo.InvariantCulture));
                item.SetAttribute("Price", Value(line, line.Amount));
                item.SetAttribute("Vat", line.vat.ToString(CultureInfo.InvariantCulture));
                item.SetAttribute("ProdOID", line.RoleAIntOID.ToString(CultureInfo.InvariantCulture));
            }
            return reply.OuterXml;
        }
    }
}
