/*
 * A Windows Forms editor that shows a price-list tree beside up to four WPF previews and holds XML
 * documents for the current web menu, server data and price list. On load it maximizes the window,
 * tries to host the previews, docks a ProductsUI control into the left panel, makes sure a
 * per-user folder under Documents exists, and fills ListRestCategories from a service call.
 * Selecting a category, product or ingredient node in the tree passes that node's owner document
 * to LoadPriceListWebMenu whenever it differs from CurrentpriceList, and category or product
 * selections also rebuild a map from product UID to products across the node's root category. A
 * price list that finishes loading while no web menu is current is passed to LoadPriceListWebMenu
 * too, and leaving the address box replaces its text with the first geocoded match.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.IO;

using System.Drawing;

using WebMenuView;
using System.Globalization;
using System.Drawing.Drawing2D;
using System.Net.Http;
using Microsoft.Win32;
using System.Diagnostics;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Media;
using System.Windows.Controls.Primitives;

using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : System.Windows.Forms.Form
    {
        // WPF objects are held in object fields behind typed properties, so the form (and its
        // static DeCompress) loads where WPF is absent.
        private object _menuView, _orderBlock, _IngredientChooser, _OfferBaloon;
        /// <summary>
        /// Each getter casts its object field back to the WPF type; a null field casts to null, so
        /// reading a preview before HostPreviews has assigned it gives null rather than an
        /// exception.
        /// </summary>
        private DorviZa.MainPage menuView { get { return (DorviZa.MainPage)_menuView; } set { _menuView = value; } }
        private DorviZa.OrderBlock orderBlock { get { return (DorviZa.OrderBlock)_orderBlock; } set { _orderBlock = value; } }
        private DorviZa.PopUpCtrl IngredientChooser { get { return (DorviZa.PopUpCtrl)_IngredientChooser; } set { _IngredientChooser = value; } }
        private DorviZa.BaloonTooltip OfferBaloon { get { return (DorviZa.BaloonTooltip)_OfferBaloon; } set { _OfferBaloon = value; } }

        /// <summary>
        /// Backing field for CurrentWebMenu; assign through the property so the OpenTime button
        /// stays enabled exactly when a web menu is present.
        /// </summary>
        private System.Xml.XmlDocument _CurrentWebMenu;
        private System.Xml.XmlDocument _CurrentFoodServerData;

        /// <summary>
        /// Compared by reference with the owner document of the selected tree node, so a node from
        /// a different price-list document makes the handler call LoadPriceListWebMenu with that
        /// document.
        /// </summary>
        private System.Xml.XmlDocument CurrentpriceList;

        private bool OnLoadMenu;
        private bool WorkingHoursChecked;

        public CultureInfo DefaultCulture;
        public CultureInfo Culture;

        /// <summary>
        /// Maps a product UID, as a string, to every Product carrying that UID under the root
        /// category of the last selected category or product node; a list is used because the same
        /// UID can sit in several categories.
        /// </summary>
        Dictionary<string, List<Product>> PriceListProducts = new Dictionary<string, List<Product>>();

        /// <summary>
        /// Empty until InitializeGraphicsMenu sets it to the per-user folder; it stays empty if
        /// building the path throws.
        /// </summary>
        string FileFolder = "";

        /// <summary>
        /// True from construction until InitializeGraphicsMenu starts, and cleared first there, so
        /// it is false even when later set-up steps fail.
        /// </summary>
        private bool BeforeLoad = true;

        private Dictionary<string, XmlElement> ProductPrices = new Dictionary<string, XmlElement>();

        private bool OnShowPageData = false;
        private bool OnlistView1SelectionIndexChanged;
        private XmlElement CurrentPageElement;
        private XmlElement selectedProductElement;
        /// <summary>
        /// Re-entrancy flag for ShopAddress_LostFocus: true only while an address lookup is
        /// running.
        /// </summary>
        private bool onAddressChange = false;
        private XmlElement selectedCategoryElement;

        Form2 form = new Form2();
        string LastCategoryName = "";

        /// <summary>
        /// Panel that receives the ElementHost for the MainPage preview in HostPreviews;
        /// OrderBlockHost, OrderItemViewHost and OfferBallonViewHost play the same role for the
        /// other three previews.
        /// </summary>
        private System.Windows.Forms.Panel BookPageHost;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader FirstColumn;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer WebMenuConfig;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ProductFont;
        private System.Windows.Forms.Button ProductFontBtn;
        private System.Windows.Forms.Button PriceFontBtn;
        private System.Windows.Forms.Label PriceFont;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CommentsFontBtn;
        private System.Windows.Forms.Label CommentsFont;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button UpdateServersBtn;
        private System.Windows.Forms.ComboBox Pages;
        private System.Windows.Forms.Button BackgroundImageBtn;
        private System.Windows.Forms.TextBox IngredientsDescription;
        private System.Windows.Forms.Button AddPageBtn;
        private System.Windows.Forms.Button DeletePageBtn;
        private System.Windows.Forms.TextBox ProductDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button CategoryFontBtn;
        private System.Windows.Forms.Label CategoryFont;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox ShopName;
        private System.Windows.Forms.Label ShopNameText;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ShopAddress;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ShopCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox ShopRange;
        private System.Windows.Forms.Button ChooseIntro;
        private System.Windows.Forms.PictureBox IntroPicture;
        private System.Windows.Forms.Button OpenTime;
        private System.Windows.Forms.ListBox ListRestCategories;
        private System.Windows.Forms.Button MeridanConfingBtn;
        private System.Windows.Forms.GroupBox PageMargin;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox LeftColumnBottomMargin;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox LeftColumnRightMargin;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox LeftColumnTopMargin;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox LeftColumnLeftMargin;
        private System.Windows.Forms.ListView MenuCategories;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox RightColumnBottomMargin;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox RightColumnRightMargin;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox RightColumnTopMargin;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox RightColumnLeftMargin;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox ProductBottomMargin;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox ProductRightMargin;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox ProductTopMargin;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox ProductLeftMargin;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox CommentsBottomMargin;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox CommentsRightMargin;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox CommentsTopMargin;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox CommentsLeftMargin;
        private System.Windows.Forms.GroupBox PhotoMargin;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox PhotoBottomMargin;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox PhotoRightMargin;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox PhotoTopMargin;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox PhotoLeftMargin;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox PriceBottomMargin;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox PriceRightMargin;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox PriceTopMargin;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox PriceLeftMargin;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ComboBox StretchMode;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox FileName;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label MinOrder;
        private System.Windows.Forms.Label Version;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox CategoryBottomMargin;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox CategoryRightMargin;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox CategoryTopMargin;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox CategoryLeftMargin;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox ChangeOrderIn;
        private System.Windows.Forms.Button UpdateServerDetailBtn;
        private System.Windows.Forms.Button IntroClear;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel OrderBlockHost;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Button OrderBlockColorBtn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox OrderBlockStretchMode;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button OrderBlockBkgBtn;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.ComboBox MinusStretchMode;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button MinusImageBtn;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox PlusStretchMode;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button PlusImageBtn;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ComboBox DeleteStretchMode;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Button DeleteImageBtn;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox OrderBlockBottomMargin;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox OrderBlockRightMargin;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox OrderBlockTopMargin;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox OrderBlockLeftMargin;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel OrderItemViewHost;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button IngredientsLabeFontBtn;
        private System.Windows.Forms.Label IngredientsLabelFont;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Button CandidateIngrsLabeFontBtn;
        private System.Windows.Forms.Label CandidateIngrsLabeFont;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Button ExitBackgroundBtn;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Button SendOrderBackgroundBtn;
        private System.Windows.Forms.Button SendOrderFontBtn;
        private System.Windows.Forms.Label SendOrderFont;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Button IngredientsFontBtn;
        private System.Windows.Forms.Label IngredientsFont;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Button ItemPriceFontBtn;
        private System.Windows.Forms.Label ItemPriceFont;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Button ItemIngrViewBkgColorBtn;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Button FormBackgrounImageBtn;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.ComboBox ScrollDownStretchMode;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Button ScrollDownButtonBtn;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.ComboBox ScrollUpStretchMode;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Button ScrollUpButtonBtn;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TextBox DeliveryIn;
        private System.Windows.Forms.Button CIngredientsLabeFontBtn;
        private System.Windows.Forms.Button CExitBackgroundBtn;
        private System.Windows.Forms.Button CSendOrderBackgroundBtn;
        private System.Windows.Forms.Button CFormBackgrounImageBtn;
        private System.Windows.Forms.Button CItemIngrViewBkgColorBtn;
        private System.Windows.Forms.Button CIngredientsFontBtn;
        private System.Windows.Forms.Button CItemPriceFontBtn;
        private System.Windows.Forms.Button CSendOrderFontBtn;
        private System.Windows.Forms.Button CCandidateIngrsLabeFontBtn;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Button ChangeFolder;
        private System.Windows.Forms.Button CSingleSelectionLabelBtn;
        private System.Windows.Forms.Button SingleSelectionLabelBtn;
        private System.Windows.Forms.Label SingleSelectionLabelFont;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel OfferBallonViewHost;
        private System.Windows.Forms.Button COfferTitleBtn;
        private System.Windows.Forms.Button OfferTitleBtn;
        private System.Windows.Forms.TextBox OfferTitle;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Button COfferBackgrounImageBtn;
        private System.Windows.Forms.Button COfferViewBkgColorBtn;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button OfferViewBkgColorBtn;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Button OfferBackgrounImageBtn;
        private System.Windows.Forms.Button COfferBtn;
        private System.Windows.Forms.Button OfferBtn;
        private System.Windows.Forms.Label Offer;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label OfferTitleLB;
        private System.Windows.Forms.Button PolygonPointsBtn;
        private System.Windows.Forms.Button GetMenuBtn;
        private System.Windows.Forms.TextBox DownLoadShop;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.TextBox Angle;
        private System.Windows.Forms.TextBox CenterX;
        private System.Windows.Forms.TextBox CenterΥ;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox PriceLabelBottomMargin;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.TextBox PriceLabelRightMargin;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox PriceLabelTopMargin;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox PriceLabelLeftMargin;
        private System.Windows.Forms.Button PriceLabelFontBtn;
        private System.Windows.Forms.Label PriceLabelFont;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.TextBox MobilePhone;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.NumericUpDown OrderBlockProductFontSize;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.NumericUpDown OrderItemFontSize;
        private System.Windows.Forms.Button ExtractPicturesBtn;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.CheckBox DiscountVizibleOnMenu;
        /// <summary>
        /// Designer container for components created by InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

		public WebMenuConfigForm()
		{
			// Creates every designer control, so it has to run before anything below touches
			// ShopAddress, which is null until then.
			InitializeComponent();

            // Wired in code rather than by the designer; the handler geocodes the typed address
            // each time the box loses focus.
            ShopAddress.LostFocus += ShopAddress_LostFocus;
            object fonts = WidowsFonts.FontFamilyFiles;
		}

        private void ShopAddress_LostFocus(object sender, EventArgs e)
        {
            // A focus loss that arrives while a lookup is still in progress returns at once
            // instead of starting a second nested lookup.
            if (onAddressChange) {
                return;
            }
            try
            {
                this.onAddressChange = true;
                try
                {
                    // Only the first result is used: with zero results the typed text is left as
                    // it was, and with several the first entry's Address replaces the text.
                    var coor = GetCoordinates(this.ShopAddress.Text);
                    if (coor.Count > 0)
                        this.ShopAddress.Text = coor[0].Address;
                }
                catch (Exception exc)
                {
                }
            }
            finally
            {
                // Cleared in finally so the flag is reset even when the lookup throws, letting the
                // next focus loss run a fresh lookup.
                this.onAddressChange = false;
            }
        }

		/// <summary>
		/// AfterSelect handler of the ProductsTree. The three type checks are independent, and each
		/// branch reads the XML element behind the node to find which document it belongs to.
		/// </summary>
		private void OnPriceListNodeChaned(object sender, TreeViewEventArgs e)
		{
			if (e.Node is ProductsUI.CategoryTreeNode)
			{
                // Example: a category node from a second price-list file has an OwnerDocument that
                // is not CurrentpriceList, so that file's document is passed to
                // LoadPriceListWebMenu before the UID map is rebuilt.
                if (((ProductsUI.CategoryTreeNode)e.Node).Category.CategoryElement.OwnerDocument != CurrentpriceList)
                {
                    LoadPriceListWebMenu(((ProductsUI.CategoryTreeNode)e.Node).Category.CategoryElement.OwnerDocument);
                }
				// The map is built from the root of the selected category, not the category
				// itself, so products in sibling and parent categories of the same tree are
				// included too.
				LoadPriceListProductsMaps(GetRootCategory(((ProductsUI.CategoryTreeNode)e.Node).Category));
			}

			if (e.Node is ProductsUI.ProductTreeNode)
			{
				// For products the order is reversed: the UID map is rebuilt from the product's
				// category root first and the web menu is loaded afterwards.
				LoadPriceListProductsMaps(GetRootCategory(((ProductsUI.ProductTreeNode)e.Node).Product.Category));
				if (((ProductsUI.ProductTreeNode)e.Node).Product.ProductElement.OwnerDocument != CurrentpriceList)
                    LoadPriceListWebMenu(((ProductsUI.ProductTreeNode)e.Node).Product.ProductElement.OwnerDocument);
			}

			// Ingredient nodes only check the owner document; PriceListProducts keeps whatever the
			// previous category or product selection built.
			if (e.Node is ProductsUI.IngredientTreeNode)
			{
                if (((ProductsUI.IngredientTreeNode)e.Node).Ingredient.IngredientElement.OwnerDocument != CurrentpriceList)
                {
                    LoadPriceListWebMenu(((ProductsUI.IngredientTreeNode)e.Node).Ingredient.IngredientElement.OwnerDocument);
                }
			}
		}

		/// <summary>
		/// Clears first so UIDs from an earlier selection, possibly from a different tree, do not
		/// survive, then walks the whole category tree below the given category.
		/// </summary>
		private void LoadPriceListProductsMaps(Category category)
		{
			PriceListProducts.Clear();
			LoadCategoryProductsMaps(category);
		}

		/// <summary>
		/// Depth-first walk: the category's own products are added before its subcategories are
		/// visited, so each UID's list follows that order. Example: UID 5 in category A and again
		/// in A's subcategory B gives PriceListProducts["5"] = [product in A, product in B].
		/// </summary>
		private void LoadCategoryProductsMaps(Category category)
		{
			foreach (Product product in category.Products)
			{
				// The list for a UID is created on its first occurrence only; later occurrences
				// append to it, so duplicates are kept rather than overwritten.
				if (!PriceListProducts.ContainsKey(product.UID.ToString()))
				{
					PriceListProducts[product.UID.ToString()] = new List<Product>();
				}
                PriceListProducts[product.UID.ToString()].Add(product);
			}
			foreach (Category subCategory in category.SubCategories)
			{
				LoadCategoryProductsMaps(subCategory);
			}
		}

		/// <summary>
		/// Follows ParentCategory links upward until one is null; a category with no parent is
		/// returned as its own root, and the recursion depth equals how deeply the starting
		/// category is nested.
		/// </summary>
		private Category GetRootCategory(Category category)
		{
			if (category.ParentCategory != null)
			{
				return GetRootCategory(category.ParentCategory);
			}
			return category;
		}

        #region  InitializeGraphicsMenu
        protected override void OnLoad(EventArgs e)
		{
			// Base OnLoad runs first, so handlers attached to the Load event run before the set-up
			// below.
			base.OnLoad(e);

			InitializeGraphicsMenu();
        }

        private void InitializeGraphicsMenu()
        {
            // Cleared before the try block, so it ends up false even if the rest of the set-up
            // throws.
            BeforeLoad = false;

            // Hidden for the whole session; nothing shown here makes it visible again.
            MeridanConfingBtn.Visible = false;

            try
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

                // The previews need WPF; where it is missing they are left out and the set-up goes on.
                try
                {
                    HostPreviews();
                }
                catch (Exception)
                {
                }

                // MinimumSize is zeroed so the control can shrink with the split panel, and Dock
                // Fill makes it follow the panel's size.
                ProductsUI pricelist = new ProductsUI()
                { MinimumSize = new System.Drawing.Size(0, 0), Dock = DockStyle.Fill };
                pricelist.UsedAsControl();

                WebMenuConfig.Panel1.Controls.Add(pricelist);
                // Sized to the panel's client area at once instead of waiting for the next layout
                // pass to apply the Dock setting.
                pricelist.Size = WebMenuConfig.Panel1.ClientSize;
                pricelist.Visible = true;

                // The client is built from the endpoint configuration name and ServerURL, and
                // below it is used only for GetRestCategories.
                ZoomMarketService.ZoomMarketService zoomMarketService = 
                    new ZoomMarketService.ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);

                #region FileFolder
                try
                {
                    // Per-user working folder under Documents: the menus' folder, where the layouts
                    // are saved next to their price lists. CreateDirectory runs only when the
                    // folder is missing. Failures are shown to the user and set-up continues with
                    // FileFolder possibly unset.
                    FileFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\ZaldavexSoftware\Configurator";

                    if (!System.IO.Directory.Exists(FileFolder))
                    {
                        System.IO.Directory.CreateDirectory(FileFolder);
                    }
                }
                catch (Exception exc) { System.Windows.Forms.MessageBox.Show(exc.Message + " " + exc.StackTrace); }
                #endregion

                // The list is cleared only after GetRestCategories returns, so if the call throws,
                // the items ListRestCategories already held stay in place; otherwise the returned
                // entries are added in array order.
                try
                {
                    var WebMenuFiles = zoomMarketService.GetRestCategories();
                    ListRestCategories.Items.Clear();
                    for (var i = 0; i < WebMenuFiles.Length; i++)
                        ListRestCategories.Items.Add(WebMenuFiles[i]);
                }
                catch (Exception exc) { exc.Message.ToString(); }

                (WebMenuConfig.Panel1.Controls[0].Controls["ProductsTree"] as TreeView).AfterSelect += OnPriceListNodeChaned;
                (WebMenuConfig.Panel1.Controls[0] as ProductsUI).PriceListLoaded += WebMenuConfigForm_PriceListLoaded;

                // Reached only once both handlers above are attached: AfterSelect on the TreeView
                // named ProductsTree inside Panel1's first control, and PriceListLoaded on that
                // control as ProductsUI.
                return;
            }
            catch (Exception exc)
            {
                // Catches whatever the inner blocks do not: building the price-list control or the
                // service client, or wiring the handlers when Panel1's first control holds no
                // TreeView named ProductsTree, which makes the cast null. The rest of the set-up
                // is skipped after this point.
                System.Windows.Forms.MessageBox.Show(exc.Message + "  " + exc.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// Each WPF preview is placed inside its own ElementHost, docked to fill a WinForms panel.
        /// </summary>
        private void HostPreviews()
        {
             // The four previews are created before any host is added; if one constructor throws,
             // the fields set so far keep their objects and InitializeGraphicsMenu catches the
             // exception.
             menuView = new DorviZa.MainPage();
            orderBlock = new DorviZa.OrderBlock();
            IngredientChooser = new DorviZa.PopUpCtrl();

            OfferBaloon = new DorviZa.BaloonTooltip();


            // Size is copied from the target panel so the host starts at the panel's size, and
            // Dock Fill then keeps it matched on resize. The one variable is reused for all four
            // hosts, and each host stays owned by the Controls collection it was added to.
            System.Windows.Forms.Integration.ElementHost ZoomMarketHost = new System.Windows.Forms.Integration.ElementHost()
            { Dock = DockStyle.Fill, Size = this.BookPageHost.Size, Child = menuView };
            BookPageHost.Controls.Add(ZoomMarketHost); 
            ZoomMarketHost = new System.Windows.Forms.Integration.ElementHost()
            { Dock = DockStyle.Fill, Size = this.OrderBlockHost.Size, Child = orderBlock };
            OrderBlockHost.Controls.Add(ZoomMarketHost);
            ZoomMarketHost = new System.Windows.Forms.Integration.ElementHost()
            { Dock = DockStyle.Fill, Size = this.OrderItemViewHost.Size, Child = IngredientChooser };
            OrderItemViewHost.Controls.Add(ZoomMarketHost);

            ZoomMarketHost = new System.Windows.Forms.Integration.ElementHost()
            { Dock = DockStyle.Fill, Size = this.OfferBallonViewHost.Size, Child = OfferBaloon };
            OfferBallonViewHost.Controls.Add(ZoomMarketHost);
        }

        #region Properties
        /// <summary>
        /// Whenever a web menu is loaded or cleared, the setter enables or disables OpenTime to
        /// match, so the button is usable only while a menu document is present.
        /// </summary>
        private System.Xml.XmlDocument CurrentWebMenu
        {
            get { return _CurrentWebMenu; }
            set { 
                _CurrentWebMenu = value; 
                if (_CurrentWebMenu != null)
                    OpenTime.Enabled = true;
                else
                    OpenTime.Enabled = false;
            }
        }

        /// <summary>
        /// Plain pass-through to the backing field with no side effects, unlike CurrentWebMenu.
        /// </summary>
        private System.Xml.XmlDocument CurrentFoodServerData
        {
            get { return _CurrentFoodServerData; }
            set { _CurrentFoodServerData = value; }
        }
        #endregion

        /// <summary>
        /// Raised by ProductsUI after a price list loads. A web menu is loaded from the new
        /// document only when none is current, so an already open menu is not replaced by a later
        /// load; selecting a node from another document in the tree can still switch it.
        /// </summary>
        private void WebMenuConfigForm_PriceListLoaded(System.Xml.XmlDocument priceListDoc)
        {
            if (CurrentWebMenu == null)
                LoadPriceListWebMenu(priceListDoc);
        }

    }
}
