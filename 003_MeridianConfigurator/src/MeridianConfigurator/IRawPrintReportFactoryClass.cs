/*
 * Factory contract that hands out IRawPrintReport instances without exposing the implementing
 * class.
 */
namespace MeridianConfigurator
{
    public interface IRawPrintReportFactoryClass
    {
        IRawPrintReport CreateRawReport();
    }
}
