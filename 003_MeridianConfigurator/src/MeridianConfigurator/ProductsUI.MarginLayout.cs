/*
 * Sets position, size, captions and event handlers for the form's margin boxes, font buttons, page
 * controls and list views, grouped by tab page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using UIACTIVEXLib;
using WebMenuView;
using WinFormUserIterface;
using System.Resources;
using System.Windows.Controls.Primitives;
using WooCommerceNET.WooCommerce.v3;

namespace MeridianConfigurator
{
    public partial class ProductsUI : Form, IDialog, IGuestView, IMenuCommadImage
    {
        #region InitializeComponentPart2
        /// <summary>
        /// Each control it touches must already be constructed, or the first property set on it
        /// throws a NullReferenceException.
        /// </summary>
        void InitializeComponentPart2()
        {
            CategoryBottomMargin.Location = new System.Drawing.Point(157, 29);
            CategoryBottomMargin.Name = "CategoryBottomMargin";
            CategoryBottomMargin.Size = new System.Drawing.Size(24, 20);
            CategoryBottomMargin.TabIndex = 39;
            CategoryBottomMargin.TextChanged += new System.EventHandler(this.CategoryBottomMargin_TextChanged);
            // 
            // label38
            // 
            this.label38.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(117, 31);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(34, 13);
            this.label38.TabIndex = 40;
            this.label38.Text = "Κάτω";
            // 
            // label42
            // 
            this.label42.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 6);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(55, 13);
            this.label42.TabIndex = 34;
            this.label42.Text = "Αριστερά";
            // 
            // CategoryLeftMargin
            // 
            this.CategoryLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryLeftMargin.Location = new System.Drawing.Point(69, 3);
            this.CategoryLeftMargin.Name = "CategoryLeftMargin";
            this.CategoryLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.CategoryLeftMargin.TabIndex = 33;
            this.CategoryLeftMargin.TextChanged += new System.EventHandler(this.CategoryLeftMargin_TextChanged);
            // 
            // CategoryRightMargin
            // 
            this.CategoryRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryRightMargin.Location = new System.Drawing.Point(157, 3);
            this.CategoryRightMargin.Name = "CategoryRightMargin";
            this.CategoryRightMargin.Size = new System.Drawing.Size(24, 20);
            this.CategoryRightMargin.TabIndex = 37;
            this.CategoryRightMargin.TextChanged += new System.EventHandler(this.CategoryRightMargin_TextChanged);
            // 
            // label40
            // 
            this.label40.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(116, 6);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(35, 13);
            this.label40.TabIndex = 38;
            this.label40.Text = "Δεξιά";
            // 
            // label41
            // 
            this.label41.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(28, 31);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(35, 13);
            this.label41.TabIndex = 36;
            this.label41.Text = "Πάνω";
            // 
            // CategoryTopMargin
            // 
            this.CategoryTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CategoryTopMargin.Location = new System.Drawing.Point(69, 29);
            this.CategoryTopMargin.Name = "CategoryTopMargin";
            this.CategoryTopMargin.Size = new System.Drawing.Size(24, 20);
            this.CategoryTopMargin.TabIndex = 35;
            this.CategoryTopMargin.TextChanged += new System.EventHandler(this.CategoryTopMargin_TextChanged);
            // 
            // CategoryFont
            // 
            this.CategoryFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CategoryFont.Location = new System.Drawing.Point(244, 23);
            this.CategoryFont.Name = "CategoryFont";
            this.CategoryFont.Size = new System.Drawing.Size(102, 21);
            this.CategoryFont.TabIndex = 14;
            this.CategoryFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(214, 27);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(28, 13);
            this.label45.TabIndex = 13;
            this.label45.Text = "Font";
            // 
            // CategoryFontBtn
            // 
            this.CategoryFontBtn.Location = new System.Drawing.Point(352, 22);
            this.CategoryFontBtn.Name = "CategoryFontBtn";
            this.CategoryFontBtn.Size = new System.Drawing.Size(26, 23);
            this.CategoryFontBtn.TabIndex = 15;
            this.CategoryFontBtn.Text = "...";
            this.CategoryFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CategoryFontBtn.UseVisualStyleBackColor = true;
            this.CategoryFontBtn.Click += new System.EventHandler(this.CategoryFontBtn_Click);
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.groupBox5);
            this.tabPage14.Controls.Add(this.ProductFont);
            this.tabPage14.Controls.Add(this.label48);
            this.tabPage14.Controls.Add(this.ProductFontBtn);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage14.Size = new System.Drawing.Size(581, 74);
            this.tabPage14.TabIndex = 6;
            this.tabPage14.Text = "Προϊόν";
            this.tabPage14.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.tableLayoutPanel8);
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(194, 72);
            this.groupBox5.TabIndex = 64;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Περιθώρια";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel8.Controls.Add(this.ProductBottomMargin, 3, 1);
            this.tableLayoutPanel8.Controls.Add(this.label20, 2, 1);
            this.tableLayoutPanel8.Controls.Add(this.ProductRightMargin, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.label23, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.label22, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.label21, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.ProductLeftMargin, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.ProductTopMargin, 1, 1);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(179, 50);
            this.tableLayoutPanel8.TabIndex = 69;
            // 
            // ProductBottomMargin
            // 
            this.ProductBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductBottomMargin.Location = new System.Drawing.Point(152, 29);
            this.ProductBottomMargin.Name = "ProductBottomMargin";
            this.ProductBottomMargin.Size = new System.Drawing.Size(24, 20);
            this.ProductBottomMargin.TabIndex = 39;
            this.ProductBottomMargin.TextChanged += new System.EventHandler(this.ProductBottomMargin_TextChanged);
            // 
            // label20
            // 
            this.label20.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(112, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(34, 13);
            this.label20.TabIndex = 40;
            this.label20.Text = "Κάτω";
            // 
            // ProductRightMargin
            // 
            this.ProductRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductRightMargin.Location = new System.Drawing.Point(152, 3);
            this.ProductRightMargin.Name = "ProductRightMargin";
            this.ProductRightMargin.Size = new System.Drawing.Size(24, 20);
            this.ProductRightMargin.TabIndex = 37;
            this.ProductRightMargin.TextChanged += new System.EventHandler(this.ProductRightMargin_TextChanged);
            // 
            // label23
            // 
            this.label23.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(3, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(55, 13);
            this.label23.TabIndex = 34;
            this.label23.Text = "Αριστερά";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 31);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(35, 13);
            this.label22.TabIndex = 36;
            this.label22.Text = "Πάνω";
            // 
            // label21
            // 
            this.label21.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(111, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 38;
            this.label21.Text = "Δεξιά";
            // 
            // ProductLeftMargin
            // 
            this.ProductLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductLeftMargin.Location = new System.Drawing.Point(64, 3);
            this.ProductLeftMargin.Name = "ProductLeftMargin";
            this.ProductLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.ProductLeftMargin.TabIndex = 33;
            this.ProductLeftMargin.TextChanged += new System.EventHandler(this.ProductLeftMargin_TextChanged);
            // 
            // ProductTopMargin
            // 
            this.ProductTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProductTopMargin.Location = new System.Drawing.Point(64, 29);
            this.ProductTopMargin.Name = "ProductTopMargin";
            this.ProductTopMargin.Size = new System.Drawing.Size(24, 20);
            this.ProductTopMargin.TabIndex = 35;
            this.ProductTopMargin.TextChanged += new System.EventHandler(this.ProductTopMargin_TextChanged);
            // 
            // ProductFont
            // 
            this.ProductFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProductFont.Location = new System.Drawing.Point(244, 27);
            this.ProductFont.Name = "ProductFont";
            this.ProductFont.Size = new System.Drawing.Size(112, 21);
            this.ProductFont.TabIndex = 5;
            this.ProductFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(210, 31);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(28, 13);
            this.label48.TabIndex = 4;
            this.label48.Text = "Font";
            // 
            // ProductFontBtn
            // 
            this.ProductFontBtn.Location = new System.Drawing.Point(360, 25);
            this.ProductFontBtn.Name = "ProductFontBtn";
            this.ProductFontBtn.Size = new System.Drawing.Size(26, 23);
            this.ProductFontBtn.TabIndex = 6;
            this.ProductFontBtn.Text = "...";
            this.ProductFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ProductFontBtn.UseVisualStyleBackColor = true;
            this.ProductFontBtn.Click += new System.EventHandler(this.ProductFontBtn_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.groupBox6);
            this.tabPage12.Controls.Add(this.CommentsFont);
            this.tabPage12.Controls.Add(this.label46);
            this.tabPage12.Controls.Add(this.CommentsFontBtn);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage12.Size = new System.Drawing.Size(581, 74);
            this.tabPage12.TabIndex = 4;
            this.tabPage12.Text = "Σχόλιο";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.tableLayoutPanel6);
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(208, 72);
            this.groupBox6.TabIndex = 65;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Περιθώρια";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel6.Controls.Add(this.CommentsBottomMargin, 3, 1);
            this.tableLayoutPanel6.Controls.Add(this.label24, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.label27, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.CommentsLeftMargin, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.CommentsRightMargin, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.label25, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.label26, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.CommentsTopMargin, 1, 1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(190, 50);
            this.tableLayoutPanel6.TabIndex = 69;
            // 
            // CommentsBottomMargin
            // 
            this.CommentsBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommentsBottomMargin.Location = new System.Drawing.Point(163, 29);
            this.CommentsBottomMargin.Name = "CommentsBottomMargin";
            this.CommentsBottomMargin.Size = new System.Drawing.Size(24, 20);
            this.CommentsBottomMargin.TabIndex = 39;
            this.CommentsBottomMargin.TextChanged += new System.EventHandler(this.CommentsBottomMargin_TextChanged);
            // 
            // label24
            // 
            this.label24.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(123, 31);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(34, 13);
            this.label24.TabIndex = 40;
            this.label24.Text = "Κάτω";
            // 
            // label27
            // 
            this.label27.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(14, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(55, 13);
            this.label27.TabIndex = 34;
            this.label27.Text = "Αριστερά";
            // 
            // CommentsLeftMargin
            // 
            this.CommentsLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommentsLeftMargin.Location = new System.Drawing.Point(75, 3);
            this.CommentsLeftMargin.Name = "CommentsLeftMargin";
            this.CommentsLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.CommentsLeftMargin.TabIndex = 33;
            this.CommentsLeftMargin.TextChanged += new System.EventHandler(this.CommentsLeftMargin_TextChanged);
            // 
            // CommentsRightMargin
            // 
            this.CommentsRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommentsRightMargin.Location = new System.Drawing.Point(163, 3);
            this.CommentsRightMargin.Name = "CommentsRightMargin";
            this.CommentsRightMargin.Size = new System.Drawing.Size(24, 20);
            this.CommentsRightMargin.TabIndex = 37;
            this.CommentsRightMargin.TextChanged += new System.EventHandler(this.CommentsRightMargin_TextChanged);
            // 
            // label25
            // 
            this.label25.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(122, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 13);
            this.label25.TabIndex = 38;
            this.label25.Text = "Δεξιά";
            // 
            // label26
            // 
            this.label26.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(34, 31);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 13);
            this.label26.TabIndex = 36;
            this.label26.Text = "Πάνω";
            // 
            // CommentsTopMargin
            // 
            this.CommentsTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CommentsTopMargin.Location = new System.Drawing.Point(75, 29);
            this.CommentsTopMargin.Name = "CommentsTopMargin";
            this.CommentsTopMargin.Size = new System.Drawing.Size(24, 20);
            this.CommentsTopMargin.TabIndex = 35;
            this.CommentsTopMargin.TextChanged += new System.EventHandler(this.CommentsTopMargin_TextChanged);
            // 
            // CommentsFont
            // 
            this.CommentsFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CommentsFont.Location = new System.Drawing.Point(251, 24);
            this.CommentsFont.Name = "CommentsFont";
            this.CommentsFont.Size = new System.Drawing.Size(101, 21);
            this.CommentsFont.TabIndex = 11;
            this.CommentsFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(217, 28);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(28, 13);
            this.label46.TabIndex = 10;
            this.label46.Text = "Font";
            // 
            // CommentsFontBtn
            // 
            this.CommentsFontBtn.Location = new System.Drawing.Point(358, 23);
            this.CommentsFontBtn.Name = "CommentsFontBtn";
            this.CommentsFontBtn.Size = new System.Drawing.Size(26, 23);
            this.CommentsFontBtn.TabIndex = 12;
            this.CommentsFontBtn.Text = "...";
            this.CommentsFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.CommentsFontBtn.UseVisualStyleBackColor = true;
            this.CommentsFontBtn.Click += new System.EventHandler(this.CommentsFontBtn_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.groupBox8);
            this.tabPage8.Controls.Add(this.PriceFont);
            this.tabPage8.Controls.Add(this.label47);
            this.tabPage8.Controls.Add(this.PriceFontBtn);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(581, 74);
            this.tabPage8.TabIndex = 3;
            this.tabPage8.Text = "Τιμή";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tableLayoutPanel2);
            this.groupBox8.Location = new System.Drawing.Point(6, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(219, 72);
            this.groupBox8.TabIndex = 67;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Περιθώρια";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Controls.Add(this.PriceBottomMargin, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.PriceLeftMargin, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.PriceRightMargin, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label32, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label35, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label33, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label34, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.PriceTopMargin, 1, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(188, 50);
            this.tableLayoutPanel2.TabIndex = 68;
            // 
            // PriceBottomMargin
            // 
            this.PriceBottomMargin.Location = new System.Drawing.Point(161, 29);
            this.PriceBottomMargin.Name = "PriceBottomMargin";
            this.PriceBottomMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceBottomMargin.TabIndex = 39;
            this.PriceBottomMargin.TextChanged += new System.EventHandler(this.PriceBottomMargin_TextChanged);
            // 
            // PriceLeftMargin
            // 
            this.PriceLeftMargin.Location = new System.Drawing.Point(73, 3);
            this.PriceLeftMargin.Name = "PriceLeftMargin";
            this.PriceLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceLeftMargin.TabIndex = 33;
            this.PriceLeftMargin.TextChanged += new System.EventHandler(this.PriceLeftMargin_TextChanged);
            // 
            // PriceRightMargin
            // 
            this.PriceRightMargin.Location = new System.Drawing.Point(161, 3);
            this.PriceRightMargin.Name = "PriceRightMargin";
            this.PriceRightMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceRightMargin.TabIndex = 37;
            this.PriceRightMargin.TextChanged += new System.EventHandler(this.PriceRightMargin_TextChanged);
            // 
            // label32
            // 
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(121, 31);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(34, 13);
            this.label32.TabIndex = 40;
            this.label32.Text = "Κάτω";
            // 
            // label35
            // 
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(55, 13);
            this.label35.TabIndex = 34;
            this.label35.Text = "Αριστερά";
            // 
            // label33
            // 
            this.label33.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(120, 6);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(35, 13);
            this.label33.TabIndex = 38;
            this.label33.Text = "Δεξιά";
            // 
            // label34
            // 
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(32, 31);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 13);
            this.label34.TabIndex = 36;
            this.label34.Text = "Πάνω";
            // 
            // PriceTopMargin
            // 
            this.PriceTopMargin.Location = new System.Drawing.Point(73, 29);
            this.PriceTopMargin.Name = "PriceTopMargin";
            this.PriceTopMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceTopMargin.TabIndex = 35;
            this.PriceTopMargin.TextChanged += new System.EventHandler(this.PriceTopMargin_TextChanged);
            // 
            // PriceFont
            // 
            this.PriceFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PriceFont.Location = new System.Drawing.Point(262, 24);
            this.PriceFont.Name = "PriceFont";
            this.PriceFont.Size = new System.Drawing.Size(84, 21);
            this.PriceFont.TabIndex = 8;
            this.PriceFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(232, 28);
            this.label47.Name = "label47";
            this.label47.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label47.Size = new System.Drawing.Size(28, 13);
            this.label47.TabIndex = 7;
            this.label47.Text = "Font";
            // 
            // PriceFontBtn
            // 
            this.PriceFontBtn.Location = new System.Drawing.Point(352, 24);
            this.PriceFontBtn.Name = "PriceFontBtn";
            this.PriceFontBtn.Size = new System.Drawing.Size(26, 23);
            this.PriceFontBtn.TabIndex = 9;
            this.PriceFontBtn.Text = "...";
            this.PriceFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PriceFontBtn.UseVisualStyleBackColor = true;
            this.PriceFontBtn.Click += new System.EventHandler(this.PriceFontBtn_Click);
            // 
            // tabPage15
            // 
            this.tabPage15.Controls.Add(this.PriceLabelFontBtn);
            this.tabPage15.Controls.Add(this.PriceLabelFont);
            this.tabPage15.Controls.Add(this.label81);
            this.tabPage15.Controls.Add(this.groupBox17);
            this.tabPage15.Location = new System.Drawing.Point(4, 22);
            this.tabPage15.Name = "tabPage15";
            this.tabPage15.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage15.Size = new System.Drawing.Size(581, 74);
            this.tabPage15.TabIndex = 7;
            this.tabPage15.Text = "Επικεφαλίδα τιμών";
            this.tabPage15.UseVisualStyleBackColor = true;
            // 
            // PriceLabelFontBtn
            // 
            this.PriceLabelFontBtn.Location = new System.Drawing.Point(416, 26);
            this.PriceLabelFontBtn.Name = "PriceLabelFontBtn";
            this.PriceLabelFontBtn.Size = new System.Drawing.Size(26, 23);
            this.PriceLabelFontBtn.TabIndex = 18;
            this.PriceLabelFontBtn.Text = "...";
            this.PriceLabelFontBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PriceLabelFontBtn.UseVisualStyleBackColor = true;
            this.PriceLabelFontBtn.Click += new System.EventHandler(this.PriceLabelFontBtn_Click);
            // 
            // PriceLabelFont
            // 
            this.PriceLabelFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PriceLabelFont.Location = new System.Drawing.Point(315, 27);
            this.PriceLabelFont.Name = "PriceLabelFont";
            this.PriceLabelFont.Size = new System.Drawing.Size(95, 21);
            this.PriceLabelFont.TabIndex = 17;
            this.PriceLabelFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(285, 31);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(28, 13);
            this.label81.TabIndex = 16;
            this.label81.Text = "Font";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.RotationDegree);
            this.groupBox17.Controls.Add(this.tableLayoutPanel9);
            this.groupBox17.Controls.Add(this.CenterΥ);
            this.groupBox17.Controls.Add(this.CenterX);
            this.groupBox17.Location = new System.Drawing.Point(6, 6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(270, 72);
            this.groupBox17.TabIndex = 69;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Επικεφαλίδα Τιμών";
            // 
            // RotationDegree
            // 
            this.RotationDegree.Location = new System.Drawing.Point(209, 44);
            this.RotationDegree.Name = "RotationDegree";
            this.RotationDegree.Size = new System.Drawing.Size(32, 20);
            this.RotationDegree.TabIndex = 71;
            this.RotationDegree.ValueChanged += new System.EventHandler(this.RotationDegree_ValueChanged);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel9.Controls.Add(this.PriceLabelBottomMargin, 3, 1);
            this.tableLayoutPanel9.Controls.Add(this.label39, 2, 1);
            this.tableLayoutPanel9.Controls.Add(this.PriceLabelLeftMargin, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.label79, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.PriceLabelRightMargin, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.label76, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.label78, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.PriceLabelTopMargin, 1, 1);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 15);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 2;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(181, 50);
            this.tableLayoutPanel9.TabIndex = 70;
            // 
            // PriceLabelBottomMargin
            // 
            this.PriceLabelBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PriceLabelBottomMargin.Location = new System.Drawing.Point(154, 29);
            this.PriceLabelBottomMargin.Name = "PriceLabelBottomMargin";
            this.PriceLabelBottomMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceLabelBottomMargin.TabIndex = 47;
            this.PriceLabelBottomMargin.TextChanged += new System.EventHandler(this.PriceLabelBottomMargin_TextChanged);
            // 
            // label39
            // 
            this.label39.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(114, 31);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(34, 13);
            this.label39.TabIndex = 48;
            this.label39.Text = "Κάτω";
            // 
            // PriceLabelLeftMargin
            // 
            this.PriceLabelLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PriceLabelLeftMargin.Location = new System.Drawing.Point(66, 3);
            this.PriceLabelLeftMargin.Name = "PriceLabelLeftMargin";
            this.PriceLabelLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceLabelLeftMargin.TabIndex = 41;
            this.PriceLabelLeftMargin.TextChanged += new System.EventHandler(this.PriceLabelLeftMargin_TextChanged);
            // 
            // label79
            // 
            this.label79.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(5, 6);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(55, 13);
            this.label79.TabIndex = 42;
            this.label79.Text = "Αριστερά";
            // 
            // PriceLabelRightMargin
            // 
            this.PriceLabelRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PriceLabelRightMargin.Location = new System.Drawing.Point(154, 3);
            this.PriceLabelRightMargin.Name = "PriceLabelRightMargin";
            this.PriceLabelRightMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceLabelRightMargin.TabIndex = 45;
            this.PriceLabelRightMargin.TextChanged += new System.EventHandler(this.PriceLabelRightMargin_TextChanged);
            // 
            // label76
            // 
            this.label76.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(113, 6);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(35, 13);
            this.label76.TabIndex = 46;
            this.label76.Text = "Δεξιά";
            // 
            // label78
            // 
            this.label78.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(25, 31);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(35, 13);
            this.label78.TabIndex = 44;
            this.label78.Text = "Πάνω";
            // 
            // PriceLabelTopMargin
            // 
            this.PriceLabelTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PriceLabelTopMargin.Location = new System.Drawing.Point(66, 29);
            this.PriceLabelTopMargin.Name = "PriceLabelTopMargin";
            this.PriceLabelTopMargin.Size = new System.Drawing.Size(24, 20);
            this.PriceLabelTopMargin.TabIndex = 43;
            this.PriceLabelTopMargin.TextChanged += new System.EventHandler(this.PriceLabelTopMargin_TextChanged);
            // 
            // CenterΥ
            // 
            this.CenterΥ.Location = new System.Drawing.Point(230, 13);
            this.CenterΥ.Name = "CenterΥ";
            this.CenterΥ.Size = new System.Drawing.Size(31, 20);
            this.CenterΥ.TabIndex = 2;
            this.CenterΥ.TextChanged += new System.EventHandler(this.CenterΥ_TextChanged);
            // 
            // CenterX
            // 
            this.CenterX.Location = new System.Drawing.Point(193, 13);
            this.CenterX.Name = "CenterX";
            this.CenterX.Size = new System.Drawing.Size(31, 20);
            this.CenterX.TabIndex = 1;
            this.CenterX.TextChanged += new System.EventHandler(this.CenterX_TextChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.PhotoMargin);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(581, 74);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "Εικόνα";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // PhotoMargin
            // 
            this.PhotoMargin.Controls.Add(this.tableLayoutPanel5);
            this.PhotoMargin.Enabled = false;
            this.PhotoMargin.Location = new System.Drawing.Point(6, 6);
            this.PhotoMargin.Name = "PhotoMargin";
            this.PhotoMargin.Size = new System.Drawing.Size(246, 72);
            this.PhotoMargin.TabIndex = 66;
            this.PhotoMargin.TabStop = false;
            this.PhotoMargin.Text = "Περιθώρια";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.Controls.Add(this.PhotoBottomMargin, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.label28, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.PhotoLeftMargin, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.PhotoTopMargin, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.PhotoRightMargin, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label29, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label31, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label30, 0, 1);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(6, 15);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(230, 50);
            this.tableLayoutPanel5.TabIndex = 69;
            // 
            // PhotoBottomMargin
            // 
            this.PhotoBottomMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhotoBottomMargin.Location = new System.Drawing.Point(203, 29);
            this.PhotoBottomMargin.Name = "PhotoBottomMargin";
            this.PhotoBottomMargin.Size = new System.Drawing.Size(24, 20);
            this.PhotoBottomMargin.TabIndex = 39;
            this.PhotoBottomMargin.TextChanged += new System.EventHandler(this.PhotoBottomMargin_TextChanged);
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(163, 31);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(34, 13);
            this.label28.TabIndex = 40;
            this.label28.Text = "Κάτω";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PhotoLeftMargin
            // 
            this.PhotoLeftMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhotoLeftMargin.Location = new System.Drawing.Point(100, 3);
            this.PhotoLeftMargin.Name = "PhotoLeftMargin";
            this.PhotoLeftMargin.Size = new System.Drawing.Size(24, 20);
            this.PhotoLeftMargin.TabIndex = 33;
            this.PhotoLeftMargin.TextChanged += new System.EventHandler(this.PhotoLeftMargin_TextChanged);
            // 
            // PhotoTopMargin
            // 
            this.PhotoTopMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhotoTopMargin.Location = new System.Drawing.Point(100, 29);
            this.PhotoTopMargin.Name = "PhotoTopMargin";
            this.PhotoTopMargin.Size = new System.Drawing.Size(24, 20);
            this.PhotoTopMargin.TabIndex = 35;
            this.PhotoTopMargin.TextChanged += new System.EventHandler(this.PhotoTopMargin_TextChanged);
            // 
            // PhotoRightMargin
            // 
            this.PhotoRightMargin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PhotoRightMargin.Location = new System.Drawing.Point(203, 3);
            this.PhotoRightMargin.Name = "PhotoRightMargin";
            this.PhotoRightMargin.Size = new System.Drawing.Size(24, 20);
            this.PhotoRightMargin.TabIndex = 37;
            this.PhotoRightMargin.TextChanged += new System.EventHandler(this.PhotoRightMargin_TextChanged);
            // 
            // label29
            // 
            this.label29.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(162, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 38;
            this.label29.Text = "Δεξιά";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(39, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(55, 13);
            this.label31.TabIndex = 34;
            this.label31.Text = "Αριστερά";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(59, 31);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(35, 13);
            this.label30.TabIndex = 36;
            this.label30.Text = "Πάνω";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label43);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.ProductDescription);
            this.groupBox3.Controls.Add(this.IngredientsDescription);
            this.groupBox3.Location = new System.Drawing.Point(169, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(284, 94);
            this.groupBox3.TabIndex = 71;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Προϊόν/Κατηγορία";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(7, 44);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(40, 13);
            this.label43.TabIndex = 22;
            this.label43.Text = "Σχόλιο";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 24);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(41, 13);
            this.label44.TabIndex = 21;
            this.label44.Text = "Όνομα";
            // 
            // ProductDescription
            // 
            this.ProductDescription.Location = new System.Drawing.Point(53, 21);
            this.ProductDescription.Name = "ProductDescription";
            this.ProductDescription.Size = new System.Drawing.Size(214, 20);
            this.ProductDescription.TabIndex = 3;
            this.ProductDescription.TextChanged += new System.EventHandler(this.ProductDescription_TextChanged);
            this.ProductDescription.Leave += new System.EventHandler(this.ProductDescription_Leave);
            // 
            // IngredientsDescription
            // 
            this.IngredientsDescription.Location = new System.Drawing.Point(53, 44);
            this.IngredientsDescription.Multiline = true;
            this.IngredientsDescription.Name = "IngredientsDescription";
            this.IngredientsDescription.Size = new System.Drawing.Size(214, 39);
            this.IngredientsDescription.TabIndex = 17;
            this.IngredientsDescription.TextChanged += new System.EventHandler(this.IngredientsDescription_TextChanged);
            this.IngredientsDescription.Leave += new System.EventHandler(this.IngredientsDescription_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PageBkColorBtn);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.StretchMode);
            this.groupBox2.Controls.Add(this.label37);
            this.groupBox2.Controls.Add(this.DeletePageBtn);
            this.groupBox2.Controls.Add(this.AddPageBtn);
            this.groupBox2.Controls.Add(this.BackgroundImageBtn);
            this.groupBox2.Controls.Add(this.Pages);
            this.groupBox2.Location = new System.Drawing.Point(7, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(159, 94);
            this.groupBox2.TabIndex = 70;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Σελίδα";
            // 
            // PageBkColorBtn
            // 
            this.PageBkColorBtn.Location = new System.Drawing.Point(3, 37);
            this.PageBkColorBtn.Name = "PageBkColorBtn";
            this.PageBkColorBtn.Size = new System.Drawing.Size(54, 21);
            this.PageBkColorBtn.TabIndex = 69;
            this.PageBkColorBtn.Text = "Χρώμα";
            this.PageBkColorBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PageBkColorBtn.UseVisualStyleBackColor = true;
            this.PageBkColorBtn.Click += new System.EventHandler(this.PageBkColorBtn_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(3, 64);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(37, 13);
            this.label36.TabIndex = 23;
            this.label36.Text = "Τύπος";
            // 
            // StretchMode
            // 
            this.StretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StretchMode.FormattingEnabled = true;
            this.StretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
            this.StretchMode.Location = new System.Drawing.Point(48, 60);
            this.StretchMode.Name = "StretchMode";
            this.StretchMode.Size = new System.Drawing.Size(108, 21);
            this.StretchMode.TabIndex = 22;
            this.StretchMode.SelectedIndexChanged += new System.EventHandler(this.StretchMode_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(58, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 13);
            this.label37.TabIndex = 21;
            this.label37.Text = "Background";
            // 
            // DeletePageBtn
            // 
            this.DeletePageBtn.Location = new System.Drawing.Point(3, 14);
            this.DeletePageBtn.Name = "DeletePageBtn";
            this.DeletePageBtn.Size = new System.Drawing.Size(32, 21);
            this.DeletePageBtn.TabIndex = 19;
            this.DeletePageBtn.Text = "-";
            this.DeletePageBtn.UseVisualStyleBackColor = true;
            this.DeletePageBtn.Click += new System.EventHandler(this.DeletePageBtn_Click);
            // 
            // AddPageBtn
            // 
            this.AddPageBtn.Location = new System.Drawing.Point(126, 14);
            this.AddPageBtn.Name = "AddPageBtn";
            this.AddPageBtn.Size = new System.Drawing.Size(30, 21);
            this.AddPageBtn.TabIndex = 18;
            this.AddPageBtn.Text = "+";
            this.AddPageBtn.UseVisualStyleBackColor = true;
            this.AddPageBtn.Click += new System.EventHandler(this.AddPageBtn_Click);
            // 
            // BackgroundImageBtn
            // 
            this.BackgroundImageBtn.Location = new System.Drawing.Point(126, 37);
            this.BackgroundImageBtn.Name = "BackgroundImageBtn";
            this.BackgroundImageBtn.Size = new System.Drawing.Size(30, 21);
            this.BackgroundImageBtn.TabIndex = 16;
            this.BackgroundImageBtn.Text = "...";
            this.BackgroundImageBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BackgroundImageBtn.UseVisualStyleBackColor = true;
            this.BackgroundImageBtn.Click += new System.EventHandler(this.BackgroundImageBtn_Click);
            this.BackgroundImageBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BackgroundImageBtn_MouseUp);
            // 
            // Pages
            // 
            this.Pages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Pages.FormattingEnabled = true;
            this.Pages.Location = new System.Drawing.Point(41, 14);
            this.Pages.Name = "Pages";
            this.Pages.Size = new System.Drawing.Size(82, 21);
            this.Pages.TabIndex = 14;
            this.Pages.SelectedIndexChanged += new System.EventHandler(this.Pages_SelectedIndexChanged);
            // 
            // WebPageSpliter
            // 
            this.WebPageSpliter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WebPageSpliter.Location = new System.Drawing.Point(7, 106);
            this.WebPageSpliter.Name = "WebPageSpliter";
            // 
            // WebPageSpliter.Panel1
            // 
            this.WebPageSpliter.Panel1.Controls.Add(this.ColumnsListsSliter);
            // 
            // WebPageSpliter.Panel2
            // 
            this.WebPageSpliter.Panel2.Controls.Add(this.BookPageHost);
            this.WebPageSpliter.Size = new System.Drawing.Size(186, 0);
            this.WebPageSpliter.SplitterDistance = 157;
            this.WebPageSpliter.TabIndex = 2;
            // 
            // ColumnsListsSliter
            // 
            this.ColumnsListsSliter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColumnsListsSliter.Location = new System.Drawing.Point(0, 0);
            this.ColumnsListsSliter.Name = "ColumnsListsSliter";
            // 
            // ColumnsListsSliter.Panel1
            // 
            this.ColumnsListsSliter.Panel1.Controls.Add(this.listView1);
            // 
            // ColumnsListsSliter.Panel2
            // 
            this.ColumnsListsSliter.Panel2.Controls.Add(this.listView2);
            this.ColumnsListsSliter.Size = new System.Drawing.Size(157, 0);
            this.ColumnsListsSliter.SplitterDistance = 893;
            this.ColumnsListsSliter.TabIndex = 2;
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FirstColumn});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(893, 0);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.listView1_DragOver);
            this.listView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyUp);
            this.listView1.Resize += new System.EventHandler(this.listView1_Resize);
            // 
            // FirstColumn
            // 
            this.FirstColumn.Text = "Στήλη 1";
            this.FirstColumn.Width = 139;
            // 
            // listView2
            // 
            this.listView2.AllowDrop = true;
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView2.FullRowSelect = true;
            this.listView2.GridLines = true;
            this.listView2.HideSelection = false;
            this.listView2.Location = new System.Drawing.Point(0, 0);
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(199, 0);
            this.listView2.TabIndex = 2;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            this.listView2.SelectedIndexChanged += new System.EventHandler(this.listView2_SelectedIndexChanged);
            this.listView2.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView2_DragDrop);
            this.listView2.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView2_DragEnter);
            this.listView2.DragOver += new System.Windows.Forms.DragEventHandler(this.listView2_DragOver);
            this.listView2.DragLeave += new System.EventHandler(this.listView2_DragLeave);
            this.listView2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listView2_KeyUp);
            this.listView2.Resize += new System.EventHandler(this.listView2_Resize);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Στήλη 2";
            this.columnHeader2.Width = 145;
            // 
            // BookPageHost
            // 
            this.BookPageHost.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BookPageHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BookPageHost.Location = new System.Drawing.Point(0, 0);
            this.BookPageHost.Name = "BookPageHost";
            this.BookPageHost.Size = new System.Drawing.Size(25, 0);
            this.BookPageHost.TabIndex = 0;
            // 
            // IngredientsPage
            // 
            this.IngredientsPage.Controls.Add(this.IngredientsListView);
            this.IngredientsPage.Location = new System.Drawing.Point(4, 22);
            this.IngredientsPage.Name = "IngredientsPage";
            this.IngredientsPage.Padding = new System.Windows.Forms.Padding(3);
            this.IngredientsPage.Size = new System.Drawing.Size(192, 74);
            this.IngredientsPage.TabIndex = 2;
            this.IngredientsPage.Text = "Ingredients";
            this.IngredientsPage.UseVisualStyleBackColor = true;
            // 
            // IngredientsListView
            // 
            this.IngredientsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Discription,
            this.Price,
            this.Recipe,
            this.Group});
            this.IngredientsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IngredientsListView.FullRowSelect = true;
            this.IngredientsListView.HideSelection = false;
            this.IngredientsListView.Location = new System.Drawing.Point(3, 3);
            this.IngredientsListView.Name = "IngredientsListView";
            this.IngredientsListView.Size = new System.Drawing.Size(186, 68);
            this.IngredientsListView.TabIndex = 0;
            this.IngredientsListView.UseCompatibleStateImageBehavior = false;
            this.IngredientsListView.View = System.Windows.Forms.View.Details;
            this.IngredientsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.IngredientsListView_ColumnClick);
            this.IngredientsListView.SelectedIndexChanged += new System.EventHandler(this.IngredientsListView_SelectedIndexChanged);
            // 
            // Discription
            // 
            this.Discription.Text = "Discription";
            this.Discription.Width = 142;
            // 
            // Price
            // 
            this.Price.Text = "Price";
            this.Price.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Recipe
            // 
            this.Recipe.Text = "Recipe";
            this.Recipe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Group
            // 
            this.Group.Text = "Group";
            this.Group.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // OfferPage
            // 
            this.OfferPage.Controls.Add(this.OffersList);
            this.OfferPage.Location = new System.Drawing.Point(4, 22);
            this.OfferPage.Name = "OfferPage";
            this.OfferPage.Padding = new System.Windows.Forms.Padding(3);
            this.OfferPage.Size = new System.Drawing.Size(192, 74);
            this.OfferPage.TabIndex = 0;
            this.OfferPage.Text = "Offers";
            this.OfferPage.UseVisualStyleBackColor = true;
            // 
            // OffersList
            // 
            this.OffersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OffersList.Location = new System.Drawing.Point(3, 3);
            this.OffersList.Name = "OffersList";
            this.OffersList.PriceLsistDocument = null;
            this.OffersList.Size = new System.Drawing.Size(186, 68);
            this.OffersList.TabIndex = 0;
            this.OffersList.TabStop = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.selectedOffer);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(192, 74);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Selected Offer";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // selectedOffer
            // 
            this.selectedOffer.AllowDrop = true;
            this.selectedOffer.AutoScroll = true;
            this.selectedOffer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectedOffer.Location = new System.Drawing.Point(3, 3);
            this.selectedOffer.Name = "selectedOffer";
            this.selectedOffer.Size = new System.Drawing.Size(186, 68);
            this.selectedOffer.TabIndex = 1;
            this.selectedOffer.TabStop = false;
            this.selectedOffer.Load += new System.EventHandler(this.selectedOffer_Load);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.multipleDiscount);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(192, 74);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Discount";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // multipleDiscount
            // 
            this.multipleDiscount.Category = null;
            this.multipleDiscount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.multipleDiscount.Location = new System.Drawing.Point(0, 0);
            this.multipleDiscount.Name = "multipleDiscount";
            this.multipleDiscount.Size = new System.Drawing.Size(192, 74);
            this.multipleDiscount.TabIndex = 0;
            // 
            // OrderBlockPage
            // 
            this.OrderBlockPage.Controls.Add(this.splitContainer4);
            this.OrderBlockPage.Location = new System.Drawing.Point(4, 22);
            this.OrderBlockPage.Name = "OrderBlockPage";
            this.OrderBlockPage.Padding = new System.Windows.Forms.Padding(3);
            this.OrderBlockPage.Size = new System.Drawing.Size(192, 74);
            this.OrderBlockPage.TabIndex = 6;
            this.OrderBlockPage.Text = "Order Check";
            this.OrderBlockPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer4.Location = new System.Drawing.Point(-4, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.OrderBlockHost);
            this.splitContainer4.Size = new System.Drawing.Size(196, 56);
            this.splitContainer4.SplitterDistance = 56;
            this.splitContainer4.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.label82);
            this.panel1.Controls.Add(this.OrderBlockProductFontSize);
            this.panel1.Controls.Add(this.groupBox14);
            this.panel1.Controls.Add(this.groupBox15);
            this.panel1.Controls.Add(this.groupBox13);
            this.panel1.Controls.Add(this.groupBox12);
            this.panel1.Controls.Add(this.groupBox11);
            this.panel1.Controls.Add(this.groupBox10);
            this.panel1.Controls.Add(this.groupBox16);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(56, 56);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label82
            // 
            this.label82.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label82.AutoSize = true;
            this.label82.Location = new System.Drawing.Point(215, 260);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(91, 13);
            this.label82.TabIndex = 66;
            this.label82.Text = "Product Font Size";
            // 
            // OrderBlockProductFontSize
            // 
            this.OrderBlockProductFontSize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OrderBlockProductFontSize.DecimalPlaces = 2;
            this.OrderBlockProductFontSize.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.OrderBlockProductFontSize.Location = new System.Drawing.Point(308, 258);
            this.OrderBlockProductFontSize.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.OrderBlockProductFontSize.Name = "OrderBlockProductFontSize";
            this.OrderBlockProductFontSize.Size = new System.Drawing.Size(0, 20);
            this.OrderBlockProductFontSize.TabIndex = 65;
            this.OrderBlockProductFontSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.OrderBlockProductFontSize.ValueChanged += new System.EventHandler(this.OrderBlockProductFontSize_ValueChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox14.Controls.Add(this.label64);
            this.groupBox14.Controls.Add(this.ScrollDownStretchMode);
            this.groupBox14.Controls.Add(this.label65);
            this.groupBox14.Controls.Add(this.ScrollDownButtonBtn);
            this.groupBox14.Location = new System.Drawing.Point(217, 172);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(0, 0);
            this.groupBox14.TabIndex = 64;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Scroll Down Button  Image";
            this.groupBox14.Visible = false;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(2, 42);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(41, 13);
            this.label64.TabIndex = 23;
            this.label64.Text = "Stretch";
            // 
            // ScrollDownStretchMode
            // 
            this.ScrollDownStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrollDownStretchMode.FormattingEnabled = true;
            this.ScrollDownStretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
            this.ScrollDownStretchMode.Location = new System.Drawing.Point(47, 38);
            this.ScrollDownStretchMode.Name = "ScrollDownStretchMode";
            this.ScrollDownStretchMode.Size = new System.Drawing.Size(108, 21);
            this.ScrollDownStretchMode.TabIndex = 22;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(57, 19);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(65, 13);
            this.label65.TabIndex = 21;
            this.label65.Text = "Background";
            // 
            // ScrollDownButtonBtn
            // 
            this.ScrollDownButtonBtn.Location = new System.Drawing.Point(125, 15);
            this.ScrollDownButtonBtn.Name = "ScrollDownButtonBtn";
            this.ScrollDownButtonBtn.Size = new System.Drawing.Size(30, 21);
            this.ScrollDownButtonBtn.TabIndex = 16;
            this.ScrollDownButtonBtn.Text = "...";
            this.ScrollDownButtonBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ScrollDownButtonBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add(this.label66);
            this.groupBox15.Controls.Add(this.ScrollUpStretchMode);
            this.groupBox15.Controls.Add(this.label67);
            this.groupBox15.Controls.Add(this.ScrollUpButtonBtn);
            this.groupBox15.Location = new System.Drawing.Point(218, 103);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(0, 0);
            this.groupBox15.TabIndex = 63;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Scroll Up Button  Image";
            this.groupBox15.Visible = false;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(2, 42);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(41, 13);
            this.label66.TabIndex = 23;
            this.label66.Text = "Stretch";
            // 
            // ScrollUpStretchMode
            // 
            this.ScrollUpStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ScrollUpStretchMode.FormattingEnabled = true;
            this.ScrollUpStretchMode.Items.AddRange(new object[] {
            "None",
            "Fill",
            "Uniform",
            "UniformToFill"});
            this.ScrollUpStretchMode.Location = new System.Drawing.Point(47, 38);
            this.ScrollUpStretchMode.Name = "ScrollUpStretchMode";
            this.ScrollUpStretchMode.Size = new System.Drawing.Size(108, 21);
            this.ScrollUpStretchMode.TabIndex = 22;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(57, 19);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(65, 13);
            this.label67.TabIndex = 21;
            this.label67.Text = "Background";
            // 
            // ScrollUpButtonBtn
            // 
            this.ScrollUpButtonBtn.Location = new System.Drawing.Point(125, 15);
            this.ScrollUpButtonBtn.Name = "ScrollUpButtonBtn";
            this.ScrollUpButtonBtn.Size = new System.Drawing.Size(30, 21);
            this.ScrollUpButtonBtn.TabIndex = 16;
            this.ScrollUpButtonBtn.Text = "...";
            this.ScrollUpButtonBtn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ScrollUpButtonBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.Controls.Add(this.tableLayoutPanel10);
            this.groupBox13.Location = new System.Drawing.Point(18, 4);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(24, 84);
            this.groupBox13.TabIndex = 62;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Περιθώρια Block Παραγγελιας";
        }
        #endregion InitializeComponentPart2
    }
}
