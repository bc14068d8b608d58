namespace ObviTec
{
  partial class OfferForm
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.OfferCaption = new System.Windows.Forms.Label();
      this.OfferPrice = new System.Windows.Forms.TextBox();
      this.ElevenCategorySelector = new ObviTec.CategorySelectorUC();
      this.TenCategorySelector = new ObviTec.CategorySelectorUC();
      this.NineCategorySelector = new ObviTec.CategorySelectorUC();
      this.EightCategorySelector = new ObviTec.CategorySelectorUC();
      this.SeventhCategorySelector = new ObviTec.CategorySelectorUC();
      this.SixthCategorySelector = new ObviTec.CategorySelectorUC();
      this.FifthCategorySelector = new ObviTec.CategorySelectorUC();
      this.ForthCategorySelector = new ObviTec.CategorySelectorUC();
      this.TherdCategorySelector = new ObviTec.CategorySelectorUC();
      this.SecondCategorySelector = new ObviTec.CategorySelectorUC();
      this.FistCategorySelector = new ObviTec.CategorySelectorUC();
      this.OfferPriceLB = new System.Windows.Forms.Label();
      this.OverPriceDiscount = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.OverPrice = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(569, 25);
      this.toolStrip1.TabIndex = 9;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // textBox1
      // 
      this.textBox1.Location = new System.Drawing.Point(138, 22);
      this.textBox1.Name = "textBox1";
      this.textBox1.Size = new System.Drawing.Size(346, 20);
      this.textBox1.TabIndex = 10;
      // 
      // OfferCaption
      // 
      this.OfferCaption.AutoSize = true;
      this.OfferCaption.Location = new System.Drawing.Point(61, 25);
      this.OfferCaption.Name = "OfferCaption";
      this.OfferCaption.Size = new System.Drawing.Size(62, 13);
      this.OfferCaption.TabIndex = 11;
      this.OfferCaption.Text = "Περιγραφή";
      // 
      // OfferPrice
      // 
      this.OfferPrice.Location = new System.Drawing.Point(64, 48);
      this.OfferPrice.Name = "OfferPrice";
      this.OfferPrice.Size = new System.Drawing.Size(97, 20);
      this.OfferPrice.TabIndex = 12;
      this.OfferPrice.TextChanged += new System.EventHandler(this.OfferPrice_TextChanged_1);
      // 
      // ElevenCategorySelector
      // 
      this.ElevenCategorySelector.Location = new System.Drawing.Point(3, 1033);
      this.ElevenCategorySelector.Name = "ElevenCategorySelector";
      this.ElevenCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.ElevenCategorySelector.TabIndex = 16;
      // 
      // TenCategorySelector
      // 
      this.TenCategorySelector.Location = new System.Drawing.Point(3, 932);
      this.TenCategorySelector.Name = "TenCategorySelector";
      this.TenCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.TenCategorySelector.TabIndex = 15;
      // 
      // NineCategorySelector
      // 
      this.NineCategorySelector.Location = new System.Drawing.Point(3, 832);
      this.NineCategorySelector.Name = "NineCategorySelector";
      this.NineCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.NineCategorySelector.TabIndex = 14;
      // 
      // EightCategorySelector
      // 
      this.EightCategorySelector.Location = new System.Drawing.Point(3, 732);
      this.EightCategorySelector.Name = "EightCategorySelector";
      this.EightCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.EightCategorySelector.TabIndex = 13;
      // 
      // SeventhCategorySelector
      // 
      this.SeventhCategorySelector.Location = new System.Drawing.Point(3, 632);
      this.SeventhCategorySelector.Name = "SeventhCategorySelector";
      this.SeventhCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.SeventhCategorySelector.TabIndex = 8;
      // 
      // SixthCategorySelector
      // 
      this.SixthCategorySelector.Location = new System.Drawing.Point(3, 538);
      this.SixthCategorySelector.Name = "SixthCategorySelector";
      this.SixthCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.SixthCategorySelector.TabIndex = 7;
      // 
      // FifthCategorySelector
      // 
      this.FifthCategorySelector.Location = new System.Drawing.Point(3, 444);
      this.FifthCategorySelector.Name = "FifthCategorySelector";
      this.FifthCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.FifthCategorySelector.TabIndex = 6;
      // 
      // ForthCategorySelector
      // 
      this.ForthCategorySelector.Location = new System.Drawing.Point(3, 350);
      this.ForthCategorySelector.Name = "ForthCategorySelector";
      this.ForthCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.ForthCategorySelector.TabIndex = 5;
      // 
      // TherdCategorySelector
      // 
      this.TherdCategorySelector.Location = new System.Drawing.Point(3, 259);
      this.TherdCategorySelector.Name = "TherdCategorySelector";
      this.TherdCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.TherdCategorySelector.TabIndex = 4;
      // 
      // SecondCategorySelector
      // 
      this.SecondCategorySelector.Location = new System.Drawing.Point(3, 165);
      this.SecondCategorySelector.Name = "SecondCategorySelector";
      this.SecondCategorySelector.Size = new System.Drawing.Size(535, 88);
      this.SecondCategorySelector.TabIndex = 3;
      // 
      // FistCategorySelector
      // 
      this.FistCategorySelector.Location = new System.Drawing.Point(3, 70);
      this.FistCategorySelector.Name = "FistCategorySelector";
      this.FistCategorySelector.Size = new System.Drawing.Size(535, 94);
      this.FistCategorySelector.TabIndex = 2;
      // 
      // OfferPriceLB
      // 
      this.OfferPriceLB.AutoSize = true;
      this.OfferPriceLB.Location = new System.Drawing.Point(1, 51);
      this.OfferPriceLB.Name = "OfferPriceLB";
      this.OfferPriceLB.Size = new System.Drawing.Size(57, 13);
      this.OfferPriceLB.TabIndex = 17;
      this.OfferPriceLB.Text = "Offer Price";
      // 
      // OverPriceDiscount
      // 
      this.OverPriceDiscount.Location = new System.Drawing.Point(452, 47);
      this.OverPriceDiscount.Name = "OverPriceDiscount";
      this.OverPriceDiscount.Size = new System.Drawing.Size(77, 20);
      this.OverPriceDiscount.TabIndex = 18;
      this.OverPriceDiscount.TextChanged += new System.EventHandler(this.OverPriceDiscount_TextChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(401, 51);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(49, 13);
      this.label1.TabIndex = 19;
      this.label1.Text = "Discount";
      // 
      // OverPrice
      // 
      this.OverPrice.AutoSize = true;
      this.OverPrice.Location = new System.Drawing.Point(315, 50);
      this.OverPrice.Name = "OverPrice";
      this.OverPrice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.OverPrice.Size = new System.Drawing.Size(76, 17);
      this.OverPrice.TabIndex = 20;
      this.OverPrice.Text = "Over Price";
      this.OverPrice.UseVisualStyleBackColor = true;
      this.OverPrice.CheckedChanged += new System.EventHandler(this.OverPrice_CheckedChanged);
      // 
      // OfferForm
      // 
      this.AllowDrop = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Controls.Add(this.OverPrice);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.OverPriceDiscount);
      this.Controls.Add(this.ElevenCategorySelector);
      this.Controls.Add(this.TenCategorySelector);
      this.Controls.Add(this.NineCategorySelector);
      this.Controls.Add(this.EightCategorySelector);
      this.Controls.Add(this.OfferPrice);
      this.Controls.Add(this.OfferCaption);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.SeventhCategorySelector);
      this.Controls.Add(this.SixthCategorySelector);
      this.Controls.Add(this.FifthCategorySelector);
      this.Controls.Add(this.ForthCategorySelector);
      this.Controls.Add(this.TherdCategorySelector);
      this.Controls.Add(this.SecondCategorySelector);
      this.Controls.Add(this.FistCategorySelector);
      this.Controls.Add(this.OfferPriceLB);
      this.Name = "OfferForm";
      this.Size = new System.Drawing.Size(569, 1130);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
