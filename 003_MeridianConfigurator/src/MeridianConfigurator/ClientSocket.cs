namespace MeridianConfigurator
{
    /// <summary>
    /// The client end of a socket connection. Its callers (ProductsUI, and 006's MeridianBridge)
    /// only construct it and call nothing on it.
    /// </summary>
    public class ClientSocket
    {
    }
}
