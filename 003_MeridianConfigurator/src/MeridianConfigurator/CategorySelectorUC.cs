/*
 * Lays out one editable row for a category offer: a category combo box, two offer check boxes,
 * discount and fixed-price boxes, an X button, and a list of offer products. The list accepts
 * drags that carry Product data, as copies. The Delete key removes the selected product from the
 * list and detaches the XmlElement held in its Tag from the XML.
 */
using PRESISTENTCOMLib;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Linq;


namespace MeridianConfigurator
{
    public class CategorySelectorUC : UserControl
    {
        private System.ComponentModel.IContainer components;
        public ComboBox CategorySelector;
        public CheckBox CategoryOffer;
        public TextBox DiscountPerc;
        public TextBox OfferPrice;
        public Button DelBtn;
        public ListView OfferProducts;
        public CheckBox OverPriceOffer;
        public Label label2;
        public Label label1;

        public CategorySelectorUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only data containing a Product object is accepted; anything else gets the no-drop
        /// effect. DragOver repeats the same test while the pointer moves.
        /// </summary>
        private void OfferProducts_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Product)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void OfferProducts_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(Product)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
                 
        }

        private void OfferProducts_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void OfferProducts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // MultiSelect is off, so at most one item is selected. The XML is updated first,
                // while SelectedItems is still intact. The list is then emptied from an ArrayList
                // copy, because removing items changes the live SelectedItems collection during
                // enumeration.
                if (OfferProducts.SelectedItems.Count > 0)
                {
                    //Remove offer product from Element
                    foreach (ListViewItem item in OfferProducts.SelectedItems)
                    {
                        // An item whose Tag is not an XmlElement leaves no trace in the XML but is
                        // still removed from the list below.
                        if (item.Tag is XmlElement)
                            (item.Tag as XmlElement).ParentNode.RemoveChild(item.Tag as XmlElement);

                    }

                    //Clean Listview
                    foreach (ListViewItem item in new ArrayList(OfferProducts.SelectedItems))
                        OfferProducts.Items.Remove(item);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            this.CategorySelector = new System.Windows.Forms.ComboBox();
            this.CategoryOffer = new System.Windows.Forms.CheckBox();
            this.DiscountPerc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OfferPrice = new System.Windows.Forms.TextBox();
            this.DelBtn = new System.Windows.Forms.Button();
            this.OfferProducts = new System.Windows.Forms.ListView();
            this.OverPriceOffer = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // CategorySelector
            // 
            this.CategorySelector.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CategorySelector.FormattingEnabled = true;
            this.CategorySelector.Location = new System.Drawing.Point(5, 3);
            this.CategorySelector.Name = "CategorySelector";
            this.CategorySelector.Size = new System.Drawing.Size(167, 21);
            this.CategorySelector.TabIndex = 1;
            // 
            // CategoryOffer
            // 
            this.CategoryOffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CategoryOffer.AutoSize = true;
            this.CategoryOffer.Location = new System.Drawing.Point(377, 5);
            this.CategoryOffer.Name = "CategoryOffer";
            this.CategoryOffer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CategoryOffer.Size = new System.Drawing.Size(79, 17);
            this.CategoryOffer.TabIndex = 2;
            this.CategoryOffer.Text = "Προσφορά";
            this.CategoryOffer.UseVisualStyleBackColor = true;
            // 
            // DiscountPerc
            // 
            this.DiscountPerc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DiscountPerc.Location = new System.Drawing.Point(220, 3);
            this.DiscountPerc.Name = "DiscountPerc";
            this.DiscountPerc.Size = new System.Drawing.Size(36, 20);
            this.DiscountPerc.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Έκπτ %";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(211, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 17);
            this.label2.TabIndex = 6;
            this.label2.Text = "Σταθερή Τιμη";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OfferPrice
            // 
            this.OfferPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OfferPrice.Location = new System.Drawing.Point(338, 3);
            this.OfferPrice.Name = "OfferPrice";
            this.OfferPrice.Size = new System.Drawing.Size(36, 20);
            this.OfferPrice.TabIndex = 5;
            // 
            // DelBtn
            // 
            this.DelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelBtn.Location = new System.Drawing.Point(594, 4);
            this.DelBtn.Name = "DelBtn";
            this.DelBtn.Size = new System.Drawing.Size(22, 18);
            this.DelBtn.TabIndex = 7;
            this.DelBtn.Text = "X";
            this.DelBtn.UseVisualStyleBackColor = true;
            // 
            // OfferProducts
            // 
            this.OfferProducts.AllowDrop = true;
            this.OfferProducts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.OfferProducts.Location = new System.Drawing.Point(5, 30);
            this.OfferProducts.MultiSelect = false;
            this.OfferProducts.Name = "OfferProducts";
            this.OfferProducts.Size = new System.Drawing.Size(611, 56);
            this.OfferProducts.TabIndex = 14;
            this.OfferProducts.UseCompatibleStateImageBehavior = false;
            this.OfferProducts.View = System.Windows.Forms.View.List;
            this.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.OfferProducts.DragEnter += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragEnter);
            this.OfferProducts.DragOver += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragOver);
            this.OfferProducts.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OfferProducts_KeyDown);
            // 
            // OverPriceOffer
            // 
            this.OverPriceOffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OverPriceOffer.AutoSize = true;
            this.OverPriceOffer.Location = new System.Drawing.Point(456, 5);
            this.OverPriceOffer.Name = "OverPriceOffer";
            this.OverPriceOffer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.OverPriceOffer.Size = new System.Drawing.Size(135, 17);
            this.OverPriceOffer.TabIndex = 15;
            this.OverPriceOffer.Text = "Προσφορά Over Price ";
            this.OverPriceOffer.UseVisualStyleBackColor = true;
            // 
            // CategorySelectorUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OverPriceOffer);
            this.Controls.Add(this.OfferProducts);
            this.Controls.Add(this.DelBtn);
            this.Controls.Add(this.OfferPrice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DiscountPerc);
            this.Controls.Add(this.CategoryOffer);
            this.Controls.Add(this.CategorySelector);
            this.Controls.Add(this.label2);
            this.Name = "CategorySelectorUC";
            this.Size = new System.Drawing.Size(619, 86);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
