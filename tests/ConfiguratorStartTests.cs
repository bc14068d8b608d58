/*
 * Puts a price list, a waiter, a production place, a room and a point of sale into the databases
 * that HostDatabases sets up for the test, starts the configurator against them and checks that
 * each name shows up among the texts of its product tree. Both helpers are IDisposable, so the
 * using blocks undo them.
 */
using System;
using System.Linq;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using Xunit;

namespace Tests
{
	[Collection("Replacement server")]
	public class ConfiguratorStartTests
	{
		[Fact]
		public void TheMainWindowShowsTheHostsDatabaseInItsTree()
		{
			using (new HostDatabases())
			{
				var priceList = new RESTAURANTLib.RPriceList();
				priceList.Name = "Lunch";
				// The cast gives access to the extension's Name and UpDate, which the price list
				// itself does not offer here.
				var extension = (PriceListEx)priceList.PriceListEx;
				extension.UpDate("");
				extension.Name = "Lunch";
				((ISharePersistObj)priceList).Update();

				var waiter = new RESTAURANTLib.RWaiter();
				waiter.Name = "Maria";
				((ISharePersistObj)waiter).Update();
				var kitchen = new RESTAURANTLib.RProductionPlace();
				kitchen.Name = "Kitchen";
				((ISharePersistObj)kitchen).Update();
				var hall = new RESTAURANTLib.RRoom();
				hall.Name = "Terrace";
				((ISharePersistObj)hall).Update();
				var till = new SALESAPPREGLib.Pos();
				till.Name = "Till 1";
				((ISharePersistObj)till).Update();

				using (var configurator = new RunningConfigurator())
				{
					// The configurator fills its tree after it starts, so the node count has to
					// reach the threshold before the texts are read; reading them earlier could
					// miss names.
					configurator.WaitFor(() => configurator.Form.ProductsTree.Nodes.Count >= 7, "the tree");
					string[] texts = configurator.TreeTexts();
					foreach (string name in new[] { "Lunch", "Maria", "Kitchen", "Terrace", "Till 1" })
						Assert.Contains(name, texts);
				}
			}
		}
	}
}
