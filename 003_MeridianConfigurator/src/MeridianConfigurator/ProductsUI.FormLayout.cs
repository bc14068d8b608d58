/*
 * Creates the configurator form's controls, sets their layout and event handlers, and hands the
 * remaining setup to three follow-on methods.
 */
using MWControlSuite;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using UIACTIVEXLib;
using WinFormUserIterface;

namespace MeridianConfigurator
{
	public partial class ProductsUI : System.Windows.Forms.Form, IDialog, IGuestView, IMenuCommadImage
    {
        /// <summary>
        /// All controls are created before any is configured, because later setup adds controls to
        /// containers declared further down.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductsUI));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.IngrSelection = new System.Windows.Forms.CheckBox();
            this.SaveData = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.IPAddress = new System.Windows.Forms.TextBox();
            this.LIPAddress = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.Version = new System.Windows.Forms.Label();
            this.FileName = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.HideInternet = new System.Windows.Forms.CheckBox();
            this.CopyFile = new System.Windows.Forms.Button();
            this.NoteText = new System.Windows.Forms.Label();
            this.ProductNote = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.OpenFolder = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.Locale = new System.Windows.Forms.ComboBox();
            this.ChangeFolder = new System.Windows.Forms.Button();
            this.GroupBox = new System.Windows.Forms.TextBox();
            this.GroupText = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ProductsTree = new MWControlSuite.MWTreeView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.ProductPage = new System.Windows.Forms.TabPage();
            this.ProductsListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.GraphicMenuPage = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.PageMargin = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.LeftColumnBottomMargin = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.LeftColumnLeftMargin = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.LeftColumnTopMargin = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.LeftColumnRightMargin = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.RightColumnBottomMargin = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.RightColumnRightMargin = new System.Windows.Forms.TextBox();
            this.RightColumnLeftMargin = new System.Windows.Forms.TextBox();
            this.RightColumnTopMargin = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.CategoryBottomMargin = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.CategoryLeftMargin = new System.Windows.Forms.TextBox();
            this.CategoryRightMargin = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.CategoryTopMargin = new System.Windows.Forms.TextBox();
            this.CategoryFont = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.CategoryFontBtn = new System.Windows.Forms.Button();
            this.tabPage14 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.ProductBottomMargin = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ProductRightMargin = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.ProductLeftMargin = new System.Windows.Forms.TextBox();
            this.ProductTopMargin = new System.Windows.Forms.TextBox();
            this.ProductFont = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.ProductFontBtn = new System.Windows.Forms.Button();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.CommentsBottomMargin = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.CommentsLeftMargin = new System.Windows.Forms.TextBox();
            this.CommentsRightMargin = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.CommentsTopMargin = new System.Windows.Forms.TextBox();
            this.CommentsFont = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.CommentsFontBtn = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.PriceBottomMargin = new System.Windows.Forms.TextBox();
            this.PriceLeftMargin = new System.Windows.Forms.TextBox();
            this.PriceRightMargin = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.PriceTopMargin = new System.Windows.Forms.TextBox();
            this.PriceFont = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.PriceFontBtn = new System.Windows.Forms.Button();
            this.tabPage15 = new System.Windows.Forms.TabPage();
            this.PriceLabelFontBtn = new System.Windows.Forms.Button();
            this.PriceLabelFont = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.RotationDegree = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.PriceLabelBottomMargin = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.PriceLabelLeftMargin = new System.Windows.Forms.TextBox();
            this.label79 = new System.Windows.Forms.Label();
            this.PriceLabelRightMargin = new System.Windows.Forms.TextBox();
            this.label76 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.PriceLabelTopMargin = new System.Windows.Forms.TextBox();
            this.CenterΥ = new System.Windows.Forms.TextBox();
            this.CenterX = new System.Windows.Forms.TextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.PhotoMargin = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.PhotoBottomMargin = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.PhotoLeftMargin = new System.Windows.Forms.TextBox();
            this.PhotoTopMargin = new System.Windows.Forms.TextBox();
            this.PhotoRightMargin = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.ProductDescription = new System.Windows.Forms.TextBox();
            this.IngredientsDescription = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.PageBkColorBtn = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.StretchMode = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.DeletePageBtn = new System.Windows.Forms.Button();
            this.AddPageBtn = new System.Windows.Forms.Button();
            this.BackgroundImageBtn = new System.Windows.Forms.Button();
            this.Pages = new System.Windows.Forms.ComboBox();
            this.WebPageSpliter = new System.Windows.Forms.SplitContainer();
            this.ColumnsListsSliter = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.FirstColumn = new System.Windows.Forms.ColumnHeader();
            this.listView2 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.BookPageHost = new System.Windows.Forms.Panel();
            this.IngredientsPage = new System.Windows.Forms.TabPage();
            this.IngredientsListView = new System.Windows.Forms.ListView();
            this.Discription = new System.Windows.Forms.ColumnHeader();
            this.Price = new System.Windows.Forms.ColumnHeader();
            this.Recipe = new System.Windows.Forms.ColumnHeader();
            this.Group = new System.Windows.Forms.ColumnHeader();
            this.OfferPage = new System.Windows.Forms.TabPage();
            this.OffersList = new MeridianConfigurator.OffersForm();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.selectedOffer = new MeridianConfigurator.OfferForm();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.multipleDiscount = new MeridianConfigurator.MultipleDiscountForm();
            this.OrderBlockPage = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label82 = new System.Windows.Forms.Label();
            this.OrderBlockProductFontSize = new System.Windows.Forms.NumericUpDown();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label64 = new System.Windows.Forms.Label();
            this.ScrollDownStretchMode = new System.Windows.Forms.ComboBox();
            this.label65 = new System.Windows.Forms.Label();
            this.ScrollDownButtonBtn = new System.Windows.Forms.Button();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this.ScrollUpStretchMode = new System.Windows.Forms.ComboBox();
            this.label67 = new System.Windows.Forms.Label();
            this.ScrollUpButtonBtn = new System.Windows.Forms.Button();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.OrderBlockBottomMargin = new System.Windows.Forms.TextBox();
            this.label97 = new System.Windows.Forms.Label();
            this.OrderBlockRightMargin = new System.Windows.Forms.TextBox();
            this.label98 = new System.Windows.Forms.Label();
            this.OrderBlockTopMargin = new System.Windows.Forms.TextBox();
            this.OrderBlockLeftMargin = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label49 = new System.Windows.Forms.Label();
            this.DeleteStretchMode = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.DeleteImageBtn = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.MinusStretchMode = new System.Windows.Forms.ComboBox();
            this.label56 = new System.Windows.Forms.Label();
            this.MinusImageBtn = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label57 = new System.Windows.Forms.Label();
            this.PlusStretchMode = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.PlusImageBtn = new System.Windows.Forms.Button();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.OrderBlockColorBtn = new System.Windows.Forms.Button();
            this.label59 = new System.Windows.Forms.Label();
            this.OrderBlockStretchMode = new System.Windows.Forms.ComboBox();
            this.label60 = new System.Windows.Forms.Label();
            this.OrderBlockBkgBtn = new System.Windows.Forms.Button();
            this.OrderBlockHost = new System.Windows.Forms.Panel();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label83 = new System.Windows.Forms.Label();
            this.OrderItemFontSize = new System.Windows.Forms.NumericUpDown();
            this.CSingleSelectionLabelBtn = new System.Windows.Forms.Button();
            this.SingleSelectionLabelBtn = new System.Windows.Forms.Button();
            this.SingleSelectionLabelFont = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.CExitBackgroundBtn = new System.Windows.Forms.Button();
            this.CSendOrderBackgroundBtn = new System.Windows.Forms.Button();
            this.CFormBackgrounImageBtn = new System.Windows.Forms.Button();
            this.CItemIngrViewBkgColorBtn = new System.Windows.Forms.Button();
            this.CIngredientsFontBtn = new System.Windows.Forms.Button();
            this.CItemPriceFontBtn = new System.Windows.Forms.Button();
            this.CSendOrderFontBtn = new System.Windows.Forms.Button();
            this.CCandidateIngrsLabeFontBtn = new System.Windows.Forms.Button();
            this.CIngredientsLabeFontBtn = new System.Windows.Forms.Button();
            this.label63 = new System.Windows.Forms.Label();
            this.ItemIngrViewBkgColorBtn = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.FormBackgrounImageBtn = new System.Windows.Forms.Button();
            this.IngredientsFontBtn = new System.Windows.Forms.Button();
            this.IngredientsFont = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.ItemPriceFontBtn = new System.Windows.Forms.Button();
            this.ItemPriceFont = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.ExitBackgroundBtn = new System.Windows.Forms.Button();
            this.label70 = new System.Windows.Forms.Label();
            this.SendOrderBackgroundBtn = new System.Windows.Forms.Button();
            this.SendOrderFontBtn = new System.Windows.Forms.Button();
            this.SendOrderFont = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.IngredientsLabeFontBtn = new System.Windows.Forms.Button();
            this.IngredientsLabelFont = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.CandidateIngrsLabeFontBtn = new System.Windows.Forms.Button();
            this.CandidateIngrsLabeFont = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.OrderItemViewHost = new System.Windows.Forms.Panel();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.OfferTitleLB = new System.Windows.Forms.Label();
            this.COfferBtn = new System.Windows.Forms.Button();
            this.OfferBtn = new System.Windows.Forms.Button();
            this.Offer = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.COfferBackgrounImageBtn = new System.Windows.Forms.Button();
            this.COfferViewBkgColorBtn = new System.Windows.Forms.Button();
            this.label75 = new System.Windows.Forms.Label();
            this.OfferViewBkgColorBtn = new System.Windows.Forms.Button();
            this.label80 = new System.Windows.Forms.Label();
            this.OfferBackgrounImageBtn = new System.Windows.Forms.Button();
            this.COfferTitleBtn = new System.Windows.Forms.Button();
            this.OfferTitleBtn = new System.Windows.Forms.Button();
            this.OfferTitle = new System.Windows.Forms.TextBox();
            this.label84 = new System.Windows.Forms.Label();
            this.OfferBallonViewHost = new System.Windows.Forms.Panel();
            this.LorvizoInfo = new System.Windows.Forms.TabPage();
            this.DiscountVizibleOnMenu = new System.Windows.Forms.CheckBox();
            this.ExtractPicturesBtn = new System.Windows.Forms.Button();
            this.MobilePhone = new System.Windows.Forms.TextBox();
            this.label85 = new System.Windows.Forms.Label();
            this.PolygonPointsBtn = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.label86 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label88 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.ShopRange = new System.Windows.Forms.TextBox();
            this.ShopCode = new System.Windows.Forms.TextBox();
            this.ShopAddress = new System.Windows.Forms.TextBox();
            this.ShopName = new System.Windows.Forms.TextBox();
            this.label89 = new System.Windows.Forms.Label();
            this.DeliveryIn = new System.Windows.Forms.TextBox();
            this.IntroClear = new System.Windows.Forms.Button();
            this.label90 = new System.Windows.Forms.Label();
            this.ChangeOrderIn = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.MinOrder = new System.Windows.Forms.Label();
            this.MinOrderPrice = new System.Windows.Forms.TextBox();
            this.label91 = new System.Windows.Forms.Label();
            this.MenuCategories = new System.Windows.Forms.ListView();
            this.MeridanConfingBtn = new System.Windows.Forms.Button();
            this.ListRestCategories = new System.Windows.Forms.ListBox();
            this.OpenTime = new System.Windows.Forms.Button();
            this.IntroPicture = new System.Windows.Forms.PictureBox();
            this.ChooseIntro = new System.Windows.Forms.Button();
            this.label92 = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.ShopNameText = new System.Windows.Forms.Label();
            this.RoomDesignerPage = new System.Windows.Forms.TabPage();
            this.button3 = new System.Windows.Forms.Button();
            this.DiscountData = new System.Windows.Forms.GroupBox();
            this.DiscountName = new System.Windows.Forms.TextBox();
            this.OverPriceDiscount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.DayOfWeek = new System.Windows.Forms.ComboBox();
            this.PriceListDiscount = new System.Windows.Forms.TextBox();
            this.OverPrice = new System.Windows.Forms.TextBox();
            this.EndTime = new System.Windows.Forms.DateTimePicker();
            this.StartTime = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.None = new System.Windows.Forms.RadioButton();
            this.Daily = new System.Windows.Forms.RadioButton();
            this.Weekly = new System.Windows.Forms.RadioButton();
            this.AttributePanel = new System.Windows.Forms.TableLayoutPanel();
            this.AttributeName = new System.Windows.Forms.TextBox();
            this.AttributeLB = new System.Windows.Forms.Label();
            this.IngrOfferPrice = new System.Windows.Forms.TextBox();
            this.CategoryDiscount = new System.Windows.Forms.TextBox();
            this.CategoryDiscountLabel = new System.Windows.Forms.Label();
            this.FolderToSaveFiles = new System.Windows.Forms.LinkLabel();
            this.GroupAddtributeSelector = new System.Windows.Forms.ComboBox();
            this.ProductName = new System.Windows.Forms.TextBox();
            this.CategoryLB = new System.Windows.Forms.Label();
            this.PrintOrder = new System.Windows.Forms.TextBox();
            this.PrintOrderLB = new System.Windows.Forms.Label();
            this.PrinterLB = new System.Windows.Forms.Label();
            this.IngredientName = new System.Windows.Forms.TextBox();
            this.IngredientLB = new System.Windows.Forms.Label();
            this.IngrPrice = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CompanyLB = new System.Windows.Forms.Label();
            this.CompanyName = new System.Windows.Forms.TextBox();
            this.CompanyPanel = new System.Windows.Forms.TableLayoutPanel();
            this.CategoryPanel = new System.Windows.Forms.TableLayoutPanel();
            this.PrinterName = new System.Windows.Forms.TextBox();
            this.CategoryName = new System.Windows.Forms.TextBox();
            this.IngredientPanel = new System.Windows.Forms.TableLayoutPanel();
            this.IngrHideInternet = new System.Windows.Forms.CheckBox();
            this.ProductPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ProductPrice = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.OfferIngrCount = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.Vat = new System.Windows.Forms.TextBox();
            this.SelectVATBtn = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.BlockDiscount = new System.Windows.Forms.CheckBox();
            this.TranslationLanguage = new System.Windows.Forms.ComboBox();
            this.productContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MenuLabel = new System.Windows.Forms.Label();
            this.MenuName = new System.Windows.Forms.TextBox();
            this.WebMenuTimer = new System.Windows.Forms.Timer(this.components);
            this.SignInBtn = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.DefaultLanguage = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.SendMenuBtn = new System.Windows.Forms.Button();
            this.TransnslateBtn = new System.Windows.Forms.Button();
            this.LanguageSel = new System.Windows.Forms.ComboBox();
            this.label52 = new System.Windows.Forms.Label();
            this.SerialLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.ProductPage.SuspendLayout();
            this.GraphicMenuPage.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.PageMargin.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tabPage14.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPage15.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RotationDegree)).BeginInit();
            this.tableLayoutPanel9.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.PhotoMargin.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebPageSpliter)).BeginInit();
            this.WebPageSpliter.Panel1.SuspendLayout();
            this.WebPageSpliter.Panel2.SuspendLayout();
            this.WebPageSpliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnsListsSliter)).BeginInit();
            this.ColumnsListsSliter.Panel1.SuspendLayout();
            this.ColumnsListsSliter.Panel2.SuspendLayout();
            this.ColumnsListsSliter.SuspendLayout();
            this.IngredientsPage.SuspendLayout();
            this.OfferPage.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.OrderBlockPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderBlockProductFontSize)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderItemFontSize)).BeginInit();
            this.tabPage11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.LorvizoInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntroPicture)).BeginInit();
            this.DiscountData.SuspendLayout();
            this.AttributePanel.SuspendLayout();
            this.CompanyPanel.SuspendLayout();
            this.CategoryPanel.SuspendLayout();
            this.IngredientPanel.SuspendLayout();
            this.ProductPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.productContextMenu.SuspendLayout();
            this.MenuPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Company.ico");
            this.imageList1.Images.SetKeyName(1, "Menus.ico");
            this.imageList1.Images.SetKeyName(2, "Categories.ico");
            this.imageList1.Images.SetKeyName(3, "Products.ico");
            this.imageList1.Images.SetKeyName(4, "Ingredients.ico");
            this.imageList1.Images.SetKeyName(5, "Note.ico");
            this.imageList1.Images.SetKeyName(6, "Graphics-menu.ico");
            this.imageList1.Images.SetKeyName(7, "Order-block.ico");
            this.imageList1.Images.SetKeyName(8, "Stations.ico");
            this.imageList1.Images.SetKeyName(9, "Rooms.ico");
            this.imageList1.Images.SetKeyName(10, "Bank-POS.ico");
            this.imageList1.Images.SetKeyName(11, "Media-Devices.ico");
            this.imageList1.Images.SetKeyName(12, "Menu.ico");
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.Location = new System.Drawing.Point(25, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "Product";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IngrSelection
            // 
            this.IngrSelection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.IngrSelection.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IngrSelection.Location = new System.Drawing.Point(515, 3);
            this.IngrSelection.Name = "IngrSelection";
            this.IngrSelection.Size = new System.Drawing.Size(94, 21);
            this.IngrSelection.TabIndex = 2;
            this.IngrSelection.Text = "Recipe";
            this.IngrSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.IngrSelection.Visible = false;
            this.IngrSelection.Click += new System.EventHandler(this.IngrSelection_Click);
            this.IngrSelection.Leave += new System.EventHandler(this.IngrSelection_Leave);
            // 
            // SaveData
            // 
            this.SaveData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveData.Image = ((System.Drawing.Image)(resources.GetObject("SaveData.Image")));
            this.SaveData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveData.Location = new System.Drawing.Point(1444, 53);
            this.SaveData.Name = "SaveData";
            this.SaveData.Size = new System.Drawing.Size(72, 23);
            this.SaveData.TabIndex = 1;
            this.SaveData.Text = "Save";
            this.SaveData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SaveData.Visible = false;
            this.SaveData.Click += new System.EventHandler(this.SaveData_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(1444, 53);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(72, 23);
            this.button1.TabIndex = 15;
            this.button1.TabStop = false;
            this.button1.Text = "Send pricelist";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // IPAddress
            // 
            this.IPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IPAddress.Location = new System.Drawing.Point(1304, 708);
            this.IPAddress.Name = "IPAddress";
            this.IPAddress.ReadOnly = true;
            this.IPAddress.Size = new System.Drawing.Size(120, 20);
            this.IPAddress.TabIndex = 20;
            this.IPAddress.TabStop = false;

            // 
            // LIPAddress
            // 
            this.LIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LIPAddress.AutoSize = true;
            this.LIPAddress.Location = new System.Drawing.Point(1289, 711);
            this.LIPAddress.Name = "LIPAddress";
            this.LIPAddress.Size = new System.Drawing.Size(20, 13);
            this.LIPAddress.TabIndex = 21;
            this.LIPAddress.Text = "IP ";
            this.LIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(1444, 53);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 23);
            this.button2.TabIndex = 22;
            this.button2.TabStop = false;
            this.button2.Text = "Update Meridian";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Version
            // 
            this.Version.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Version.AutoSize = true;
            this.Version.Location = new System.Drawing.Point(622, 10);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(35, 13);
            this.Version.TabIndex = 23;
            this.Version.Text = "label4";
            this.Version.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FileName
            // 
            this.FileName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FileName.Location = new System.Drawing.Point(4, 6);
            this.FileName.Name = "FileName";
            this.FileName.Size = new System.Drawing.Size(297, 20);
            this.FileName.TabIndex = 25;
            this.FileName.TabStop = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Enabled = false;
            this.progressBar1.Location = new System.Drawing.Point(575, 525);
            this.progressBar1.MarqueeAnimationSpeed = 1;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(244, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 27;
            this.progressBar1.Visible = false;
            // 
            // HideInternet
            // 
            this.HideInternet.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.HideInternet.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.HideInternet.Location = new System.Drawing.Point(408, 36);
            this.HideInternet.Name = "HideInternet";
            this.HideInternet.Size = new System.Drawing.Size(98, 18);
            this.HideInternet.TabIndex = 4;
            this.HideInternet.Text = "Hide in Internet";
            this.HideInternet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HideInternet.CheckedChanged += new System.EventHandler(this.HideInternet_CheckedChanged);
            // 
            // CopyFile
            // 
            this.CopyFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CopyFile.AutoSize = true;
            this.CopyFile.Location = new System.Drawing.Point(305, 5);
            this.CopyFile.Name = "CopyFile";
            this.CopyFile.Size = new System.Drawing.Size(57, 23);
            this.CopyFile.TabIndex = 29;
            this.CopyFile.TabStop = false;
            this.CopyFile.Text = "Copy file";
            this.CopyFile.UseVisualStyleBackColor = true;
            this.CopyFile.Click += new System.EventHandler(this.CopyFile_Click);
            // 
            // NoteText
            // 
            this.NoteText.AutoSize = true;
            this.NoteText.Location = new System.Drawing.Point(654, 0);
            this.NoteText.Name = "NoteText";
            this.NoteText.Size = new System.Drawing.Size(35, 13);
            this.NoteText.TabIndex = 30;
            this.NoteText.Text = "Notes";
            // 
            // ProductNote
            // 
            this.ProductNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ProductNote.Location = new System.Drawing.Point(698, 3);
            this.ProductNote.Multiline = true;
            this.ProductNote.Name = "ProductNote";
            this.ProductPanel.SetRowSpan(this.ProductNote, 3);
            this.ProductNote.Size = new System.Drawing.Size(239, 76);
            this.ProductNote.TabIndex = 3;
            this.ProductNote.Leave += new System.EventHandler(this.ProductNote_Leave);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1129, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 32;
            this.label4.Text = "Example Studio";
            // 
            // OpenFolder
            // 
            this.OpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OpenFolder.AutoSize = true;
            this.OpenFolder.Location = new System.Drawing.Point(362, 5);
            this.OpenFolder.Name = "OpenFolder";
            this.OpenFolder.Size = new System.Drawing.Size(75, 23);
            this.OpenFolder.TabIndex = 33;
            this.OpenFolder.TabStop = false;
            this.OpenFolder.Text = "Open Folder";
            this.OpenFolder.UseVisualStyleBackColor = true;
            this.OpenFolder.Click += new System.EventHandler(this.OpenFolder_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(1091, 712);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "Current Locale";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Locale
            // 
            this.Locale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Locale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Locale.FormattingEnabled = true;
            this.Locale.Location = new System.Drawing.Point(132, 3);
            this.Locale.Name = "Locale";
            this.Locale.Size = new System.Drawing.Size(124, 21);
            this.Locale.TabIndex = 35;
            this.Locale.TabStop = false;
            this.Locale.SelectedIndexChanged += new System.EventHandler(this.Locale_SelectedIndexChanged);
            // 
            // ChangeFolder
            // 
            this.ChangeFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChangeFolder.AutoSize = true;
            this.ChangeFolder.Location = new System.Drawing.Point(438, 5);
            this.ChangeFolder.Name = "ChangeFolder";
            this.ChangeFolder.Size = new System.Drawing.Size(86, 23);
            this.ChangeFolder.TabIndex = 36;
            this.ChangeFolder.TabStop = false;
            this.ChangeFolder.Text = "Change Folder";
            this.ChangeFolder.UseVisualStyleBackColor = true;
            this.ChangeFolder.Click += new System.EventHandler(this.ChangeFolder_Click);
            // 
            // GroupBox
            // 
            this.GroupBox.Location = new System.Drawing.Point(294, 30);
            this.GroupBox.Name = "GroupBox";
            this.GroupBox.Size = new System.Drawing.Size(22, 20);
            this.GroupBox.TabIndex = 5;
            this.GroupBox.Visible = false;
            this.GroupBox.Leave += new System.EventHandler(this.GroupBox_Leave);
            // 
            // GroupText
            // 
            this.GroupText.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.GroupText.Location = new System.Drawing.Point(244, 34);
            this.GroupText.Name = "GroupText";
            this.GroupText.Size = new System.Drawing.Size(44, 13);
            this.GroupText.TabIndex = 38;
            this.GroupText.Text = "Group";
            this.GroupText.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GroupText.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 88);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 553F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1519, 553);
            this.tableLayoutPanel1.TabIndex = 6;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ProductsTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1513, 547);
            this.splitContainer1.SplitterDistance = 196;
            this.splitContainer1.TabIndex = 58;
            // 
            // ProductsTree
            // 
            this.ProductsTree.AllowDrop = true;
            this.ProductsTree.CheckedNodes = ((System.Collections.Hashtable)(resources.GetObject("ProductsTree.CheckedNodes")));
            this.ProductsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductsTree.HideSelection = false;
            this.ProductsTree.ImageIndex = 1;
            this.ProductsTree.ImageList = this.imageList1;
            this.ProductsTree.LabelEdit = true;
            this.ProductsTree.Location = new System.Drawing.Point(0, 0);
            this.ProductsTree.MultiSelect = (MWControlSuite.TreeViewMultiSelect)5;
            this.ProductsTree.Name = "ProductsTree";
            this.ProductsTree.PathSeparator = "n";
            this.ProductsTree.RubberbandGradientBlend = new MWControlSuite.MWRubberbandGradientBlend[0];
            this.ProductsTree.RubberbandGradientColorBlend = new MWControlSuite.MWRubberbandGradientColorBlend[0];
            this.ProductsTree.RubberbandSelection = (MWControlSuite.RubberbandSelectionMode)0;
            this.ProductsTree.SelectedImageIndex = 0;
            this.ProductsTree.SelNodes = ((System.Collections.Hashtable)(resources.GetObject("ProductsTree.SelNodes")));
            this.ProductsTree.Size = new System.Drawing.Size(196, 547);
            this.ProductsTree.TabIndex = 1;
            this.ProductsTree.AfterSelNodeChanged += new MWControlSuite.MWPropertyEventHandler(this.ProductsTree_AfterSelNodeChanged);
            this.ProductsTree.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ProductsTree_BeforeLabelEdit);
            this.ProductsTree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ProductsTree_AfterLabelEdit);
            this.ProductsTree.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ProductsTree_ItemDrag);
            this.ProductsTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ProductsTree_AfterSelect);
            this.ProductsTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ProductsTree_NodeMouseClick);
            this.ProductsTree.Click += new System.EventHandler(this.ProductsTree_Click);
            this.ProductsTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.ProductsTree_DragDrop);
            this.ProductsTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.ProductsTree_DragEnter);
            this.ProductsTree.DragOver += new System.Windows.Forms.DragEventHandler(this.ProductsTree_DragOver);
            this.ProductsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ProductsTree_MouseClick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.ProductPage);
            this.tabControl1.Controls.Add(this.GraphicMenuPage);
            this.tabControl1.Controls.Add(this.IngredientsPage);
            this.tabControl1.Controls.Add(this.OfferPage);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.OrderBlockPage);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Controls.Add(this.LorvizoInfo);
            this.tabControl1.Controls.Add(this.RoomDesignerPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1313, 547);
            this.tabControl1.TabIndex = 42;
            this.tabControl1.TabStop = false;
            // 
            // ProductPage
            // 
            this.ProductPage.Controls.Add(this.ProductsListView);
            this.ProductPage.Location = new System.Drawing.Point(4, 22);
            this.ProductPage.Name = "ProductPage";
            this.ProductPage.Size = new System.Drawing.Size(1305, 521);
            this.ProductPage.TabIndex = 4;
            this.ProductPage.Text = "Pproducts";
            this.ProductPage.UseVisualStyleBackColor = true;
            // 
            // ProductsListView
            // 
            this.ProductsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.ProductsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductsListView.HideSelection = false;
            this.ProductsListView.Location = new System.Drawing.Point(0, 0);
            this.ProductsListView.Name = "ProductsListView";
            this.ProductsListView.Size = new System.Drawing.Size(1305, 521);
            this.ProductsListView.TabIndex = 1;
            this.ProductsListView.UseCompatibleStateImageBehavior = false;
            this.ProductsListView.View = System.Windows.Forms.View.Details;
            this.ProductsListView.SelectedIndexChanged += new System.EventHandler(this.ProductsListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Discription";
            this.columnHeader1.Width = 150;
            // 
            // GraphicMenuPage
            // 
            this.GraphicMenuPage.Controls.Add(this.tabControl2);
            this.GraphicMenuPage.Controls.Add(this.groupBox3);
            this.GraphicMenuPage.Controls.Add(this.groupBox2);
            this.GraphicMenuPage.Controls.Add(this.WebPageSpliter);
            this.GraphicMenuPage.Location = new System.Drawing.Point(4, 22);
            this.GraphicMenuPage.Name = "GraphicMenuPage";
            this.GraphicMenuPage.Padding = new System.Windows.Forms.Padding(3);
            this.GraphicMenuPage.Size = new System.Drawing.Size(192, 74);
            this.GraphicMenuPage.TabIndex = 5;
            this.GraphicMenuPage.Text = "Book Page";
            this.GraphicMenuPage.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage13);
            this.tabControl2.Controls.Add(this.tabPage14);
            this.tabControl2.Controls.Add(this.tabPage12);
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Controls.Add(this.tabPage15);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(459, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(589, 100);
            this.tabControl2.TabIndex = 73;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.PageMargin);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(581, 74);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "Αριστερή στήλη";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.tabPage5.Click += new System.EventHandler(this.tabPage5_Click);
            // 
            // PageMargin
            // 
            this.PageMargin.Controls.Add(this.tableLayoutPanel3);
            this.PageMargin.Location = new System.Drawing.Point(6, 6);
            this.PageMargin.Name = "PageMargin";
            this.PageMargin.Size = new System.Drawing.Size(199, 72);
            this.PageMargin.TabIndex = 61;
            this.PageMargin.TabStop = false;
            this.PageMargin.Text = "Περιθώρια";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel3.Controls.Add(this.LeftColumnBottomMargin, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label15, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.LeftColumnLeftMargin, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.LeftColumnTopMargin, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.LeftColumnRightMargin, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.label14, 2, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(187, 50);
            this.tableLayoutPanel3.TabIndex = 69;
            // 
            // LeftColumnBottomMargin
            // 
            this.LeftColumnBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftColumnBottomMargin.Location = new System.Drawing.Point(153, 29);
            this.LeftColumnBottomMargin.Name = "LeftColumnBottomMargin";
            this.LeftColumnBottomMargin.Size = new System.Drawing.Size(31, 20);
            this.LeftColumnBottomMargin.TabIndex = 39;
            this.LeftColumnBottomMargin.TextChanged += new System.EventHandler(this.LeftColumnBotomMargin_TextChanged);
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(113, 31);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 13);
            this.label15.TabIndex = 40;
            this.label15.Text = "Κάτω";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LeftColumnLeftMargin
            // 
            this.LeftColumnLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftColumnLeftMargin.Location = new System.Drawing.Point(73, 3);
            this.LeftColumnLeftMargin.Name = "LeftColumnLeftMargin";
            this.LeftColumnLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.LeftColumnLeftMargin.TabIndex = 33;
            this.LeftColumnLeftMargin.TextChanged += new System.EventHandler(this.LeftColumnLeftMargin_TextChanged);
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(55, 13);
            this.label12.TabIndex = 34;
            this.label12.Text = "Αριστερά";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LeftColumnTopMargin
            // 
            this.LeftColumnTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftColumnTopMargin.Location = new System.Drawing.Point(73, 29);
            this.LeftColumnTopMargin.Name = "LeftColumnTopMargin";
            this.LeftColumnTopMargin.Size = new System.Drawing.Size(24, 20);
            this.LeftColumnTopMargin.TabIndex = 35;
            this.LeftColumnTopMargin.TextChanged += new System.EventHandler(this.LeftColumnTopMargin_TextChanged);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(32, 31);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 13);
            this.label13.TabIndex = 36;
            this.label13.Text = "Πάνω";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LeftColumnRightMargin
            // 
            this.LeftColumnRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftColumnRightMargin.Location = new System.Drawing.Point(153, 3);
            this.LeftColumnRightMargin.Name = "LeftColumnRightMargin";
            this.LeftColumnRightMargin.Size = new System.Drawing.Size(31, 20);
            this.LeftColumnRightMargin.TabIndex = 37;
            this.LeftColumnRightMargin.TextChanged += new System.EventHandler(this.LeftColumnRightMargin_TextChanged);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(112, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(35, 13);
            this.label14.TabIndex = 38;
            this.label14.Text = "Δεξιά";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox4);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(581, 74);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "Δεξία Στήλη";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tableLayoutPanel4);
            this.groupBox4.Location = new System.Drawing.Point(6, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(203, 72);
            this.groupBox4.TabIndex = 63;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Περιθώρια";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel4.Controls.Add(this.RightColumnBottomMargin, 3, 1);
            this.tableLayoutPanel4.Controls.Add(this.label16, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.RightColumnRightMargin, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.RightColumnLeftMargin, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.RightColumnTopMargin, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.label17, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label18, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(188, 50);
            this.tableLayoutPanel4.TabIndex = 69;
            // 
            // RightColumnBottomMargin
            // 
            this.RightColumnBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightColumnBottomMargin.Location = new System.Drawing.Point(158, 29);
            this.RightColumnBottomMargin.Name = "RightColumnBottomMargin";
            this.RightColumnBottomMargin.Size = new System.Drawing.Size(27, 20);
            this.RightColumnBottomMargin.TabIndex = 39;
            this.RightColumnBottomMargin.TextChanged += new System.EventHandler(this.RightColumnBottomMargin_TextChanged);
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(118, 31);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 13);
            this.label16.TabIndex = 40;
            this.label16.Text = "Κάτω";
            // 
            // RightColumnRightMargin
            // 
            this.RightColumnRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightColumnRightMargin.Location = new System.Drawing.Point(158, 3);
            this.RightColumnRightMargin.Name = "RightColumnRightMargin";
            this.RightColumnRightMargin.Size = new System.Drawing.Size(27, 20);
            this.RightColumnRightMargin.TabIndex = 37;
            this.RightColumnRightMargin.TextChanged += new System.EventHandler(this.RightColumRightMargin_TextChanged);
            // 
            // RightColumnLeftMargin
            // 
            this.RightColumnLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightColumnLeftMargin.Location = new System.Drawing.Point(68, 3);
            this.RightColumnLeftMargin.Name = "RightColumnLeftMargin";
            this.RightColumnLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.RightColumnLeftMargin.TabIndex = 33;
            this.RightColumnLeftMargin.TextChanged += new System.EventHandler(this.RightColumnLeftMargin_TextChanged);
            // 
            // RightColumnTopMargin
            // 
            this.RightColumnTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightColumnTopMargin.Location = new System.Drawing.Point(68, 29);
            this.RightColumnTopMargin.Name = "RightColumnTopMargin";
            this.RightColumnTopMargin.Size = new System.Drawing.Size(24, 20);
            this.RightColumnTopMargin.TabIndex = 35;
            this.RightColumnTopMargin.TextChanged += new System.EventHandler(this.RightColumnTopMargin_TextChanged);
            // 
            // label17
            // 
            this.label17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(117, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 13);
            this.label17.TabIndex = 38;
            this.label17.Text = "Δεξιά";
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(7, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(55, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "Αριστερά";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(27, 31);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 13);
            this.label18.TabIndex = 36;
            this.label18.Text = "Πάνω";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.groupBox7);
            this.tabPage13.Controls.Add(this.CategoryFont);
            this.tabPage13.Controls.Add(this.label45);
            this.tabPage13.Controls.Add(this.CategoryFontBtn);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(581, 74);
            this.tabPage13.TabIndex = 5;
            this.tabPage13.Text = "Κατηγορία";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.tableLayoutPanel7);
            this.groupBox7.Location = new System.Drawing.Point(6, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(205, 72);
            this.groupBox7.TabIndex = 68;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Περιθώρια";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel7.Controls.Add(this.CategoryBottomMargin, 3, 1);
            this.tableLayoutPanel7.Controls.Add(this.label38, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.label42, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.CategoryLeftMargin, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.CategoryRightMargin, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.label40, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.label41, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.CategoryTopMargin, 1, 1);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(184, 50);
            this.tableLayoutPanel7.TabIndex = 69;
            // 
            // CategoryBottomMargin
            // 
            this.CategoryBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
