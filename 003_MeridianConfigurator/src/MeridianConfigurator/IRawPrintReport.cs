/*
 * Contract to print an order and its items with a named report on a named printer, returning a
 * bool.
 */
using System;
using System.Runtime.InteropServices;

namespace MeridianConfigurator {
	[Guid("F60F833C-66F9-4A02-A812-E77E92FFD130")]
	public interface IRawPrintReport {
		bool PrintOrder(object mOrder, object orderItems, string reportName, string printerName);
	}
}
