/*
 * Numeric codes read from the MessageCode attribute of device Message requests.
 */
namespace MeridianConfiguratorBridge
{
    public enum MessageType
    {
        TableState=40,
        LastTableOrdfer=20,
        TransferTable=30,
        BillRequest=10,
        PartialBill=14,
        CloseTable=12
    }
}
