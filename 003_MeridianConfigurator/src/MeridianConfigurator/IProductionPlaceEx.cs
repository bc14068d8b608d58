/*
 * Contract for finding production places by identifiers or by numeric id, and for getting the
 * sub-items of an order item.
 */
using System;
using System.Runtime.InteropServices;

namespace MeridianConfigurator {
	[Guid("94bc54a9-7b6a-449e-a3fe-d059dc0d9328")]
	public interface IProductionPlaceEx {
		object GetRProductionPlaceFor(string GOID, string deviceID, int tableNumber);

		object GettheProductionPlace(int PRodPlaceID);

		object GetSubOrderItems(object orderItem);
	}
}
