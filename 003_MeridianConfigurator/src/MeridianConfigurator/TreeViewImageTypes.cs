namespace MeridianConfigurator
{
    /// <summary>
    /// Indexes into the images of the main window's tree (ProductsUI imageList1).
    /// </summary>
    public enum TreeViewImageTypes
    {
        /// <summary>Bank-POS.ico: the card terminals and each terminal.</summary>
        PosDevices = 10
    }
}
