/*
 * Contract to load order items between two dates, then look up one item's type by integer id.
 */
using System;
using System.Runtime.InteropServices;

namespace MeridianConfigurator {
	[Guid("36A4EA5B-3CE8-4D6E-90A0-6677AD01A200")]
	public interface IRestaurantOrderItemsEx {
		void LoadOrderItems(DateTime fromDate, DateTime ToDate);

		int GetOrderItemType(int orderItemIntOID);
	}
}
