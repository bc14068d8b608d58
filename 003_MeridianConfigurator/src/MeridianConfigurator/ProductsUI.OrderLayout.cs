/*
 * Sets placement, captions and event handlers on already-created controls for several settings
 * tabs.
 */
using RestaurantRoomDesigner;
using SoftwareLock;
using System;
using System.Windows.Forms;

namespace MeridianConfigurator {
	public partial class ProductsUI {
	private void InitializeComponentPart3() {
		this.tableLayoutPanel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.tableLayoutPanel10.ColumnCount = 4;
		this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
		this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
		this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
		this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
		this.tableLayoutPanel10.Controls.Add(this.label95, 2, 1);
		this.tableLayoutPanel10.Controls.Add(this.label96, 0, 0);
		this.tableLayoutPanel10.Controls.Add(this.OrderBlockBottomMargin, 3, 1);
		this.tableLayoutPanel10.Controls.Add(this.label97, 0, 1);
		this.tableLayoutPanel10.Controls.Add(this.OrderBlockRightMargin, 3, 0);
		this.tableLayoutPanel10.Controls.Add(this.label98, 2, 0);
		this.tableLayoutPanel10.Controls.Add(this.OrderBlockTopMargin, 1, 1);
		this.tableLayoutPanel10.Controls.Add(this.OrderBlockLeftMargin, 1, 0);
		this.tableLayoutPanel10.Location = new System.Drawing.Point(6, 19);
		this.tableLayoutPanel10.Name = "tableLayoutPanel10";
		this.tableLayoutPanel10.RowCount = 2;
		this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
		this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
		this.tableLayoutPanel10.Size = new System.Drawing.Size(12, 50);
		this.tableLayoutPanel10.TabIndex = 70;
		// 
		// label95
		// 
		this.label95.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label95.AutoSize = true;
		this.label95.Location = new System.Drawing.Point(9, 31);
		this.label95.Name = "label95";
		this.label95.Size = new System.Drawing.Size(1, 13);
		this.label95.TabIndex = 40;
		this.label95.Text = "Κάτω";
		this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label96
		// 
		this.label96.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label96.AutoSize = true;
		this.label96.Location = new System.Drawing.Point(3, 6);
		this.label96.Name = "label96";
		this.label96.Size = new System.Drawing.Size(1, 13);
		this.label96.TabIndex = 34;
		this.label96.Text = "Αριστερά";
		this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// OrderBlockBottomMargin
		// 
		this.OrderBlockBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OrderBlockBottomMargin.Location = new System.Drawing.Point(12, 29);
		this.OrderBlockBottomMargin.Name = "OrderBlockBottomMargin";
		this.OrderBlockBottomMargin.Size = new System.Drawing.Size(1, 20);
		this.OrderBlockBottomMargin.TabIndex = 39;
		this.OrderBlockBottomMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.OrderBlockBottomMargin.TextChanged += new System.EventHandler(this.OrderBlockBottomMargin_TextChanged);
		// 
		// label97
		// 
		this.label97.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label97.AutoSize = true;
		this.label97.Location = new System.Drawing.Point(3, 31);
		this.label97.Name = "label97";
		this.label97.Size = new System.Drawing.Size(1, 13);
		this.label97.TabIndex = 36;
		this.label97.Text = "Πάνω";
		this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// OrderBlockRightMargin
		// 
		this.OrderBlockRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OrderBlockRightMargin.Location = new System.Drawing.Point(12, 3);
		this.OrderBlockRightMargin.Name = "OrderBlockRightMargin";
		this.OrderBlockRightMargin.Size = new System.Drawing.Size(1, 20);
		this.OrderBlockRightMargin.TabIndex = 37;
		this.OrderBlockRightMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.OrderBlockRightMargin.TextChanged += new System.EventHandler(this.OrderBlockRightMargin_TextChanged);
		// 
		// label98
		// 
		this.label98.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.label98.AutoSize = true;
		this.label98.Location = new System.Drawing.Point(9, 6);
		this.label98.Name = "label98";
		this.label98.Size = new System.Drawing.Size(1, 13);
		this.label98.TabIndex = 38;
		this.label98.Text = "Δεξιά";
		this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// OrderBlockTopMargin
		// 
		this.OrderBlockTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OrderBlockTopMargin.Location = new System.Drawing.Point(6, 29);
		this.OrderBlockTopMargin.Name = "OrderBlockTopMargin";
		this.OrderBlockTopMargin.Size = new System.Drawing.Size(1, 20);
		this.OrderBlockTopMargin.TabIndex = 35;
		this.OrderBlockTopMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.OrderBlockTopMargin.TextChanged += new System.EventHandler(this.OrderBlockTopMargin_TextChanged);
		// 
		// OrderBlockLeftMargin
		// 
		this.OrderBlockLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
		this.OrderBlockLeftMargin.Location = new System.Drawing.Point(6, 3);
		this.OrderBlockLeftMargin.Name = "OrderBlockLeftMargin";
		this.OrderBlockLeftMargin.Size = new System.Drawing.Size(1, 20);
		this.OrderBlockLeftMargin.TabIndex = 33;
		this.OrderBlockLeftMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.OrderBlockLeftMargin.TextChanged += new System.EventHandler(this.OrderBlockLeftMargin_TextChanged);
		// 
		// groupBox12
		// 
		this.groupBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.groupBox12.Controls.Add(this.label49);
		this.groupBox12.Controls.Add(this.DeleteStretchMode);
		this.groupBox12.Controls.Add(this.label50);
		this.groupBox12.Controls.Add(this.DeleteImageBtn);
		this.groupBox12.Location = new System.Drawing.Point(46, 310);
		this.groupBox12.Name = "groupBox12";
		this.groupBox12.Size = new System.Drawing.Size(0, 0);
		this.groupBox12.TabIndex = 26;
		this.groupBox12.TabStop = false;
		this.groupBox12.Text = "Delete Button  Image";
		this.groupBox12.Visible = false;
		// 
		// label49
		// 
		this.label49.AutoSize = true;
		this.label49.Location = new System.Drawing.Point(2, 42);
		this.label49.Name = "label49";
		this.label49.Size = new System.Drawing.Size(41, 13);
		this.label49.TabIndex = 23;
		this.label49.Text = "Stretch";
		// 
		// DeleteStretchMode
		// 
		this.DeleteStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.DeleteStretchMode.FormattingEnabled = true;
		this.DeleteStretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
		this.DeleteStretchMode.Location = new System.Drawing.Point(47, 38);
		this.DeleteStretchMode.Name = "DeleteStretchMode";
		this.DeleteStretchMode.Size = new System.Drawing.Size(108, 21);
		this.DeleteStretchMode.TabIndex = 22;
		// 
		// label50
		// 
		this.label50.AutoSize = true;
		this.label50.Location = new System.Drawing.Point(57, 19);
		this.label50.Name = "label50";
		this.label50.Size = new System.Drawing.Size(65, 13);
		this.label50.TabIndex = 21;
		this.label50.Text = "Background";
		// 
		// DeleteImageBtn
		// 
		this.DeleteImageBtn.Location = new System.Drawing.Point(125, 15);
		this.DeleteImageBtn.Name = "DeleteImageBtn";
		this.DeleteImageBtn.Size = new System.Drawing.Size(30, 21);
		this.DeleteImageBtn.TabIndex = 16;
		this.DeleteImageBtn.Text = "...";
		this.DeleteImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.DeleteImageBtn.UseVisualStyleBackColor = true;
		// 
		// groupBox11
		// 
		this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.groupBox11.Controls.Add(this.label55);
		this.groupBox11.Controls.Add(this.MinusStretchMode);
		this.groupBox11.Controls.Add(this.label56);
		this.groupBox11.Controls.Add(this.MinusImageBtn);
		this.groupBox11.Location = new System.Drawing.Point(48, 241);
		this.groupBox11.Name = "groupBox11";
		this.groupBox11.Size = new System.Drawing.Size(0, 0);
		this.groupBox11.TabIndex = 25;
		this.groupBox11.TabStop = false;
		this.groupBox11.Text = "Minus Button  Image";
		this.groupBox11.Visible = false;
		// 
		// label55
		// 
		this.label55.AutoSize = true;
		this.label55.Location = new System.Drawing.Point(2, 42);
		this.label55.Name = "label55";
		this.label55.Size = new System.Drawing.Size(41, 13);
		this.label55.TabIndex = 23;
		this.label55.Text = "Stretch";
		// 
		// MinusStretchMode
		// 
		this.MinusStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.MinusStretchMode.FormattingEnabled = true;
		this.MinusStretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
		this.MinusStretchMode.Location = new System.Drawing.Point(47, 38);
		this.MinusStretchMode.Name = "MinusStretchMode";
		this.MinusStretchMode.Size = new System.Drawing.Size(108, 21);
		this.MinusStretchMode.TabIndex = 22;
		// 
		// label56
		// 
		this.label56.AutoSize = true;
		this.label56.Location = new System.Drawing.Point(57, 19);
		this.label56.Name = "label56";
		this.label56.Size = new System.Drawing.Size(65, 13);
		this.label56.TabIndex = 21;
		this.label56.Text = "Background";
		// 
		// MinusImageBtn
		// 
		this.MinusImageBtn.Location = new System.Drawing.Point(125, 15);
		this.MinusImageBtn.Name = "MinusImageBtn";
		this.MinusImageBtn.Size = new System.Drawing.Size(30, 21);
		this.MinusImageBtn.TabIndex = 16;
		this.MinusImageBtn.Text = "...";
		this.MinusImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.MinusImageBtn.UseVisualStyleBackColor = true;
		// 
		// groupBox10
		// 
		this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.groupBox10.Controls.Add(this.label57);
		this.groupBox10.Controls.Add(this.PlusStretchMode);
		this.groupBox10.Controls.Add(this.label58);
		this.groupBox10.Controls.Add(this.PlusImageBtn);
		this.groupBox10.Location = new System.Drawing.Point(48, 172);
		this.groupBox10.Name = "groupBox10";
		this.groupBox10.Size = new System.Drawing.Size(0, 0);
		this.groupBox10.TabIndex = 24;
		this.groupBox10.TabStop = false;
		this.groupBox10.Text = "Pluss Button Image";
		this.groupBox10.Visible = false;
		// 
		// label57
		// 
		this.label57.AutoSize = true;
		this.label57.Location = new System.Drawing.Point(2, 42);
		this.label57.Name = "label57";
		this.label57.Size = new System.Drawing.Size(41, 13);
		this.label57.TabIndex = 23;
		this.label57.Text = "Stretch";
		// 
		// PlusStretchMode
		// 
		this.PlusStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.PlusStretchMode.FormattingEnabled = true;
		this.PlusStretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
		this.PlusStretchMode.Location = new System.Drawing.Point(47, 38);
		this.PlusStretchMode.Name = "PlusStretchMode";
		this.PlusStretchMode.Size = new System.Drawing.Size(108, 21);
		this.PlusStretchMode.TabIndex = 22;
		// 
		// label58
		// 
		this.label58.AutoSize = true;
		this.label58.Location = new System.Drawing.Point(57, 19);
		this.label58.Name = "label58";
		this.label58.Size = new System.Drawing.Size(65, 13);
		this.label58.TabIndex = 21;
		this.label58.Text = "Background";
		// 
		// PlusImageBtn
		// 
		this.PlusImageBtn.Location = new System.Drawing.Point(125, 15);
		this.PlusImageBtn.Name = "PlusImageBtn";
		this.PlusImageBtn.Size = new System.Drawing.Size(30, 21);
		this.PlusImageBtn.TabIndex = 16;
		this.PlusImageBtn.Text = "...";
		this.PlusImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.PlusImageBtn.UseVisualStyleBackColor = true;
		// 
		// groupBox16
		// 
		this.groupBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.groupBox16.Controls.Add(this.OrderBlockColorBtn);
		this.groupBox16.Controls.Add(this.label59);
		this.groupBox16.Controls.Add(this.OrderBlockStretchMode);
		this.groupBox16.Controls.Add(this.label60);
		this.groupBox16.Controls.Add(this.OrderBlockBkgBtn);
		this.groupBox16.Location = new System.Drawing.Point(46, 103);
		this.groupBox16.Name = "groupBox16";
		this.groupBox16.Size = new System.Drawing.Size(0, 0);
		this.groupBox16.TabIndex = 23;
		this.groupBox16.TabStop = false;
		this.groupBox16.Text = "Σελίδα";
		// 
		// OrderBlockColorBtn
		// 
		this.OrderBlockColorBtn.Location = new System.Drawing.Point(2, 15);
		this.OrderBlockColorBtn.Name = "OrderBlockColorBtn";
		this.OrderBlockColorBtn.Size = new System.Drawing.Size(54, 21);
		this.OrderBlockColorBtn.TabIndex = 69;
		this.OrderBlockColorBtn.Text = "Χρώμα";
		this.OrderBlockColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.OrderBlockColorBtn.UseVisualStyleBackColor = true;
		this.OrderBlockColorBtn.Click += new System.EventHandler(this.OrderBlockColorBtn_Click);
		// 
		// label59
		// 
		this.label59.AutoSize = true;
		this.label59.Location = new System.Drawing.Point(2, 42);
		this.label59.Name = "label59";
		this.label59.Size = new System.Drawing.Size(41, 13);
		this.label59.TabIndex = 23;
		this.label59.Text = "Stretch";
		// 
		// OrderBlockStretchMode
		// 
		this.OrderBlockStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.OrderBlockStretchMode.FormattingEnabled = true;
		this.OrderBlockStretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
		this.OrderBlockStretchMode.Location = new System.Drawing.Point(47, 38);
		this.OrderBlockStretchMode.Name = "OrderBlockStretchMode";
		this.OrderBlockStretchMode.Size = new System.Drawing.Size(108, 21);
		this.OrderBlockStretchMode.TabIndex = 22;
		this.OrderBlockStretchMode.SelectedIndexChanged += new System.EventHandler(this.OrderBlockStretchMode_SelectedIndexChanged);
		// 
		// label60
		// 
		this.label60.AutoSize = true;
		this.label60.Location = new System.Drawing.Point(57, 19);
		this.label60.Name = "label60";
		this.label60.Size = new System.Drawing.Size(65, 13);
		this.label60.TabIndex = 21;
		this.label60.Text = "Background";
		// 
		// OrderBlockBkgBtn
		// 
		this.OrderBlockBkgBtn.Location = new System.Drawing.Point(125, 15);
		this.OrderBlockBkgBtn.Name = "OrderBlockBkgBtn";
		this.OrderBlockBkgBtn.Size = new System.Drawing.Size(30, 21);
		this.OrderBlockBkgBtn.TabIndex = 16;
		this.OrderBlockBkgBtn.Text = "...";
		this.OrderBlockBkgBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.OrderBlockBkgBtn.UseVisualStyleBackColor = true;
		this.OrderBlockBkgBtn.Click += new System.EventHandler(this.OrderBlockBkgBtn_Click);
		// 
		// OrderBlockHost
		// 
		this.OrderBlockHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.OrderBlockHost.BackColor = System.Drawing.Color.Transparent;
		this.OrderBlockHost.Location = new System.Drawing.Point(78, 23);
		this.OrderBlockHost.Name = "OrderBlockHost";
		this.OrderBlockHost.Size = new System.Drawing.Size(27, 0);
		this.OrderBlockHost.TabIndex = 2;
		// 
		// tabPage10
		// 
		this.tabPage10.BackColor = System.Drawing.SystemColors.Control;
		this.tabPage10.Controls.Add(this.splitContainer5);
		this.tabPage10.Location = new System.Drawing.Point(4, 22);
		this.tabPage10.Name = "tabPage10";
		this.tabPage10.Size = new System.Drawing.Size(192, 74);
		this.tabPage10.TabIndex = 7;
		this.tabPage10.Text = "Order Item View";
		// 
		// splitContainer5
		// 
		this.splitContainer5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.splitContainer5.Location = new System.Drawing.Point(0, 3);
		this.splitContainer5.Name = "splitContainer5";
		// 
		// splitContainer5.Panel1
		// 
		this.splitContainer5.Panel1.Controls.Add(this.label83);
		this.splitContainer5.Panel1.Controls.Add(this.OrderItemFontSize);
		this.splitContainer5.Panel1.Controls.Add(this.CSingleSelectionLabelBtn);
		this.splitContainer5.Panel1.Controls.Add(this.SingleSelectionLabelBtn);
		this.splitContainer5.Panel1.Controls.Add(this.SingleSelectionLabelFont);
		this.splitContainer5.Panel1.Controls.Add(this.label73);
		this.splitContainer5.Panel1.Controls.Add(this.CExitBackgroundBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CSendOrderBackgroundBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CFormBackgrounImageBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CItemIngrViewBkgColorBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CIngredientsFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CItemPriceFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CSendOrderFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CCandidateIngrsLabeFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CIngredientsLabeFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.label63);
		this.splitContainer5.Panel1.Controls.Add(this.ItemIngrViewBkgColorBtn);
		this.splitContainer5.Panel1.Controls.Add(this.label61);
		this.splitContainer5.Panel1.Controls.Add(this.FormBackgrounImageBtn);
		this.splitContainer5.Panel1.Controls.Add(this.IngredientsFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.IngredientsFont);
		this.splitContainer5.Panel1.Controls.Add(this.label62);
		this.splitContainer5.Panel1.Controls.Add(this.ItemPriceFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.ItemPriceFont);
		this.splitContainer5.Panel1.Controls.Add(this.label68);
		this.splitContainer5.Panel1.Controls.Add(this.label69);
		this.splitContainer5.Panel1.Controls.Add(this.ExitBackgroundBtn);
		this.splitContainer5.Panel1.Controls.Add(this.label70);
		this.splitContainer5.Panel1.Controls.Add(this.SendOrderBackgroundBtn);
		this.splitContainer5.Panel1.Controls.Add(this.SendOrderFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.SendOrderFont);
		this.splitContainer5.Panel1.Controls.Add(this.label71);
		this.splitContainer5.Panel1.Controls.Add(this.IngredientsLabeFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.IngredientsLabelFont);
		this.splitContainer5.Panel1.Controls.Add(this.label72);
		this.splitContainer5.Panel1.Controls.Add(this.CandidateIngrsLabeFontBtn);
		this.splitContainer5.Panel1.Controls.Add(this.CandidateIngrsLabeFont);
		this.splitContainer5.Panel1.Controls.Add(this.label74);
		// 
		// splitContainer5.Panel2
		// 
		this.splitContainer5.Panel2.BackColor = System.Drawing.Color.White;
		this.splitContainer5.Panel2.Controls.Add(this.OrderItemViewHost);
		this.splitContainer5.Size = new System.Drawing.Size(189, 53);
		this.splitContainer5.SplitterDistance = 54;
		this.splitContainer5.TabIndex = 4;
		// 
		// label83
		// 
		this.label83.AutoSize = true;
		this.label83.Location = new System.Drawing.Point(60, 301);
		this.label83.Name = "label83";
		this.label83.Size = new System.Drawing.Size(91, 13);
		this.label83.TabIndex = 68;
		this.label83.Text = "Product Font Size";
		// 
		// OrderItemFontSize
		// 
		this.OrderItemFontSize.DecimalPlaces = 2;
		this.OrderItemFontSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
		this.OrderItemFontSize.Location = new System.Drawing.Point(157, 298);
		this.OrderItemFontSize.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
		this.OrderItemFontSize.Name = "OrderItemFontSize";
		this.OrderItemFontSize.Size = new System.Drawing.Size(49, 20);
		this.OrderItemFontSize.TabIndex = 67;
		this.OrderItemFontSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
		// 
		// CSingleSelectionLabelBtn
		// 
		this.CSingleSelectionLabelBtn.Location = new System.Drawing.Point(228, 19);
		this.CSingleSelectionLabelBtn.Name = "CSingleSelectionLabelBtn";
		this.CSingleSelectionLabelBtn.Size = new System.Drawing.Size(26, 23);
		this.CSingleSelectionLabelBtn.TabIndex = 51;
		this.CSingleSelectionLabelBtn.Text = "X";
		this.CSingleSelectionLabelBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CSingleSelectionLabelBtn.UseVisualStyleBackColor = true;
		// 
		// SingleSelectionLabelBtn
		// 
		this.SingleSelectionLabelBtn.Location = new System.Drawing.Point(196, 19);
		this.SingleSelectionLabelBtn.Name = "SingleSelectionLabelBtn";
		this.SingleSelectionLabelBtn.Size = new System.Drawing.Size(26, 23);
		this.SingleSelectionLabelBtn.TabIndex = 50;
		this.SingleSelectionLabelBtn.Text = "...";
		this.SingleSelectionLabelBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.SingleSelectionLabelBtn.UseVisualStyleBackColor = true;
		// 
		// SingleSelectionLabelFont
		// 
		this.SingleSelectionLabelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.SingleSelectionLabelFont.Location = new System.Drawing.Point(84, 20);
		this.SingleSelectionLabelFont.Name = "SingleSelectionLabelFont";
		this.SingleSelectionLabelFont.Size = new System.Drawing.Size(106, 21);
		this.SingleSelectionLabelFont.TabIndex = 49;
		this.SingleSelectionLabelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label73
		// 
		this.label73.Location = new System.Drawing.Point(7, 11);
		this.label73.Name = "label73";
		this.label73.Size = new System.Drawing.Size(74, 38);
		this.label73.TabIndex = 48;
		this.label73.Text = "Επέλεξε ένα από τα";
		this.label73.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// CExitBackgroundBtn
		// 
		this.CExitBackgroundBtn.Location = new System.Drawing.Point(225, 269);
		this.CExitBackgroundBtn.Name = "CExitBackgroundBtn";
		this.CExitBackgroundBtn.Size = new System.Drawing.Size(26, 23);
		this.CExitBackgroundBtn.TabIndex = 47;
		this.CExitBackgroundBtn.Text = "X";
		this.CExitBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CExitBackgroundBtn.UseVisualStyleBackColor = true;
		// 
		// CSendOrderBackgroundBtn
		// 
		this.CSendOrderBackgroundBtn.Location = new System.Drawing.Point(225, 241);
		this.CSendOrderBackgroundBtn.Name = "CSendOrderBackgroundBtn";
		this.CSendOrderBackgroundBtn.Size = new System.Drawing.Size(26, 23);
		this.CSendOrderBackgroundBtn.TabIndex = 46;
		this.CSendOrderBackgroundBtn.Text = "X";
		this.CSendOrderBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CSendOrderBackgroundBtn.UseVisualStyleBackColor = true;
		// 
		// CFormBackgrounImageBtn
		// 
		this.CFormBackgrounImageBtn.Location = new System.Drawing.Point(226, 213);
		this.CFormBackgrounImageBtn.Name = "CFormBackgrounImageBtn";
		this.CFormBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
		this.CFormBackgrounImageBtn.TabIndex = 45;
		this.CFormBackgrounImageBtn.Text = "X";
		this.CFormBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CFormBackgrounImageBtn.UseVisualStyleBackColor = true;
		// 
		// CItemIngrViewBkgColorBtn
		// 
		this.CItemIngrViewBkgColorBtn.Location = new System.Drawing.Point(226, 186);
		this.CItemIngrViewBkgColorBtn.Name = "CItemIngrViewBkgColorBtn";
		this.CItemIngrViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
		this.CItemIngrViewBkgColorBtn.TabIndex = 44;
		this.CItemIngrViewBkgColorBtn.Text = "X";
		this.CItemIngrViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CItemIngrViewBkgColorBtn.UseVisualStyleBackColor = true;
		// 
		// CIngredientsFontBtn
		// 
		this.CIngredientsFontBtn.Location = new System.Drawing.Point(226, 160);
		this.CIngredientsFontBtn.Name = "CIngredientsFontBtn";
		this.CIngredientsFontBtn.Size = new System.Drawing.Size(26, 23);
		this.CIngredientsFontBtn.TabIndex = 43;
		this.CIngredientsFontBtn.Text = "X";
		this.CIngredientsFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CIngredientsFontBtn.UseVisualStyleBackColor = true;
		// 
		// CItemPriceFontBtn
		// 
		this.CItemPriceFontBtn.Location = new System.Drawing.Point(227, 132);
		this.CItemPriceFontBtn.Name = "CItemPriceFontBtn";
		this.CItemPriceFontBtn.Size = new System.Drawing.Size(26, 23);
		this.CItemPriceFontBtn.TabIndex = 42;
		this.CItemPriceFontBtn.Text = "X";
		this.CItemPriceFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CItemPriceFontBtn.UseVisualStyleBackColor = true;
		// 
		// CSendOrderFontBtn
		// 
		this.CSendOrderFontBtn.Location = new System.Drawing.Point(227, 104);
		this.CSendOrderFontBtn.Name = "CSendOrderFontBtn";
		this.CSendOrderFontBtn.Size = new System.Drawing.Size(26, 23);
		this.CSendOrderFontBtn.TabIndex = 41;
		this.CSendOrderFontBtn.Text = "X";
		this.CSendOrderFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CSendOrderFontBtn.UseVisualStyleBackColor = true;
		// 
		// CCandidateIngrsLabeFontBtn
		// 
		this.CCandidateIngrsLabeFontBtn.Location = new System.Drawing.Point(227, 76);
		this.CCandidateIngrsLabeFontBtn.Name = "CCandidateIngrsLabeFontBtn";
		this.CCandidateIngrsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
		this.CCandidateIngrsLabeFontBtn.TabIndex = 40;
		this.CCandidateIngrsLabeFontBtn.Text = "X";
		this.CCandidateIngrsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CCandidateIngrsLabeFontBtn.UseVisualStyleBackColor = true;
		// 
		// CIngredientsLabeFontBtn
		// 
		this.CIngredientsLabeFontBtn.Location = new System.Drawing.Point(228, 48);
		this.CIngredientsLabeFontBtn.Name = "CIngredientsLabeFontBtn";
		this.CIngredientsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
		this.CIngredientsLabeFontBtn.TabIndex = 39;
		this.CIngredientsLabeFontBtn.Text = "X";
		this.CIngredientsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CIngredientsLabeFontBtn.UseVisualStyleBackColor = true;
		// 
		// label63
		// 
		this.label63.AutoSize = true;
		this.label63.Location = new System.Drawing.Point(85, 190);
		this.label63.Name = "label63";
		this.label63.Size = new System.Drawing.Size(102, 13);
		this.label63.TabIndex = 38;
		this.label63.Text = "Χρώμα Background";
		// 
		// ItemIngrViewBkgColorBtn
		// 
		this.ItemIngrViewBkgColorBtn.Location = new System.Drawing.Point(195, 186);
		this.ItemIngrViewBkgColorBtn.Name = "ItemIngrViewBkgColorBtn";
		this.ItemIngrViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
		this.ItemIngrViewBkgColorBtn.TabIndex = 37;
		this.ItemIngrViewBkgColorBtn.Text = "...";
		this.ItemIngrViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.ItemIngrViewBkgColorBtn.UseVisualStyleBackColor = true;
		// 
		// label61
		// 
		this.label61.AutoSize = true;
		this.label61.Location = new System.Drawing.Point(85, 217);
		this.label61.Name = "label61";
		this.label61.Size = new System.Drawing.Size(101, 13);
		this.label61.TabIndex = 36;
		this.label61.Text = "Εικόνα Background";
		// 
		// FormBackgrounImageBtn
		// 
		this.FormBackgrounImageBtn.Location = new System.Drawing.Point(195, 213);
		this.FormBackgrounImageBtn.Name = "FormBackgrounImageBtn";
		this.FormBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
		this.FormBackgrounImageBtn.TabIndex = 35;
		this.FormBackgrounImageBtn.Text = "...";
		this.FormBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.FormBackgrounImageBtn.UseVisualStyleBackColor = true;
		// 
		// IngredientsFontBtn
		// 
		this.IngredientsFontBtn.Location = new System.Drawing.Point(195, 160);
		this.IngredientsFontBtn.Name = "IngredientsFontBtn";
		this.IngredientsFontBtn.Size = new System.Drawing.Size(26, 23);
		this.IngredientsFontBtn.TabIndex = 34;
		this.IngredientsFontBtn.Text = "...";
		this.IngredientsFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.IngredientsFontBtn.UseVisualStyleBackColor = true;
		// 
		// IngredientsFont
		// 
		this.IngredientsFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.IngredientsFont.Location = new System.Drawing.Point(84, 160);
		this.IngredientsFont.Name = "IngredientsFont";
		this.IngredientsFont.Size = new System.Drawing.Size(106, 21);
		this.IngredientsFont.TabIndex = 33;
		this.IngredientsFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label62
		// 
		this.label62.AutoSize = true;
		this.label62.Location = new System.Drawing.Point(20, 160);
		this.label62.Name = "label62";
		this.label62.Size = new System.Drawing.Size(61, 13);
		this.label62.TabIndex = 32;
		this.label62.Text = "Συστατικά";
		this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// ItemPriceFontBtn
		// 
		this.ItemPriceFontBtn.Location = new System.Drawing.Point(195, 132);
		this.ItemPriceFontBtn.Name = "ItemPriceFontBtn";
		this.ItemPriceFontBtn.Size = new System.Drawing.Size(26, 23);
		this.ItemPriceFontBtn.TabIndex = 31;
		this.ItemPriceFontBtn.Text = "...";
		this.ItemPriceFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.ItemPriceFontBtn.UseVisualStyleBackColor = true;
		// 
		// ItemPriceFont
		// 
		this.ItemPriceFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.ItemPriceFont.Location = new System.Drawing.Point(84, 132);
		this.ItemPriceFont.Name = "ItemPriceFont";
		this.ItemPriceFont.Size = new System.Drawing.Size(106, 21);
		this.ItemPriceFont.TabIndex = 30;
		this.ItemPriceFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label68
		// 
		this.label68.AutoSize = true;
		this.label68.Location = new System.Drawing.Point(53, 132);
		this.label68.Name = "label68";
		this.label68.Size = new System.Drawing.Size(28, 13);
		this.label68.TabIndex = 29;
		this.label68.Text = "Τιμή";
		this.label68.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label69
		// 
		this.label69.AutoSize = true;
		this.label69.Location = new System.Drawing.Point(85, 273);
		this.label69.Name = "label69";
		this.label69.Size = new System.Drawing.Size(105, 13);
		this.label69.TabIndex = 28;
		this.label69.Text = "Background Έξοδος";
		// 
		// ExitBackgroundBtn
		// 
		this.ExitBackgroundBtn.Location = new System.Drawing.Point(195, 269);
		this.ExitBackgroundBtn.Name = "ExitBackgroundBtn";
		this.ExitBackgroundBtn.Size = new System.Drawing.Size(26, 23);
		this.ExitBackgroundBtn.TabIndex = 27;
		this.ExitBackgroundBtn.Text = "...";
		this.ExitBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.ExitBackgroundBtn.UseVisualStyleBackColor = true;
		// 
		// label70
		// 
		this.label70.AutoSize = true;
		this.label70.Location = new System.Drawing.Point(62, 245);
		this.label70.Name = "label70";
		this.label70.Size = new System.Drawing.Size(128, 13);
		this.label70.TabIndex = 26;
		this.label70.Text = "Background Παραγγελία";
		// 
		// SendOrderBackgroundBtn
		// 
		this.SendOrderBackgroundBtn.Location = new System.Drawing.Point(195, 241);
		this.SendOrderBackgroundBtn.Name = "SendOrderBackgroundBtn";
		this.SendOrderBackgroundBtn.Size = new System.Drawing.Size(26, 23);
		this.SendOrderBackgroundBtn.TabIndex = 25;
		this.SendOrderBackgroundBtn.Text = "...";
		this.SendOrderBackgroundBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.SendOrderBackgroundBtn.UseVisualStyleBackColor = true;
		// 
		// SendOrderFontBtn
		// 
		this.SendOrderFontBtn.Location = new System.Drawing.Point(195, 104);
		this.SendOrderFontBtn.Name = "SendOrderFontBtn";
		this.SendOrderFontBtn.Size = new System.Drawing.Size(26, 23);
		this.SendOrderFontBtn.TabIndex = 24;
		this.SendOrderFontBtn.Text = "...";
		this.SendOrderFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.SendOrderFontBtn.UseVisualStyleBackColor = true;
		// 
		// SendOrderFont
		// 
		this.SendOrderFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.SendOrderFont.Location = new System.Drawing.Point(84, 104);
		this.SendOrderFont.Name = "SendOrderFont";
		this.SendOrderFont.Size = new System.Drawing.Size(106, 21);
		this.SendOrderFont.TabIndex = 23;
		this.SendOrderFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label71
		// 
		this.label71.AutoSize = true;
		this.label71.Location = new System.Drawing.Point(14, 104);
		this.label71.Name = "label71";
		this.label71.Size = new System.Drawing.Size(67, 13);
		this.label71.TabIndex = 22;
		this.label71.Text = "Παραγγελία";
		this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// IngredientsLabeFontBtn
		// 
		this.IngredientsLabeFontBtn.Location = new System.Drawing.Point(196, 48);
		this.IngredientsLabeFontBtn.Name = "IngredientsLabeFontBtn";
		this.IngredientsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
		this.IngredientsLabeFontBtn.TabIndex = 21;
		this.IngredientsLabeFontBtn.Text = "...";
		this.IngredientsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.IngredientsLabeFontBtn.UseVisualStyleBackColor = true;
		// 
		// IngredientsLabelFont
		// 
		this.IngredientsLabelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.IngredientsLabelFont.Location = new System.Drawing.Point(84, 48);
		this.IngredientsLabelFont.Name = "IngredientsLabelFont";
		this.IngredientsLabelFont.Size = new System.Drawing.Size(106, 21);
		this.IngredientsLabelFont.TabIndex = 20;
		this.IngredientsLabelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label72
		// 
		this.label72.AutoSize = true;
		this.label72.Location = new System.Drawing.Point(31, 48);
		this.label72.Name = "label72";
		this.label72.Size = new System.Drawing.Size(50, 13);
		this.label72.TabIndex = 19;
		this.label72.Text = "Περιέχει";
		this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// CandidateIngrsLabeFontBtn
		// 
		this.CandidateIngrsLabeFontBtn.Location = new System.Drawing.Point(195, 76);
		this.CandidateIngrsLabeFontBtn.Name = "CandidateIngrsLabeFontBtn";
		this.CandidateIngrsLabeFontBtn.Size = new System.Drawing.Size(26, 23);
		this.CandidateIngrsLabeFontBtn.TabIndex = 18;
		this.CandidateIngrsLabeFontBtn.Text = "...";
		this.CandidateIngrsLabeFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.CandidateIngrsLabeFontBtn.UseVisualStyleBackColor = true;
		// 
		// CandidateIngrsLabeFont
		// 
		this.CandidateIngrsLabeFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.CandidateIngrsLabeFont.Location = new System.Drawing.Point(84, 76);
		this.CandidateIngrsLabeFont.Name = "CandidateIngrsLabeFont";
		this.CandidateIngrsLabeFont.Size = new System.Drawing.Size(106, 21);
		this.CandidateIngrsLabeFont.TabIndex = 17;
		this.CandidateIngrsLabeFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label74
		// 
		this.label74.Location = new System.Drawing.Point(6, 69);
		this.label74.Name = "label74";
		this.label74.Size = new System.Drawing.Size(75, 35);
		this.label74.TabIndex = 16;
		this.label74.Text = "Μπορείτε να προσθέσετε";
		this.label74.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// OrderItemViewHost
		// 
		this.OrderItemViewHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.OrderItemViewHost.BackColor = System.Drawing.Color.Transparent;
		this.OrderItemViewHost.Location = new System.Drawing.Point(64, 20);
		this.OrderItemViewHost.Name = "OrderItemViewHost";
		this.OrderItemViewHost.Size = new System.Drawing.Size(6, 0);
		this.OrderItemViewHost.TabIndex = 3;
		// 
		// tabPage11
		// 
		this.tabPage11.Controls.Add(this.splitContainer6);
		this.tabPage11.Location = new System.Drawing.Point(4, 22);
		this.tabPage11.Name = "tabPage11";
		this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
		this.tabPage11.Size = new System.Drawing.Size(192, 74);
		this.tabPage11.TabIndex = 8;
		this.tabPage11.Text = "OfferBaloon";
		this.tabPage11.UseVisualStyleBackColor = true;
		// 
		// splitContainer6
		// 
		this.splitContainer6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.splitContainer6.Location = new System.Drawing.Point(-2, 0);
		this.splitContainer6.Name = "splitContainer6";
		// 
		// splitContainer6.Panel1
		// 
		this.splitContainer6.Panel1.BackColor = System.Drawing.SystemColors.Control;
		this.splitContainer6.Panel1.Controls.Add(this.OfferTitleLB);
		this.splitContainer6.Panel1.Controls.Add(this.COfferBtn);
		this.splitContainer6.Panel1.Controls.Add(this.OfferBtn);
		this.splitContainer6.Panel1.Controls.Add(this.Offer);
		this.splitContainer6.Panel1.Controls.Add(this.label77);
		this.splitContainer6.Panel1.Controls.Add(this.COfferBackgrounImageBtn);
		this.splitContainer6.Panel1.Controls.Add(this.COfferViewBkgColorBtn);
		this.splitContainer6.Panel1.Controls.Add(this.label75);
		this.splitContainer6.Panel1.Controls.Add(this.OfferViewBkgColorBtn);
		this.splitContainer6.Panel1.Controls.Add(this.label80);
		this.splitContainer6.Panel1.Controls.Add(this.OfferBackgrounImageBtn);
		this.splitContainer6.Panel1.Controls.Add(this.COfferTitleBtn);
		this.splitContainer6.Panel1.Controls.Add(this.OfferTitleBtn);
		this.splitContainer6.Panel1.Controls.Add(this.OfferTitle);
		this.splitContainer6.Panel1.Controls.Add(this.label84);
		// 
		// splitContainer6.Panel2
		// 
		this.splitContainer6.Panel2.BackColor = System.Drawing.Color.White;
		this.splitContainer6.Panel2.Controls.Add(this.OfferBallonViewHost);
		this.splitContainer6.Size = new System.Drawing.Size(194, 71);
		this.splitContainer6.SplitterDistance = 55;
		this.splitContainer6.TabIndex = 5;
		// 
		// OfferTitleLB
		// 
		this.OfferTitleLB.AutoSize = true;
		this.OfferTitleLB.Location = new System.Drawing.Point(31, 234);
		this.OfferTitleLB.Name = "OfferTitleLB";
		this.OfferTitleLB.Size = new System.Drawing.Size(41, 13);
		this.OfferTitleLB.TabIndex = 66;
		this.OfferTitleLB.Text = "label76";
		this.OfferTitleLB.Visible = false;
		// 
		// COfferBtn
		// 
		this.COfferBtn.Location = new System.Drawing.Point(248, 167);
		this.COfferBtn.Name = "COfferBtn";
		this.COfferBtn.Size = new System.Drawing.Size(26, 23);
		this.COfferBtn.TabIndex = 65;
		this.COfferBtn.Text = "X";
		this.COfferBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.COfferBtn.UseVisualStyleBackColor = true;
		// 
		// OfferBtn
		// 
		this.OfferBtn.Location = new System.Drawing.Point(220, 167);
		this.OfferBtn.Name = "OfferBtn";
		this.OfferBtn.Size = new System.Drawing.Size(26, 23);
		this.OfferBtn.TabIndex = 64;
		this.OfferBtn.Text = "...";
		this.OfferBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.OfferBtn.UseVisualStyleBackColor = true;
		// 
		// Offer
		// 
		this.Offer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.Offer.Location = new System.Drawing.Point(63, 160);
		this.Offer.Name = "Offer";
		this.Offer.Size = new System.Drawing.Size(156, 36);
		this.Offer.TabIndex = 63;
		this.Offer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// label77
		// 
		this.label77.Location = new System.Drawing.Point(-12, 167);
		this.label77.Name = "label77";
		this.label77.Size = new System.Drawing.Size(74, 21);
		this.label77.TabIndex = 62;
		this.label77.Text = "Offer";
		this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// COfferBackgrounImageBtn
		// 
		this.COfferBackgrounImageBtn.Location = new System.Drawing.Point(248, 124);
		this.COfferBackgrounImageBtn.Name = "COfferBackgrounImageBtn";
		this.COfferBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
		this.COfferBackgrounImageBtn.TabIndex = 61;
		this.COfferBackgrounImageBtn.Text = "X";
		this.COfferBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.COfferBackgrounImageBtn.UseVisualStyleBackColor = true;
		// 
		// COfferViewBkgColorBtn
		// 
		this.COfferViewBkgColorBtn.Location = new System.Drawing.Point(248, 95);
		this.COfferViewBkgColorBtn.Name = "COfferViewBkgColorBtn";
		this.COfferViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
		this.COfferViewBkgColorBtn.TabIndex = 60;
		this.COfferViewBkgColorBtn.Text = "X";
		this.COfferViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.COfferViewBkgColorBtn.UseVisualStyleBackColor = true;
		// 
		// label75
		// 
		this.label75.AutoSize = true;
		this.label75.Location = new System.Drawing.Point(106, 100);
		this.label75.Name = "label75";
		this.label75.Size = new System.Drawing.Size(102, 13);
		this.label75.TabIndex = 59;
		this.label75.Text = "Χρώμα Background";
		// 
		// OfferViewBkgColorBtn
		// 
		this.OfferViewBkgColorBtn.Location = new System.Drawing.Point(220, 95);
		this.OfferViewBkgColorBtn.Name = "OfferViewBkgColorBtn";
		this.OfferViewBkgColorBtn.Size = new System.Drawing.Size(26, 23);
		this.OfferViewBkgColorBtn.TabIndex = 58;
		this.OfferViewBkgColorBtn.Text = "...";
		this.OfferViewBkgColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.OfferViewBkgColorBtn.UseVisualStyleBackColor = true;
		// 
		// label80
		// 
		this.label80.AutoSize = true;
		this.label80.Location = new System.Drawing.Point(106, 127);
		this.label80.Name = "label80";
		this.label80.Size = new System.Drawing.Size(101, 13);
		this.label80.TabIndex = 57;
		this.label80.Text = "Εικόνα Background";
		// 
		// OfferBackgrounImageBtn
		// 
		this.OfferBackgrounImageBtn.Location = new System.Drawing.Point(220, 124);
		this.OfferBackgrounImageBtn.Name = "OfferBackgrounImageBtn";
		this.OfferBackgrounImageBtn.Size = new System.Drawing.Size(26, 23);
		this.OfferBackgrounImageBtn.TabIndex = 56;
		this.OfferBackgrounImageBtn.Text = "...";
		this.OfferBackgrounImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.OfferBackgrounImageBtn.UseVisualStyleBackColor = true;
		// 
		// COfferTitleBtn
		// 
		this.COfferTitleBtn.Location = new System.Drawing.Point(248, 50);
		this.COfferTitleBtn.Name = "COfferTitleBtn";
		this.COfferTitleBtn.Size = new System.Drawing.Size(26, 23);
		this.COfferTitleBtn.TabIndex = 55;
		this.COfferTitleBtn.Text = "X";
		this.COfferTitleBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.COfferTitleBtn.UseVisualStyleBackColor = true;
		// 
		// OfferTitleBtn
		// 
		this.OfferTitleBtn.Location = new System.Drawing.Point(220, 50);
		this.OfferTitleBtn.Name = "OfferTitleBtn";
		this.OfferTitleBtn.Size = new System.Drawing.Size(26, 23);
		this.OfferTitleBtn.TabIndex = 54;
		this.OfferTitleBtn.Text = "...";
		this.OfferTitleBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.OfferTitleBtn.UseVisualStyleBackColor = true;
		// 
		// OfferTitle
		// 
		this.OfferTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.OfferTitle.Location = new System.Drawing.Point(63, 25);
		this.OfferTitle.Multiline = true;
		this.OfferTitle.Name = "OfferTitle";
		this.OfferTitle.Size = new System.Drawing.Size(156, 72);
		this.OfferTitle.TabIndex = 53;
		// 
		// label84
		// 
		this.label84.Location = new System.Drawing.Point(-12, 50);
		this.label84.Name = "label84";
		this.label84.Size = new System.Drawing.Size(71, 21);
		this.label84.TabIndex = 52;
		this.label84.Text = "Offers Title";
		this.label84.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// OfferBallonViewHost
		// 
		this.OfferBallonViewHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.OfferBallonViewHost.BackColor = System.Drawing.Color.Transparent;
		this.OfferBallonViewHost.Location = new System.Drawing.Point(123, 30);
		this.OfferBallonViewHost.Name = "OfferBallonViewHost";
		this.OfferBallonViewHost.Size = new System.Drawing.Size(56, 0);
		this.OfferBallonViewHost.TabIndex = 3;
		// 
		// LorvizoInfo
		// 
		this.LorvizoInfo.Controls.Add(this.DiscountVizibleOnMenu);
		this.LorvizoInfo.Controls.Add(this.ExtractPicturesBtn);
		this.LorvizoInfo.Controls.Add(this.MobilePhone);
		this.LorvizoInfo.Controls.Add(this.label85);
		this.LorvizoInfo.Controls.Add(this.PolygonPointsBtn);
		this.LorvizoInfo.Controls.Add(this.button5);
		this.LorvizoInfo.Controls.Add(this.label86);
		this.LorvizoInfo.Controls.Add(this.label87);
		this.LorvizoInfo.Controls.Add(this.label88);
		this.LorvizoInfo.Controls.Add(this.textBox1);
		this.LorvizoInfo.Controls.Add(this.ShopRange);
		this.LorvizoInfo.Controls.Add(this.ShopCode);
		this.LorvizoInfo.Controls.Add(this.ShopAddress);
		this.LorvizoInfo.Controls.Add(this.ShopName);
		this.LorvizoInfo.Controls.Add(this.label89);
		this.LorvizoInfo.Controls.Add(this.DeliveryIn);
		this.LorvizoInfo.Controls.Add(this.IntroClear);
		this.LorvizoInfo.Controls.Add(this.label90);
		this.LorvizoInfo.Controls.Add(this.ChangeOrderIn);
		this.LorvizoInfo.Controls.Add(this.button6);
		this.LorvizoInfo.Controls.Add(this.MinOrder);
		this.LorvizoInfo.Controls.Add(this.MinOrderPrice);
		this.LorvizoInfo.Controls.Add(this.label91);
		this.LorvizoInfo.Controls.Add(this.MenuCategories);
		this.LorvizoInfo.Controls.Add(this.MeridanConfingBtn);
		this.LorvizoInfo.Controls.Add(this.ListRestCategories);
		this.LorvizoInfo.Controls.Add(this.OpenTime);
		this.LorvizoInfo.Controls.Add(this.IntroPicture);
		this.LorvizoInfo.Controls.Add(this.ChooseIntro);
		this.LorvizoInfo.Controls.Add(this.label92);
		this.LorvizoInfo.Controls.Add(this.label93);
		this.LorvizoInfo.Controls.Add(this.label94);
		this.LorvizoInfo.Controls.Add(this.ShopNameText);
		this.LorvizoInfo.Location = new System.Drawing.Point(4, 22);
		this.LorvizoInfo.Name = "LorvizoInfo";
		this.LorvizoInfo.Padding = new System.Windows.Forms.Padding(3);
		this.LorvizoInfo.Size = new System.Drawing.Size(192, 74);
		this.LorvizoInfo.TabIndex = 9;
		this.LorvizoInfo.Text = "Web Menu Info";
		this.LorvizoInfo.UseVisualStyleBackColor = true;
		// 
		// DiscountVizibleOnMenu
		// 
		this.DiscountVizibleOnMenu.AutoSize = true;
		this.DiscountVizibleOnMenu.Location = new System.Drawing.Point(200, 460);
		this.DiscountVizibleOnMenu.Name = "DiscountVizibleOnMenu";
		this.DiscountVizibleOnMenu.Size = new System.Drawing.Size(148, 17);
		this.DiscountVizibleOnMenu.TabIndex = 126;
		this.DiscountVizibleOnMenu.Text = "Discount Vizible On Menu";
		this.DiscountVizibleOnMenu.UseVisualStyleBackColor = true;
		// 
		// ExtractPicturesBtn
		// 
		this.ExtractPicturesBtn.Location = new System.Drawing.Point(191, 130);
		this.ExtractPicturesBtn.Name = "ExtractPicturesBtn";
		this.ExtractPicturesBtn.Size = new System.Drawing.Size(103, 21);
		this.ExtractPicturesBtn.TabIndex = 125;
		this.ExtractPicturesBtn.Text = "Extract Pictures";
		this.ExtractPicturesBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.ExtractPicturesBtn.UseVisualStyleBackColor = true;
		// 
		// MobilePhone
		// 
		this.MobilePhone.Location = new System.Drawing.Point(75, 130);
		this.MobilePhone.Name = "MobilePhone";
		this.MobilePhone.Size = new System.Drawing.Size(104, 20);
		this.MobilePhone.TabIndex = 123;
		// 
		// label85
		// 
		this.label85.AutoSize = true;
		this.label85.Location = new System.Drawing.Point(17, 134);
		this.label85.Name = "label85";
		this.label85.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
		this.label85.Size = new System.Drawing.Size(58, 13);
		this.label85.TabIndex = 124;
		this.label85.Text = "Τηλέφωνο";
		// 
		// PolygonPointsBtn
		// 
		this.PolygonPointsBtn.Location = new System.Drawing.Point(268, 107);
		this.PolygonPointsBtn.Name = "PolygonPointsBtn";
		this.PolygonPointsBtn.Size = new System.Drawing.Size(26, 23);
		this.PolygonPointsBtn.TabIndex = 122;
		this.PolygonPointsBtn.Text = "...";
		this.PolygonPointsBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.PolygonPointsBtn.UseVisualStyleBackColor = true;
		// 
		// button5
		// 
		this.button5.Location = new System.Drawing.Point(635, 113);
		this.button5.Name = "button5";
		this.button5.Size = new System.Drawing.Size(103, 21);
		this.button5.TabIndex = 121;
		this.button5.Text = "Choose Folder";
		this.button5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.button5.UseVisualStyleBackColor = true;
		// 
		// label86
		// 
		this.label86.AutoSize = true;
		this.label86.Location = new System.Drawing.Point(476, 42);
		this.label86.Name = "label86";
		this.label86.Size = new System.Drawing.Size(125, 13);
		this.label86.TabIndex = 120;
		this.label86.Text = "Κατηγορία Εστιατορίου";
		// 
		// label87
		// 
		this.label87.AutoSize = true;
		this.label87.Location = new System.Drawing.Point(314, 42);
		this.label87.Name = "label87";
		this.label87.Size = new System.Drawing.Size(125, 13);
		this.label87.TabIndex = 119;
		this.label87.Text = "Κατηγορίες Ευρετηρίου";
		// 
		// label88
		// 
		this.label88.AutoSize = true;
		this.label88.Location = new System.Drawing.Point(219, 112);
		this.label88.Name = "label88";
		this.label88.Size = new System.Drawing.Size(45, 13);
		this.label88.TabIndex = 118;
		this.label88.Text = "Area file";
		// 
		// textBox1
		// 
		this.textBox1.Location = new System.Drawing.Point(75, 152);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(169, 20);
		this.textBox1.TabIndex = 108;
		// 
		// ShopRange
		// 
		this.ShopRange.Location = new System.Drawing.Point(75, 108);
		this.ShopRange.Name = "ShopRange";
		this.ShopRange.Size = new System.Drawing.Size(28, 20);
		this.ShopRange.TabIndex = 97;
		this.ShopRange.TextChanged += new System.EventHandler(this.ShopRange_TextChanged);
		// 
		// ShopCode
		// 
		this.ShopCode.Location = new System.Drawing.Point(75, 64);
		this.ShopCode.Name = "ShopCode";
		this.ShopCode.Size = new System.Drawing.Size(126, 20);
		this.ShopCode.TabIndex = 95;
		// 
		// ShopAddress
		// 
		this.ShopAddress.Location = new System.Drawing.Point(75, 86);
		this.ShopAddress.Name = "ShopAddress";
		this.ShopAddress.Size = new System.Drawing.Size(219, 20);
		this.ShopAddress.TabIndex = 96;
		this.ShopAddress.TextChanged += new System.EventHandler(this.ShopAddress_TextChanged);
		// 
		// ShopName
		// 
		this.ShopName.Location = new System.Drawing.Point(75, 42);
		this.ShopName.Name = "ShopName";
		this.ShopName.Size = new System.Drawing.Size(126, 20);
		this.ShopName.TabIndex = 94;
		this.ShopName.TextChanged += new System.EventHandler(this.ShopName_TextChanged);
		// 
		// label89
		// 
		this.label89.AutoSize = true;
		this.label89.Location = new System.Drawing.Point(200, 68);
		this.label89.Name = "label89";
		this.label89.Size = new System.Drawing.Size(64, 13);
		this.label89.TabIndex = 117;
		this.label89.Text = "Διανομή σε";
		// 
		// DeliveryIn
		// 
		this.DeliveryIn.Location = new System.Drawing.Point(264, 64);
		this.DeliveryIn.Name = "DeliveryIn";
		this.DeliveryIn.Size = new System.Drawing.Size(31, 20);
		this.DeliveryIn.TabIndex = 116;
		// 
		// IntroClear
		// 
		this.IntroClear.Location = new System.Drawing.Point(635, 50);
		this.IntroClear.Name = "IntroClear";
		this.IntroClear.Size = new System.Drawing.Size(38, 23);
		this.IntroClear.TabIndex = 115;
		this.IntroClear.Text = "Intro CL";
		this.IntroClear.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.IntroClear.UseVisualStyleBackColor = true;
		// 
		// label90
		// 
		this.label90.AutoSize = true;
		this.label90.Location = new System.Drawing.Point(205, 46);
		this.label90.Name = "label90";
		this.label90.Size = new System.Drawing.Size(59, 13);
		this.label90.TabIndex = 114;
		this.label90.Text = "Αλλαγή σε";
		// 
		// ChangeOrderIn
		// 
		this.ChangeOrderIn.Location = new System.Drawing.Point(264, 42);
		this.ChangeOrderIn.Name = "ChangeOrderIn";
		this.ChangeOrderIn.Size = new System.Drawing.Size(31, 20);
		this.ChangeOrderIn.TabIndex = 113;
		// 
		// button6
		// 
		this.button6.Location = new System.Drawing.Point(250, 152);
		this.button6.Name = "button6";
		this.button6.Size = new System.Drawing.Size(44, 21);
		this.button6.TabIndex = 112;
		this.button6.Text = "Open";
		this.button6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.button6.UseVisualStyleBackColor = true;
		// 
		// MinOrder
		// 
		this.MinOrder.AutoSize = true;
		this.MinOrder.Location = new System.Drawing.Point(114, 112);
		this.MinOrder.Name = "MinOrder";
		this.MinOrder.Size = new System.Drawing.Size(53, 13);
		this.MinOrder.TabIndex = 111;
		this.MinOrder.Text = "Min Order";
		// 
		// MinOrderPrice
		// 
		this.MinOrderPrice.Location = new System.Drawing.Point(170, 108);
		this.MinOrderPrice.Name = "MinOrderPrice";
		this.MinOrderPrice.Size = new System.Drawing.Size(31, 20);
		this.MinOrderPrice.TabIndex = 110;
		this.MinOrderPrice.TextChanged += new System.EventHandler(this.MinOrderPrice_TextChanged);
		// 
		// label91
		// 
		this.label91.AutoSize = true;
		this.label91.Location = new System.Drawing.Point(34, 156);
		this.label91.Name = "label91";
		this.label91.Size = new System.Drawing.Size(41, 13);
		this.label91.TabIndex = 109;
		this.label91.Text = "Αρχείο";
		// 
		// MenuCategories
		// 
		this.MenuCategories.AllowDrop = true;
		this.MenuCategories.HideSelection = false;
		this.MenuCategories.Location = new System.Drawing.Point(314, 57);
		this.MenuCategories.Name = "MenuCategories";
		this.MenuCategories.Size = new System.Drawing.Size(156, 121);
		this.MenuCategories.TabIndex = 107;
		this.MenuCategories.TileSize = new System.Drawing.Size(120, 15);
		this.MenuCategories.UseCompatibleStateImageBehavior = false;
		this.MenuCategories.View = System.Windows.Forms.View.Tile;
		this.MenuCategories.SelectedIndexChanged += new System.EventHandler(this.MenuCategories_SelectedIndexChanged);
		this.MenuCategories.DragDrop += new System.Windows.Forms.DragEventHandler(this.MenuCategories_DragDrop);
		this.MenuCategories.DragEnter += new System.Windows.Forms.DragEventHandler(this.MenuCategories_DragEnter);
		this.MenuCategories.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MenuCategories_KeyDown);
		// 
		// MeridanConfingBtn
		// 
		this.MeridanConfingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.MeridanConfingBtn.Location = new System.Drawing.Point(-4, 279);
		this.MeridanConfingBtn.Name = "MeridanConfingBtn";
		this.MeridanConfingBtn.Size = new System.Drawing.Size(89, 25);
		this.MeridanConfingBtn.TabIndex = 106;
		this.MeridanConfingBtn.Text = "Manager";
		this.MeridanConfingBtn.UseVisualStyleBackColor = true;
		this.MeridanConfingBtn.Click += new System.EventHandler(this.MeridanConfingBtn_Click);
		// 
		// ListRestCategories
		// 
		this.ListRestCategories.FormattingEnabled = true;
		this.ListRestCategories.Location = new System.Drawing.Point(476, 57);
		this.ListRestCategories.MultiColumn = true;
		this.ListRestCategories.Name = "ListRestCategories";
		this.ListRestCategories.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
		this.ListRestCategories.Size = new System.Drawing.Size(156, 121);
		this.ListRestCategories.TabIndex = 105;
		this.ListRestCategories.SelectedIndexChanged += new System.EventHandler(this.ListRestCategories_SelectedIndexChanged);
		this.ListRestCategories.Leave += new System.EventHandler(this.ListRestCategories_Leave);
		// 
		// OpenTime
		// 
		this.OpenTime.Enabled = false;
		this.OpenTime.Location = new System.Drawing.Point(635, 77);
		this.OpenTime.Name = "OpenTime";
		this.OpenTime.Size = new System.Drawing.Size(103, 34);
		this.OpenTime.TabIndex = 104;
		this.OpenTime.Text = "Ωράριο Λειτουργίας";
		this.OpenTime.UseVisualStyleBackColor = true;
		this.OpenTime.Click += new System.EventHandler(this.OpenTime_Click);
		// 
		// IntroPicture
		// 
		this.IntroPicture.Location = new System.Drawing.Point(393, 199);
		this.IntroPicture.Name = "IntroPicture";
		this.IntroPicture.Size = new System.Drawing.Size(220, 105);
		this.IntroPicture.TabIndex = 103;
		this.IntroPicture.TabStop = false;
		// 
		// ChooseIntro
		// 
		this.ChooseIntro.Location = new System.Drawing.Point(674, 50);
		this.ChooseIntro.Name = "ChooseIntro";
		this.ChooseIntro.Size = new System.Drawing.Size(64, 23);
		this.ChooseIntro.TabIndex = 102;
		this.ChooseIntro.Text = " 220x95";
		this.ChooseIntro.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.ChooseIntro.UseVisualStyleBackColor = true;
		this.ChooseIntro.Click += new System.EventHandler(this.ChooseIntro_Click);
		// 
		// label92
		// 
		this.label92.AutoSize = true;
		this.label92.Location = new System.Drawing.Point(34, 112);
		this.label92.Name = "label92";
		this.label92.Size = new System.Drawing.Size(41, 13);
		this.label92.TabIndex = 101;
		this.label92.Text = "Ακτίνα";
		// 
		// label93
		// 
		this.label93.AutoSize = true;
		this.label93.Location = new System.Drawing.Point(28, 68);
		this.label93.Name = "label93";
		this.label93.Size = new System.Drawing.Size(47, 13);
		this.label93.TabIndex = 100;
		this.label93.Text = "Κωδικός";
		// 
		// label94
		// 
		this.label94.AutoSize = true;
		this.label94.Location = new System.Drawing.Point(15, 90);
		this.label94.Name = "label94";
		this.label94.Size = new System.Drawing.Size(60, 13);
		this.label94.TabIndex = 99;
		this.label94.Text = "Διεύθυνση";
		// 
		// ShopNameText
		// 
		this.ShopNameText.AutoSize = true;
		this.ShopNameText.Location = new System.Drawing.Point(10, 46);
		this.ShopNameText.Name = "ShopNameText";
		this.ShopNameText.Size = new System.Drawing.Size(65, 13);
		this.ShopNameText.TabIndex = 98;
		this.ShopNameText.Text = "Κατάστημα";
		// 
		// RoomDesignerPage
		// 
		this.RoomDesignerPage.Location = new System.Drawing.Point(4, 22);
		this.RoomDesignerPage.Name = "RoomDesignerPage";
		this.RoomDesignerPage.Size = new System.Drawing.Size(192, 74);
		this.RoomDesignerPage.TabIndex = 10;
		this.RoomDesignerPage.Text = "Hall Floor Plan";
		this.RoomDesignerPage.UseVisualStyleBackColor = true;
		// 
		// button3
		// 
		this.button3.Location = new System.Drawing.Point(1444, 53);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(75, 23);
		this.button3.TabIndex = 53;
		this.button3.Text = "button3";
		this.button3.UseVisualStyleBackColor = true;
		this.button3.Visible = false;
		this.button3.Click += new System.EventHandler(this.button3_Click_1);
		// 
		// DiscountData
		// 
		this.DiscountData.Controls.Add(this.DiscountName);
		this.DiscountData.Controls.Add(this.OverPriceDiscount);
		this.DiscountData.Controls.Add(this.label6);
		this.DiscountData.Controls.Add(this.DayOfWeek);
		this.DiscountData.Controls.Add(this.PriceListDiscount);
		this.DiscountData.Controls.Add(this.OverPrice);
		this.DiscountData.Controls.Add(this.EndTime);
		this.DiscountData.Controls.Add(this.StartTime);
		this.DiscountData.Controls.Add(this.label7);
		this.DiscountData.Controls.Add(this.label8);
		this.DiscountData.Controls.Add(this.None);
		this.DiscountData.Controls.Add(this.Daily);
		this.DiscountData.Controls.Add(this.Weekly);
		this.DiscountData.Location = new System.Drawing.Point(0, 0);
		this.DiscountData.Name = "DiscountData";
		this.DiscountData.Size = new System.Drawing.Size(69, 26);
		this.DiscountData.TabIndex = 52;
		this.DiscountData.TabStop = false;
		this.DiscountData.Text = "Discount";
		this.DiscountData.Visible = false;
		// 
		// DiscountName
		// 
		this.DiscountName.Location = new System.Drawing.Point(6, 14);
		this.DiscountName.Name = "DiscountName";
		this.DiscountName.Size = new System.Drawing.Size(170, 20);
		this.DiscountName.TabIndex = 52;
		this.DiscountName.TextChanged += new System.EventHandler(this.DiscountName_TextChanged);
		// 
		// OverPriceDiscount
		// 
		this.OverPriceDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.OverPriceDiscount.Location = new System.Drawing.Point(185, 63);
		this.OverPriceDiscount.Name = "OverPriceDiscount";
		this.OverPriceDiscount.Size = new System.Drawing.Size(54, 20);
		this.OverPriceDiscount.TabIndex = 45;
		this.OverPriceDiscount.TextChanged += new System.EventHandler(this.OverPriceDiscount_TextChanged);
		// 
		// label6
		// 
		this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(-35, 140);
	}
	}
}
