using System;
using System.IO;
using MeridianConfigurator;
using PRESISTENTCOMLib;
using RESTAURANTLib;

namespace HostExample
{
    // Stand-in for the host's printer and report engine, handed to the configurator through
    // RawPrintReport.RawPrintReportFactoryClass: each report writes the order's lines to the
    // console and to "<printer name>.txt" in the data folder.
    class Printer : IRawPrintReportFactoryClass, IRawPrintReport
    {
        private readonly string Folder;

        public Printer(string folder)
        {
            Folder = folder;
        }

        public IRawPrintReport CreateRawReport()
        {
            return this;
        }

        public bool PrintOrder(object mOrder, object orderItems, string reportName, string printerName)
        {
            RMaterialOrder order = (RMaterialOrder)mOrder;
            IPsetItemCol lines = (IPsetItemCol)orderItems;
            using (StringWriter ticket = new StringWriter())
            {
                ticket.WriteLine("{0} {1}, table {2}", reportName, order.CodeNumber, order.tableNumber);
                for (int i = 1; i <= lines.Count(); i++)
                {
                    RMaterialOrderItem line = (RMaterialOrderItem)lines.Item(i);
                    ticket.WriteLine("  {0} x {1}", line.Amount, line.Name);
                }
                Console.Write("[{0}] {1}", printerName, ticket);
                File.AppendAllText(Path.Combine(Folder, printerName + ".txt"), ticket.ToString());
            }
            return true;
        }
    }
}
