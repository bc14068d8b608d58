using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using MeridianConfigurator.WebMeridianMenusService;

namespace MeridianConfigurator
{
    /// <summary>
    /// The window's state: what is selected and loaded, the flags that keep its handlers from
    /// running into each other, and the members that the menu, spelling and sync classes share.
    /// </summary>
    public partial class ProductsUI
    {
        #region Shared with the other classes
        /// <summary>
        /// Per menu document, the categories, products and ingredients read from it by OID, so
        /// that no OID is given twice within one document.
        /// </summary>
        public static Hashtable priceListObjects = new Hashtable();
        private static XmlDocument _ProductsDoc;
        private static int _ProductNextOID;

        /// <summary>
        /// The folder of the menus kept as files (set when the window loads).
        /// </summary>
        public static string PriceListsPath;

        /// <summary>
        /// The login the menu server's upload and delete calls carry; empty when no one has
        /// logged in.
        /// </summary>
        public static Guid CredentialID;

        /// <summary>
        /// Set while a shared menu's edit copy is being added and sent, so that the price list's
        /// own sync does not send it again meanwhile.
        /// </summary>
        public static bool SusspenSync;

        /// <summary>
        /// The word processor whose suggestions the spell check shows; started by the first spell
        /// check.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Application WordApp;

        /// <summary>
        /// Set by the spell check dialog's Stop button: the spell check ends after the current
        /// text.
        /// </summary>
        public static bool exit_from_loop;

        /// <summary>
        /// The shop (ZoomMarket) service, from the program's settings.
        /// </summary>
        private static string ServerURL = System.Configuration.ConfigurationManager.AppSettings["ZoomMarketServiceURL"];
        #endregion

        #region Menus, graphic menus, halls and devices
        private PriceListEx _PriceList;
        private List<GraphicMenuEx> GraphicMenus;
        private List<RestaurantRoomEx> RestaurantRooms = new List<RestaurantRoomEx>();
        private MeridianDeviceData[] Devices;
        private IMeridianMenus _MeridianMenus;
        private SynchroForm _SynchroForm;

        /// <summary>
        /// The production places that ProductionPlaceEx looks products up in.
        /// </summary>
        private List<ProductionPlaceEx> DefaultProductionPlaces
        {
            get { return ProductionPlaceEx.DefaultProductionPlaces; }
            set { ProductionPlaceEx.DefaultProductionPlaces = value; }
        }

        private CompanyTreeNode TextMenusTreeNode;
        private GraphicMenusTreeNode TheGraphicMenusTreeNode;
        private ProductionPlaces ProductionPlacesNode;
        private Waiters WaitersNode;
        private RestaurantRoomDesigner.RestaurantRoomDesignerControl RoomDesignerControl;
        /// <summary>
        /// A tab page that ProductsUI_Load takes out of the tabs when present; no part creates it.
        /// </summary>
        private TabPage AsfameInfo;
        #endregion

        #region The selected node and the panels
        private TreeNode _PrevSelTreeNode;
        private XmlElement _DiscountElement;
        private string ProductxmlPath;
        private ORDERSERVERLib.VatCategory SelvatCategory;
        private int CurrentLangSelectionIndex;
        /// <summary>
        /// Set while the panels are filled from the selected node, so that Save writes nothing
        /// back.
        /// </summary>
        private bool SaveSuspend;
        private bool SuspendAttributGroupSelectedIndexChange;
        /// <summary>
        /// Set when an edit has changed a menu document.
        /// </summary>
        private bool YouMastSave;
        private int IngredientsSortColumn = -1;
        private bool IngredientsSortAscending;
        #endregion

        #region Copy and paste
        private Product CopyProduct;
        private Category CopyCategory;
        private Ingredient CopyIngredient;
        private IngredientCategory CopyIngredientCategory;
        private GraphicMenuEx CopyGraphicMenu;
        #endregion

        #region The web menu being edited
        private XmlDocument _CurrentWebMenu;
        private XmlDocument _CurrentFoodServerData;
        private XmlDocument CurrentpriceList;
        private GraphicMenuEx CurrentGraphicMenuEx;
        private XmlElement CurrentPageElement;
        private XmlElement selectedProductElement;
        private XmlElement selectedCategoryElement;
        private bool OnlistView1SelectionIndexChanged;
        private bool OnLoadMenu;
        private bool OnShowPageData;
        private bool SuspendProductDescriptionChange;
        private bool columnsSpliterInited;
        private bool WorkingHoursChecked;

        // The sizes the font choosers open with; a menu without a size reads as 9 (scaled by
        // 1.7, as LoadGraphicMenu scales them).
        private float ProductFontSize = 9f * 1.7f;
        private float PriceFontSize = 9f * 1.7f;
        private float PriceLabalFontSize = 9f * 1.7f;
        private float CategoryFontSize = 9f * 1.7f;
        private float CommentsFontSize = 9f * 1.7f;
        private float IngredientsFontSize = 9f * 1.7f;
        #endregion

        #region WPF previews
        // Mono has no WPF: the previews are kept in object fields, so that the window loads and
        // only the methods that show them fail.
        private object _menuView;
        private object _orderBlock;
        private object _IngredientChooser;
        private object _OfferBaloon;

        private DorviZa.MainPage menuView
        {
            get { return (DorviZa.MainPage)_menuView; }
            set { _menuView = value; }
        }

        private DorviZa.OrderBlock orderBlock
        {
            get { return (DorviZa.OrderBlock)_orderBlock; }
            set { _orderBlock = value; }
        }

        private DorviZa.PopUpCtrl IngredientChooser
        {
            get { return (DorviZa.PopUpCtrl)_IngredientChooser; }
            set { _IngredientChooser = value; }
        }

        private DorviZa.BaloonTooltip OfferBaloon
        {
            get { return (DorviZa.BaloonTooltip)_OfferBaloon; }
            set { _OfferBaloon = value; }
        }
        #endregion
    }
}
