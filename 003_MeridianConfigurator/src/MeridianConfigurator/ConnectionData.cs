namespace MeridianConfigurator
{
    /// <summary>
    /// The shop's address and API key pair, kept in step with the registry values by
    /// WooCommerceUpdater's properties.
    /// </summary>
    public class ConnectionData
    {
        public string WoocommerceURL { get; set; }

        public string CustormerKey { get; set; }

        public string CustormerSecret { get; set; }
    }
}
