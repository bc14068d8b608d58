/*
 * Contract to push a Category's price list out, and to update a PDA price list from an untyped
 * object.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MeridianConfigurator {
	[Guid("B90FECEE-C163-42f2-9E19-A8DCA5113D17")]
	public interface ITransferPriceList {
		void TransferPriceList(Category category);

		void UpDatePDAPriceList(object _object);
	}
}
