using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using RESTAURANTLib;
using Xunit;

namespace Tests
{
	// The hand-held devices' price-list server that the configurator's window opens (PCOrderServer
	// ServerSocket): a device sends a command in UTF-16 ended by "<data_end>"; the menus come back
	// in buffers ended by the byte 26, and the server's address from the second port.
	[Collection("Replacement server")]
	public class PriceListServerTests : ConfiguratorWindowTests
	{
		// The server takes one command per connection and then listens afresh (a connection made
		// before that is refused or reset, and is made again). It listens on the address of this
		// machine's name.
		private static byte[] Ask(int port, string command, bool endsWithEof = true)
		{
			for (int attempt = 0; ; attempt++)
			{
				try
				{
					using (var client = new TcpClient(Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString(), port))
					{
						NetworkStream stream = client.GetStream();
						byte[] request = Encoding.Unicode.GetBytes(command + "<data_end>");
						stream.Write(request, 0, request.Length);
						stream.ReadTimeout = endsWithEof ? 5000 : 1000;
						var answer = new MemoryStream();
						byte[] buffer = new byte[65536];
						try
						{
							while (!(endsWithEof && answer.Length % 2 == 1 && answer.GetBuffer()[answer.Length - 1] == 26))
							{
								int read = stream.Read(buffer, 0, buffer.Length);
								if (read == 0)
									break;
								answer.Write(buffer, 0, read);
							}
						}
						catch (IOException e) when (!((e.InnerException as SocketException)?.SocketErrorCode == SocketError.ConnectionReset && answer.Length == 0))
						{
							// Timed out: no more for now (the server keeps the connection open).
						}
						return answer.ToArray();
					}
				}
				catch (Exception e) when ((e is SocketException || e is IOException) && attempt < 50)
				{
					Thread.Sleep(100);
				}
			}
		}

		private static string Text(byte[] eofEnded)
		{
			Assert.Equal(26, eofEnded.Last());
			return Encoding.Unicode.GetString(eofEnded, 0, eofEnded.Length - 1);
		}

		// The transfer of the menu named, from the list of menus.
		private static string Transfer(string menu)
		{
			var list = System.Xml.Linq.XElement.Parse(Text(Ask(49145, "GetPriceList")));
			return list.Elements("Menu").Single(m => (string)m.Attribute("Name") == menu).Attribute("TransferGuid").Value;
		}

		[Fact]
		public void ADeviceGetsTheServersAddressAndTheMenus()
		{
			using (var db = new HostDatabases())
			{
				// A waiter too: the tree then holds other nodes than menus under its roots. The
				// menu is bigger than one buffer.
				var waiter = new RWaiter();
				waiter.Name = "Nikos";
				((ISharePersistObj)waiter).Update();
				string menuName = MakeMenu(db, new string('x', 40000));
				using (var c = Start())
				using (Steps.Syncing(c))
				{
					string address = Encoding.Unicode.GetString(Ask(49146, "GetServerAddress", false));
					Assert.Equal(Dns.Resolve(Dns.GetHostName()).AddressList[0].ToString(), address);

					string transfer = Transfer(menuName);
					byte[] first = Ask(49145, "GetNextPartialBuffer " + transfer);
					byte[] second = Ask(49145, "GetNextPartialBuffer " + transfer);
					Assert.Equal(60001, first.Length);
					Assert.Equal(26, first.Last());
					Assert.Equal(26, second.Last());
					string menu = Encoding.Unicode.GetString(first.Take(60000).Concat(second.Take(second.Length - 1)).ToArray());
					Assert.Equal(c.Ui(() => ((ProductsUI.CategoryTreeNode)c.Node(menuName)).Category.CategoryElement.OwnerDocument.OuterXml), menu);
					Assert.Contains("<name>Margherita</name>", menu);

					// A transfer the server never gave has ended at once, and the next command is answered.
					Assert.Equal("<data_end>", Text(Ask(49145, "GetNextPartialBuffer 00000000-0000-0000-0000-000000000000")));
					Assert.Equal("<data_end>", Text(Ask(49145, "GetNextPartialBuffer " + transfer)));
				}
			}
		}
	}
}
