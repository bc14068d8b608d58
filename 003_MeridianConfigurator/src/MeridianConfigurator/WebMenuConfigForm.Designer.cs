namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm
    {
        private void InitializeComponent()
        {
            BookPageHost = new System.Windows.Forms.Panel();
            listView1 = new System.Windows.Forms.ListView();
            FirstColumn = new System.Windows.Forms.ColumnHeader();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            listView2 = new System.Windows.Forms.ListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            WebMenuConfig = new System.Windows.Forms.SplitContainer();
            label1 = new System.Windows.Forms.Label();
            ProductFont = new System.Windows.Forms.Label();
            ProductFontBtn = new System.Windows.Forms.Button();
            PriceFontBtn = new System.Windows.Forms.Button();
            PriceFont = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            CommentsFontBtn = new System.Windows.Forms.Button();
            CommentsFont = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            UpdateServersBtn = new System.Windows.Forms.Button();
            Pages = new System.Windows.Forms.ComboBox();
            BackgroundImageBtn = new System.Windows.Forms.Button();
            IngredientsDescription = new System.Windows.Forms.TextBox();
            AddPageBtn = new System.Windows.Forms.Button();
            DeletePageBtn = new System.Windows.Forms.Button();
            ProductDescription = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            button1 = new System.Windows.Forms.Button();
            label36 = new System.Windows.Forms.Label();
            StretchMode = new System.Windows.Forms.ComboBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            PriceLabelFontBtn = new System.Windows.Forms.Button();
            PriceLabelFont = new System.Windows.Forms.Label();
            label81 = new System.Windows.Forms.Label();
            CategoryFontBtn = new System.Windows.Forms.Button();
            CategoryFont = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            ShopName = new System.Windows.Forms.TextBox();
            ShopNameText = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ShopAddress = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            ShopCode = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            ShopRange = new System.Windows.Forms.TextBox();
            ChooseIntro = new System.Windows.Forms.Button();
            IntroPicture = new System.Windows.Forms.PictureBox();
            OpenTime = new System.Windows.Forms.Button();
            ListRestCategories = new System.Windows.Forms.ListBox();
            MeridanConfingBtn = new System.Windows.Forms.Button();
            PageMargin = new System.Windows.Forms.GroupBox();
            label15 = new System.Windows.Forms.Label();
            LeftColumnBottomMargin = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            LeftColumnRightMargin = new System.Windows.Forms.TextBox();
            label13 = new System.Windows.Forms.Label();
            LeftColumnTopMargin = new System.Windows.Forms.TextBox();
            label12 = new System.Windows.Forms.Label();
            LeftColumnLeftMargin = new System.Windows.Forms.TextBox();
            MenuCategories = new System.Windows.Forms.ListView();
            groupBox4 = new System.Windows.Forms.GroupBox();
            label16 = new System.Windows.Forms.Label();
            RightColumnBottomMargin = new System.Windows.Forms.TextBox();
            label17 = new System.Windows.Forms.Label();
            RightColumnRightMargin = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            RightColumnTopMargin = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            RightColumnLeftMargin = new System.Windows.Forms.TextBox();
            groupBox5 = new System.Windows.Forms.GroupBox();
            label20 = new System.Windows.Forms.Label();
            ProductBottomMargin = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            ProductRightMargin = new System.Windows.Forms.TextBox();
            label22 = new System.Windows.Forms.Label();
            ProductTopMargin = new System.Windows.Forms.TextBox();
            label23 = new System.Windows.Forms.Label();
            ProductLeftMargin = new System.Windows.Forms.TextBox();
            groupBox6 = new System.Windows.Forms.GroupBox();
            label24 = new System.Windows.Forms.Label();
            CommentsBottomMargin = new System.Windows.Forms.TextBox();
            label25 = new System.Windows.Forms.Label();
            CommentsRightMargin = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            CommentsTopMargin = new System.Windows.Forms.TextBox();
            label27 = new System.Windows.Forms.Label();
            CommentsLeftMargin = new System.Windows.Forms.TextBox();
            PhotoMargin = new System.Windows.Forms.GroupBox();
            label28 = new System.Windows.Forms.Label();
            PhotoBottomMargin = new System.Windows.Forms.TextBox();
            label29 = new System.Windows.Forms.Label();
            PhotoRightMargin = new System.Windows.Forms.TextBox();
            label30 = new System.Windows.Forms.Label();
            PhotoTopMargin = new System.Windows.Forms.TextBox();
            label31 = new System.Windows.Forms.Label();
            PhotoLeftMargin = new System.Windows.Forms.TextBox();
            groupBox8 = new System.Windows.Forms.GroupBox();
            label32 = new System.Windows.Forms.Label();
            PriceBottomMargin = new System.Windows.Forms.TextBox();
            label33 = new System.Windows.Forms.Label();
            PriceRightMargin = new System.Windows.Forms.TextBox();
            label34 = new System.Windows.Forms.Label();
            PriceTopMargin = new System.Windows.Forms.TextBox();
            label35 = new System.Windows.Forms.Label();
            PriceLeftMargin = new System.Windows.Forms.TextBox();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            groupBox17 = new System.Windows.Forms.GroupBox();
            label39 = new System.Windows.Forms.Label();
            PriceLabelBottomMargin = new System.Windows.Forms.TextBox();
            label76 = new System.Windows.Forms.Label();
            PriceLabelRightMargin = new System.Windows.Forms.TextBox();
            label78 = new System.Windows.Forms.Label();
            PriceLabelTopMargin = new System.Windows.Forms.TextBox();
            label79 = new System.Windows.Forms.Label();
            PriceLabelLeftMargin = new System.Windows.Forms.TextBox();
            CenterΥ = new System.Windows.Forms.TextBox();
            CenterX = new System.Windows.Forms.TextBox();
            Angle = new System.Windows.Forms.TextBox();
            groupBox7 = new System.Windows.Forms.GroupBox();
            label38 = new System.Windows.Forms.Label();
            CategoryBottomMargin = new System.Windows.Forms.TextBox();
            label40 = new System.Windows.Forms.Label();
            CategoryRightMargin = new System.Windows.Forms.TextBox();
            label41 = new System.Windows.Forms.Label();
            CategoryTopMargin = new System.Windows.Forms.TextBox();
            label42 = new System.Windows.Forms.Label();
            CategoryLeftMargin = new System.Windows.Forms.TextBox();
            tabPage2 = new System.Windows.Forms.TabPage();
            splitContainer3 = new System.Windows.Forms.SplitContainer();
            panel1 = new System.Windows.Forms.Panel();
            label82 = new System.Windows.Forms.Label();
            OrderBlockProductFontSize = new System.Windows.Forms.NumericUpDown();
            groupBox14 = new System.Windows.Forms.GroupBox();
            label64 = new System.Windows.Forms.Label();
            ScrollDownStretchMode = new System.Windows.Forms.ComboBox();
            label65 = new System.Windows.Forms.Label();
            ScrollDownButtonBtn = new System.Windows.Forms.Button();
            groupBox15 = new System.Windows.Forms.GroupBox();
            label66 = new System.Windows.Forms.Label();
            ScrollUpStretchMode = new System.Windows.Forms.ComboBox();
            label67 = new System.Windows.Forms.Label();
            ScrollUpButtonBtn = new System.Windows.Forms.Button();
            groupBox13 = new System.Windows.Forms.GroupBox();
            label51 = new System.Windows.Forms.Label();
            OrderBlockBottomMargin = new System.Windows.Forms.TextBox();
            label52 = new System.Windows.Forms.Label();
            OrderBlockRightMargin = new System.Windows.Forms.TextBox();
            label53 = new System.Windows.Forms.Label();
            OrderBlockTopMargin = new System.Windows.Forms.TextBox();
            label54 = new System.Windows.Forms.Label();
            OrderBlockLeftMargin = new System.Windows.Forms.TextBox();
            groupBox12 = new System.Windows.Forms.GroupBox();
            label49 = new System.Windows.Forms.Label();
            DeleteStretchMode = new System.Windows.Forms.ComboBox();
            label50 = new System.Windows.Forms.Label();
            DeleteImageBtn = new System.Windows.Forms.Button();
            groupBox11 = new System.Windows.Forms.GroupBox();
            label47 = new System.Windows.Forms.Label();
            MinusStretchMode = new System.Windows.Forms.ComboBox();
            label48 = new System.Windows.Forms.Label();
            MinusImageBtn = new System.Windows.Forms.Button();
            groupBox10 = new System.Windows.Forms.GroupBox();
            label45 = new System.Windows.Forms.Label();
            PlusStretchMode = new System.Windows.Forms.ComboBox();
            label46 = new System.Windows.Forms.Label();
            PlusImageBtn = new System.Windows.Forms.Button();
            groupBox9 = new System.Windows.Forms.GroupBox();
            OrderBlockColorBtn = new System.Windows.Forms.Button();
            label11 = new System.Windows.Forms.Label();
            OrderBlockStretchMode = new System.Windows.Forms.ComboBox();
            label44 = new System.Windows.Forms.Label();
            OrderBlockBkgBtn = new System.Windows.Forms.Button();
            OrderBlockHost = new System.Windows.Forms.Panel();
            tabPage3 = new System.Windows.Forms.TabPage();
            splitContainer4 = new System.Windows.Forms.SplitContainer();
            label83 = new System.Windows.Forms.Label();
            OrderItemFontSize = new System.Windows.Forms.NumericUpDown();
            CSingleSelectionLabelBtn = new System.Windows.Forms.Button();
            SingleSelectionLabelBtn = new System.Windows.Forms.Button();
            SingleSelectionLabelFont = new System.Windows.Forms.Label();
            label73 = new System.Windows.Forms.Label();
            CExitBackgroundBtn = new System.Windows.Forms.Button();
            CSendOrderBackgroundBtn = new System.Windows.Forms.Button();
            CFormBackgrounImageBtn = new System.Windows.Forms.Button();
            CItemIngrViewBkgColorBtn = new System.Windows.Forms.Button();
            CIngredientsFontBtn = new System.Windows.Forms.Button();
            CItemPriceFontBtn = new System.Windows.Forms.Button();
            CSendOrderFontBtn = new System.Windows.Forms.Button();
            CCandidateIngrsLabeFontBtn = new System.Windows.Forms.Button();
            CIngredientsLabeFontBtn = new System.Windows.Forms.Button();
            label63 = new System.Windows.Forms.Label();
            ItemIngrViewBkgColorBtn = new System.Windows.Forms.Button();
            label60 = new System.Windows.Forms.Label();
            FormBackgrounImageBtn = new System.Windows.Forms.Button();
            IngredientsFontBtn = new System.Windows.Forms.Button();
            IngredientsFont = new System.Windows.Forms.Label();
            label62 = new System.Windows.Forms.Label();
            ItemPriceFontBtn = new System.Windows.Forms.Button();
            ItemPriceFont = new System.Windows.Forms.Label();
            label61 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            ExitBackgroundBtn = new System.Windows.Forms.Button();
            label55 = new System.Windows.Forms.Label();
            SendOrderBackgroundBtn = new System.Windows.Forms.Button();
            SendOrderFontBtn = new System.Windows.Forms.Button();
            SendOrderFont = new System.Windows.Forms.Label();
            label57 = new System.Windows.Forms.Label();
            IngredientsLabeFontBtn = new System.Windows.Forms.Button();
            IngredientsLabelFont = new System.Windows.Forms.Label();
            label56 = new System.Windows.Forms.Label();
            CandidateIngrsLabeFontBtn = new System.Windows.Forms.Button();
            CandidateIngrsLabeFont = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            OrderItemViewHost = new System.Windows.Forms.Panel();
            tabPage4 = new System.Windows.Forms.TabPage();
            splitContainer5 = new System.Windows.Forms.SplitContainer();
            OfferTitleLB = new System.Windows.Forms.Label();
            COfferBtn = new System.Windows.Forms.Button();
            OfferBtn = new System.Windows.Forms.Button();
            Offer = new System.Windows.Forms.Label();
            label77 = new System.Windows.Forms.Label();
            COfferBackgrounImageBtn = new System.Windows.Forms.Button();
            COfferViewBkgColorBtn = new System.Windows.Forms.Button();
            label72 = new System.Windows.Forms.Label();
            OfferViewBkgColorBtn = new System.Windows.Forms.Button();
            label75 = new System.Windows.Forms.Label();
            OfferBackgrounImageBtn = new System.Windows.Forms.Button();
            COfferTitleBtn = new System.Windows.Forms.Button();
            OfferTitleBtn = new System.Windows.Forms.Button();
            OfferTitle = new System.Windows.Forms.TextBox();
            label74 = new System.Windows.Forms.Label();
            OfferBallonViewHost = new System.Windows.Forms.Panel();
            label37 = new System.Windows.Forms.Label();
            FileName = new System.Windows.Forms.TextBox();
            textBox1 = new System.Windows.Forms.TextBox();
            MinOrder = new System.Windows.Forms.Label();
            Version = new System.Windows.Forms.Label();
            button3 = new System.Windows.Forms.Button();
            label43 = new System.Windows.Forms.Label();
            ChangeOrderIn = new System.Windows.Forms.TextBox();
            UpdateServerDetailBtn = new System.Windows.Forms.Button();
            IntroClear = new System.Windows.Forms.Button();
            label68 = new System.Windows.Forms.Label();
            DeliveryIn = new System.Windows.Forms.TextBox();
            groupBox16 = new System.Windows.Forms.GroupBox();
            DownLoadShop = new System.Windows.Forms.TextBox();
            GetMenuBtn = new System.Windows.Forms.Button();
            label69 = new System.Windows.Forms.Label();
            label70 = new System.Windows.Forms.Label();
            label71 = new System.Windows.Forms.Label();
            ChangeFolder = new System.Windows.Forms.Button();
            PolygonPointsBtn = new System.Windows.Forms.Button();
            MobilePhone = new System.Windows.Forms.TextBox();
            label80 = new System.Windows.Forms.Label();
            ExtractPicturesBtn = new System.Windows.Forms.Button();
            folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            colorDialog1 = new System.Windows.Forms.ColorDialog();
            DiscountVizibleOnMenu = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)WebMenuConfig).BeginInit();
            WebMenuConfig.Panel2.SuspendLayout();
            WebMenuConfig.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)IntroPicture).BeginInit();
            PageMargin.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox6.SuspendLayout();
            PhotoMargin.SuspendLayout();
            groupBox8.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            groupBox17.SuspendLayout();
            groupBox7.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OrderBlockProductFontSize).BeginInit();
            groupBox14.SuspendLayout();
            groupBox15.SuspendLayout();
            groupBox13.SuspendLayout();
            groupBox12.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox9.SuspendLayout();
            tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)OrderItemFontSize).BeginInit();
            tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            groupBox16.SuspendLayout();
            SuspendLayout();
            // 
            // BookPageHost
            // 
            BookPageHost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            BookPageHost.BackColor = System.Drawing.Color.WhiteSmoke;
            BookPageHost.Location = new System.Drawing.Point(2, 3);
            BookPageHost.Name = "BookPageHost";
            BookPageHost.Size = new System.Drawing.Size(569, 249);
            BookPageHost.TabIndex = 0;
            // 
            // listView1
            // 
            listView1.AllowDrop = true;
            listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { FirstColumn });
            listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.Location = new System.Drawing.Point(0, 0);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new System.Drawing.Size(149, 252);
            listView1.TabIndex = 1;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = System.Windows.Forms.View.Details;
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            listView1.DragDrop += listView1_DragDrop;
            listView1.DragEnter += listView1_DragEnter;
            listView1.DragOver += listView1_DragOver;
            listView1.DragLeave += listView1_DragLeave;
            listView1.KeyUp += listView1_KeyUp;
            listView1.MouseMove += listView1_MouseMove;
            listView1.Resize += listView1_Resize;
            // 
            // FirstColumn
            // 
            FirstColumn.Text = "Στήλη 1";
            FirstColumn.Width = 120;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(BookPageHost);
            splitContainer1.Size = new System.Drawing.Size(914, 252);
            splitContainer1.SplitterDistance = 336;
            splitContainer1.TabIndex = 2;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(listView1);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(listView2);
            splitContainer2.Size = new System.Drawing.Size(336, 252);
            splitContainer2.SplitterDistance = 149;
            splitContainer2.TabIndex = 2;
            // 
            // listView2
            // 
            listView2.AllowDrop = true;
            listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1 });
            listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            listView2.FullRowSelect = true;
            listView2.GridLines = true;
            listView2.HideSelection = false;
            listView2.Location = new System.Drawing.Point(0, 0);
            listView2.MultiSelect = false;
            listView2.Name = "listView2";
            listView2.Size = new System.Drawing.Size(183, 252);
            listView2.TabIndex = 2;
            listView2.UseCompatibleStateImageBehavior = false;
            listView2.View = System.Windows.Forms.View.Details;
            listView2.SelectedIndexChanged += listView2_SelectedIndexChanged;
            listView2.DragDrop += listView2_DragDrop;
            listView2.DragEnter += listView2_DragEnter;
            listView2.DragOver += listView2_DragOver;
            listView2.DragLeave += listView2_DragLeave;
            listView2.KeyUp += listView2_KeyUp;
            listView2.Resize += listView2_Resize;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Στήλη 2";
            columnHeader1.Width = 128;
            // 
            // WebMenuConfig
            // 
            WebMenuConfig.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            WebMenuConfig.Location = new System.Drawing.Point(3, 91);
            WebMenuConfig.Name = "WebMenuConfig";
            WebMenuConfig.Panel2.Controls.Add(splitContainer1);
            WebMenuConfig.Size = new System.Drawing.Size(1169, 252);
            WebMenuConfig.SplitterDistance = 245;
            WebMenuConfig.SplitterWidth = 10;
            WebMenuConfig.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(149, 22);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(42, 13);
            label1.TabIndex = 4;
            label1.Text = "Προϊόν";
            // 
            // ProductFont
            // 
            ProductFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ProductFont.Location = new System.Drawing.Point(195, 18);
            ProductFont.Name = "ProductFont";
            ProductFont.Size = new System.Drawing.Size(83, 21);
            ProductFont.TabIndex = 5;
            ProductFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProductFontBtn
            // 
            ProductFontBtn.Location = new System.Drawing.Point(282, 17);
            ProductFontBtn.Name = "ProductFontBtn";
            ProductFontBtn.Size = new System.Drawing.Size(26, 23);
            ProductFontBtn.TabIndex = 6;
            ProductFontBtn.Text = "...";
            ProductFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ProductFontBtn.UseVisualStyleBackColor = true;
            ProductFontBtn.Click += ProductFontBtn_Click;
            // 
            // PriceFontBtn
            // 
            PriceFontBtn.Location = new System.Drawing.Point(122, 44);
            PriceFontBtn.Name = "PriceFontBtn";
            PriceFontBtn.Size = new System.Drawing.Size(26, 23);
            PriceFontBtn.TabIndex = 9;
            PriceFontBtn.Text = "...";
            PriceFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            PriceFontBtn.UseVisualStyleBackColor = true;
            PriceFontBtn.Click += PriceFontBtn_Click;
            // 
            // PriceFont
            // 
            PriceFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PriceFont.Location = new System.Drawing.Point(35, 45);
            PriceFont.Name = "PriceFont";
            PriceFont.Size = new System.Drawing.Size(83, 21);
            PriceFont.TabIndex = 8;
            PriceFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(5, 49);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(28, 13);
            label3.TabIndex = 7;
            label3.Text = "Τιμή";
            // 
            // CommentsFontBtn
            // 
            CommentsFontBtn.Location = new System.Drawing.Point(282, 47);
            CommentsFontBtn.Name = "CommentsFontBtn";
            CommentsFontBtn.Size = new System.Drawing.Size(26, 23);
            CommentsFontBtn.TabIndex = 12;
            CommentsFontBtn.Text = "...";
            CommentsFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CommentsFontBtn.UseVisualStyleBackColor = true;
            CommentsFontBtn.Click += CommentsFontBtn_Click;
            // 
            // CommentsFont
            // 
            CommentsFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CommentsFont.Location = new System.Drawing.Point(195, 48);
            CommentsFont.Name = "CommentsFont";
            CommentsFont.Size = new System.Drawing.Size(83, 21);
            CommentsFont.TabIndex = 11;
            CommentsFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(151, 52);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(40, 13);
            label4.TabIndex = 10;
            label4.Text = "Σχόλιο";
            // 
            // UpdateServersBtn
            // 
            UpdateServersBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UpdateServersBtn.Location = new System.Drawing.Point(54, 15);
            UpdateServersBtn.Name = "UpdateServersBtn";
            UpdateServersBtn.Size = new System.Drawing.Size(53, 21);
            UpdateServersBtn.TabIndex = 13;
            UpdateServersBtn.Text = "Menu";
            UpdateServersBtn.UseVisualStyleBackColor = true;
            UpdateServersBtn.Click += UpdateServersBtn_Click;
            // 
            // Pages
            // 
            Pages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            Pages.FormattingEnabled = true;
            Pages.Location = new System.Drawing.Point(41, 14);
            Pages.Name = "Pages";
            Pages.Size = new System.Drawing.Size(82, 21);
            Pages.TabIndex = 14;
            Pages.SelectedIndexChanged += Pages_SelectedIndexChanged;
            // 
            // BackgroundImageBtn
            // 
            BackgroundImageBtn.Location = new System.Drawing.Point(126, 37);
            BackgroundImageBtn.Name = "BackgroundImageBtn";
            BackgroundImageBtn.Size = new System.Drawing.Size(30, 21);
            BackgroundImageBtn.TabIndex = 16;
            BackgroundImageBtn.Text = "...";
            BackgroundImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            BackgroundImageBtn.UseVisualStyleBackColor = true;
            BackgroundImageBtn.Click += BackgroundImageBtn_Click;
            // 
            // IngredientsDescription
            // 
            IngredientsDescription.Location = new System.Drawing.Point(53, 35);
            IngredientsDescription.Multiline = true;
            IngredientsDescription.Name = "IngredientsDescription";
            IngredientsDescription.Size = new System.Drawing.Size(278, 39);
            IngredientsDescription.TabIndex = 17;
            IngredientsDescription.Leave += IngredientsDescription_Leave;
            // 
            // AddPageBtn
            // 
            AddPageBtn.Location = new System.Drawing.Point(126, 14);
            AddPageBtn.Name = "AddPageBtn";
            AddPageBtn.Size = new System.Drawing.Size(30, 21);
            AddPageBtn.TabIndex = 18;
            AddPageBtn.Text = "+";
            AddPageBtn.UseVisualStyleBackColor = true;
            AddPageBtn.Click += AddPageBtn_Click;
            // 
            // DeletePageBtn
            // 
            DeletePageBtn.Location = new System.Drawing.Point(3, 14);
            DeletePageBtn.Name = "DeletePageBtn";
            DeletePageBtn.Size = new System.Drawing.Size(32, 21);
            DeletePageBtn.TabIndex = 19;
            DeletePageBtn.Text = "-";
            DeletePageBtn.UseVisualStyleBackColor = true;
            DeletePageBtn.Click += DeletePageBtn_Click;
            // 
            // ProductDescription
            // 
            ProductDescription.Location = new System.Drawing.Point(53, 12);
            ProductDescription.Name = "ProductDescription";
            ProductDescription.Size = new System.Drawing.Size(278, 20);
            ProductDescription.TabIndex = 3;
            ProductDescription.TextChanged += ProductDescription_TextChanged;
            ProductDescription.Leave += ProductDescription_Leave;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(58, 41);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 13);
            label2.TabIndex = 21;
            label2.Text = "Background";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(button1);
            groupBox1.Controls.Add(label36);
            groupBox1.Controls.Add(StretchMode);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(DeletePageBtn);
            groupBox1.Controls.Add(AddPageBtn);
            groupBox1.Controls.Add(BackgroundImageBtn);
            groupBox1.Controls.Add(Pages);
            groupBox1.Location = new System.Drawing.Point(12, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(159, 97);
            groupBox1.TabIndex = 22;
            groupBox1.TabStop = false;
            groupBox1.Text = "Σελίδα";
            // 
            // button1
            // 
            button1.Location = new System.Drawing.Point(3, 37);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(54, 21);
            button1.TabIndex = 69;
            button1.Text = "Χρώμα";
            button1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click_1;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new System.Drawing.Point(3, 64);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(37, 13);
            label36.TabIndex = 23;
            label36.Text = "Τύπος";
            // 
            // StretchMode
            // 
            StretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            StretchMode.FormattingEnabled = true;
            StretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            StretchMode.Location = new System.Drawing.Point(48, 60);
            StretchMode.Name = "StretchMode";
            StretchMode.Size = new System.Drawing.Size(108, 21);
            StretchMode.TabIndex = 22;
            StretchMode.SelectedIndexChanged += StretchMode_SelectedIndexChanged;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(PriceLabelFontBtn);
            groupBox2.Controls.Add(PriceLabelFont);
            groupBox2.Controls.Add(label81);
            groupBox2.Controls.Add(CategoryFontBtn);
            groupBox2.Controls.Add(CategoryFont);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(CommentsFontBtn);
            groupBox2.Controls.Add(CommentsFont);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(PriceFontBtn);
            groupBox2.Controls.Add(PriceFont);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(ProductFontBtn);
            groupBox2.Controls.Add(ProductFont);
            groupBox2.Controls.Add(label1);
            groupBox2.Location = new System.Drawing.Point(518, 5);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(321, 97);
            groupBox2.TabIndex = 23;
            groupBox2.TabStop = false;
            groupBox2.Text = "Γραμματοσειρές";
            // 
            // PriceLabelFontBtn
            // 
            PriceLabelFontBtn.Location = new System.Drawing.Point(122, 72);
            PriceLabelFontBtn.Name = "PriceLabelFontBtn";
            PriceLabelFontBtn.Size = new System.Drawing.Size(26, 23);
            PriceLabelFontBtn.TabIndex = 18;
            PriceLabelFontBtn.Text = "...";
            PriceLabelFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            PriceLabelFontBtn.UseVisualStyleBackColor = true;
            PriceLabelFontBtn.Click += PriceLabelFontBtn_Click;
            // 
            // PriceLabelFont
            // 
            PriceLabelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PriceLabelFont.Location = new System.Drawing.Point(35, 73);
            PriceLabelFont.Name = "PriceLabelFont";
            PriceLabelFont.Size = new System.Drawing.Size(83, 21);
            PriceLabelFont.TabIndex = 17;
            PriceLabelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label81
            // 
            label81.AutoSize = true;
            label81.Location = new System.Drawing.Point(5, 77);
            label81.Name = "label81";
            label81.Size = new System.Drawing.Size(28, 13);
            label81.TabIndex = 16;
            label81.Text = "Τιμή";
            // 
            // CategoryFontBtn
            // 
            CategoryFontBtn.Location = new System.Drawing.Point(122, 17);
            CategoryFontBtn.Name = "CategoryFontBtn";
            CategoryFontBtn.Size = new System.Drawing.Size(26, 23);
            CategoryFontBtn.TabIndex = 15;
            CategoryFontBtn.Text = "...";
            CategoryFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CategoryFontBtn.UseVisualStyleBackColor = true;
            CategoryFontBtn.Click += CategoryFontBtn_Click;
            // 
            // CategoryFont
            // 
            CategoryFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CategoryFont.Location = new System.Drawing.Point(35, 18);
            CategoryFont.Name = "CategoryFont";
            CategoryFont.Size = new System.Drawing.Size(83, 21);
            CategoryFont.TabIndex = 14;
            CategoryFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(5, 22);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(26, 13);
            label6.TabIndex = 13;
            label6.Text = "Κατ";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(label8);
            groupBox3.Controls.Add(label7);
            groupBox3.Controls.Add(ProductDescription);
            groupBox3.Controls.Add(IngredientsDescription);
            groupBox3.Location = new System.Drawing.Point(177, 5);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(337, 97);
            groupBox3.TabIndex = 24;
            groupBox3.TabStop = false;
            groupBox3.Text = "Προϊόν/Κατηγορία";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(7, 35);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(40, 13);
            label8.TabIndex = 22;
            label8.Text = "Σχόλιο";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(6, 15);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(41, 13);
            label7.TabIndex = 21;
            label7.Text = "Όνομα";
            // 
            // ShopName
            // 
            ShopName.Location = new System.Drawing.Point(67, 105);
            ShopName.Name = "ShopName";
            ShopName.Size = new System.Drawing.Size(126, 20);
            ShopName.TabIndex = 0;
            ShopName.TextChanged += ShopName_TextChanged;
            // 
            // ShopNameText
            // 
            ShopNameText.AutoSize = true;
            ShopNameText.Location = new System.Drawing.Point(2, 109);
            ShopNameText.Name = "ShopNameText";
            ShopNameText.Size = new System.Drawing.Size(65, 13);
            ShopNameText.TabIndex = 10;
            ShopNameText.Text = "Κατάστημα";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(7, 153);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(60, 13);
            label5.TabIndex = 28;
            label5.Text = "Διεύθυνση";
            label5.Click += label5_Click;
            // 
            // ShopAddress
            // 
            ShopAddress.Location = new System.Drawing.Point(67, 149);
            ShopAddress.Name = "ShopAddress";
            ShopAddress.Size = new System.Drawing.Size(219, 20);
            ShopAddress.TabIndex = 3;
            ShopAddress.TextChanged += ShopAddress_TextChanged;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(20, 131);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(47, 13);
            label9.TabIndex = 30;
            label9.Text = "Κωδικός";
            // 
            // ShopCode
            // 
            ShopCode.Location = new System.Drawing.Point(67, 127);
            ShopCode.Name = "ShopCode";
            ShopCode.Size = new System.Drawing.Size(126, 20);
            ShopCode.TabIndex = 2;
            ShopCode.TextChanged += ShopCode_TextChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(26, 175);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(41, 13);
            label10.TabIndex = 32;
            label10.Text = "Ακτίνα";
            label10.Click += label10_Click;
            // 
            // ShopRange
            // 
            ShopRange.Location = new System.Drawing.Point(67, 171);
            ShopRange.Name = "ShopRange";
            ShopRange.Size = new System.Drawing.Size(28, 20);
            ShopRange.TabIndex = 4;
            ShopRange.TextChanged += ShopRange_TextChanged;
            // 
            // ChooseIntro
            // 
            ChooseIntro.Location = new System.Drawing.Point(666, 113);
            ChooseIntro.Name = "ChooseIntro";
            ChooseIntro.Size = new System.Drawing.Size(64, 23);
            ChooseIntro.TabIndex = 33;
            ChooseIntro.Text = " 220x95";
            ChooseIntro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ChooseIntro.UseVisualStyleBackColor = true;
            ChooseIntro.Click += ChooseIntro_Click;
            // 
            // IntroPicture
            // 
            IntroPicture.Location = new System.Drawing.Point(738, 113);
            IntroPicture.Name = "IntroPicture";
            IntroPicture.Size = new System.Drawing.Size(220, 105);
            IntroPicture.TabIndex = 35;
            IntroPicture.TabStop = false;
            IntroPicture.Click += IntroPicture_Click;
            // 
            // OpenTime
            // 
            OpenTime.Enabled = false;
            OpenTime.Location = new System.Drawing.Point(627, 140);
            OpenTime.Name = "OpenTime";
            OpenTime.Size = new System.Drawing.Size(103, 34);
            OpenTime.TabIndex = 58;
            OpenTime.Text = "Ωράριο Λειτουργίας";
            OpenTime.UseVisualStyleBackColor = true;
            OpenTime.Click += OpenTime_Click;
            // 
            // ListRestCategories
            // 
            ListRestCategories.FormattingEnabled = true;
            ListRestCategories.Location = new System.Drawing.Point(468, 120);
            ListRestCategories.MultiColumn = true;
            ListRestCategories.Name = "ListRestCategories";
            ListRestCategories.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            ListRestCategories.Size = new System.Drawing.Size(156, 121);
            ListRestCategories.TabIndex = 59;
            ListRestCategories.SelectedIndexChanged += ListRestCategories_SelectedIndexChanged;
            ListRestCategories.Leave += ListRestCategories_Leave;
            // 
            // MeridanConfingBtn
            // 
            MeridanConfingBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            MeridanConfingBtn.Location = new System.Drawing.Point(964, 193);
            MeridanConfingBtn.Name = "MeridanConfingBtn";
            MeridanConfingBtn.Size = new System.Drawing.Size(89, 25);
            MeridanConfingBtn.TabIndex = 60;
            MeridanConfingBtn.Text = "Manager";
            MeridanConfingBtn.UseVisualStyleBackColor = true;
            MeridanConfingBtn.Click += MeridanConfingBtn_Click;
            // 
            // PageMargin
            // 
            PageMargin.Controls.Add(label15);
            PageMargin.Controls.Add(LeftColumnBottomMargin);
            PageMargin.Controls.Add(label14);
            PageMargin.Controls.Add(LeftColumnRightMargin);
            PageMargin.Controls.Add(label13);
            PageMargin.Controls.Add(LeftColumnTopMargin);
            PageMargin.Controls.Add(label12);
            PageMargin.Controls.Add(LeftColumnLeftMargin);
            PageMargin.Location = new System.Drawing.Point(6, 6);
            PageMargin.Name = "PageMargin";
            PageMargin.Size = new System.Drawing.Size(215, 39);
            PageMargin.TabIndex = 61;
            PageMargin.TabStop = false;
            PageMargin.Text = "Περιθώρια αριστερής στήλης";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(156, 18);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(13, 13);
            label15.TabIndex = 40;
            label15.Text = "Κ";
            // 
            // LeftColumnBottomMargin
            // 
            LeftColumnBottomMargin.Location = new System.Drawing.Point(172, 14);
            LeftColumnBottomMargin.Name = "LeftColumnBottomMargin";
            LeftColumnBottomMargin.Size = new System.Drawing.Size(31, 20);
            LeftColumnBottomMargin.TabIndex = 39;
            LeftColumnBottomMargin.TextChanged += LeftColumnBotomMargin_TextChanged;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(105, 18);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(14, 13);
            label14.TabIndex = 38;
            label14.Text = "Δ";
            // 
            // LeftColumnRightMargin
            // 
            LeftColumnRightMargin.Location = new System.Drawing.Point(122, 14);
            LeftColumnRightMargin.Name = "LeftColumnRightMargin";
            LeftColumnRightMargin.Size = new System.Drawing.Size(31, 20);
            LeftColumnRightMargin.TabIndex = 37;
            LeftColumnRightMargin.TextChanged += LeftColumnRightMargin_TextChanged;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(54, 18);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(14, 13);
            label13.TabIndex = 36;
            label13.Text = "Π";
            // 
            // LeftColumnTopMargin
            // 
            LeftColumnTopMargin.Location = new System.Drawing.Point(71, 14);
            LeftColumnTopMargin.Name = "LeftColumnTopMargin";
            LeftColumnTopMargin.Size = new System.Drawing.Size(31, 20);
            LeftColumnTopMargin.TabIndex = 35;
            LeftColumnTopMargin.TextChanged += LeftColumnTopMargin_TextChanged;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(3, 18);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(14, 13);
            label12.TabIndex = 34;
            label12.Text = "Α";
            // 
            // LeftColumnLeftMargin
            // 
            LeftColumnLeftMargin.Location = new System.Drawing.Point(17, 14);
            LeftColumnLeftMargin.Name = "LeftColumnLeftMargin";
            LeftColumnLeftMargin.Size = new System.Drawing.Size(31, 20);
            LeftColumnLeftMargin.TabIndex = 33;
            LeftColumnLeftMargin.TextChanged += LeftColumnLeftMargin_TextChanged;
            // 
            // MenuCategories
            // 
            MenuCategories.AllowDrop = true;
            MenuCategories.Location = new System.Drawing.Point(306, 120);
            MenuCategories.Name = "MenuCategories";
            MenuCategories.Size = new System.Drawing.Size(156, 121);
            MenuCategories.TabIndex = 62;
            MenuCategories.TileSize = new System.Drawing.Size(120, 15);
            MenuCategories.UseCompatibleStateImageBehavior = false;
            MenuCategories.View = System.Windows.Forms.View.Tile;
            MenuCategories.SelectedIndexChanged += MenuCategories_SelectedIndexChanged;
            MenuCategories.DragDrop += MenuCategories_DragDrop;
            MenuCategories.DragEnter += MenuCategories_DragEnter;
            MenuCategories.KeyDown += MenuCategories_KeyDown;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(label16);
            groupBox4.Controls.Add(RightColumnBottomMargin);
            groupBox4.Controls.Add(label17);
            groupBox4.Controls.Add(RightColumnRightMargin);
            groupBox4.Controls.Add(label18);
            groupBox4.Controls.Add(RightColumnTopMargin);
            groupBox4.Controls.Add(label19);
            groupBox4.Controls.Add(RightColumnLeftMargin);
            groupBox4.Location = new System.Drawing.Point(283, 6);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(215, 39);
            groupBox4.TabIndex = 63;
            groupBox4.TabStop = false;
            groupBox4.Text = "Περιθώρια δεξιάς στήλης";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(156, 18);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(13, 13);
            label16.TabIndex = 40;
            label16.Text = "Κ";
            // 
            // RightColumnBottomMargin
            // 
            RightColumnBottomMargin.Location = new System.Drawing.Point(172, 14);
            RightColumnBottomMargin.Name = "RightColumnBottomMargin";
            RightColumnBottomMargin.Size = new System.Drawing.Size(31, 20);
            RightColumnBottomMargin.TabIndex = 39;
            RightColumnBottomMargin.TextChanged += RightColumnBottomMargin_TextChanged;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(105, 18);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(14, 13);
            label17.TabIndex = 38;
            label17.Text = "Δ";
            // 
            // RightColumnRightMargin
            // 
            RightColumnRightMargin.Location = new System.Drawing.Point(122, 14);
            RightColumnRightMargin.Name = "RightColumnRightMargin";
            RightColumnRightMargin.Size = new System.Drawing.Size(31, 20);
            RightColumnRightMargin.TabIndex = 37;
            RightColumnRightMargin.TextChanged += RightColumRightMargin_TextChanged;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(54, 18);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(14, 13);
            label18.TabIndex = 36;
            label18.Text = "Π";
            // 
            // RightColumnTopMargin
            // 
            RightColumnTopMargin.Location = new System.Drawing.Point(71, 14);
            RightColumnTopMargin.Name = "RightColumnTopMargin";
            RightColumnTopMargin.Size = new System.Drawing.Size(31, 20);
            RightColumnTopMargin.TabIndex = 35;
            RightColumnTopMargin.TextChanged += RightColumnTopMargin_TextChanged;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(3, 18);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(14, 13);
            label19.TabIndex = 34;
            label19.Text = "Α";
            // 
            // RightColumnLeftMargin
            // 
            RightColumnLeftMargin.Location = new System.Drawing.Point(20, 14);
            RightColumnLeftMargin.Name = "RightColumnLeftMargin";
            RightColumnLeftMargin.Size = new System.Drawing.Size(31, 20);
            RightColumnLeftMargin.TabIndex = 33;
            RightColumnLeftMargin.TextChanged += RightColumnLeftMargin_TextChanged;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(label20);
            groupBox5.Controls.Add(ProductBottomMargin);
            groupBox5.Controls.Add(label21);
            groupBox5.Controls.Add(ProductRightMargin);
            groupBox5.Controls.Add(label22);
            groupBox5.Controls.Add(ProductTopMargin);
            groupBox5.Controls.Add(label23);
            groupBox5.Controls.Add(ProductLeftMargin);
            groupBox5.Location = new System.Drawing.Point(768, 6);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(215, 39);
            groupBox5.TabIndex = 64;
            groupBox5.TabStop = false;
            groupBox5.Text = "Περιθώρια για το προϊόν";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(156, 18);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(13, 13);
            label20.TabIndex = 40;
            label20.Text = "Κ";
            // 
            // ProductBottomMargin
            // 
            ProductBottomMargin.Location = new System.Drawing.Point(172, 14);
            ProductBottomMargin.Name = "ProductBottomMargin";
            ProductBottomMargin.Size = new System.Drawing.Size(31, 20);
            ProductBottomMargin.TabIndex = 39;
            ProductBottomMargin.TextChanged += ProductBottomMargin_TextChanged;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(105, 18);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(14, 13);
            label21.TabIndex = 38;
            label21.Text = "Δ";
            // 
            // ProductRightMargin
            // 
            ProductRightMargin.Location = new System.Drawing.Point(122, 14);
            ProductRightMargin.Name = "ProductRightMargin";
            ProductRightMargin.Size = new System.Drawing.Size(31, 20);
            ProductRightMargin.TabIndex = 37;
            ProductRightMargin.TextChanged += ProductRightMargin_TextChanged;
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(54, 18);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(14, 13);
            label22.TabIndex = 36;
            label22.Text = "Π";
            // 
            // ProductTopMargin
            // 
            ProductTopMargin.Location = new System.Drawing.Point(71, 14);
            ProductTopMargin.Name = "ProductTopMargin";
            ProductTopMargin.Size = new System.Drawing.Size(31, 20);
            ProductTopMargin.TabIndex = 35;
            ProductTopMargin.TextChanged += ProductTopMargin_TextChanged;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new System.Drawing.Point(3, 18);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(14, 13);
            label23.TabIndex = 34;
            label23.Text = "Α";
            // 
            // ProductLeftMargin
            // 
            ProductLeftMargin.Location = new System.Drawing.Point(20, 14);
            ProductLeftMargin.Name = "ProductLeftMargin";
            ProductLeftMargin.Size = new System.Drawing.Size(31, 20);
            ProductLeftMargin.TabIndex = 33;
            ProductLeftMargin.TextChanged += ProductLeftMargin_TextChanged;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(label24);
            groupBox6.Controls.Add(CommentsBottomMargin);
            groupBox6.Controls.Add(label25);
            groupBox6.Controls.Add(CommentsRightMargin);
            groupBox6.Controls.Add(label26);
            groupBox6.Controls.Add(CommentsTopMargin);
            groupBox6.Controls.Add(label27);
            groupBox6.Controls.Add(CommentsLeftMargin);
            groupBox6.Location = new System.Drawing.Point(533, 45);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(215, 39);
            groupBox6.TabIndex = 65;
            groupBox6.TabStop = false;
            groupBox6.Text = "Περιθώρια για το σχόλιο";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(156, 18);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(13, 13);
            label24.TabIndex = 40;
            label24.Text = "Κ";
            // 
            // CommentsBottomMargin
            // 
            CommentsBottomMargin.Location = new System.Drawing.Point(172, 14);
            CommentsBottomMargin.Name = "CommentsBottomMargin";
            CommentsBottomMargin.Size = new System.Drawing.Size(31, 20);
            CommentsBottomMargin.TabIndex = 39;
            CommentsBottomMargin.TextChanged += CommentsBottomMargin_TextChanged;
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new System.Drawing.Point(105, 18);
            label25.Name = "label25";
            label25.Size = new System.Drawing.Size(14, 13);
            label25.TabIndex = 38;
            label25.Text = "Δ";
            // 
            // CommentsRightMargin
            // 
            CommentsRightMargin.Location = new System.Drawing.Point(122, 14);
            CommentsRightMargin.Name = "CommentsRightMargin";
            CommentsRightMargin.Size = new System.Drawing.Size(31, 20);
            CommentsRightMargin.TabIndex = 37;
            CommentsRightMargin.TextChanged += CommentsRightMargin_TextChanged;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(54, 18);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(14, 13);
            label26.TabIndex = 36;
            label26.Text = "Π";
            // 
            // CommentsTopMargin
            // 
            CommentsTopMargin.Location = new System.Drawing.Point(71, 14);
            CommentsTopMargin.Name = "CommentsTopMargin";
            CommentsTopMargin.Size = new System.Drawing.Size(31, 20);
            CommentsTopMargin.TabIndex = 35;
            CommentsTopMargin.TextChanged += CommentsTopMargin_TextChanged;
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new System.Drawing.Point(3, 18);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(14, 13);
            label27.TabIndex = 34;
            label27.Text = "Α";
            // 
            // CommentsLeftMargin
            // 
            CommentsLeftMargin.Location = new System.Drawing.Point(20, 14);
            CommentsLeftMargin.Name = "CommentsLeftMargin";
            CommentsLeftMargin.Size = new System.Drawing.Size(31, 20);
            CommentsLeftMargin.TabIndex = 33;
            CommentsLeftMargin.TextChanged += CommentsLeftMargin_TextChanged;
            // 
            // PhotoMargin
            // 
            PhotoMargin.Controls.Add(label28);
            PhotoMargin.Controls.Add(PhotoBottomMargin);
            PhotoMargin.Controls.Add(label29);
            PhotoMargin.Controls.Add(PhotoRightMargin);
            PhotoMargin.Controls.Add(label30);
            PhotoMargin.Controls.Add(PhotoTopMargin);
            PhotoMargin.Controls.Add(label31);
            PhotoMargin.Controls.Add(PhotoLeftMargin);
            PhotoMargin.Enabled = false;
            PhotoMargin.Location = new System.Drawing.Point(6, 45);
            PhotoMargin.Name = "PhotoMargin";
            PhotoMargin.Size = new System.Drawing.Size(215, 39);
            PhotoMargin.TabIndex = 66;
            PhotoMargin.TabStop = false;
            PhotoMargin.Text = "Περιθώρια για εικόνα";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new System.Drawing.Point(156, 17);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(13, 13);
            label28.TabIndex = 40;
            label28.Text = "Κ";
            // 
            // PhotoBottomMargin
            // 
            PhotoBottomMargin.Location = new System.Drawing.Point(172, 13);
            PhotoBottomMargin.Name = "PhotoBottomMargin";
            PhotoBottomMargin.Size = new System.Drawing.Size(31, 20);
            PhotoBottomMargin.TabIndex = 39;
            PhotoBottomMargin.TextChanged += PhotoBottomMargin_TextChanged;
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new System.Drawing.Point(105, 17);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(14, 13);
            label29.TabIndex = 38;
            label29.Text = "Δ";
            // 
            // PhotoRightMargin
            // 
            PhotoRightMargin.Location = new System.Drawing.Point(122, 13);
            PhotoRightMargin.Name = "PhotoRightMargin";
            PhotoRightMargin.Size = new System.Drawing.Size(31, 20);
            PhotoRightMargin.TabIndex = 37;
            PhotoRightMargin.TextChanged += PhotoRightMargin_TextChanged;
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new System.Drawing.Point(54, 17);
            label30.Name = "label30";
            label30.Size = new System.Drawing.Size(14, 13);
            label30.TabIndex = 36;
            label30.Text = "Π";
            // 
            // PhotoTopMargin
            // 
            PhotoTopMargin.Location = new System.Drawing.Point(71, 13);
            PhotoTopMargin.Name = "PhotoTopMargin";
            PhotoTopMargin.Size = new System.Drawing.Size(31, 20);
            PhotoTopMargin.TabIndex = 35;
            PhotoTopMargin.TextChanged += PhotoTopMargin_TextChanged;
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new System.Drawing.Point(3, 17);
            label31.Name = "label31";
            label31.Size = new System.Drawing.Size(14, 13);
            label31.TabIndex = 34;
            label31.Text = "Α";
            // 
            // PhotoLeftMargin
            // 
            PhotoLeftMargin.Location = new System.Drawing.Point(20, 13);
            PhotoLeftMargin.Name = "PhotoLeftMargin";
            PhotoLeftMargin.Size = new System.Drawing.Size(31, 20);
            PhotoLeftMargin.TabIndex = 33;
            PhotoLeftMargin.TextChanged += PhotoLeftMargin_TextChanged;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(label32);
            groupBox8.Controls.Add(PriceBottomMargin);
            groupBox8.Controls.Add(label33);
            groupBox8.Controls.Add(PriceRightMargin);
            groupBox8.Controls.Add(label34);
            groupBox8.Controls.Add(PriceTopMargin);
            groupBox8.Controls.Add(label35);
            groupBox8.Controls.Add(PriceLeftMargin);
            groupBox8.Location = new System.Drawing.Point(284, 45);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(215, 39);
            groupBox8.TabIndex = 67;
            groupBox8.TabStop = false;
            groupBox8.Text = "Περιθώρια για τιμή";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new System.Drawing.Point(156, 17);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(13, 13);
            label32.TabIndex = 40;
            label32.Text = "Κ";
            // 
            // PriceBottomMargin
            // 
            PriceBottomMargin.Location = new System.Drawing.Point(172, 13);
            PriceBottomMargin.Name = "PriceBottomMargin";
            PriceBottomMargin.Size = new System.Drawing.Size(31, 20);
            PriceBottomMargin.TabIndex = 39;
            PriceBottomMargin.TextChanged += PriceBottomMargin_TextChanged;
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new System.Drawing.Point(105, 17);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(14, 13);
            label33.TabIndex = 38;
            label33.Text = "Δ";
            // 
            // PriceRightMargin
            // 
            PriceRightMargin.Location = new System.Drawing.Point(122, 13);
            PriceRightMargin.Name = "PriceRightMargin";
            PriceRightMargin.Size = new System.Drawing.Size(31, 20);
            PriceRightMargin.TabIndex = 37;
            PriceRightMargin.TextChanged += PriceRightMargin_TextChanged;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new System.Drawing.Point(54, 17);
            label34.Name = "label34";
            label34.Size = new System.Drawing.Size(14, 13);
            label34.TabIndex = 36;
            label34.Text = "Π";
            // 
            // PriceTopMargin
            // 
            PriceTopMargin.Location = new System.Drawing.Point(71, 13);
            PriceTopMargin.Name = "PriceTopMargin";
            PriceTopMargin.Size = new System.Drawing.Size(31, 20);
            PriceTopMargin.TabIndex = 35;
            PriceTopMargin.TextChanged += PriceTopMargin_TextChanged;
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new System.Drawing.Point(3, 17);
            label35.Name = "label35";
            label35.Size = new System.Drawing.Size(14, 13);
            label35.TabIndex = 34;
            label35.Text = "Α";
            // 
            // PriceLeftMargin
            // 
            PriceLeftMargin.Location = new System.Drawing.Point(20, 13);
            PriceLeftMargin.Name = "PriceLeftMargin";
            PriceLeftMargin.Size = new System.Drawing.Size(31, 20);
            PriceLeftMargin.TabIndex = 33;
            PriceLeftMargin.TextChanged += PriceLeftMargin_TextChanged;
            // 
            // tabControl1
            // 
            tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage4);
            tabControl1.Location = new System.Drawing.Point(-1, 242);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1183, 375);
            tabControl1.TabIndex = 68;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(groupBox17);
            tabPage1.Controls.Add(groupBox7);
            tabPage1.Controls.Add(WebMenuConfig);
            tabPage1.Controls.Add(groupBox8);
            tabPage1.Controls.Add(PageMargin);
            tabPage1.Controls.Add(PhotoMargin);
            tabPage1.Controls.Add(groupBox4);
            tabPage1.Controls.Add(groupBox6);
            tabPage1.Controls.Add(groupBox5);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1175, 349);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Book Page";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(label39);
            groupBox17.Controls.Add(PriceLabelBottomMargin);
            groupBox17.Controls.Add(label76);
            groupBox17.Controls.Add(PriceLabelRightMargin);
            groupBox17.Controls.Add(label78);
            groupBox17.Controls.Add(PriceLabelTopMargin);
            groupBox17.Controls.Add(label79);
            groupBox17.Controls.Add(PriceLabelLeftMargin);
            groupBox17.Controls.Add(CenterΥ);
            groupBox17.Controls.Add(CenterX);
            groupBox17.Controls.Add(Angle);
            groupBox17.Location = new System.Drawing.Point(758, 45);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new System.Drawing.Size(391, 39);
            groupBox17.TabIndex = 69;
            groupBox17.TabStop = false;
            groupBox17.Text = "Επικεφαλίδα Τιμών";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new System.Drawing.Point(340, 18);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(13, 13);
            label39.TabIndex = 48;
            label39.Text = "Κ";
            // 
            // PriceLabelBottomMargin
            // 
            PriceLabelBottomMargin.Location = new System.Drawing.Point(353, 13);
            PriceLabelBottomMargin.Name = "PriceLabelBottomMargin";
            PriceLabelBottomMargin.Size = new System.Drawing.Size(31, 20);
            PriceLabelBottomMargin.TabIndex = 47;
            PriceLabelBottomMargin.TextChanged += PriceLabelBottomMargin_TextChanged;
            // 
            // label76
            // 
            label76.AutoSize = true;
            label76.Location = new System.Drawing.Point(289, 16);
            label76.Name = "label76";
            label76.Size = new System.Drawing.Size(14, 13);
            label76.TabIndex = 46;
            label76.Text = "Δ";
            // 
            // PriceLabelRightMargin
            // 
            PriceLabelRightMargin.Location = new System.Drawing.Point(303, 13);
            PriceLabelRightMargin.Name = "PriceLabelRightMargin";
            PriceLabelRightMargin.Size = new System.Drawing.Size(31, 20);
            PriceLabelRightMargin.TabIndex = 45;
            PriceLabelRightMargin.TextChanged += PriceLabelRightMargin_TextChanged;
            // 
            // label78
            // 
            label78.AutoSize = true;
            label78.Location = new System.Drawing.Point(237, 16);
            label78.Name = "label78";
            label78.Size = new System.Drawing.Size(14, 13);
            label78.TabIndex = 44;
            label78.Text = "Π";
            // 
            // PriceLabelTopMargin
            // 
            PriceLabelTopMargin.Location = new System.Drawing.Point(252, 13);
            PriceLabelTopMargin.Name = "PriceLabelTopMargin";
            PriceLabelTopMargin.Size = new System.Drawing.Size(31, 20);
            PriceLabelTopMargin.TabIndex = 43;
            PriceLabelTopMargin.TextChanged += PriceLabelTopMargin_TextChanged;
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Location = new System.Drawing.Point(183, 16);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(14, 13);
            label79.TabIndex = 42;
            label79.Text = "Α";
            // 
            // PriceLabelLeftMargin
            // 
            PriceLabelLeftMargin.Location = new System.Drawing.Point(201, 13);
            PriceLabelLeftMargin.Name = "PriceLabelLeftMargin";
            PriceLabelLeftMargin.Size = new System.Drawing.Size(31, 20);
            PriceLabelLeftMargin.TabIndex = 41;
            PriceLabelLeftMargin.TextChanged += PriceLabelLeftMargin_TextChanged;
            // 
            // CenterΥ
            // 
            CenterΥ.Location = new System.Drawing.Point(146, 13);
            CenterΥ.Name = "CenterΥ";
            CenterΥ.Size = new System.Drawing.Size(31, 20);
            CenterΥ.TabIndex = 2;
            CenterΥ.TextChanged += CenterΥ_TextChanged;
            // 
            // CenterX
            // 
            CenterX.Location = new System.Drawing.Point(90, 13);
            CenterX.Name = "CenterX";
            CenterX.Size = new System.Drawing.Size(31, 20);
            CenterX.TabIndex = 1;
            CenterX.TextChanged += CenterX_TextChanged;
            // 
            // Angle
            // 
            Angle.Location = new System.Drawing.Point(27, 13);
            Angle.Name = "Angle";
            Angle.Size = new System.Drawing.Size(31, 20);
            Angle.TabIndex = 0;
            Angle.TextChanged += Angle_TextChanged;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(label38);
            groupBox7.Controls.Add(CategoryBottomMargin);
            groupBox7.Controls.Add(label40);
            groupBox7.Controls.Add(CategoryRightMargin);
            groupBox7.Controls.Add(label41);
            groupBox7.Controls.Add(CategoryTopMargin);
            groupBox7.Controls.Add(label42);
            groupBox7.Controls.Add(CategoryLeftMargin);
            groupBox7.Location = new System.Drawing.Point(533, 6);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(215, 39);
            groupBox7.TabIndex = 68;
            groupBox7.TabStop = false;
            groupBox7.Text = "Περιθώρια για την Κατηγορία";
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new System.Drawing.Point(156, 18);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(13, 13);
            label38.TabIndex = 40;
            label38.Text = "Κ";
            // 
            // CategoryBottomMargin
            // 
            CategoryBottomMargin.Location = new System.Drawing.Point(172, 14);
            CategoryBottomMargin.Name = "CategoryBottomMargin";
            CategoryBottomMargin.Size = new System.Drawing.Size(31, 20);
            CategoryBottomMargin.TabIndex = 39;
            CategoryBottomMargin.TextChanged += CategoryBottomMargin_TextChanged;
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new System.Drawing.Point(105, 18);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(14, 13);
            label40.TabIndex = 38;
            label40.Text = "Δ";
            // 
            // CategoryRightMargin
            // 
            CategoryRightMargin.Location = new System.Drawing.Point(122, 14);
            CategoryRightMargin.Name = "CategoryRightMargin";
            CategoryRightMargin.Size = new System.Drawing.Size(31, 20);
            CategoryRightMargin.TabIndex = 37;
            CategoryRightMargin.TextChanged += CategoryRightMargin_TextChanged;
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new System.Drawing.Point(54, 18);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(14, 13);
            label41.TabIndex = 36;
            label41.Text = "Π";
            // 
            // CategoryTopMargin
            // 
            CategoryTopMargin.Location = new System.Drawing.Point(71, 14);
            CategoryTopMargin.Name = "CategoryTopMargin";
            CategoryTopMargin.Size = new System.Drawing.Size(31, 20);
            CategoryTopMargin.TabIndex = 35;
            CategoryTopMargin.TextChanged += CategoryTopMargin_TextChanged;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new System.Drawing.Point(3, 18);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(14, 13);
            label42.TabIndex = 34;
            label42.Text = "Α";
            // 
            // CategoryLeftMargin
            // 
            CategoryLeftMargin.Location = new System.Drawing.Point(20, 14);
            CategoryLeftMargin.Name = "CategoryLeftMargin";
            CategoryLeftMargin.Size = new System.Drawing.Size(31, 20);
            CategoryLeftMargin.TabIndex = 33;
            CategoryLeftMargin.TextChanged += CategoryLeftMargin_TextChanged;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(splitContainer3);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1175, 349);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Order Check";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            splitContainer3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer3.Location = new System.Drawing.Point(-4, 0);
            splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(panel1);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(OrderBlockHost);
            splitContainer3.Size = new System.Drawing.Size(1037, 331);
            splitContainer3.SplitterDistance = 373;
            splitContainer3.TabIndex = 2;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.SystemColors.Control;
            panel1.Controls.Add(label82);
            panel1.Controls.Add(OrderBlockProductFontSize);
            panel1.Controls.Add(groupBox14);
            panel1.Controls.Add(groupBox15);
            panel1.Controls.Add(groupBox13);
            panel1.Controls.Add(groupBox12);
            panel1.Controls.Add(groupBox11);
            panel1.Controls.Add(groupBox10);
            panel1.Controls.Add(groupBox9);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(373, 331);
            panel1.TabIndex = 0;
            // 
            // label82
            // 
            label82.AutoSize = true;
            label82.Location = new System.Drawing.Point(212, 210);
            label82.Name = "label82";
            label82.Size = new System.Drawing.Size(91, 13);
            label82.TabIndex = 66;
            label82.Text = "Product Font Size";
            // 
            // OrderBlockProductFontSize
            // 
            OrderBlockProductFontSize.DecimalPlaces = 2;
            OrderBlockProductFontSize.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            OrderBlockProductFontSize.Location = new System.Drawing.Point(309, 208);
            OrderBlockProductFontSize.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            OrderBlockProductFontSize.Name = "OrderBlockProductFontSize";
            OrderBlockProductFontSize.Size = new System.Drawing.Size(42, 20);
            OrderBlockProductFontSize.TabIndex = 65;
            OrderBlockProductFontSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            OrderBlockProductFontSize.ValueChanged += OrderBlockProductFontSize_ValueChanged;
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(label64);
            groupBox14.Controls.Add(ScrollDownStretchMode);
            groupBox14.Controls.Add(label65);
            groupBox14.Controls.Add(ScrollDownButtonBtn);
            groupBox14.Location = new System.Drawing.Point(191, 122);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new System.Drawing.Size(159, 69);
            groupBox14.TabIndex = 64;
            groupBox14.TabStop = false;
            groupBox14.Text = "Scroll Down Button";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Location = new System.Drawing.Point(2, 42);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(37, 13);
            label64.TabIndex = 23;
            label64.Text = "Τύπος";
            // 
            // ScrollDownStretchMode
            // 
            ScrollDownStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ScrollDownStretchMode.FormattingEnabled = true;
            ScrollDownStretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            ScrollDownStretchMode.Location = new System.Drawing.Point(47, 38);
            ScrollDownStretchMode.Name = "ScrollDownStretchMode";
            ScrollDownStretchMode.Size = new System.Drawing.Size(108, 21);
            ScrollDownStretchMode.TabIndex = 22;
            ScrollDownStretchMode.SelectedIndexChanged += ScrollDownStretchMode_SelectedIndexChanged;
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new System.Drawing.Point(57, 19);
            label65.Name = "label65";
            label65.Size = new System.Drawing.Size(65, 13);
            label65.TabIndex = 21;
            label65.Text = "Background";
            // 
            // ScrollDownButtonBtn
            // 
            ScrollDownButtonBtn.Location = new System.Drawing.Point(125, 15);
            ScrollDownButtonBtn.Name = "ScrollDownButtonBtn";
            ScrollDownButtonBtn.Size = new System.Drawing.Size(30, 21);
            ScrollDownButtonBtn.TabIndex = 16;
            ScrollDownButtonBtn.Text = "...";
            ScrollDownButtonBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ScrollDownButtonBtn.UseVisualStyleBackColor = true;
            ScrollDownButtonBtn.Click += ScrollDownButtonBtn_Click;
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(label66);
            groupBox15.Controls.Add(ScrollUpStretchMode);
            groupBox15.Controls.Add(label67);
            groupBox15.Controls.Add(ScrollUpButtonBtn);
            groupBox15.Location = new System.Drawing.Point(192, 53);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new System.Drawing.Size(159, 69);
            groupBox15.TabIndex = 63;
            groupBox15.TabStop = false;
            groupBox15.Text = "Scroll Up Button";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new System.Drawing.Point(2, 42);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(37, 13);
            label66.TabIndex = 23;
            label66.Text = "Τύπος";
            // 
            // ScrollUpStretchMode
            // 
            ScrollUpStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ScrollUpStretchMode.FormattingEnabled = true;
            ScrollUpStretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            ScrollUpStretchMode.Location = new System.Drawing.Point(47, 38);
            ScrollUpStretchMode.Name = "ScrollUpStretchMode";
            ScrollUpStretchMode.Size = new System.Drawing.Size(108, 21);
            ScrollUpStretchMode.TabIndex = 22;
            ScrollUpStretchMode.SelectedIndexChanged += ScrollUpStretchMode_SelectedIndexChanged;
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new System.Drawing.Point(57, 19);
            label67.Name = "label67";
            label67.Size = new System.Drawing.Size(65, 13);
            label67.TabIndex = 21;
            label67.Text = "Background";
            // 
            // ScrollUpButtonBtn
            // 
            ScrollUpButtonBtn.Location = new System.Drawing.Point(125, 15);
            ScrollUpButtonBtn.Name = "ScrollUpButtonBtn";
            ScrollUpButtonBtn.Size = new System.Drawing.Size(30, 21);
            ScrollUpButtonBtn.TabIndex = 16;
            ScrollUpButtonBtn.Text = "...";
            ScrollUpButtonBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ScrollUpButtonBtn.UseVisualStyleBackColor = true;
            ScrollUpButtonBtn.Click += ScrollUpButtonBtn_Click;
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(label51);
            groupBox13.Controls.Add(OrderBlockBottomMargin);
            groupBox13.Controls.Add(label52);
            groupBox13.Controls.Add(OrderBlockRightMargin);
            groupBox13.Controls.Add(label53);
            groupBox13.Controls.Add(OrderBlockTopMargin);
            groupBox13.Controls.Add(label54);
            groupBox13.Controls.Add(OrderBlockLeftMargin);
            groupBox13.Location = new System.Drawing.Point(18, 4);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new System.Drawing.Size(215, 39);
            groupBox13.TabIndex = 62;
            groupBox13.TabStop = false;
            groupBox13.Text = "Περιθώρια Block Παραγγελιας";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new System.Drawing.Point(156, 18);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(13, 13);
            label51.TabIndex = 40;
            label51.Text = "Κ";
            // 
            // OrderBlockBottomMargin
            // 
            OrderBlockBottomMargin.Location = new System.Drawing.Point(172, 14);
            OrderBlockBottomMargin.Name = "OrderBlockBottomMargin";
            OrderBlockBottomMargin.Size = new System.Drawing.Size(31, 20);
            OrderBlockBottomMargin.TabIndex = 39;
            OrderBlockBottomMargin.TextChanged += OrderBlockBottomMargin_TextChanged;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new System.Drawing.Point(105, 18);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(14, 13);
            label52.TabIndex = 38;
            label52.Text = "Δ";
            // 
            // OrderBlockRightMargin
            // 
            OrderBlockRightMargin.Location = new System.Drawing.Point(122, 14);
            OrderBlockRightMargin.Name = "OrderBlockRightMargin";
            OrderBlockRightMargin.Size = new System.Drawing.Size(31, 20);
            OrderBlockRightMargin.TabIndex = 37;
            OrderBlockRightMargin.TextChanged += OrderBlockRightMargin_TextChanged;
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new System.Drawing.Point(54, 18);
            label53.Name = "label53";
            label53.Size = new System.Drawing.Size(14, 13);
            label53.TabIndex = 36;
            label53.Text = "Π";
            // 
            // OrderBlockTopMargin
            // 
            OrderBlockTopMargin.Location = new System.Drawing.Point(71, 14);
            OrderBlockTopMargin.Name = "OrderBlockTopMargin";
            OrderBlockTopMargin.Size = new System.Drawing.Size(31, 20);
            OrderBlockTopMargin.TabIndex = 35;
            OrderBlockTopMargin.TextChanged += OrderBlockTopMargin_TextChanged;
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new System.Drawing.Point(3, 18);
            label54.Name = "label54";
            label54.Size = new System.Drawing.Size(14, 13);
            label54.TabIndex = 34;
            label54.Text = "Α";
            // 
            // OrderBlockLeftMargin
            // 
            OrderBlockLeftMargin.Location = new System.Drawing.Point(17, 14);
            OrderBlockLeftMargin.Name = "OrderBlockLeftMargin";
            OrderBlockLeftMargin.Size = new System.Drawing.Size(31, 20);
            OrderBlockLeftMargin.TabIndex = 33;
            OrderBlockLeftMargin.TextChanged += OrderBlockLeftMargin_TextChanged;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(label49);
            groupBox12.Controls.Add(DeleteStretchMode);
            groupBox12.Controls.Add(label50);
            groupBox12.Controls.Add(DeleteImageBtn);
            groupBox12.Location = new System.Drawing.Point(20, 260);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new System.Drawing.Size(159, 69);
            groupBox12.TabIndex = 26;
            groupBox12.TabStop = false;
            groupBox12.Text = "Delete Button";
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new System.Drawing.Point(2, 42);
            label49.Name = "label49";
            label49.Size = new System.Drawing.Size(37, 13);
            label49.TabIndex = 23;
            label49.Text = "Τύπος";
            // 
            // DeleteStretchMode
            // 
            DeleteStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            DeleteStretchMode.FormattingEnabled = true;
            DeleteStretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            DeleteStretchMode.Location = new System.Drawing.Point(47, 38);
            DeleteStretchMode.Name = "DeleteStretchMode";
            DeleteStretchMode.Size = new System.Drawing.Size(108, 21);
            DeleteStretchMode.TabIndex = 22;
            DeleteStretchMode.SelectedIndexChanged += DeleteStretchMode_SelectedIndexChanged;
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new System.Drawing.Point(57, 19);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(65, 13);
            label50.TabIndex = 21;
            label50.Text = "Background";
            // 
            // DeleteImageBtn
            // 
            DeleteImageBtn.Location = new System.Drawing.Point(125, 15);
            DeleteImageBtn.Name = "DeleteImageBtn";
            DeleteImageBtn.Size = new System.Drawing.Size(30, 21);
            DeleteImageBtn.TabIndex = 16;
            DeleteImageBtn.Text = "...";
            DeleteImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            DeleteImageBtn.UseVisualStyleBackColor = true;
            DeleteImageBtn.Click += DeleteImageBtn_Click;
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(label47);
            groupBox11.Controls.Add(MinusStretchMode);
            groupBox11.Controls.Add(label48);
            groupBox11.Controls.Add(MinusImageBtn);
            groupBox11.Location = new System.Drawing.Point(22, 191);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(159, 69);
            groupBox11.TabIndex = 25;
            groupBox11.TabStop = false;
            groupBox11.Text = "Minus Button";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new System.Drawing.Point(2, 42);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(37, 13);
            label47.TabIndex = 23;
            label47.Text = "Τύπος";
            // 
            // MinusStretchMode
            // 
            MinusStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            MinusStretchMode.FormattingEnabled = true;
            MinusStretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            MinusStretchMode.Location = new System.Drawing.Point(47, 38);
            MinusStretchMode.Name = "MinusStretchMode";
            MinusStretchMode.Size = new System.Drawing.Size(108, 21);
            MinusStretchMode.TabIndex = 22;
            MinusStretchMode.SelectedIndexChanged += MinusStretchMode_SelectedIndexChanged;
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new System.Drawing.Point(57, 19);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(65, 13);
            label48.TabIndex = 21;
            label48.Text = "Background";
            // 
            // MinusImageBtn
            // 
            MinusImageBtn.Location = new System.Drawing.Point(125, 15);
            MinusImageBtn.Name = "MinusImageBtn";
            MinusImageBtn.Size = new System.Drawing.Size(30, 21);
            MinusImageBtn.TabIndex = 16;
            MinusImageBtn.Text = "...";
            MinusImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            MinusImageBtn.UseVisualStyleBackColor = true;
            MinusImageBtn.Click += MinusImageBtn_Click;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(label45);
            groupBox10.Controls.Add(PlusStretchMode);
            groupBox10.Controls.Add(label46);
            groupBox10.Controls.Add(PlusImageBtn);
            groupBox10.Location = new System.Drawing.Point(22, 122);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(159, 69);
            groupBox10.TabIndex = 24;
            groupBox10.TabStop = false;
            groupBox10.Text = "Pluss Button";
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new System.Drawing.Point(2, 42);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(37, 13);
            label45.TabIndex = 23;
            label45.Text = "Τύπος";
            // 
            // PlusStretchMode
            // 
            PlusStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            PlusStretchMode.FormattingEnabled = true;
            PlusStretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            PlusStretchMode.Location = new System.Drawing.Point(47, 38);
            PlusStretchMode.Name = "PlusStretchMode";
            PlusStretchMode.Size = new System.Drawing.Size(108, 21);
            PlusStretchMode.TabIndex = 22;
            PlusStretchMode.SelectedIndexChanged += PlusStretchMode_SelectedIndexChanged;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new System.Drawing.Point(57, 19);
            label46.Name = "label46";
            label46.Size = new System.Drawing.Size(65, 13);
            label46.TabIndex = 21;
            label46.Text = "Background";
            // 
            // PlusImageBtn
            // 
            PlusImageBtn.Location = new System.Drawing.Point(125, 15);
            PlusImageBtn.Name = "PlusImageBtn";
            PlusImageBtn.Size = new System.Drawing.Size(30, 21);
            PlusImageBtn.TabIndex = 16;
            PlusImageBtn.Text = "...";
            PlusImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            PlusImageBtn.UseVisualStyleBackColor = true;
            PlusImageBtn.Click += PlusImageBtn_Click;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(OrderBlockColorBtn);
            groupBox9.Controls.Add(label11);
            groupBox9.Controls.Add(OrderBlockStretchMode);
            groupBox9.Controls.Add(label44);
            groupBox9.Controls.Add(OrderBlockBkgBtn);
            groupBox9.Location = new System.Drawing.Point(20, 53);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(159, 69);
            groupBox9.TabIndex = 23;
            groupBox9.TabStop = false;
            groupBox9.Text = "Σελίδα";
            // 
            // OrderBlockColorBtn
            // 
            OrderBlockColorBtn.Location = new System.Drawing.Point(2, 15);
            OrderBlockColorBtn.Name = "OrderBlockColorBtn";
            OrderBlockColorBtn.Size = new System.Drawing.Size(54, 21);
            OrderBlockColorBtn.TabIndex = 69;
            OrderBlockColorBtn.Text = "Χρώμα";
            OrderBlockColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            OrderBlockColorBtn.UseVisualStyleBackColor = true;
            OrderBlockColorBtn.Click += OrderBlockColorBtn_Click;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(2, 42);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(37, 13);
            label11.TabIndex = 23;
            label11.Text = "Τύπος";
            // 
            // OrderBlockStretchMode
            // 
            OrderBlockStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            OrderBlockStretchMode.FormattingEnabled = true;
            OrderBlockStretchMode.Items.AddRange(new object[] { "None", "Fill", "Uniform", "UniformToFill" });
            OrderBlockStretchMode.Location = new System.Drawing.Point(47, 38);
            OrderBlockStretchMode.Name = "OrderBlockStretchMode";
            OrderBlockStretchMode.Size = new System.Drawing.Size(108, 21);
            OrderBlockStretchMode.TabIndex = 22;
            OrderBlockStretchMode.SelectedIndexChanged += OrderBlockStretchMode_SelectedIndexChanged;
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new System.Drawing.Point(57, 19);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(65, 13);
            label44.TabIndex = 21;
            label44.Text = "Background";
            // 
            // OrderBlockBkgBtn
            // 
            OrderBlockBkgBtn.Location = new System.Drawing.Point(125, 15);
            OrderBlockBkgBtn.Name = "OrderBlockBkgBtn";
            OrderBlockBkgBtn.Size = new System.Drawing.Size(30, 21);
            OrderBlockBkgBtn.TabIndex = 16;
            OrderBlockBkgBtn.Text = "...";
            OrderBlockBkgBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            OrderBlockBkgBtn.UseVisualStyleBackColor = true;
            OrderBlockBkgBtn.Click += OrderBlockBkgBtn_Click;
            // 
            // OrderBlockHost
            // 
            OrderBlockHost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            OrderBlockHost.BackColor = System.Drawing.Color.Transparent;
            OrderBlockHost.Location = new System.Drawing.Point(152, 90);
            OrderBlockHost.Name = "OrderBlockHost";
            OrderBlockHost.Size = new System.Drawing.Size(357, 150);
            OrderBlockHost.TabIndex = 2;
            // 
            // tabPage3
            // 
            tabPage3.BackColor = System.Drawing.SystemColors.Control;
            tabPage3.Controls.Add(splitContainer4);
            tabPage3.Location = new System.Drawing.Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new System.Drawing.Size(1175, 349);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Order Item View";
            // 
            // splitContainer4
            // 
            splitContainer4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer4.Location = new System.Drawing.Point(0, 3);
            splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(label83);
            splitContainer4.Panel1.Controls.Add(OrderItemFontSize);
            splitContainer4.Panel1.Controls.Add(CSingleSelectionLabelBtn);
            splitContainer4.Panel1.Controls.Add(SingleSelectionLabelBtn);
            splitContainer4.Panel1.Controls.Add(SingleSelectionLabelFont);
            splitContainer4.Panel1.Controls.Add(label73);
            splitContainer4.Panel1.Controls.Add(CExitBackgroundBtn);
            splitContainer4.Panel1.Controls.Add(CSendOrderBackgroundBtn);
            splitContainer4.Panel1.Controls.Add(CFormBackgrounImageBtn);
            splitContainer4.Panel1.Controls.Add(CItemIngrViewBkgColorBtn);
            splitContainer4.Panel1.Controls.Add(CIngredientsFontBtn);
            splitContainer4.Panel1.Controls.Add(CItemPriceFontBtn);
            splitContainer4.Panel1.Controls.Add(CSendOrderFontBtn);
            splitContainer4.Panel1.Controls.Add(CCandidateIngrsLabeFontBtn);
            splitContainer4.Panel1.Controls.Add(CIngredientsLabeFontBtn);
            splitContainer4.Panel1.Controls.Add(label63);
            splitContainer4.Panel1.Controls.Add(ItemIngrViewBkgColorBtn);
            splitContainer4.Panel1.Controls.Add(label60);
            splitContainer4.Panel1.Controls.Add(FormBackgrounImageBtn);
            splitContainer4.Panel1.Controls.Add(IngredientsFontBtn);
            splitContainer4.Panel1.Controls.Add(IngredientsFont);
            splitContainer4.Panel1.Controls.Add(label62);
            splitContainer4.Panel1.Controls.Add(ItemPriceFontBtn);
            splitContainer4.Panel1.Controls.Add(ItemPriceFont);
            splitContainer4.Panel1.Controls.Add(label61);
            splitContainer4.Panel1.Controls.Add(label59);
            splitContainer4.Panel1.Controls.Add(ExitBackgroundBtn);
            splitContainer4.Panel1.Controls.Add(label55);
            splitContainer4.Panel1.Controls.Add(SendOrderBackgroundBtn);
            splitContainer4.Panel1.Controls.Add(SendOrderFontBtn);
            splitContainer4.Panel1.Controls.Add(SendOrderFont);
            splitContainer4.Panel1.Controls.Add(label57);
            splitContainer4.Panel1.Controls.Add(IngredientsLabeFontBtn);
            splitContainer4.Panel1.Controls.Add(IngredientsLabelFont);
            splitContainer4.Panel1.Controls.Add(label56);
            splitContainer4.Panel1.Controls.Add(CandidateIngrsLabeFontBtn);
            splitContainer4.Panel1.Controls.Add(CandidateIngrsLabeFont);
            splitContainer4.Panel1.Controls.Add(label58);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.BackColor = System.Drawing.Color.White;
            splitContainer4.Panel2.Controls.Add(OrderItemViewHost);
            splitContainer4.Size = new System.Drawing.Size(1030, 328);
            splitContainer4.SplitterDistance = 279;
            splitContainer4.TabIndex = 4;
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.Location = new System.Drawing.Point(60, 301);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(91, 13);
            label83.TabIndex = 68;
            label83.Text = "Product Font Size";
            // 
            // OrderItemFontSize
            // 
            OrderItemFontSize.DecimalPlaces = 2;
            OrderItemFontSize.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            OrderItemFontSize.Location = new System.Drawing.Point(157, 298);
            OrderItemFontSize.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            OrderItemFontSize.Name = "OrderItemFontSize";
            OrderItemFontSize.Size = new System.Drawing.Size(49, 20);
            OrderItemFontSize.TabIndex = 67;
            OrderItemFontSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            OrderItemFontSize.ValueChanged += OrderItemFontSize_ValueChanged;
            // 
            // CSingleSelectionLabelBtn
            // 
            CSingleSelectionLabelBtn.Location = new System.Drawing.Point(228, 19);
            CSingleSelectionLabelBtn.Name = "CSingleSelectionLabelBtn";
            CSingleSelectionLabelBtn.Size = new System.Drawing.Size(26, 23);
            CSingleSelectionLabelBtn.TabIndex = 51;
            CSingleSelectionLabelBtn.Text = "X";
            CSingleSelectionLabelBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CSingleSelectionLabelBtn.UseVisualStyleBackColor = true;
            CSingleSelectionLabelBtn.Click += CSingleSelectionLabelBtn_Click;
            // 
            // SingleSelectionLabelBtn
            // 
            SingleSelectionLabelBtn.Location = new System.Drawing.Point(196, 19);
            SingleSelectionLabelBtn.Name = "SingleSelectionLabelBtn";
            SingleSelectionLabelBtn.Size = new System.Drawing.Size(26, 23);
            SingleSelectionLabelBtn.TabIndex = 50;
            SingleSelectionLabelBtn.Text = "...";
            SingleSelectionLabelBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            SingleSelectionLabelBtn.UseVisualStyleBackColor = true;
            SingleSelectionLabelBtn.Click += SingleSelectionLabelBtn_Click;
            // 
            // SingleSelectionLabelFont
            // 
            SingleSelectionLabelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SingleSelectionLabelFont.Location = new System.Drawing.Point(84, 20);
            SingleSelectionLabelFont.Name = "SingleSelectionLabelFont";
            SingleSelectionLabelFont.Size = new System.Drawing.Size(106, 21);
            SingleSelectionLabelFont.TabIndex = 49;
            SingleSelectionLabelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label73
            // 
            label73.Location = new System.Drawing.Point(7, 11);
            label73.Name = "label73";
            label73.Size = new System.Drawing.Size(74, 38);
            label73.TabIndex = 48;
            label73.Text = "Επέλεξε ένα από τα";
            label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CExitBackgroundBtn
            // 
            CExitBackgroundBtn.Location = new System.Drawing.Point(225, 269);
            CExitBackgroundBtn.Name = "CExitBackgroundBtn";
            CExitBackgroundBtn.Size = new System.Drawing.Size(26, 23);
            CExitBackgroundBtn.TabIndex = 47;
            CExitBackgroundBtn.Text = "X";
            CExitBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CExitBackgroundBtn.UseVisualStyleBackColor = true;
            CExitBackgroundBtn.Click += CExitBackgroundBtn_Click;
            // 
            // CSendOrderBackgroundBtn
            // 
            CSendOrderBackgroundBtn.Location = new System.Drawing.Point(225, 241);
            CSendOrderBackgroundBtn.Name = "CSendOrderBackgroundBtn";
            CSendOrderBackgroundBtn.Size = new System.Drawing.Size(26, 23);
            CSendOrderBackgroundBtn.TabIndex = 46;
            CSendOrderBackgroundBtn.Text = "X";
            CSendOrderBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CSendOrderBackgroundBtn.UseVisualStyleBackColor = true;
            CSendOrderBackgroundBtn.Click += CSendOrderBackgroundBtn_Click;
            // 
            // CFormBackgrounImageBtn
            // 
            CFormBackgrounImageBtn.Location = new System.Drawing.Point(226, 213);
            CFormBackgrounImageBtn.Name = "CFormBackgrounImageBtn";
            CFormBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
            CFormBackgrounImageBtn.TabIndex = 45;
            CFormBackgrounImageBtn.Text = "X";
            CFormBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CFormBackgrounImageBtn.UseVisualStyleBackColor = true;
            CFormBackgrounImageBtn.Click += CFormBackgrounImageBtn_Click;
            // 
            // CItemIngrViewBkgColorBtn
            // 
            CItemIngrViewBkgColorBtn.Location = new System.Drawing.Point(226, 186);
            CItemIngrViewBkgColorBtn.Name = "CItemIngrViewBkgColorBtn";
            CItemIngrViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
            CItemIngrViewBkgColorBtn.TabIndex = 44;
            CItemIngrViewBkgColorBtn.Text = "X";
            CItemIngrViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CItemIngrViewBkgColorBtn.UseVisualStyleBackColor = true;
            CItemIngrViewBkgColorBtn.Click += CItemIngrViewBkgColorBtn_Click;
            // 
            // CIngredientsFontBtn
            // 
            CIngredientsFontBtn.Location = new System.Drawing.Point(226, 160);
            CIngredientsFontBtn.Name = "CIngredientsFontBtn";
            CIngredientsFontBtn.Size = new System.Drawing.Size(26, 23);
            CIngredientsFontBtn.TabIndex = 43;
            CIngredientsFontBtn.Text = "X";
            CIngredientsFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CIngredientsFontBtn.UseVisualStyleBackColor = true;
            CIngredientsFontBtn.Click += CIngredientsFontBtn_Click;
            // 
            // CItemPriceFontBtn
            // 
            CItemPriceFontBtn.Location = new System.Drawing.Point(227, 132);
            CItemPriceFontBtn.Name = "CItemPriceFontBtn";
            CItemPriceFontBtn.Size = new System.Drawing.Size(26, 23);
            CItemPriceFontBtn.TabIndex = 42;
            CItemPriceFontBtn.Text = "X";
            CItemPriceFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CItemPriceFontBtn.UseVisualStyleBackColor = true;
            CItemPriceFontBtn.Click += CItemPriceFontBtn_Click;
            // 
            // CSendOrderFontBtn
            // 
            CSendOrderFontBtn.Location = new System.Drawing.Point(227, 104);
            CSendOrderFontBtn.Name = "CSendOrderFontBtn";
            CSendOrderFontBtn.Size = new System.Drawing.Size(26, 23);
            CSendOrderFontBtn.TabIndex = 41;
            CSendOrderFontBtn.Text = "X";
            CSendOrderFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CSendOrderFontBtn.UseVisualStyleBackColor = true;
            CSendOrderFontBtn.Click += CSendOrderFontBtn_Click;
            // 
            // CCandidateIngrsLabeFontBtn
            // 
            CCandidateIngrsLabeFontBtn.Location = new System.Drawing.Point(227, 76);
            CCandidateIngrsLabeFontBtn.Name = "CCandidateIngrsLabeFontBtn";
            CCandidateIngrsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
            CCandidateIngrsLabeFontBtn.TabIndex = 40;
            CCandidateIngrsLabeFontBtn.Text = "X";
            CCandidateIngrsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CCandidateIngrsLabeFontBtn.UseVisualStyleBackColor = true;
            CCandidateIngrsLabeFontBtn.Click += CCandidateIngrsLabeFontBtn_Click;
            // 
            // CIngredientsLabeFontBtn
            // 
            CIngredientsLabeFontBtn.Location = new System.Drawing.Point(228, 48);
            CIngredientsLabeFontBtn.Name = "CIngredientsLabeFontBtn";
            CIngredientsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
            CIngredientsLabeFontBtn.TabIndex = 39;
            CIngredientsLabeFontBtn.Text = "X";
            CIngredientsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CIngredientsLabeFontBtn.UseVisualStyleBackColor = true;
            CIngredientsLabeFontBtn.Click += CIngredientsLabeFontBtn_Click;
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new System.Drawing.Point(85, 190);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(102, 13);
            label63.TabIndex = 38;
            label63.Text = "Χρώμα Background";
            // 
            // ItemIngrViewBkgColorBtn
            // 
            ItemIngrViewBkgColorBtn.Location = new System.Drawing.Point(195, 186);
            ItemIngrViewBkgColorBtn.Name = "ItemIngrViewBkgColorBtn";
            ItemIngrViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
            ItemIngrViewBkgColorBtn.TabIndex = 37;
            ItemIngrViewBkgColorBtn.Text = "...";
            ItemIngrViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ItemIngrViewBkgColorBtn.UseVisualStyleBackColor = true;
            ItemIngrViewBkgColorBtn.Click += ItemIngrViewBkgColorBtn_Click;
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new System.Drawing.Point(85, 217);
            label60.Name = "label60";
            label60.Size = new System.Drawing.Size(101, 13);
            label60.TabIndex = 36;
            label60.Text = "Εικόνα Background";
            // 
            // FormBackgrounImageBtn
            // 
            FormBackgrounImageBtn.Location = new System.Drawing.Point(195, 213);
            FormBackgrounImageBtn.Name = "FormBackgrounImageBtn";
            FormBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
            FormBackgrounImageBtn.TabIndex = 35;
            FormBackgrounImageBtn.Text = "...";
            FormBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            FormBackgrounImageBtn.UseVisualStyleBackColor = true;
            FormBackgrounImageBtn.Click += FormBackgrounImageBtn_Click;
            // 
            // IngredientsFontBtn
            // 
            IngredientsFontBtn.Location = new System.Drawing.Point(195, 160);
            IngredientsFontBtn.Name = "IngredientsFontBtn";
            IngredientsFontBtn.Size = new System.Drawing.Size(26, 23);
            IngredientsFontBtn.TabIndex = 34;
            IngredientsFontBtn.Text = "...";
            IngredientsFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            IngredientsFontBtn.UseVisualStyleBackColor = true;
            IngredientsFontBtn.Click += IngredientsFontBtn_Click;
            // 
            // IngredientsFont
            // 
            IngredientsFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            IngredientsFont.Location = new System.Drawing.Point(84, 160);
            IngredientsFont.Name = "IngredientsFont";
            IngredientsFont.Size = new System.Drawing.Size(106, 21);
            IngredientsFont.TabIndex = 33;
            IngredientsFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new System.Drawing.Point(20, 160);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(61, 13);
            label62.TabIndex = 32;
            label62.Text = "Συστατικά";
            label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemPriceFontBtn
            // 
            ItemPriceFontBtn.Location = new System.Drawing.Point(195, 132);
            ItemPriceFontBtn.Name = "ItemPriceFontBtn";
            ItemPriceFontBtn.Size = new System.Drawing.Size(26, 23);
            ItemPriceFontBtn.TabIndex = 31;
            ItemPriceFontBtn.Text = "...";
            ItemPriceFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ItemPriceFontBtn.UseVisualStyleBackColor = true;
            ItemPriceFontBtn.Click += ItemPriceFontBtn_Click;
            // 
            // ItemPriceFont
            // 
            ItemPriceFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ItemPriceFont.Location = new System.Drawing.Point(84, 132);
            ItemPriceFont.Name = "ItemPriceFont";
            ItemPriceFont.Size = new System.Drawing.Size(106, 21);
            ItemPriceFont.TabIndex = 30;
            ItemPriceFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new System.Drawing.Point(53, 132);
            label61.Name = "label61";
            label61.Size = new System.Drawing.Size(28, 13);
            label61.TabIndex = 29;
            label61.Text = "Τιμή";
            label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new System.Drawing.Point(85, 273);
            label59.Name = "label59";
            label59.Size = new System.Drawing.Size(105, 13);
            label59.TabIndex = 28;
            label59.Text = "Background Έξοδος";
            label59.Click += label59_Click;
            // 
            // ExitBackgroundBtn
            // 
            ExitBackgroundBtn.Location = new System.Drawing.Point(195, 269);
            ExitBackgroundBtn.Name = "ExitBackgroundBtn";
            ExitBackgroundBtn.Size = new System.Drawing.Size(26, 23);
            ExitBackgroundBtn.TabIndex = 27;
            ExitBackgroundBtn.Text = "...";
            ExitBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ExitBackgroundBtn.UseVisualStyleBackColor = true;
            ExitBackgroundBtn.Click += ExitBackgroundBtn_Click;
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new System.Drawing.Point(62, 245);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(128, 13);
            label55.TabIndex = 26;
            label55.Text = "Background Παραγγελία";
            label55.Click += label55_Click;
            // 
            // SendOrderBackgroundBtn
            // 
            SendOrderBackgroundBtn.Location = new System.Drawing.Point(195, 241);
            SendOrderBackgroundBtn.Name = "SendOrderBackgroundBtn";
            SendOrderBackgroundBtn.Size = new System.Drawing.Size(26, 23);
            SendOrderBackgroundBtn.TabIndex = 25;
            SendOrderBackgroundBtn.Text = "...";
            SendOrderBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            SendOrderBackgroundBtn.UseVisualStyleBackColor = true;
            SendOrderBackgroundBtn.Click += SendOrderBackgroundBtn_Click;
            // 
            // SendOrderFontBtn
            // 
            SendOrderFontBtn.Location = new System.Drawing.Point(195, 104);
            SendOrderFontBtn.Name = "SendOrderFontBtn";
            SendOrderFontBtn.Size = new System.Drawing.Size(26, 23);
            SendOrderFontBtn.TabIndex = 24;
            SendOrderFontBtn.Text = "...";
            SendOrderFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            SendOrderFontBtn.UseVisualStyleBackColor = true;
            SendOrderFontBtn.Click += SendOrderFontBtn_Click;
            // 
            // SendOrderFont
            // 
            SendOrderFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            SendOrderFont.Location = new System.Drawing.Point(84, 104);
            SendOrderFont.Name = "SendOrderFont";
            SendOrderFont.Size = new System.Drawing.Size(106, 21);
            SendOrderFont.TabIndex = 23;
            SendOrderFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new System.Drawing.Point(14, 104);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(67, 13);
            label57.TabIndex = 22;
            label57.Text = "Παραγγελία";
            label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IngredientsLabeFontBtn
            // 
            IngredientsLabeFontBtn.Location = new System.Drawing.Point(196, 48);
            IngredientsLabeFontBtn.Name = "IngredientsLabeFontBtn";
            IngredientsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
            IngredientsLabeFontBtn.TabIndex = 21;
            IngredientsLabeFontBtn.Text = "...";
            IngredientsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            IngredientsLabeFontBtn.UseVisualStyleBackColor = true;
            IngredientsLabeFontBtn.Click += IngredientsLabeFontBtn_Click;
            // 
            // IngredientsLabelFont
            // 
            IngredientsLabelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            IngredientsLabelFont.Location = new System.Drawing.Point(84, 48);
            IngredientsLabelFont.Name = "IngredientsLabelFont";
            IngredientsLabelFont.Size = new System.Drawing.Size(106, 21);
            IngredientsLabelFont.TabIndex = 20;
            IngredientsLabelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new System.Drawing.Point(31, 48);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(50, 13);
            label56.TabIndex = 19;
            label56.Text = "Περιέχει";
            label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CandidateIngrsLabeFontBtn
            // 
            CandidateIngrsLabeFontBtn.Location = new System.Drawing.Point(195, 76);
            CandidateIngrsLabeFontBtn.Name = "CandidateIngrsLabeFontBtn";
            CandidateIngrsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
            CandidateIngrsLabeFontBtn.TabIndex = 18;
            CandidateIngrsLabeFontBtn.Text = "...";
            CandidateIngrsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            CandidateIngrsLabeFontBtn.UseVisualStyleBackColor = true;
            CandidateIngrsLabeFontBtn.Click += CandidateIngrsLabeFontBtn_Click;
            // 
            // CandidateIngrsLabeFont
            // 
            CandidateIngrsLabeFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            CandidateIngrsLabeFont.Location = new System.Drawing.Point(84, 76);
            CandidateIngrsLabeFont.Name = "CandidateIngrsLabeFont";
            CandidateIngrsLabeFont.Size = new System.Drawing.Size(106, 21);
            CandidateIngrsLabeFont.TabIndex = 17;
            CandidateIngrsLabeFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            label58.Location = new System.Drawing.Point(6, 69);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(75, 35);
            label58.TabIndex = 16;
            label58.Text = "Μπορείτε να προσθέσετε";
            label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OrderItemViewHost
            // 
            OrderItemViewHost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            OrderItemViewHost.BackColor = System.Drawing.Color.Transparent;
            OrderItemViewHost.Location = new System.Drawing.Point(201, 50);
            OrderItemViewHost.Name = "OrderItemViewHost";
            OrderItemViewHost.Size = new System.Drawing.Size(345, 228);
            OrderItemViewHost.TabIndex = 3;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(splitContainer5);
            tabPage4.Location = new System.Drawing.Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Padding = new System.Windows.Forms.Padding(3);
            tabPage4.Size = new System.Drawing.Size(1175, 349);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "OfferBaloon";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            splitContainer5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer5.Location = new System.Drawing.Point(32, -4);
            splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.BackColor = System.Drawing.SystemColors.Control;
            splitContainer5.Panel1.Controls.Add(OfferTitleLB);
            splitContainer5.Panel1.Controls.Add(COfferBtn);
            splitContainer5.Panel1.Controls.Add(OfferBtn);
            splitContainer5.Panel1.Controls.Add(Offer);
            splitContainer5.Panel1.Controls.Add(label77);
            splitContainer5.Panel1.Controls.Add(COfferBackgrounImageBtn);
            splitContainer5.Panel1.Controls.Add(COfferViewBkgColorBtn);
            splitContainer5.Panel1.Controls.Add(label72);
            splitContainer5.Panel1.Controls.Add(OfferViewBkgColorBtn);
            splitContainer5.Panel1.Controls.Add(label75);
            splitContainer5.Panel1.Controls.Add(OfferBackgrounImageBtn);
            splitContainer5.Panel1.Controls.Add(COfferTitleBtn);
            splitContainer5.Panel1.Controls.Add(OfferTitleBtn);
            splitContainer5.Panel1.Controls.Add(OfferTitle);
            splitContainer5.Panel1.Controls.Add(label74);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.BackColor = System.Drawing.Color.White;
            splitContainer5.Panel2.Controls.Add(OfferBallonViewHost);
            splitContainer5.Size = new System.Drawing.Size(1030, 328);
            splitContainer5.SplitterDistance = 279;
            splitContainer5.TabIndex = 5;
            // 
            // OfferTitleLB
            // 
            OfferTitleLB.AutoSize = true;
            OfferTitleLB.Location = new System.Drawing.Point(31, 234);
            OfferTitleLB.Name = "OfferTitleLB";
            OfferTitleLB.Size = new System.Drawing.Size(41, 13);
            OfferTitleLB.TabIndex = 66;
            OfferTitleLB.Text = "label76";
            OfferTitleLB.Visible = false;
            // 
            // COfferBtn
            // 
            COfferBtn.Location = new System.Drawing.Point(248, 167);
            COfferBtn.Name = "COfferBtn";
            COfferBtn.Size = new System.Drawing.Size(26, 23);
            COfferBtn.TabIndex = 65;
            COfferBtn.Text = "X";
            COfferBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            COfferBtn.UseVisualStyleBackColor = true;
            // 
            // OfferBtn
            // 
            OfferBtn.Location = new System.Drawing.Point(220, 167);
            OfferBtn.Name = "OfferBtn";
            OfferBtn.Size = new System.Drawing.Size(26, 23);
            OfferBtn.TabIndex = 64;
            OfferBtn.Text = "...";
            OfferBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            OfferBtn.UseVisualStyleBackColor = true;
            OfferBtn.Click += OfferBtn_Click;
            // 
            // Offer
            // 
            Offer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Offer.Location = new System.Drawing.Point(63, 160);
            Offer.Name = "Offer";
            Offer.Size = new System.Drawing.Size(156, 36);
            Offer.TabIndex = 63;
            Offer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label77
            // 
            label77.Location = new System.Drawing.Point(-12, 167);
            label77.Name = "label77";
            label77.Size = new System.Drawing.Size(74, 21);
            label77.TabIndex = 62;
            label77.Text = "Offer";
            label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // COfferBackgrounImageBtn
            // 
            COfferBackgrounImageBtn.Location = new System.Drawing.Point(248, 124);
            COfferBackgrounImageBtn.Name = "COfferBackgrounImageBtn";
            COfferBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
            COfferBackgrounImageBtn.TabIndex = 61;
            COfferBackgrounImageBtn.Text = "X";
            COfferBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            COfferBackgrounImageBtn.UseVisualStyleBackColor = true;
            COfferBackgrounImageBtn.Click += COfferBackgrounImageBtn_Click;
            // 
            // COfferViewBkgColorBtn
            // 
            COfferViewBkgColorBtn.Location = new System.Drawing.Point(248, 95);
            COfferViewBkgColorBtn.Name = "COfferViewBkgColorBtn";
            COfferViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
            COfferViewBkgColorBtn.TabIndex = 60;
            COfferViewBkgColorBtn.Text = "X";
            COfferViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            COfferViewBkgColorBtn.UseVisualStyleBackColor = true;
            COfferViewBkgColorBtn.Click += COfferViewBkgColorBtn_Click;
            // 
            // label72
            // 
            label72.AutoSize = true;
            label72.Location = new System.Drawing.Point(106, 100);
            label72.Name = "label72";
            label72.Size = new System.Drawing.Size(102, 13);
            label72.TabIndex = 59;
            label72.Text = "Χρώμα Background";
            // 
            // OfferViewBkgColorBtn
            // 
            OfferViewBkgColorBtn.Location = new System.Drawing.Point(220, 95);
            OfferViewBkgColorBtn.Name = "OfferViewBkgColorBtn";
            OfferViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
            OfferViewBkgColorBtn.TabIndex = 58;
            OfferViewBkgColorBtn.Text = "...";
            OfferViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            OfferViewBkgColorBtn.UseVisualStyleBackColor = true;
            OfferViewBkgColorBtn.Click += OfferViewBkgColorBtn_Click;
            // 
            // label75
            // 
            label75.AutoSize = true;
            label75.Location = new System.Drawing.Point(106, 127);
            label75.Name = "label75";
            label75.Size = new System.Drawing.Size(101, 13);
            label75.TabIndex = 57;
            label75.Text = "Εικόνα Background";
            // 
            // OfferBackgrounImageBtn
            // 
            OfferBackgrounImageBtn.Location = new System.Drawing.Point(220, 124);
            OfferBackgrounImageBtn.Name = "OfferBackgrounImageBtn";
            OfferBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
            OfferBackgrounImageBtn.TabIndex = 56;
            OfferBackgrounImageBtn.Text = "...";
            OfferBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            OfferBackgrounImageBtn.UseVisualStyleBackColor = true;
            OfferBackgrounImageBtn.Click += OfferBackgrounImageBtn_Click;
            // 
            // COfferTitleBtn
            // 
            COfferTitleBtn.Location = new System.Drawing.Point(248, 50);
            COfferTitleBtn.Name = "COfferTitleBtn";
            COfferTitleBtn.Size = new System.Drawing.Size(26, 23);
            COfferTitleBtn.TabIndex = 55;
            COfferTitleBtn.Text = "X";
            COfferTitleBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            COfferTitleBtn.UseVisualStyleBackColor = true;
            COfferTitleBtn.Click += COfferTitleBtn_Click;
            // 
            // OfferTitleBtn
            // 
            OfferTitleBtn.Location = new System.Drawing.Point(220, 50);
            OfferTitleBtn.Name = "OfferTitleBtn";
            OfferTitleBtn.Size = new System.Drawing.Size(26, 23);
            OfferTitleBtn.TabIndex = 54;
            OfferTitleBtn.Text = "...";
            OfferTitleBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            OfferTitleBtn.UseVisualStyleBackColor = true;
            OfferTitleBtn.Click += OfferTitleBtn_Click;
            // 
            // OfferTitle
            // 
            OfferTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            OfferTitle.Location = new System.Drawing.Point(63, 25);
            OfferTitle.Multiline = true;
            OfferTitle.Name = "OfferTitle";
            OfferTitle.Size = new System.Drawing.Size(156, 72);
            OfferTitle.TabIndex = 53;
            OfferTitle.TextChanged += OfferTitle_TextChanged;
            // 
            // label74
            // 
            label74.Location = new System.Drawing.Point(-12, 50);
            label74.Name = "label74";
            label74.Size = new System.Drawing.Size(71, 21);
            label74.TabIndex = 52;
            label74.Text = "Offers Title";
            label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OfferBallonViewHost
            // 
            OfferBallonViewHost.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            OfferBallonViewHost.BackColor = System.Drawing.Color.Transparent;
            OfferBallonViewHost.Location = new System.Drawing.Point(123, 30);
            OfferBallonViewHost.Name = "OfferBallonViewHost";
            OfferBallonViewHost.Size = new System.Drawing.Size(500, 269);
            OfferBallonViewHost.TabIndex = 3;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new System.Drawing.Point(26, 219);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(41, 13);
            label37.TabIndex = 70;
            label37.Text = "Αρχείο";
            // 
            // FileName
            // 
            FileName.Location = new System.Drawing.Point(67, 215);
            FileName.Name = "FileName";
            FileName.Size = new System.Drawing.Size(169, 20);
            FileName.TabIndex = 69;
            // 
            // textBox1
            // 
            textBox1.Location = new System.Drawing.Point(162, 171);
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(31, 20);
            textBox1.TabIndex = 72;
            textBox1.TextChanged += textBox1_TextChanged;
            // 
            // MinOrder
            // 
            MinOrder.AutoSize = true;
            MinOrder.Location = new System.Drawing.Point(106, 175);
            MinOrder.Name = "MinOrder";
            MinOrder.Size = new System.Drawing.Size(53, 13);
            MinOrder.TabIndex = 73;
            MinOrder.Text = "Min Order";
            // 
            // Version
            // 
            Version.Location = new System.Drawing.Point(848, 82);
            Version.Name = "Version";
            Version.Size = new System.Drawing.Size(236, 25);
            Version.TabIndex = 74;
            Version.Text = "Zaldavex Software";
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(242, 215);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(44, 21);
            button3.TabIndex = 76;
            button3.Text = "Open";
            button3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new System.Drawing.Point(197, 109);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(59, 13);
            label43.TabIndex = 78;
            label43.Text = "Αλλαγή σε";
            // 
            // ChangeOrderIn
            // 
            ChangeOrderIn.Location = new System.Drawing.Point(255, 105);
            ChangeOrderIn.Name = "ChangeOrderIn";
            ChangeOrderIn.Size = new System.Drawing.Size(31, 20);
            ChangeOrderIn.TabIndex = 77;
            ChangeOrderIn.TextChanged += ChangeOrderIn_TextChanged;
            // 
            // UpdateServerDetailBtn
            // 
            UpdateServerDetailBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            UpdateServerDetailBtn.Location = new System.Drawing.Point(113, 15);
            UpdateServerDetailBtn.Name = "UpdateServerDetailBtn";
            UpdateServerDetailBtn.Size = new System.Drawing.Size(53, 21);
            UpdateServerDetailBtn.TabIndex = 79;
            UpdateServerDetailBtn.Text = "Details";
            UpdateServerDetailBtn.UseVisualStyleBackColor = true;
            UpdateServerDetailBtn.Click += UpdateServerDetailBtn_Click;
            // 
            // IntroClear
            // 
            IntroClear.Location = new System.Drawing.Point(627, 113);
            IntroClear.Name = "IntroClear";
            IntroClear.Size = new System.Drawing.Size(38, 23);
            IntroClear.TabIndex = 80;
            IntroClear.Text = "Intro CL";
            IntroClear.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            IntroClear.UseVisualStyleBackColor = true;
            IntroClear.Click += IntroClear_Click;
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new System.Drawing.Point(192, 131);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(64, 13);
            label68.TabIndex = 82;
            label68.Text = "Διανομή σε";
            // 
            // DeliveryIn
            // 
            DeliveryIn.Location = new System.Drawing.Point(255, 127);
            DeliveryIn.Name = "DeliveryIn";
            DeliveryIn.Size = new System.Drawing.Size(31, 20);
            DeliveryIn.TabIndex = 81;
            DeliveryIn.TextChanged += DeliveryIn_TextChanged;
            // 
            // groupBox16
            // 
            groupBox16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            groupBox16.Controls.Add(DownLoadShop);
            groupBox16.Controls.Add(GetMenuBtn);
            groupBox16.Controls.Add(UpdateServerDetailBtn);
            groupBox16.Controls.Add(UpdateServersBtn);
            groupBox16.Location = new System.Drawing.Point(942, 12);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new System.Drawing.Size(236, 67);
            groupBox16.TabIndex = 83;
            groupBox16.TabStop = false;
            groupBox16.Text = "Ανέβασμα";
            // 
            // DownLoadShop
            // 
            DownLoadShop.Location = new System.Drawing.Point(6, 38);
            DownLoadShop.Name = "DownLoadShop";
            DownLoadShop.Size = new System.Drawing.Size(154, 20);
            DownLoadShop.TabIndex = 81;
            // 
            // GetMenuBtn
            // 
            GetMenuBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            GetMenuBtn.Location = new System.Drawing.Point(166, 37);
            GetMenuBtn.Name = "GetMenuBtn";
            GetMenuBtn.Size = new System.Drawing.Size(64, 21);
            GetMenuBtn.TabIndex = 80;
            GetMenuBtn.Text = "Get Menu";
            GetMenuBtn.UseVisualStyleBackColor = true;
            GetMenuBtn.Click += GetMenuBtn_Click;
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new System.Drawing.Point(211, 175);
            label69.Name = "label69";
            label69.Size = new System.Drawing.Size(45, 13);
            label69.TabIndex = 85;
            label69.Text = "Area file";
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new System.Drawing.Point(306, 105);
            label70.Name = "label70";
            label70.Size = new System.Drawing.Size(125, 13);
            label70.TabIndex = 86;
            label70.Text = "Κατηγορίες Ευρετηρίου";
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Location = new System.Drawing.Point(468, 105);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(125, 13);
            label71.TabIndex = 87;
            label71.Text = "Κατηγορία Εστιατορίου";
            // 
            // ChangeFolder
            // 
            ChangeFolder.Location = new System.Drawing.Point(627, 176);
            ChangeFolder.Name = "ChangeFolder";
            ChangeFolder.Size = new System.Drawing.Size(103, 21);
            ChangeFolder.TabIndex = 88;
            ChangeFolder.Text = "Choose Folder";
            ChangeFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ChangeFolder.UseVisualStyleBackColor = true;
            ChangeFolder.Click += ChangeFolder_Click;
            // 
            // PolygonPointsBtn
            // 
            PolygonPointsBtn.Location = new System.Drawing.Point(260, 170);
            PolygonPointsBtn.Name = "PolygonPointsBtn";
            PolygonPointsBtn.Size = new System.Drawing.Size(26, 23);
            PolygonPointsBtn.TabIndex = 89;
            PolygonPointsBtn.Text = "...";
            PolygonPointsBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            PolygonPointsBtn.UseVisualStyleBackColor = true;
            PolygonPointsBtn.Click += PolygonPointsBtn_Click;
            // 
            // MobilePhone
            // 
            MobilePhone.Location = new System.Drawing.Point(67, 193);
            MobilePhone.Name = "MobilePhone";
            MobilePhone.Size = new System.Drawing.Size(104, 20);
            MobilePhone.TabIndex = 90;
            MobilePhone.TextChanged += MobilePhone_TextChanged;
            // 
            // label80
            // 
            label80.AutoSize = true;
            label80.Location = new System.Drawing.Point(9, 197);
            label80.Name = "label80";
            label80.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            label80.Size = new System.Drawing.Size(58, 13);
            label80.TabIndex = 91;
            label80.Text = "Τηλέφωνο";
            // 
            // ExtractPicturesBtn
            // 
            ExtractPicturesBtn.Location = new System.Drawing.Point(183, 193);
            ExtractPicturesBtn.Name = "ExtractPicturesBtn";
            ExtractPicturesBtn.Size = new System.Drawing.Size(103, 21);
            ExtractPicturesBtn.TabIndex = 92;
            ExtractPicturesBtn.Text = "Extract Pictures";
            ExtractPicturesBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ExtractPicturesBtn.UseVisualStyleBackColor = true;
            ExtractPicturesBtn.Click += ExtractPicturesBtn_Click;
            // 
            // DiscountVizibleOnMenu
            // 
            DiscountVizibleOnMenu.AutoSize = true;
            DiscountVizibleOnMenu.Location = new System.Drawing.Point(658, 233);
            DiscountVizibleOnMenu.Name = "DiscountVizibleOnMenu";
            DiscountVizibleOnMenu.Size = new System.Drawing.Size(148, 17);
            DiscountVizibleOnMenu.TabIndex = 93;
            DiscountVizibleOnMenu.Text = "Discount Vizible On Menu";
            DiscountVizibleOnMenu.UseVisualStyleBackColor = true;
            DiscountVizibleOnMenu.CheckedChanged += DiscountVizibleOnMenu_CheckedChanged;
            // 
            // WebMenuConfigForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1183, 629);
            Controls.Add(DiscountVizibleOnMenu);
            Controls.Add(ExtractPicturesBtn);
            Controls.Add(MobilePhone);
            Controls.Add(label80);
            Controls.Add(PolygonPointsBtn);
            Controls.Add(ChangeFolder);
            Controls.Add(label71);
            Controls.Add(label70);
            Controls.Add(label69);
            Controls.Add(FileName);
            Controls.Add(ShopRange);
            Controls.Add(ShopCode);
            Controls.Add(ShopAddress);
            Controls.Add(ShopName);
            Controls.Add(groupBox16);
            Controls.Add(label68);
            Controls.Add(DeliveryIn);
            Controls.Add(IntroClear);
            Controls.Add(label43);
            Controls.Add(ChangeOrderIn);
            Controls.Add(button3);
            Controls.Add(Version);
            Controls.Add(MinOrder);
            Controls.Add(textBox1);
            Controls.Add(label37);
            Controls.Add(tabControl1);
            Controls.Add(MenuCategories);
            Controls.Add(MeridanConfingBtn);
            Controls.Add(ListRestCategories);
            Controls.Add(OpenTime);
            Controls.Add(IntroPicture);
            Controls.Add(ChooseIntro);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label5);
            Controls.Add(ShopNameText);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Name = "WebMenuConfigForm";
            Text = "Web Menu Configurator";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            WebMenuConfig.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)WebMenuConfig).EndInit();
            WebMenuConfig.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)IntroPicture).EndInit();
            PageMargin.ResumeLayout(false);
            PageMargin.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            PhotoMargin.ResumeLayout(false);
            PhotoMargin.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            tabPage2.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)OrderBlockProductFontSize).EndInit();
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            tabPage3.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel1.PerformLayout();
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)OrderItemFontSize).EndInit();
            tabPage4.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel1.PerformLayout();
            splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
