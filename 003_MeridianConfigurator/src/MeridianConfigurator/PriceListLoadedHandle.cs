/*
 * Callback type that receives a price list once it is loaded as an XmlDocument.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator {
	public delegate void PriceListLoadedHandle(XmlDocument priceListDoc);
}
