namespace MeridianConfigurator
{
    public partial class ProductsUI
    {
        /// <summary>
        /// Finishes InitializeComponent: the discount box's fields, the detail panels at the top
        /// (one per kind of tree node, only the one for the selected node is shown), the file and
        /// language bar at the bottom, the product context menu, the form itself, and the layout
        /// resumes. tableLayoutPanel1 (tree left, tabs right) fills the rest of the form.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 13);
            this.label6.TabIndex = 46;
            this.label6.Text = "Over price discount";
            // 
            // DayOfWeek
            // 
            this.DayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DayOfWeek.FormattingEnabled = true;
            this.DayOfWeek.Location = new System.Drawing.Point(6, 113);
            this.DayOfWeek.Name = "DayOfWeek";
            this.DayOfWeek.Size = new System.Drawing.Size(121, 21);
            this.DayOfWeek.TabIndex = 50;
            // 
            // PriceListDiscount
            // 
            this.PriceListDiscount.Location = new System.Drawing.Point(6, 40);
            this.PriceListDiscount.Name = "PriceListDiscount";
            this.PriceListDiscount.Size = new System.Drawing.Size(54, 20);
            this.PriceListDiscount.TabIndex = 53;
            // 
            // OverPrice
            // 
            this.OverPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.OverPrice.Location = new System.Drawing.Point(185, 40);
            this.OverPrice.Name = "OverPrice";
            this.OverPrice.Size = new System.Drawing.Size(54, 20);
            this.OverPrice.TabIndex = 54;
            // 
            // EndTime
            // 
            this.EndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.EndTime.Location = new System.Drawing.Point(53, 166);
            this.EndTime.Name = "EndTime";
            this.EndTime.ShowUpDown = true;
            this.EndTime.Size = new System.Drawing.Size(86, 20);
            this.EndTime.TabIndex = 55;
            // 
            // StartTime
            // 
            this.StartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.StartTime.Location = new System.Drawing.Point(53, 140);
            this.StartTime.Name = "StartTime";
            this.StartTime.ShowUpDown = true;
            this.StartTime.Size = new System.Drawing.Size(86, 20);
            this.StartTime.TabIndex = 56;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 13);
            this.label7.TabIndex = 57;
            this.label7.Text = "From";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 170);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 13);
            this.label8.TabIndex = 58;
            this.label8.Text = "To";
            // 
            // None
            // 
            this.None.AutoSize = true;
            this.None.Location = new System.Drawing.Point(6, 90);
            this.None.Name = "None";
            this.None.Size = new System.Drawing.Size(55, 17);
            this.None.TabIndex = 59;
            this.None.TabStop = true;
            this.None.Text = "None";
            this.None.UseVisualStyleBackColor = true;
            // 
            // Daily
            // 
            this.Daily.AutoSize = true;
            this.Daily.Location = new System.Drawing.Point(76, 90);
            this.Daily.Name = "Daily";
            this.Daily.Size = new System.Drawing.Size(55, 17);
            this.Daily.TabIndex = 60;
            this.Daily.TabStop = true;
            this.Daily.Text = "Daily";
            this.Daily.UseVisualStyleBackColor = true;
            // 
            // Weekly
            // 
            this.Weekly.AutoSize = true;
            this.Weekly.Location = new System.Drawing.Point(146, 90);
            this.Weekly.Name = "Weekly";
            this.Weekly.Size = new System.Drawing.Size(55, 17);
            this.Weekly.TabIndex = 61;
            this.Weekly.TabStop = true;
            this.Weekly.Text = "Weekly";
            this.Weekly.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.SaveData);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.ProductPanel);
            this.panel2.Controls.Add(this.CategoryPanel);
            this.panel2.Controls.Add(this.IngredientPanel);
            this.panel2.Controls.Add(this.CompanyPanel);
            this.panel2.Controls.Add(this.AttributePanel);
            this.panel2.Controls.Add(this.MenuPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1519, 88);
            this.panel2.TabIndex = 0;
            // 
            // ProductPanel
            // 
            this.ProductPanel.ColumnCount = 7;
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.ProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ProductPanel.Controls.Add(this.label1, 0, 0);
            this.ProductPanel.Controls.Add(this.ProductName, 1, 0);
            this.ProductPanel.Controls.Add(this.label2, 2, 0);
            this.ProductPanel.Controls.Add(this.ProductPrice, 3, 0);
            this.ProductPanel.Controls.Add(this.BlockDiscount, 4, 0);
            this.ProductPanel.Controls.Add(this.NoteText, 5, 0);
            this.ProductPanel.Controls.Add(this.ProductNote, 6, 0);
            this.ProductPanel.Controls.Add(this.label3, 0, 1);
            this.ProductPanel.Controls.Add(this.panel3, 1, 1);
            this.ProductPanel.Controls.Add(this.label10, 2, 1);
            this.ProductPanel.Controls.Add(this.IngrOfferPrice, 3, 1);
            this.ProductPanel.Controls.Add(this.GroupAddtributeSelector, 4, 1);
            this.ProductPanel.Controls.Add(this.label9, 0, 2);
            this.ProductPanel.Controls.Add(this.OfferIngrCount, 1, 2);
            this.ProductPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductPanel.Location = new System.Drawing.Point(0, 0);
            this.ProductPanel.Name = "ProductPanel";
            this.ProductPanel.RowCount = 3;
            this.ProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.ProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.ProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.ProductPanel.Size = new System.Drawing.Size(1519, 88);
            this.ProductPanel.TabIndex = 1;
            // 
            // ProductName
            // 
            this.ProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.ProductName.Location = new System.Drawing.Point(83, 4);
            this.ProductName.Name = "ProductName";
            this.ProductName.Size = new System.Drawing.Size(194, 20);
            this.ProductName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(372, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Price";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ProductPrice
            // 
            this.ProductPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.ProductPrice.Location = new System.Drawing.Point(413, 4);
            this.ProductPrice.Name = "ProductPrice";
            this.ProductPrice.Size = new System.Drawing.Size(94, 20);
            this.ProductPrice.TabIndex = 3;
            // 
            // BlockDiscount
            // 
            this.BlockDiscount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BlockDiscount.AutoSize = true;
            this.BlockDiscount.Location = new System.Drawing.Point(513, 5);
            this.BlockDiscount.Name = "BlockDiscount";
            this.BlockDiscount.Size = new System.Drawing.Size(96, 17);
            this.BlockDiscount.TabIndex = 4;
            this.BlockDiscount.Text = "Block discount";
            this.BlockDiscount.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(49, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "VAT";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.Vat);
            this.panel3.Controls.Add(this.SelectVATBtn);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(80, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 29);
            this.panel3.TabIndex = 6;
            // 
            // Vat
            // 
            this.Vat.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.Vat.Location = new System.Drawing.Point(3, 4);
            this.Vat.Name = "Vat";
            this.Vat.Size = new System.Drawing.Size(160, 20);
            this.Vat.TabIndex = 0;
            // 
            // SelectVATBtn
            // 
            this.SelectVATBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.SelectVATBtn.Location = new System.Drawing.Point(167, 3);
            this.SelectVATBtn.Name = "SelectVATBtn";
            this.SelectVATBtn.Size = new System.Drawing.Size(30, 22);
            this.SelectVATBtn.TabIndex = 1;
            this.SelectVATBtn.Text = "...";
            this.SelectVATBtn.UseVisualStyleBackColor = true;
            this.SelectVATBtn.Click += new System.EventHandler(this.SelectVATBtn_Click);
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(352, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(55, 13);
            this.label10.TabIndex = 7;
            this.label10.Text = "Offer Price";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IngrOfferPrice
            // 
            this.IngrOfferPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.IngrOfferPrice.Location = new System.Drawing.Point(413, 33);
            this.IngrOfferPrice.Name = "IngrOfferPrice";
            this.IngrOfferPrice.Size = new System.Drawing.Size(94, 20);
            this.IngrOfferPrice.TabIndex = 8;
            // 
            // GroupAddtributeSelector
            // 
            this.GroupAddtributeSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.GroupAddtributeSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupAddtributeSelector.FormattingEnabled = true;
            this.GroupAddtributeSelector.Location = new System.Drawing.Point(513, 33);
            this.GroupAddtributeSelector.Name = "GroupAddtributeSelector";
            this.GroupAddtributeSelector.Size = new System.Drawing.Size(134, 21);
            this.GroupAddtributeSelector.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(0, 66);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 10;
            this.label9.Text = "Offer Ingredients";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OfferIngrCount
            // 
            this.OfferIngrCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.OfferIngrCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OfferIngrCount.FormattingEnabled = true;
            this.OfferIngrCount.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.OfferIngrCount.Location = new System.Drawing.Point(83, 62);
            this.OfferIngrCount.Name = "OfferIngrCount";
            this.OfferIngrCount.Size = new System.Drawing.Size(60, 21);
            this.OfferIngrCount.TabIndex = 11;
            // 
            // CategoryPanel
            // 
            this.CategoryPanel.ColumnCount = 7;
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.CategoryPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CategoryPanel.Controls.Add(this.CategoryLB, 0, 0);
            this.CategoryPanel.Controls.Add(this.CategoryName, 1, 0);
            this.CategoryPanel.Controls.Add(this.PrintOrderLB, 2, 0);
            this.CategoryPanel.Controls.Add(this.PrintOrder, 3, 0);
            this.CategoryPanel.Controls.Add(this.HideInternet, 4, 0);
            this.CategoryPanel.Controls.Add(this.PrinterLB, 0, 1);
            this.CategoryPanel.Controls.Add(this.PrinterName, 1, 1);
            this.CategoryPanel.Controls.Add(this.CategoryDiscountLabel, 2, 1);
            this.CategoryPanel.Controls.Add(this.CategoryDiscount, 3, 1);
            this.CategoryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryPanel.Location = new System.Drawing.Point(0, 0);
            this.CategoryPanel.Name = "CategoryPanel";
            this.CategoryPanel.RowCount = 3;
            this.CategoryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.CategoryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.CategoryPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.CategoryPanel.Size = new System.Drawing.Size(1519, 88);
            this.CategoryPanel.TabIndex = 2;
            // 
            // CategoryLB
            // 
            this.CategoryLB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CategoryLB.AutoSize = true;
            this.CategoryLB.Location = new System.Drawing.Point(28, 7);
            this.CategoryLB.Name = "CategoryLB";
            this.CategoryLB.Size = new System.Drawing.Size(49, 13);
            this.CategoryLB.TabIndex = 0;
            this.CategoryLB.Text = "Category";
            this.CategoryLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CategoryName
            // 
            this.CategoryName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.CategoryName.Location = new System.Drawing.Point(83, 4);
            this.CategoryName.Name = "CategoryName";
            this.CategoryName.Size = new System.Drawing.Size(194, 20);
            this.CategoryName.TabIndex = 1;
            // 
            // PrintOrderLB
            // 
            this.PrintOrderLB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.PrintOrderLB.AutoSize = true;
            this.PrintOrderLB.Location = new System.Drawing.Point(352, 7);
            this.PrintOrderLB.Name = "PrintOrderLB";
            this.PrintOrderLB.Size = new System.Drawing.Size(55, 13);
            this.PrintOrderLB.TabIndex = 2;
            this.PrintOrderLB.Text = "Print order";
            this.PrintOrderLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PrintOrder
            // 
            this.PrintOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.PrintOrder.Location = new System.Drawing.Point(413, 4);
            this.PrintOrder.Name = "PrintOrder";
            this.PrintOrder.Size = new System.Drawing.Size(94, 20);
            this.PrintOrder.TabIndex = 3;
            // 
            // PrinterLB
            // 
            this.PrinterLB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.PrinterLB.AutoSize = true;
            this.PrinterLB.Location = new System.Drawing.Point(40, 36);
            this.PrinterLB.Name = "PrinterLB";
            this.PrinterLB.Size = new System.Drawing.Size(37, 13);
            this.PrinterLB.TabIndex = 5;
            this.PrinterLB.Text = "Printer";
            this.PrinterLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PrinterName
            // 
            this.PrinterName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.PrinterName.Location = new System.Drawing.Point(83, 33);
            this.PrinterName.Name = "PrinterName";
            this.PrinterName.Size = new System.Drawing.Size(194, 20);
            this.PrinterName.TabIndex = 6;
            // 
            // CategoryDiscountLabel
            // 
            this.CategoryDiscountLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CategoryDiscountLabel.AutoSize = true;
            this.CategoryDiscountLabel.Location = new System.Drawing.Point(358, 36);
            this.CategoryDiscountLabel.Name = "CategoryDiscountLabel";
            this.CategoryDiscountLabel.Size = new System.Drawing.Size(49, 13);
            this.CategoryDiscountLabel.TabIndex = 7;
            this.CategoryDiscountLabel.Text = "Discount";
            this.CategoryDiscountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CategoryDiscount
            // 
            this.CategoryDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.CategoryDiscount.Location = new System.Drawing.Point(413, 33);
            this.CategoryDiscount.Name = "CategoryDiscount";
            this.CategoryDiscount.Size = new System.Drawing.Size(94, 20);
            this.CategoryDiscount.TabIndex = 8;
            // 
            // IngredientPanel
            // 
            this.IngredientPanel.ColumnCount = 7;
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.IngredientPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.IngredientPanel.Controls.Add(this.IngredientLB, 0, 0);
            this.IngredientPanel.Controls.Add(this.IngredientName, 1, 0);
            this.IngredientPanel.Controls.Add(this.label11, 2, 0);
            this.IngredientPanel.Controls.Add(this.IngrPrice, 3, 0);
            this.IngredientPanel.Controls.Add(this.IngrSelection, 4, 0);
            this.IngredientPanel.Controls.Add(this.GroupText, 2, 1);
            this.IngredientPanel.Controls.Add(this.GroupBox, 3, 1);
            this.IngredientPanel.Controls.Add(this.IngrHideInternet, 4, 1);
            this.IngredientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IngredientPanel.Location = new System.Drawing.Point(0, 0);
            this.IngredientPanel.Name = "IngredientPanel";
            this.IngredientPanel.RowCount = 3;
            this.IngredientPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.IngredientPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.IngredientPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.IngredientPanel.Size = new System.Drawing.Size(1519, 88);
            this.IngredientPanel.TabIndex = 3;
            // 
            // IngredientLB
            // 
            this.IngredientLB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.IngredientLB.AutoSize = true;
            this.IngredientLB.Location = new System.Drawing.Point(23, 7);
            this.IngredientLB.Name = "IngredientLB";
            this.IngredientLB.Size = new System.Drawing.Size(54, 13);
            this.IngredientLB.TabIndex = 0;
            this.IngredientLB.Text = "Ingredient";
            this.IngredientLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IngredientName
            // 
            this.IngredientName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.IngredientName.Location = new System.Drawing.Point(83, 4);
            this.IngredientName.Name = "IngredientName";
            this.IngredientName.Size = new System.Drawing.Size(194, 20);
            this.IngredientName.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(366, 7);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(41, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Charge";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IngrPrice
            // 
            this.IngrPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.IngrPrice.Location = new System.Drawing.Point(413, 4);
            this.IngrPrice.Name = "IngrPrice";
            this.IngrPrice.Size = new System.Drawing.Size(94, 20);
            this.IngrPrice.TabIndex = 3;
            // 
            // IngrHideInternet
            // 
            this.IngrHideInternet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.IngrHideInternet.AutoSize = true;
            this.IngrHideInternet.Location = new System.Drawing.Point(513, 34);
            this.IngrHideInternet.Name = "IngrHideInternet";
            this.IngrHideInternet.Size = new System.Drawing.Size(98, 17);
            this.IngrHideInternet.TabIndex = 6;
            this.IngrHideInternet.Text = "Hide in Internet";
            this.IngrHideInternet.UseVisualStyleBackColor = true;
            // 
            // CompanyPanel
            // 
            this.CompanyPanel.ColumnCount = 7;
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.CompanyPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CompanyPanel.Controls.Add(this.CompanyLB, 0, 0);
            this.CompanyPanel.Controls.Add(this.CompanyName, 1, 0);
            this.CompanyPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompanyPanel.Location = new System.Drawing.Point(0, 0);
            this.CompanyPanel.Name = "CompanyPanel";
            this.CompanyPanel.RowCount = 3;
            this.CompanyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.CompanyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.CompanyPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.CompanyPanel.Size = new System.Drawing.Size(1519, 88);
            this.CompanyPanel.TabIndex = 4;
            // 
            // CompanyLB
            // 
            this.CompanyLB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CompanyLB.AutoSize = true;
            this.CompanyLB.Location = new System.Drawing.Point(26, 7);
            this.CompanyLB.Name = "CompanyLB";
            this.CompanyLB.Size = new System.Drawing.Size(51, 13);
            this.CompanyLB.TabIndex = 0;
            this.CompanyLB.Text = "Company";
            this.CompanyLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CompanyName
            // 
            this.CompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.CompanyName.Location = new System.Drawing.Point(83, 4);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Size = new System.Drawing.Size(194, 20);
            this.CompanyName.TabIndex = 1;
            // 
            // AttributePanel
            // 
            this.AttributePanel.ColumnCount = 7;
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.AttributePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.AttributePanel.Controls.Add(this.AttributeLB, 0, 0);
            this.AttributePanel.Controls.Add(this.AttributeName, 1, 0);
            this.AttributePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AttributePanel.Location = new System.Drawing.Point(0, 0);
            this.AttributePanel.Name = "AttributePanel";
            this.AttributePanel.RowCount = 3;
            this.AttributePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.AttributePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.AttributePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.AttributePanel.Size = new System.Drawing.Size(1519, 88);
            this.AttributePanel.TabIndex = 5;
            // 
            // AttributeLB
            // 
            this.AttributeLB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.AttributeLB.AutoSize = true;
            this.AttributeLB.Location = new System.Drawing.Point(31, 7);
            this.AttributeLB.Name = "AttributeLB";
            this.AttributeLB.Size = new System.Drawing.Size(46, 13);
            this.AttributeLB.TabIndex = 0;
            this.AttributeLB.Text = "Attribute";
            this.AttributeLB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AttributeName
            // 
            this.AttributeName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.AttributeName.Location = new System.Drawing.Point(83, 4);
            this.AttributeName.Name = "AttributeName";
            this.AttributeName.Size = new System.Drawing.Size(194, 20);
            this.AttributeName.TabIndex = 1;
            // 
            // MenuPanel
            // 
            this.MenuPanel.ColumnCount = 7;
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.MenuPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MenuPanel.Controls.Add(this.MenuLabel, 0, 0);
            this.MenuPanel.Controls.Add(this.MenuName, 1, 0);
            this.MenuPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MenuPanel.Location = new System.Drawing.Point(0, 0);
            this.MenuPanel.Name = "MenuPanel";
            this.MenuPanel.RowCount = 3;
            this.MenuPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.MenuPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.MenuPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.MenuPanel.Size = new System.Drawing.Size(1519, 88);
            this.MenuPanel.TabIndex = 6;
            // 
            // MenuLabel
            // 
            this.MenuLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MenuLabel.AutoSize = true;
            this.MenuLabel.Location = new System.Drawing.Point(43, 7);
            this.MenuLabel.Name = "MenuLabel";
            this.MenuLabel.Size = new System.Drawing.Size(34, 13);
            this.MenuLabel.TabIndex = 0;
            this.MenuLabel.Text = "Menu";
            this.MenuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MenuName
            // 
            this.MenuName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.MenuName.Location = new System.Drawing.Point(83, 4);
            this.MenuName.Name = "MenuName";
            this.MenuName.Size = new System.Drawing.Size(194, 20);
            this.MenuName.TabIndex = 1;
            this.MenuName.Leave += new System.EventHandler(this.MenuName_Leave);
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 11;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 303F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.Controls.Add(this.FolderToSaveFiles, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.FileName, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.CopyFile, 2, 0);
            this.tableLayoutPanel11.Controls.Add(this.OpenFolder, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.ChangeFolder, 4, 0);
            this.tableLayoutPanel11.Controls.Add(this.label52, 5, 0);
            this.tableLayoutPanel11.Controls.Add(this.SerialLabel, 6, 0);
            this.tableLayoutPanel11.Controls.Add(this.LIPAddress, 7, 0);
            this.tableLayoutPanel11.Controls.Add(this.IPAddress, 8, 0);
            this.tableLayoutPanel11.Controls.Add(this.Version, 9, 0);
            this.tableLayoutPanel11.Controls.Add(this.label4, 10, 0);
            this.tableLayoutPanel11.Controls.Add(this.DefaultLanguage, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.Locale, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.label51, 2, 1);
            this.tableLayoutPanel11.Controls.Add(this.TranslationLanguage, 3, 1);
            this.tableLayoutPanel11.Controls.Add(this.TransnslateBtn, 5, 1);
            this.tableLayoutPanel11.Controls.Add(this.label5, 7, 1);
            this.tableLayoutPanel11.Controls.Add(this.LanguageSel, 8, 1);
            this.tableLayoutPanel11.Controls.Add(this.SendMenuBtn, 9, 1);
            this.tableLayoutPanel11.Controls.Add(this.SignInBtn, 10, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 679);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(1519, 62);
            this.tableLayoutPanel11.TabIndex = 2;
            this.tableLayoutPanel11.SetColumnSpan(this.TranslationLanguage, 2);
            // 
            // FolderToSaveFiles
            // 
            this.FolderToSaveFiles.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FolderToSaveFiles.AutoSize = true;
            this.FolderToSaveFiles.Location = new System.Drawing.Point(3, 9);
            this.FolderToSaveFiles.Name = "FolderToSaveFiles";
            this.FolderToSaveFiles.Size = new System.Drawing.Size(104, 13);
            this.FolderToSaveFiles.TabIndex = 0;
            this.FolderToSaveFiles.TabStop = true;
            this.FolderToSaveFiles.Text = "Folder to save files";
            // 
            // label52
            // 
            this.label52.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(1045, 9);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(33, 13);
            this.label52.TabIndex = 5;
            this.label52.Text = "Serial";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SerialLabel
            // 
            this.SerialLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SerialLabel.AutoSize = true;
            this.SerialLabel.Location = new System.Drawing.Point(1084, 9);
            this.SerialLabel.Name = "SerialLabel";
            this.SerialLabel.Size = new System.Drawing.Size(0, 13);
            this.SerialLabel.TabIndex = 6;
            this.SerialLabel.Text = "";
            this.SerialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DefaultLanguage
            // 
            this.DefaultLanguage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DefaultLanguage.AutoSize = true;
            this.DefaultLanguage.Location = new System.Drawing.Point(27, 40);
            this.DefaultLanguage.Name = "DefaultLanguage";
            this.DefaultLanguage.Size = new System.Drawing.Size(90, 13);
            this.DefaultLanguage.TabIndex = 11;
            this.DefaultLanguage.Text = "Default language";
            this.DefaultLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label51
            // 
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(449, 40);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(59, 13);
            this.label51.TabIndex = 13;
            this.label51.Text = "Translation";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TranslationLanguage
            // 
            this.TranslationLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.TranslationLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TranslationLanguage.FormattingEnabled = true;
            this.TranslationLanguage.Location = new System.Drawing.Point(516, 36);
            this.TranslationLanguage.Name = "TranslationLanguage";
            this.TranslationLanguage.Size = new System.Drawing.Size(184, 21);
            this.TranslationLanguage.TabIndex = 14;
            // 
            // TransnslateBtn
            // 
            this.TransnslateBtn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.TransnslateBtn.Location = new System.Drawing.Point(706, 35);
            this.TransnslateBtn.Name = "TransnslateBtn";
            this.TransnslateBtn.Size = new System.Drawing.Size(75, 23);
            this.TransnslateBtn.TabIndex = 15;
            this.TransnslateBtn.Text = "Translate";
            this.TransnslateBtn.UseVisualStyleBackColor = true;
            // 
            // SendMenuBtn
            // 
            this.SendMenuBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.SendMenuBtn.Location = new System.Drawing.Point(1142, 35);
            this.SendMenuBtn.Name = "SendMenuBtn";
            this.SendMenuBtn.Size = new System.Drawing.Size(104, 23);
            this.SendMenuBtn.TabIndex = 18;
            this.SendMenuBtn.Text = "Send menu";
            this.SendMenuBtn.UseVisualStyleBackColor = true;
            this.SendMenuBtn.Click += new System.EventHandler(this.SendMenuBtn_Click);
            // 
            // SignInBtn
            // 
            this.SignInBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.SignInBtn.Location = new System.Drawing.Point(1252, 35);
            this.SignInBtn.Name = "SignInBtn";
            this.SignInBtn.Size = new System.Drawing.Size(104, 23);
            this.SignInBtn.TabIndex = 19;
            this.SignInBtn.Text = "Sign in";
            this.SignInBtn.UseVisualStyleBackColor = true;
            // 
            // LanguageSel
            // 
            this.LanguageSel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.LanguageSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LanguageSel.FormattingEnabled = true;
            this.LanguageSel.Location = new System.Drawing.Point(1022, 36);
            this.LanguageSel.Name = "LanguageSel";
            this.LanguageSel.Size = new System.Drawing.Size(124, 21);
            this.LanguageSel.TabIndex = 17;
            // 
            // productContextMenu
            // 
            this.productContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.productContextMenu.Name = "productContextMenu";
            this.productContextMenu.Size = new System.Drawing.Size(103, 70);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // event handlers that no other part connects
            // 
            this.ProductPrice.Leave += new System.EventHandler(this.ProductPrice_Leave);
            this.IngrSelection.CheckedChanged += new System.EventHandler(this.IngrSelection_CheckedChanged);
            this.ProductsTree.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.ProductsTree_BeforeSelect);
            this.textBox1.Leave += new System.EventHandler(this.textBox1_Leave);
            this.OfferViewBkgColorBtn.Click += new System.EventHandler(this.OfferViewBkgColorBtn_Click);
            this.OfferBackgrounImageBtn.Click += new System.EventHandler(this.OfferBackgrounImageBtn_Click);
            this.COfferTitleBtn.Click += new System.EventHandler(this.COfferTitleBtn_Click);
            this.OfferTitleBtn.Click += new System.EventHandler(this.OfferTitleBtn_Click);
            this.OfferTitle.TextChanged += new System.EventHandler(this.OfferTitle_TextChanged);
            // 
            // ProductsUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1519, 741);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.DiscountData);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tableLayoutPanel11);
            this.Name = "ProductsUI";
            this.Text = "Meridian Configurator";
            this.Load += new System.EventHandler(this.ProductsUI_Load);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ProductPage.ResumeLayout(false);
            this.ProductPage.PerformLayout();
            this.GraphicMenuPage.ResumeLayout(false);
            this.GraphicMenuPage.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.PageMargin.ResumeLayout(false);
            this.PageMargin.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tabPage13.ResumeLayout(false);
            this.tabPage13.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tabPage14.ResumeLayout(false);
            this.tabPage14.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabPage15.ResumeLayout(false);
            this.tabPage15.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RotationDegree)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.PhotoMargin.ResumeLayout(false);
            this.PhotoMargin.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WebPageSpliter)).EndInit();
            this.WebPageSpliter.Panel1.ResumeLayout(false);
            this.WebPageSpliter.Panel1.PerformLayout();
            this.WebPageSpliter.Panel2.ResumeLayout(false);
            this.WebPageSpliter.Panel2.PerformLayout();
            this.WebPageSpliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColumnsListsSliter)).EndInit();
            this.ColumnsListsSliter.Panel1.ResumeLayout(false);
            this.ColumnsListsSliter.Panel1.PerformLayout();
            this.ColumnsListsSliter.Panel2.ResumeLayout(false);
            this.ColumnsListsSliter.Panel2.PerformLayout();
            this.ColumnsListsSliter.ResumeLayout(false);
            this.IngredientsPage.ResumeLayout(false);
            this.IngredientsPage.PerformLayout();
            this.OfferPage.ResumeLayout(false);
            this.OfferPage.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.OrderBlockPage.ResumeLayout(false);
            this.OrderBlockPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderBlockProductFontSize)).EndInit();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OrderItemFontSize)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            this.splitContainer6.ResumeLayout(false);
            this.LorvizoInfo.ResumeLayout(false);
            this.LorvizoInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IntroPicture)).EndInit();
            this.DiscountData.ResumeLayout(false);
            this.DiscountData.PerformLayout();
            this.AttributePanel.ResumeLayout(false);
            this.AttributePanel.PerformLayout();
            this.CompanyPanel.ResumeLayout(false);
            this.CompanyPanel.PerformLayout();
            this.CategoryPanel.ResumeLayout(false);
            this.CategoryPanel.PerformLayout();
            this.IngredientPanel.ResumeLayout(false);
            this.IngredientPanel.PerformLayout();
            this.ProductPanel.ResumeLayout(false);
            this.ProductPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.productContextMenu.ResumeLayout(false);
            this.MenuPanel.ResumeLayout(false);
            this.MenuPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
