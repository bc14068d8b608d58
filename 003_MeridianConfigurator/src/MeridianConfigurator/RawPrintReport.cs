/*
 * Passes a print request to a report object made by a static factory, and turns a missing factory
 * or any failure into a false result.
 */
using System;
using System.Runtime.InteropServices;

namespace MeridianConfigurator
{
    [Guid("C79ACBB8-C14A-4EDD-BA16-E0B7765C8CAB")]
    public class  RawPrintReport : IRawPrintReport
    {
        /// <summary>
        /// Must be set before PrintOrder is called; while it is null, every call returns false.
        /// </summary>
        public static IRawPrintReportFactoryClass RawPrintReportFactoryClass;

        public  bool PrintOrder(object mOrder, object orderItems, string reportName, string printerName)
        {
            try
            {
                if (RawPrintReportFactoryClass != null)
                {
                    // A new report is created for each call, and its own result is returned.
                    return RawPrintReportFactoryClass.CreateRawReport().PrintOrder(mOrder, orderItems, reportName, printerName);
                }
                   
            }
            catch (Exception)
            {

            }

            return false;
        }
    }
}
