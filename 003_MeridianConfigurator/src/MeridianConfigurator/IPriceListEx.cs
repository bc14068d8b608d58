/*
 * Contract for a price list that is held both as XML text and as an untyped object, resolves
 * categories and product prices, and transfers data in from another price-list object.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MeridianConfigurator {
	[Guid("052E9832-6AF8-48CB-A2B8-FD487A4BDA1F")]
	public interface IPriceListEx {
		string PriceListXML { get; set; }
		object RPriceList { get; set; }
		object RSaleProdCategEquivColl { get; }

		object GetCategory(object rmaterialProduct);

		object GetProductPrice(object meridianProduct);

		void TransferData(object rPriceList);

		bool CancelPriceListXmlUpdate { get; }
	}
}
