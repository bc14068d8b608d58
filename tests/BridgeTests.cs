/*
 * Integration tests that drive the bridge plug-in over TCP, as a device would, and then check what
 * it wrote into the host's databases. All tests share one bridge, started lazily on first use.
 * Each test opens a fresh HostDatabases scope, seeds tables or a menu through the helpers, sends
 * device messages with Send, and reads the results back through the host's persistent-object
 * factories. Send and Reset retry while the bridge is not yet listening again.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using MeridianConfigurator;
using MeridianConfiguratorBridge;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using Xunit;

namespace Tests
{
	// The bridge plug-in (006) as the host runs it: one MeridianBridge, started once, answering a
	// device on port 49185 (UTF-16LE text ending in <data_end>).
	public class BridgeTests
	{
		/// <summary>
		/// Lazy makes Start run only once for the whole test class; each test reads Bridge.Value
		/// before opening HostDatabases, so the bridge is already listening when the first message
		/// is sent.
		/// </summary>
		private static readonly Lazy<MeridianBridge> Bridge = new Lazy<MeridianBridge>(() =>
		{
			var bridge = new MeridianBridge();
			bridge.Start();
			return bridge;
		});

		// One device message; the answer is what arrives until the bridge pauses (it sends no terminator).
		private static string Send(string message)
		{
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					using (var client = new TcpClient())
					{
						// Connecting fails with SocketException while the bridge is between
						// devices; the filter below retries up to 100 times, 100 ms apart, and
						// after that the exception reaches the test.
						client.Connect("127.0.0.1", 49185);
						var stream = client.GetStream();
						byte[] bytes = Encoding.Unicode.GetBytes(message + "<data_end>");
						stream.Write(bytes, 0, bytes.Length);
						var answer = new MemoryStream();
						var buffer = new byte[4096];
						// The first read may wait up to 20 s while the bridge does its work; later
						// reads wait only 500 ms, so a pause in the data ends the answer.
						client.ReceiveTimeout = 20000;
						int read = stream.Read(buffer, 0, buffer.Length);
						// A read that times out throws IOException, which the empty catch below
						// treats as the end of the answer; a read of 0 means the bridge closed the
						// connection.
						client.ReceiveTimeout = 500;
						try
						{
							while (read > 0)
							{
								answer.Write(buffer, 0, read);
								read = stream.Read(buffer, 0, buffer.Length);
							}
						}
						catch (IOException) { }
						// The answer is decoded as UTF-16LE, like the message; for an empty answer
						// this is an empty string.
						return Encoding.Unicode.GetString(answer.ToArray());
					}
				}
				catch (SocketException) when (attempt < 100)
				{
					Thread.Sleep(100); // the bridge listens again after each device leaves
				}
			}
		}

		// A device whose connection is reset in the middle of a message.
		private static void Reset()
		{
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
					{
						socket.Connect("127.0.0.1", 49185);
						// Only a fragment of a message is sent, without <data_end>, so the bridge
						// is still waiting for the rest when the connection drops.
						socket.Send(Encoding.Unicode.GetBytes("<PDA"));
						// The pause lets the fragment reach the bridge before the reset.
						Thread.Sleep(300);
						// A linger time of zero makes disposing the socket send a reset instead of
						// a normal close.
						socket.LingerState = new LingerOption(true, 0);
					}
					// Gives the bridge time to deal with the reset before the test's next Send
					// connects.
					Thread.Sleep(300);
					return;
				}
				catch (SocketException) when (attempt < 100)
				{
					Thread.Sleep(100);
				}
			}
		}

		private static string Message(int code, int table)
		{
			// Builds the device message carrying a message code and a table number; the device
			// name is always pda1.
			return "<PDAProperties><Message><PDAName PDAName='pda1'/><MessageCode MessageCode='" + code + "'/>" +
				"<TableNumber TableNumber='" + table + "'/></Message></PDAProperties>";
		}

		private static RTable Table(int number)
		{
			var table = new RTable();
			table.Name = "Table " + number;
			table.resNumber = number;
			((ISharePersistObj)table).Update();
			return table;
		}

		private static void Transfer(string menu)
		{
			var document = new XmlDocument();
			document.LoadXml(menu);
			// The same document is also set as ProductsUI.ProductsDoc before the Category is built
			// from it and handed to the bridge.
			ProductsUI.ProductsDoc = document;
			Bridge.Value.TransferPriceList(new Category(document, null, null));
		}

		private static int Product(string name)
		{
			// Takes the first product with that name; the collection's Item is 1-based, as the
			// range in OrderLines also shows.
			var products = (new RMaterialProductFactory() as IPersistentSet).StrSeek("WHERE Name = '" + name + "'");
			return products.Item(1).IntOID;
		}

		private static IRMaterialOrderItem[] OrderLines()
		{
			var items = (new ORDERSERVERLib.MaterialOrderItemFactory() as IPersistentSet).GetPsetItemCol();
			// Items are read from index 1 to Count, so the array holds every stored order line.
			return Enumerable.Range(1, items.Count()).Select(i => (IRMaterialOrderItem)items.Item(i)).ToArray();
		}

		private static string State(int table)
		{
			// Sends message code 40 and finds the one Table element whose Name is the table
			// number; Single throws if there is none or more than one.
			return XDocument.Parse(Send(Message(40, 0))).Root.Element("Tables").Elements("Table")
				.Single(t => (string)t.Attribute("Name") == table.ToString()).Attribute("State").Value;
		}

		[Fact]
		public void TableStatesTellFreeAndTakenTables()
		{
			var bridge = Bridge.Value;
			using (new HostDatabases())
			{
				Table(1);
				var sitting = new ROccupant();
				((ISharePersistObj)sitting).Update();
				Table(2).AddOccupant(sitting);

				Assert.Equal("Available", State(1));
				// The bridge goes on serving after a device's connection is reset.
				Reset();
				Assert.Equal("NotAvailable", State(2));
			}
		}

		[Fact]
		public void TheTransferGivesEachPriceListCategoryItsOwnProductCategory()
		{
			var bridge = Bridge.Value;
			using (new HostDatabases())
			{
				Transfer("<Menu><Category Printer='Bar'><name>Drinks</name><product Price='2.48' Vat='24'><name>Cola</name></product>" +
					"<SubCategory><name>Coffees</name></SubCategory></Category><Category><name>Food</name></Category></Menu>");

				var priceList = (RPriceList)(new RPriceListFactory() as IPersistentSet).GetPsetItemCol().Item(1);
				var top = priceList.GetRootCategory().GetCollection();
				var drinks = (RSaleProdCategEquivalence)top.Item(1);
				Assert.Equal(new[] { "Drinks", "Food" }, new[] { top.Item(1).Name, top.Item(2).Name });
				Assert.Equal("Drinks", ((ISharePersistObj)drinks.the_RSaleProdCategory).Name);
				Assert.Equal("Food", ((ISharePersistObj)((RSaleProdCategEquivalence)top.Item(2)).the_RSaleProdCategory).Name);
				Assert.Equal("Coffees", ((ISharePersistObj)((RSaleProdCategEquivalence)drinks.GetCollection().Item(1)).the_RSaleProdCategory).Name);

				var cola = (RMaterialProduct)drinks.theProdCollection.GetAt(1);
				// The menu price 2.48 with 24% VAT is expected as 2.0 in the host, which is 2.48 /
				// 1.24.
				Assert.Equal(2.0, cola.Price, 6);
				var bar = (new RProductionPlaceFactory() as IPersistentSet).StrSeek("WHERE PrinterName = 'Bar'");
				// The category's Printer attribute must lead to exactly one production place with
				// that printer name.
				Assert.Equal(1, bar.Count());
			}
		}

		[Fact]
		public void OrdersAreBookedAtTheirTableWithTheHostsPrices()
		{
			var bridge = Bridge.Value;
			using (new HostDatabases())
			{
				Table(3);
				Transfer("<Menu><Category><name>Drinks</name><product Price='2.48' Vat='24'><name>Cola</name></product></Category></Menu>");

				string answer = Send("<Orders><Order TableNumber='3'><OrderItems><OrderItem ProdOID='" + Product("Cola") + "' Quantity='2'/>" +
					"<OrderItem ProdOID='999' Quantity='1'/></OrderItems></Order></Orders>");

				// The line with ProdOID 999 matches no product, so only the Cola line is expected
				// to be booked.
				Assert.Equal("1", XDocument.Parse(answer).Root.Element("Order").Attribute("CodeNumber").Value);
				var line = Assert.Single(OrderLines());
				Assert.Equal("Cola", line.Name);
				Assert.Equal(2.0, line.Amount);
				// Again 2.48 / 1.24 = 2.0 per item, whatever price the device might send.
				Assert.Equal(2.0, line.Price, 6);
				Assert.Equal(3, ((IRMaterialOrder)line.GetOrder()).tableNumber);
				Assert.Equal("NotAvailable", State(3));
			}
		}

		[Fact]
		public void BillMessagesAnswerTheTablesBillAndTheLicenceGateItsFixedBill()
		{
			var bridge = Bridge.Value;
			using (new HostDatabases())
			{
				Table(3);
				Transfer("<Menu><Category><name>Food</name><product Price='12.4' Vat='24'><name>Pizza</name></product></Category></Menu>");
				Send("<Orders><Order TableNumber='3'><OrderItems><OrderItem ProdOID='" + Product("Pizza") + "' Quantity='2'/></OrderItems></Order></Orders>");

				var bill = XDocument.Parse(Send(Message(10, 3))).Root;
				Assert.Equal("1", bill.Element("PrintBill").Value);
				Assert.Equal("Pizza", bill.Element("Product").Element("name").Value);
				// ProductValue is the line total: 2 × 12.4 = 24.8.
				Assert.Equal("24.8", bill.Element("Product").Element("ProductValue").Value);

				// Locked, closing the table only prints the licence bill; the table stays taken.
				var locked = XDocument.Parse(Send("##Locked##" + Message(12, 3))).Root.Element("Product");
				Assert.Equal("No licence found", locked.Element("name").Value);
				// The licence bill's item id is checked as the bridge gives it.
				Assert.Equal("5336", locked.Element("itemID").Value);
				Assert.Equal("NotAvailable", State(3));
				// The last order is no bill: the gate lets it through.
				Assert.Contains("Pizza", Send("##Locked##" + Message(20, 3)));

				// Without the ##Locked## prefix the same close message answers the real bill and
				// frees the table.
				Assert.Equal("24.8", XDocument.Parse(Send(Message(12, 3))).Root.Element("Product").Element("ProductValue").Value);
				Assert.Equal("Available", State(3));
			}
		}

		[Fact]
		public void ATablesOrderTransferIsRegisteredWithItsOrdersAndItems()
		{
			var bridge = Bridge.Value;
			using (new HostDatabases())
			{
				Table(2);
				Transfer("<Menu><Category><name>Food</name><product Price='12.4' Vat='24'><name>Pizza</name></product></Category></Menu>");
				int pizza = Product("Pizza");

				string answer = Send("<Table TableNumber='2'><TableOrders>" +
					"<Order OccupandDate='2024-05-01T12:00:00' Waiter='Nikos'><OrderItems>" +
					"<OrderItem Name='Pizza' Quantity='2' Price='24.8' Vat='24' ProdOID='" + pizza + "'/>" +
					"<OrderItem Name='Gone' Quantity='1' Price='5' Vat='24' ProdOID='999'/></OrderItems></Order>" +
					"<Order OccupandDate='2024-05-01T12:00:00' Cancel='True'><OrderItems>" +
					"<OrderItem Name='Pizza' Quantity='1' Price='12.4' Vat='24' ProdOID='" + pizza + "'/></OrderItems></Order>" +
					"</TableOrders></Table>");

				// The answer is the word Register, not XML.
				Assert.Equal("Register", answer);
				// A table the host lacks is answered with the error.
				Assert.StartsWith("<Table TableNumber=\"99\">", Send("<Table TableNumber='99'><TableOrders/></Table>"));
				var lines = OrderLines().OrderByDescending(l => l.Amount).ToArray();
				// The cancelled order's item is booked with a negative amount, and the item with
				// the unknown ProdOID 999 is not booked, which leaves 2 and -1.
				Assert.Equal(new[] { 2.0, -1.0 }, lines.Select(l => l.Amount));
				// 24.8 for two pizzas with 24% VAT is stored per item as 24.8 / 2 / 1.24 = 10.
				Assert.Equal(10.0, lines[0].Price, 6);
				var orders = lines.Select(l => (IRMaterialOrder)l.GetOrder()).ToArray();
				Assert.Equal(new[] { "SENT", "CANCELLED" }, orders.Select(o => o.theOrderState.ToString()));
				Assert.All(orders, o => Assert.Equal("Nikos", o.itsWaiter.Name));
				Assert.Equal("NotAvailable", State(2));
			}
		}
	}
}
