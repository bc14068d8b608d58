using System;
using System.Linq;
using System.Windows.Forms;
using MeridianConfigurator;
using MeridianConfigurator.WebMeridianMenusService;
using PRESISTENTCOMLib;
using Xunit;

namespace Tests
{
	// The menu devices: the list from the replacement server, a device's invoice series
	// kept in the host, and the menus assigned to a device.
	[Collection("Replacement server")]
	public class ConfiguratorDeviceTests
	{
		[Fact]
		public void ADeviceFromTheServerGetsItsSeriesAndMenusFromItsNode()
		{
			using (var host = new HostDatabases())
			{
				Guid bar = new Guid(Steps.NewPriceList("Bar"));
				var receipts = new SALESAPPREGLib.InvoiceDialogInfo();
				receipts.Name = "Receipt";
				receipts.InvDialCLSID = "C64AA001E5A74E5BAFF74FEB0FDC02A3";
				receipts.ForSale = 1;
				((ISharePersistObj)receipts).Update();
				SALESAPPREGLib.Series seriesB = null;
				foreach (string name in new[] { "A", "B" })
				{
					seriesB = new SALESAPPREGLib.Series();
					seriesB.Name = "Series " + name;
					((ISharePersistObj)seriesB).Update();
					receipts.AddSeries(seriesB);
				}
				// A card terminal made with the tree's new-terminal item, assigned only to another
				// device whose id ends with this device's id.
				var till = new SALESAPPREGLib.Pos();
				till.Name = "Till";
				till.AssignedDevices = "old-tablet-7;";
				till.Update();
				Steps.Reopen(host);
				IMeridianMenus menus = Steps.MenuServer();
				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					Steps.Eventually(() => menus.GetTextMenuTimestamp(bar) > DateTime.MinValue, "the menu's upload");
				}
				// A menu device takes the bar menu and gives its name.
				menus.AssignMeridianDeviceTextMenu("tablet-7", "", "Bar", bar);
				menus.SetMeridianDeviceName("tablet-7", "", "Bar tablet");

				using (var c = new RunningConfigurator())
				using (Steps.Syncing(c))
				{
					Steps.WaitForTree(c);
					TreeNode device = c.Node("Bar tablet");
					Assert.NotNull(device);
					Assert.Equal(new[] { "Bar" }, c.Ui(() => device.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));

					// A new menu dropped on the device is assigned to it.
					Steps.Select(c, "Menus");
					Steps.Click(c, "NewPriceList_Click");
					TreeNode snacksNode = c.Ui(() => c.Form.ProductsTree.SelectedNode);
					Guid snacks = new Guid(Steps.MenuOf(snacksNode).MenuID);
					Steps.Eventually(() => menus.GetTextMenuTimestamp(snacks) > DateTime.MinValue, "the new menu's upload");
					ConfiguratorWindowTests.Drop(c, ((ProductsUI.CategoryTreeNode)snacksNode).Category, device);
					Assert.Equal(new[] { bar, snacks }.OrderBy(id => id), AssignedMenus(menus));

					Steps.Select(c, "Bar tablet");
					Steps.Click(c, "EditMeridianDevice_Click", form =>
					{
						Steps.Controls(form).OfType<ComboBox>().Single().SelectedIndex = 1;
						form.Close();
					});
					var pda = (new RESTAURANTLib.RPDAFactory() as IPersistentSet).StrSeek("WHERE DeviceID = 'tablet-7'").Item(1) as RESTAURANTLib.RPDA;
					Assert.Equal(((ISharePersistObj)seriesB).IntOID, pda.SeriesID);

					TreeNode barOnDevice = c.Ui(() => device.Nodes.Cast<TreeNode>().First(n => n.Text == "Bar"));
					c.Ui(() => c.Form.ProductsTree.SelectedNode = barOnDevice);
					Steps.Click(c, "DeleteMenu_Click");
					Assert.Equal(new[] { "New Menu" }, c.Ui(() => device.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
					Assert.Equal(new[] { snacks }, AssignedMenus(menus));
					// The menu itself stays, here and on the server.
					Assert.NotNull(c.Node("Bar"));
					Assert.True(menus.GetTextMenuTimestamp(bar) > DateTime.MinValue);
				}
			}
		}

		private static Guid[] AssignedMenus(IMeridianMenus menus)
		{
			return menus.GetDevices("", "", SoftwareLock.Locker.GetWebDeviceID(), null).Single(d => d.DeviceID == "tablet-7")
				.MeridianMenusData.Where(m => m.DeviceAssigned).Select(m => new Guid(m.MenuID)).OrderBy(id => id).ToArray();
		}
	}
}
