/*
 * Lists the four notifications a listening connection reports: Listen, Connected, Disconnected,
 * ReceivedData.
 */
namespace PCOrderServer {
    using System.Data.SqlClient;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Security.Cryptography.X509Certificates;
    using System.Timers;
    public enum NotifyCommand {
        Listen,
        Connected,
        Disconnected,
        ReceivedData,
    }
}
