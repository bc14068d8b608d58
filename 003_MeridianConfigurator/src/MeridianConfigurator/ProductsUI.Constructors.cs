/*
 * Lets network clients fetch the window's price lists over two listening sockets, and builds the
 * window and its language selector. OnLoad starts both sockets. A client first asks the broadcast
 * socket for this machine's address. It then sends "GetPriceList" to the main socket and gets an
 * index of Menu elements, each with a TransferGuid. Next it sends "GetNextPartialBuffer <guid>"
 * again and again until "<data_end>" arrives. The PriceListsTransfer queues carry the chunks
 * between those requests. The constructors detach the thread's synchronization context, and
 * ProductsDoc and ProductNextOID keep the numbering of new products in the loaded document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using WinFormUserIterface;
using MWControlSuite;
using PCOrderServer;

namespace MeridianConfigurator
{
    public partial class ProductsUI : Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView,
                                                                IMenuCommadImage
    {
        #region Socket
        /// <summary>
        /// The main listener. OnLoad starts it on port 49145, and ServerSocket_Notify answers its
        /// price-list requests.
        /// </summary>
        ServerSocket ServerSocket = new ServerSocket(false);
        /// <summary>
        /// The broadcast listener. OnLoad starts it on port 49146, and it answers only the address
        /// query.
        /// </summary>
        ServerSocket BroadCastServerSocket = new ServerSocket(false);

        /// <summary>
        /// Both listeners start only when the window loads, so they serve only while the form
        /// exists. The splitter is set before base.OnLoad, so Load handlers already see its final
        /// position.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ServerSocket.Start(49145);
            ServerSocket.Notify += new ServerSocket.NotifyEventHandler(ServerSocket_Notify);

            BroadCastServerSocket.Start(49146);
            BroadCastServerSocket.Notify += new ServerSocket.NotifyEventHandler(BroadCastServerSocket_Notify);
            WebPageSpliter.SplitterDistance = 450;
            base.OnLoad(e);
        }
        void BroadCastServerSocket_Notify(PCOrderServer.NotifyCommand command, object data)
        {
            if (command == PCOrderServer.NotifyCommand.ReceivedData)
            {
                // Messages are decoded as UTF-16 (Encoding.Unicode), so clients must send in that
                // encoding. Text that is not exactly the query gets no reply at all.
                string str = Encoding.Unicode.GetString(data as byte[]);
                if (str == "GetServerAddress")
                {
                    // This machine's address, where the price-list server (ServerSocket) listens.
                    BroadCastServerSocket.Responce(System.Net.Dns.Resolve(System.Net.Dns.GetHostName()).AddressList[0].ToString());
                }
            }
        }

        /// <summary>
        /// Maps a transfer guid to the chunks of one menu that are not yet sent. GetPriceList fills
        /// it, and GetNextPartialBuffer takes chunks from the front, oldest first.
        /// </summary>
        Dictionary<string, List<byte[]>> PriceListsTransfer = new Dictionary<string, List<byte[]>>();

        /// <summary>
        /// Offers the second-level nodes of the tree in a PriceSelectionList dialog. Returns null
        /// when the dialog closes without OK, or on OK with nothing selected.
        /// </summary>
        public CategoryTreeNode ChoosePriceList()
        {
            PriceSelectionList psl = new PriceSelectionList();
            foreach (TreeNode tn in ProductsTree.Nodes)
            {
                foreach (CategoryTreeNode ctn in tn.Nodes)
                {
                    psl.ListBox.Items.Add(ctn);
                }
            }
            psl.ShowDialog();
            if (psl.DialogResult == DialogResult.OK)
            {
                return psl.ListBox.SelectedItem as CategoryTreeNode;
            }
            return null;
        }

        /// <summary>
        /// Created on first access and reused by every later access.
        /// </summary>
        SynchroForm SynchroForm
        {
            get
            {
                if (_SynchroForm == null)
                {
                    _SynchroForm = new SynchroForm();
                }
                return _SynchroForm;
            }
        }

        void ServerSocket_Notify(PCOrderServer.NotifyCommand command, object data)
        {
            if (command == PCOrderServer.NotifyCommand.ReceivedData)
            {
                string str = Encoding.Unicode.GetString(data as byte[]);
                // The index request. Every menu is split into chunks now; the client then pulls
                // them one request at a time.
                if (str == "GetPriceList")
                {
                    List<CategoryTreeNode> ListPriceList = new List<CategoryTreeNode>();
                    foreach (TreeNode tn in ProductsTree.Nodes)
                    {
                        // The menus only: the other roots (production places, waiters, halls...) hold other nodes.
                        foreach (CategoryTreeNode ctn in tn.Nodes.OfType<CategoryTreeNode>())
                        {
                            ListPriceList.Add(ctn);
                        }
                    }
                    XmlDocument xd = new XmlDocument();
                    xd.LoadXml("<Main/>");
                    foreach (CategoryTreeNode ctn in ListPriceList)
                    {
                        // Each request makes fresh guids, so asking twice queues every menu again
                        // under new keys instead of reusing the old ones.
                        string TransferGuid = Guid.NewGuid().ToString();
                        PriceListsTransfer[TransferGuid] = new List<byte[]>();
                        // The whole document that owns the category element is sent as UTF-16
                        // text, not just the category element.
                        byte[] buf = Encoding.Unicode.GetBytes(ctn.Category.CategoryElement.OwnerDocument.OuterXml);
                        int pos = 0;
                        byte[] buf3 = null;
                        // Each chunk holds at most 60000 data bytes plus one trailing 0x1A marker
                        // byte. For a 130000-byte buffer the loop takes bytes 0–59999 and
                        // 60000–119999, then the tail adds 10000 bytes plus the marker. A
                        // 120000-byte buffer ends with a full 60000-byte chunk, not an empty one,
                        // because the loop test is strict. An empty buffer gives a single chunk
                        // holding only the marker. Since 60000 is even, no UTF-16 code unit is
                        // split.
                        int buflen = 60000;
                        while ((pos + buflen) < buf.Length)
                        {
                            buf3 = new byte[buflen + 1];
                            for (int k = 0; k < buflen; k++)
                            {
                                buf3[k] = buf[pos + k];
                            }
                            pos += buflen;
                            buf3[buflen] = 0x1A;// EOF
                            PriceListsTransfer[TransferGuid].Add(buf3);
                        }
                        buf3 = new byte[buf.Length - pos + 1];
                        for (int k = 0; k < (buf.Length - pos); k++)
                        {
                            buf3[k] = buf[pos + k];
                        }
                        buf3[buf3.Length - 1] = 0x1A;// EOF
                        PriceListsTransfer[TransferGuid].Add(buf3);

                        XmlElement NodeXmlElement = xd.DocumentElement.AppendChild(xd.CreateElement("Menu")) as XmlElement;
                        NodeXmlElement.SetAttribute("TransferGuid", TransferGuid);
                        NodeXmlElement.SetAttribute("Name", ctn.ToString());
                    }
                    // The index goes out in one reply. The client uses each TransferGuid in later
                    // chunk requests.
                    ServerSocket.ResponceWithEOF(xd.DocumentElement.OuterXml);
                }
                // Not an else-if, but no text can match both requests, so at most one branch runs.
                if (str.IndexOf("GetNextPartialBuffer ") == 0)
                {
                    // What follows the command word is taken as the guid.
                    string guid = str.Replace("GetNextPartialBuffer ", "");

                    // The front chunk is removed before it is sent, so each chunk goes out once.
                    // An unknown guid or an emptied queue is answered with "<data_end>", which
                    // tells the client that menu is complete.
                    if (PriceListsTransfer.ContainsKey(guid) && PriceListsTransfer[guid].Count > 0)
                    {
                        byte[] buf = PriceListsTransfer[guid][0];
                        PriceListsTransfer[guid].RemoveAt(0);
                        this.ServerSocket.Responce(buf);
                    }
                    else
                        this.ServerSocket.ResponceWithEOF("<data_end>");
                }
            }
        }
        #endregion

        /// <summary>
        /// Kept parallel to LanguageSel.Items: index i in both is the same culture.
        /// LanguageSel_SelectedValueChanged looks cultures up by the selected index and relies on
        /// this.
        /// </summary>
        private List<CultureInfo> Cultures = new List<CultureInfo>();

        IDictionary<string, string> Words = new Dictionary<string, string>();
        public Dictionary<string, CultureInfo> cinfo = new Dictionary<string, CultureInfo>();

        public ProductsUI()
        {
            // The window's server calls (menu server, menu storage) are synchronous. Under Mono
            // they may complete through the thread's synchronization context, which a Windows
            // Forms thread runs only after the call has returned, so such a call waited out its
            // whole timeout: the window's thread runs without the Windows Forms context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            int k = 0;
            PriceListsPath = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CurrentCulture;
            // The UI culture is set to the formatting culture, so both follow the same language.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
            InitializeComponent();
            HandleDestroyed += new EventHandler(ProductsUI_HandleDestroyed);
            ProductPanel.Visible = false;
            AttributePanel.Visible = false;
            CompanyPanel.Visible = false;
            CategoryPanel.Visible = false;
            IngredientPanel.Visible = false;
            MenuPanel.Visible = false;
            // Keeps a list of every tab page that tabControl1 has after the designer builds it.
            TabPages.AddRange(tabControl1.TabPages.OfType<TabPage>());
            // The platform-hosted window shows no language selector.
            LanguageSel.Visible = false;
        }
        /// <summary>
        /// Switches the thread culture only when an input language with the same three-letter code
        /// is installed. Otherwise it warns and sets the selection back to
        /// CurrentLangSelectionIndex, which raises this handler again with that earlier item. Any
        /// exception, such as a selected index of -1, is swallowed, and the choice is then not
        /// saved.
        /// </summary>
        void LanguageSel_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                var ciif = Cultures[LanguageSel.SelectedIndex];
                if (IsCultureInstalled(ciif))
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(LanguageSel.Text);
                }
                else
                {
                    var msg = new UserInterfaceTranslator().GetControlData("F5B60052-5DEF-45AF-98F9-9CD6693226D7");
                    MessageBox.Show(msg, "Zaldavex Software :" + Cultures[LanguageSel.SelectedIndex].ThreeLetterISOLanguageName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    LanguageSel.SelectedIndex = CurrentLangSelectionIndex;
                }
                // The key is opened writable and never created here. When it is missing, the
                // choice is not stored.
                var rk = CommerceSuite.AppRegistry.OpenSubKey("Software\\ZaldavexSoftware\\{" + UserInterfaceTranslator.ProductGuid.ToString() + "}", true);
                if (rk != null)
                {
                    // Stored as a three-letter code, for example "ell" for el-GR or "eng" for
                    // en-US. The off-platform constructor matches the saved value against this
                    // form.
                    rk.SetValue("Language", (new CultureInfo(LanguageSel.Text).ThreeLetterISOLanguageName));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Used when the window runs off the commerce platform. That case adds the language
        /// selector and a visible "Send pricelist" button.
        /// </summary>
        public ProductsUI(bool outOfCommercePlatform)
        {
            // As in ProductsUI(): the window's thread runs without the Windows Forms context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            OutOfCommercePlatform = outOfCommercePlatform;
            bool trial = SoftwareLock.Locker.CurrentAppLocker.IsLocked();
            int r = 0;
            PriceListsPath = "";
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
            InitializeComponent();
            HandleDestroyed += new EventHandler(ProductsUI_HandleDestroyed);
            ProductPanel.Visible = false;
            AttributePanel.Visible = false;
            CompanyPanel.Visible = false;
            CategoryPanel.Visible = false;
            IngredientPanel.Visible = false;
            MenuPanel.Visible = false;
            if (outOfCommercePlatform)
            {
                try
                {
                    LanguageSel.Visible = true;
                    // Off the platform no sync loop uploads a menu: "Send pricelist" does.
                    button1.Visible = true;
                    LanguageSel.BackColor = Color.FromArgb(231, 231, 231);
                    // The first culture in the translator's list that has an installed input
                    // language becomes the starting choice. If none is installed, nothing is
                    // selected and the thread culture stays as it was.
                    int selectedindex = -1;
                    int j = 0;
                    foreach (CultureInfo c in new UserInterfaceTranslator().Cultures)
                    {
                        LanguageSel.Items.Add(c.Name);
                        Cultures.Add(c);
                        if (IsCultureInstalled(c))
                        {
                            if (selectedindex == -1)
                                selectedindex = j;
                        }
                        j++;
                    }

                    if (selectedindex != -1)
                    {
                        LanguageSel.SelectedIndex = selectedindex;
                        var ciif = Cultures[LanguageSel.SelectedIndex];
                        if (IsCultureInstalled(ciif))
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(LanguageSel.Text);
                        }
                    }
                    // Recorded before the saved language is restored. A later rejected choice
                    // therefore falls back to the first installed culture, not to the saved one.
                    CurrentLangSelectionIndex = LanguageSel.SelectedIndex;
                    // The stored three-letter code is compared with each item's culture. If the
                    // saved language is found but not installed, the item is still selected, but
                    // the thread culture is not switched.
                    CommerceSuite.AppRegistryKey rk = CommerceSuite.AppRegistry.OpenSubKey("Software\\ZaldavexSoftware\\{" + UserInterfaceTranslator.ProductGuid.ToString() + "}");
                    if (rk != null)
                    {
                        string Language = rk.GetValue("Language") as string;
                        if (!String.IsNullOrWhiteSpace(Language))
                        {
                            int jj = 0;
                            foreach (string l in LanguageSel.Items)
                            {
                                if (new CultureInfo(l).ThreeLetterISOLanguageName == Language)
                                {
                                    LanguageSel.SelectedIndex = jj;
                                    var ciif = Cultures[LanguageSel.SelectedIndex];
                                    if (!IsCultureInstalled(ciif))
                                    {
                                        break;
                                    }
                                    System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(LanguageSel.Text);
                                    break;
                                }
                                jj++;
                            }
                        }
                    }
                    // Attached only after construction has set the selection. The setup steps
                    // above therefore raise no warning and write nothing to the registry.
                    LanguageSel.SelectedValueChanged += new EventHandler(LanguageSel_SelectedValueChanged);
                }
                catch (Exception) { }

                // Returning here skips the statement below that hides the selector.
                return;
            }
            LanguageSel.Visible = false;
        }

        /// <summary>
        /// Compares only three-letter language codes, so any regional variant counts. For example,
        /// an installed en-GB keyboard makes en-US count as installed.
        /// </summary>
        public bool IsCultureInstalled(CultureInfo cultureInfo)
        {
            foreach (InputLanguage k in InputLanguage.InstalledInputLanguages)
            {
                if (k.Culture.ThreeLetterISOLanguageName == cultureInfo.ThreeLetterISOLanguageName)
                {
                    return true;
                }
            }
            return false;
        }

        List<TabPage> TabPages = new List<TabPage>();
        /// <summary>
        /// Walks up from the selected node and stops at the node whose parent is a CompanyTreeNode,
        /// or at the root. For a product under a subcategory under a category under a company, it
        /// stops at the category. With no selection, or when the stop node is not a category, it
        /// returns null.
        /// </summary>
        private Category MainCategory
        {
            get
            {
                TreeNode tn = ProductsTree.SelectedNode;
                while (tn != null && tn.Parent != null)
                {
                    if (tn.Parent is CompanyTreeNode)
                    {
                        break;
                    }
                    tn = tn.Parent;
                }
                if (tn is CategoryTreeNode)
                {
                    return (tn as CategoryTreeNode).Category;
                }
                else return null;
            }
        }
        List<Object> CopyItems = new List<object>();
        RestaurantRoomsTreeNode TheRestaurantRooms = new RestaurantRoomsTreeNode();
        PosDevicesTreeNode ThePosDevicesTreeNode = new PosDevicesTreeNode();
        /// <summary>
        /// Setting the same document again returns early, so the counter is not reset. A new
        /// document gets its own object table once. The counter restarts from its _ProductNextOID
        /// attribute, and stays 0 when that attribute is missing, not a number, or the document is
        /// null.
        /// </summary>
        public static XmlDocument ProductsDoc
        {
            set
            {
                if (_ProductsDoc == value)
                    return;
                _ProductsDoc = value;
                _ProductNextOID = 0;
                if (_ProductsDoc != null && !priceListObjects.Contains(_ProductsDoc))
                {
                    priceListObjects[_ProductsDoc] = new Hashtable();
                }
                try
                {
                    _ProductNextOID = int.Parse(_ProductsDoc.DocumentElement.GetAttribute("_ProductNextOID"));
                }
                catch { }
            }
            get { return _ProductsDoc; }
        }
        /// <summary>
        /// Each read uses up a number and writes it back to the document. With the attribute at
        /// "41", the next read returns 42 and stores "42". A read needs ProductsDoc to be set.
        /// </summary>
        public static int ProductNextOID
        {
            get
            {
                ++_ProductNextOID;
                ProductsDoc.DocumentElement.SetAttribute("_ProductNextOID", _ProductNextOID.ToString());
                return _ProductNextOID;
            }
        }
        private ClientSocket Socket = new ClientSocket();
        string TempPricelistName = "";
        /// <summary>
        /// Scans PriceListsPath and all its subfolders for XML price lists and groups their
        /// documents by CompanyName. Files whose root has a ProductFontFamilyName or
        /// IsFoodServerData attribute, and files that fail to load, are skipped. As a side effect,
        /// the Locale selector ends up on the locale of the last file read.
        /// </summary>
        private Hashtable GetCompaniesPriceLists()
        {
            Hashtable result = new Hashtable();
            DirectoryInfo dirinfo = new DirectoryInfo(PriceListsPath);
            foreach (FileInfo fi in dirinfo.GetFiles("*.xml", System.IO.SearchOption.AllDirectories))
            {
                try
                {
                    XmlDocument curXmlDocument = new XmlDocument();
                    curXmlDocument.Load(fi.FullName);
                    XmlNode ProductFontFamilyName = curXmlDocument.DocumentElement.Attributes.GetNamedItem("ProductFontFamilyName");
                    if (ProductFontFamilyName != null)
                        continue;

                    ProductFontFamilyName = curXmlDocument.DocumentElement.Attributes.GetNamedItem("IsFoodServerData");
                    if (ProductFontFamilyName != null)
                        continue;

                    string CompanyName = curXmlDocument.DocumentElement.GetAttribute("CompanyName");
                    string loc = curXmlDocument.DocumentElement.GetAttribute("Locale");
                    try
                    {
                        Locale.SelectedItem = (new CultureInfo(loc)).EnglishName;
                    }
                    catch (Exception) { Locale.SelectedItem = CultureInfo.CurrentCulture.EnglishName; }
                    string pricelist = curXmlDocument.DocumentElement.GetAttribute("PriceListName");
                    int i = 0;
                    // A file without a company name gets "CompanyName", or "CompanyName1",
                    // "CompanyName2" and so on if earlier files took those names. Its price-list
                    // name becomes the file name without its extension. YouMastSave marks the
                    // change.
                    if (CompanyName == null || CompanyName.Length == 0)
                    {
                        CompanyName = "CompanyName";
                        var oldComp = CompanyName;
                        while (result.Contains(CompanyName))
                        {
                            if (i > 0)
                                CompanyName = oldComp + CompanyName + i.ToString();
                            i++;
                            CompanyName = oldComp + i.ToString();
                        }
                        pricelist = fi.Name.Replace(fi.Extension, "");
                        curXmlDocument.DocumentElement.SetAttribute("PriceListName", pricelist);
                        curXmlDocument.DocumentElement.SetAttribute("CompanyName", CompanyName);
                        YouMastSave = true;
                    }

                    // An empty Locale is filled with the selector's current text, that is, a
                    // culture's English name.
                    if (loc == "" || loc.Length == 0)
                    {
                        loc = Locale.SelectedItem.ToString();
                        curXmlDocument.DocumentElement.SetAttribute("Locale", loc);
                        YouMastSave = true;
                    }

                    // A file that has a company name but no PriceListName is left out of the
                    // result.
                    if (CompanyName == null || pricelist == null || CompanyName.Length == 0 || pricelist.Length == 0)
                        continue;
                    ArrayList Compcontent = null;
                    if (!result.Contains(CompanyName))
                    {
                        Compcontent = new ArrayList();
                        result.Add(CompanyName, Compcontent);
                    }
                    else Compcontent = result[CompanyName] as ArrayList;
                    Compcontent.Add(curXmlDocument);
                }
                catch (Exception) { }
            }
            return result;
        }
        /// <summary>
        /// TopLevel must be false before a Form can be placed inside another control. The tree is
        /// sized to the client area as it is at this moment.
        /// </summary>
        public void UsedAsControl()
        {
            MaximizeBox = false;
            ControlBox = false;
            MinimizeBox = false;
            Text = "";
            this.TopLevel = false;
            ProductsTree.Location = new System.Drawing.Point(0, 0);
            ProductsTree.Size = ClientSize;
        }
        private string ItemType = "";
        private bool BeforeLoad = true;
        private void DrawColumns(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawBackground();
            e.DrawText();
        }

        /// <summary>
        /// Owner-draws each cell with a white background, or the highlight colour when its row is
        /// selected. Right and centre column alignment are kept; any other alignment draws with the
        /// default flags.
        /// </summary>
        private void DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewItem.ListViewSubItem subItem = e.Item.SubItems[e.ColumnIndex];

            // Define the background and foreground brushes.
            Color backgroundBrush = Color.White;
            if (e.Item.Selected)
                backgroundBrush = SystemColors.Highlight;
            TextFormatFlags flags = TextFormatFlags.Default;

            if (e.Item.ListView.Columns[e.ColumnIndex].TextAlign == HorizontalAlignment.Right)
                flags = TextFormatFlags.Right;

            if (e.Item.ListView.Columns[e.ColumnIndex].TextAlign == HorizontalAlignment.Center)
                flags = TextFormatFlags.HorizontalCenter;

            Color foregroundBrush = Color.Black;
            if (e.Item.Selected)
                foregroundBrush = SystemColors.HighlightText;

            using (Brush brush = new SolidBrush(backgroundBrush))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            // Draw the text.
            TextRenderer.DrawText(e.Graphics,
                subItem.Text, e.Item.ListView.Font, e.Bounds, foregroundBrush, flags);
        }

        private Dictionary<string, XmlElement> ProductPrices = new Dictionary<string, XmlElement>();

        private string FileFolder = "";

        private string LastCategoryName = "";
        private Dictionary<string, List<Product>> PriceListProducts = new Dictionary<string, List<Product>>();

        Form2 form = new Form2();
    }
}
