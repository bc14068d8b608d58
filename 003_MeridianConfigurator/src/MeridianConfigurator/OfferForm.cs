/*
 * Edits one offer, held as an XmlElement, through eleven CategorySelectorUC panels, each matched
 * by position to the offer's n-th OfferSection child. ShowOffer binds the element and fills every
 * panel's combo box with the names of Category and SubCategory elements found anywhere in the
 * document. LoadData then repaints all panels from the XML. Panel event handlers write attributes
 * or add and remove OfferSection, Category and Product elements, call LoadData when the structure
 * changes, and save the owning document back to its file after each edit. A suspend flag, raised
 * during LoadData, stops the panel handlers from writing back values that LoadData itself puts
 * into the controls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace MeridianConfigurator
{
    /// <summary>
    /// User control that shows one offer at a time; the handlers that touch the XML expect
    /// ShowOffer to have set OfferElement first.
    /// </summary>
    public class OfferForm : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The offer being edited. Its direct OfferSection children are read and written by index,
        /// and the index matches the panel's position in CategorySelectors.
        /// </summary>
        private XmlElement OfferElement;
        /// <summary>
        /// True only while LoadData fills the panels, so the panel handlers that check it ignore
        /// programmatic changes. LoadData clears it in a finally block, so an exception cannot
        /// leave those handlers muted.
        /// </summary>
        private bool suspend;
        /// <summary>
        /// Ordered panel list. The position of a panel here is the index of the OfferSection it
        /// edits, so the order of the Add calls is what maps panels to sections, not the field
        /// names.
        /// </summary>
        private List<CategorySelectorUC> CategorySelectors = new List<CategorySelectorUC>();

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Eleven panels stacked vertically by InitializeComponent. Eleven is also the largest
        /// number of OfferSection elements LoadData can show, because it indexes this list by
        /// section position.
        /// </summary>
        private CategorySelectorUC FistCategorySelector;
        private CategorySelectorUC SecondCategorySelector;
        private CategorySelectorUC TherdCategorySelector;
        private CategorySelectorUC ForthCategorySelector;
        private CategorySelectorUC FifthCategorySelector;
        private CategorySelectorUC SixthCategorySelector;
        private CategorySelectorUC SeventhCategorySelector;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Label OfferCaption;
        private System.Windows.Forms.TextBox OfferPrice;
        /// <summary>
        /// Shows the offer's Description attribute. ShowOffer fills it, and no handler in this
        /// class writes it back to the XML.
        /// </summary>
        public System.Windows.Forms.TextBox textBox1;
        private CategorySelectorUC EightCategorySelector;
        private CategorySelectorUC NineCategorySelector;
        private CategorySelectorUC TenCategorySelector;
        private CategorySelectorUC ElevenCategorySelector;
        private System.Windows.Forms.Label OfferPriceLB;
        /// <summary>
        /// Edited value is stored on the offer as the OfferDiscount attribute in a fixed culture,
        /// so the file does not depend on the user's locale.
        /// </summary>
        private System.Windows.Forms.TextBox OverPriceDiscount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox OverPrice;

        /// <summary>
        /// Wires the same handler to the matching child control of every panel. Each handler finds
        /// its panel through sender.Parent, so these child controls must sit directly inside their
        /// CategorySelectorUC.
        /// </summary>
        public OfferForm()
        {
            InitializeComponent();
            
            // A combo box selection assigns a category name to the panel's section, and creates
            // that section if it does not exist yet.
            this.FistCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.SecondCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.TherdCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.ForthCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.FifthCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.SixthCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.SeventhCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.EightCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.NineCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.TenCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);
            this.ElevenCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(this.CategorySelector_SelectedValueChanged);

            // Dropping a Product onto a panel's list adds a Product element to that panel's
            // section, or to a new section.
            this.FistCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.SecondCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.TherdCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.ForthCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.FifthCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.SixthCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.SeventhCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.EightCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.NineCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.TenCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);
            this.ElevenCategorySelector.OfferProducts.DragDrop += new System.Windows.Forms.DragEventHandler(this.OfferProducts_DragDrop);

            // The delete button removes the panel's section, and the later sections move up one
            // panel.
            this.FistCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.SecondCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.TherdCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.ForthCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.FifthCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.SixthCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.SeventhCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.EightCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.NineCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.TenCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);
            this.ElevenCategorySelector.DelBtn.Click += new EventHandler(this.DelBtn_Click);

            // Per-section price text is written straight to the section's OfferPrice attribute.
            this.FistCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.SecondCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.TherdCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.ForthCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.FifthCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.SixthCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.SeventhCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.EightCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.NineCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.TenCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);
            this.ElevenCategorySelector.OfferPrice.TextChanged += new EventHandler(this.OfferPrice_TextChanged);

            // Per-section discount text is written straight to the section's DiscountPerc
            // attribute.
            this.FistCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.SecondCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.TherdCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.ForthCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.FifthCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.SixthCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.SeventhCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.EightCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.NineCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.TenCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);
            this.ElevenCategorySelector.DiscountPerc.TextChanged += new EventHandler(this.DiscountPerc_TextChanged);

            // This checkbox toggles the section's ZeroPrice attribute. LoadData then disables that
            // section's price, discount and over-price inputs.
            this.FistCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.SecondCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.TherdCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.ForthCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.FifthCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.SixthCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.SeventhCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.EightCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.NineCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.TenCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            this.ElevenCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(this.CategoryOffer_CheckedChanged);
            
            // This checkbox toggles the section's OverPriceOffer attribute. Turning it on also
            // removes every other section.
            this.FistCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.SecondCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.TherdCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.ForthCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.FifthCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.SixthCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.SeventhCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.EightCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.NineCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.TenCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);
            this.ElevenCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(this.OverPriceOffer_CheckedChanged);

            // Fills the list in top-to-bottom order. ShowOffer rebuilds it in the same order, so
            // indexes keep meaning the same panel.
            this.CategorySelectors.Add(FistCategorySelector);
            this.CategorySelectors.Add(SecondCategorySelector);
            this.CategorySelectors.Add(TherdCategorySelector);
            this.CategorySelectors.Add(ForthCategorySelector);
            this.CategorySelectors.Add(FifthCategorySelector);
            this.CategorySelectors.Add(SixthCategorySelector);
            this.CategorySelectors.Add(SeventhCategorySelector);
            this.CategorySelectors.Add(EightCategorySelector);
            this.CategorySelectors.Add(NineCategorySelector);
            this.CategorySelectors.Add(TenCategorySelector);
            this.CategorySelectors.Add(ElevenCategorySelector);
            
        }

        /// <summary>
        /// Switches a section between its normal mode and over-price mode. Turning over-price mode
        /// on keeps only this section in the offer, and the section then moves to the first panel.
        /// </summary>
        private void OverPriceOffer_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores the CheckedChanged events raised when LoadData resets or restores the
            // checkbox.
            if (suspend) return;

            // A panel with no chosen category and no products has no section yet, so there is
            // nothing to store the flag on.
            if (((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0) return;

            // Tag holds the OfferSection that LoadData bound to this panel. Checked.ToString()
            // writes "True" or "False", and LoadData reads it back with Boolean.TryParse.
            if ((sender as System.Windows.Forms.CheckBox).Parent.Tag is XmlElement)
            {
                ((sender as System.Windows.Forms.CheckBox).Parent.Tag as XmlElement).SetAttribute("OverPriceOffer",((sender as System.Windows.Forms.CheckBox).Checked.ToString()));
            }

            // Over-price mode hides the discount and zero-price inputs and changes label2's
            // caption. LoadData applies the same layout when it reads a true OverPriceOffer.
            if((sender as System.Windows.Forms.CheckBox).Checked)
            {
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).label2.Text = "Σύνολο Παραγγελιας > ";
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).label1.Visible = false;
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).DiscountPerc.Visible = false;
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).CategoryOffer.Visible = false;
                
                // The panel's list position is the index of its section. For example, the third
                // panel (index 2) keeps the third OfferSection.
                var SectionPos = CategorySelectors.IndexOf(((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC));
                var RemainingNode = OfferElement.SelectNodes("OfferSection")[SectionPos] as XmlElement;

                // Removes one other section per pass and queries the node list again each time, so
                // no enumeration runs over a list that has just changed. For example, with 4
                // sections and index 2 kept, sections 0, 1 and 3 are removed in three passes and 1
                // remains.
                while(OfferElement.SelectNodes("OfferSection").Count > 1)
                {
                    foreach (XmlElement OfferSection in OfferElement.SelectNodes("OfferSection"))
                    {
                        if(OfferSection != RemainingNode)
                        {
                            // The break is required because the foreach is enumerating the result
                            // of SelectNodes, which RemoveChild has just changed.
                            OfferElement.RemoveChild(OfferSection);
                            break;
                        }
                    }
                }
                // Repaints the panels, so the surviving section now appears in the first panel and
                // all the others are cleared.
                LoadData();
            }
            else
            {
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).label1.Visible = true;
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).DiscountPerc.Visible = true;
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).CategoryOffer.Visible = true;
                ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).label2.Text = "Σταθερή Τιμη"; 
            }

            // Runs in both branches, so turning the mode off also repaints the panels from the
            // XML.
            LoadData();
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///",""));
        }

        /// <summary>
        /// Adds the dragged Product to this panel's section. If the panel is past the last existing
        /// section, a new section holding the product is appended instead.
        /// </summary>
        private void OfferProducts_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The drag data must carry a Product object. The code then reads its UID and Name
            // properties.
            Product DroppedProduct = e.Data.GetData(typeof(Product)) as Product;
            // The panel index is compared with the section count. With 2 sections, a drop on index
            // 2 gives 3 > 2, so a new third section is appended. A drop on index 1 falls through
            // and appends to the existing second section.
            if(CategorySelectors.IndexOf((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC) + 1 > OfferElement.SelectNodes("OfferSection").Count)
            {
                //create a new section
                var NewSection = OfferElement.AppendChild(OfferElement.OwnerDocument.CreateElement("OfferSection"));
                //then add a product tag
                var NewProduct = NewSection.AppendChild(OfferElement.OwnerDocument.CreateElement("Product")) as XmlElement;
                
                //tag the product tag with the data for the product
                NewProduct.SetAttribute("UID", DroppedProduct.UID.ToString());
                NewProduct.SetAttribute("Name", DroppedProduct.Name);

                LoadData();
                OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
                return;
            }

            // Existing sections are reached through the Tag that LoadData set. A panel that has no
            // XmlElement in its Tag ignores the drop.
            if((sender as System.Windows.Forms.Control).Parent.Tag is XmlElement)
            {
                var NewProduct = ((sender as System.Windows.Forms.Control).Parent.Tag as XmlElement).AppendChild(OfferElement.OwnerDocument.CreateElement("Product")) as XmlElement;
                NewProduct.SetAttribute("UID", DroppedProduct.UID.ToString());
                NewProduct.SetAttribute("Name", DroppedProduct.Name);

                LoadData();
                OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
            }
        }

        /// <summary>
        /// Binds the control to an offer and refreshes everything. Top-level fields are filled
        /// first, then every panel's category list is rebuilt, then LoadData shows the sections.
        /// </summary>
        public void ShowOffer(XmlElement offerElement)
        {
            // All later handlers use this element, so it must be set before any control text
            // changes.
            OfferElement = offerElement;
            this.textBox1.Text = OfferElement.GetAttribute("Description");
            // Setting OfferPrice.Text raises OfferPrice_TextChanged_1, which writes the same value
            // back to the OfferPrice attribute and saves the file. That handler is not guarded by
            // suspend.
            this.OfferPrice.Text = OfferElement.GetAttribute("OfferPrice");
            
            #region Over Price Offers Logic
            // Parsed in a fixed culture, matching the format OverPriceDiscount_TextChanged uses to
            // write it. A missing or unparsable value gives 0, and the setter that follows raises
            // that handler, which saves again.
            double discount = 0;
            Double.TryParse(OfferElement.GetAttribute("OfferDiscount"), NumberStyles.Number, CultureInfo.GetCultureInfo(1033), out discount);
            this.OverPriceDiscount.Text = discount.ToString();
           
            bool overPrice = false;
            // A missing or unparsable OverPrice attribute leaves the checkbox unchecked. The
            // assignment raises OverPrice_CheckedChanged only if the value actually changes.
            Boolean.TryParse(OfferElement.GetAttribute("OverPrice"), out overPrice);
            OverPrice.Checked = overPrice;
            #endregion

            // The two lists are parallel: categories holds the elements and categoryNames holds
            // their text. Only the names are handed to the combo boxes.
            List<XmlElement> categories = new List<XmlElement>();
            List<string> categoryNames = new List<string>();
            // "//Category" searches the whole owning document, not just this offer. Elements
            // without a name child are skipped, which includes the Category elements this class
            // writes into sections, since those carry only a Name attribute.
            foreach (XmlElement category in OfferElement.SelectNodes("//Category"))
            {
                if(category.SelectSingleNode("name") != null)
                {
                    categories.Add(category);
                    categoryNames.Add(category.SelectSingleNode("name").InnerText);

                }
            }

            // SubCategory names are added after all Category names, so they appear at the end of
            // each combo box.
            foreach(XmlElement subcategory in OfferElement.SelectNodes("//SubCategory"))
            {
                if (subcategory.SelectSingleNode("name") != null)
                {
                    categories.Add(subcategory);
                    categoryNames.Add(subcategory.SelectSingleNode("name").InnerText);
                }
            }

            // The list is emptied and refilled below in the same order, which keeps the
            // position-to-section mapping.
            this.CategorySelectors.Clear();

            this.FistCategorySelector.CategorySelector.Items.Clear();
            this.SecondCategorySelector.CategorySelector.Items.Clear();
            this.TherdCategorySelector.CategorySelector.Items.Clear();
            this.ForthCategorySelector.CategorySelector.Items.Clear();
            this.FifthCategorySelector.CategorySelector.Items.Clear();
            this.SixthCategorySelector.CategorySelector.Items.Clear();
            this.SeventhCategorySelector.CategorySelector.Items.Clear();
            this.EightCategorySelector.CategorySelector.Items.Clear();
            this.NineCategorySelector.CategorySelector.Items.Clear();
            this.TenCategorySelector.CategorySelector.Items.Clear();
            this.ElevenCategorySelector.CategorySelector.Items.Clear();

            // Clears the selection explicitly. Its SelectedValueChanged event returns early on
            // index -1, so this writes nothing to the XML.
            this.FistCategorySelector.CategorySelector.SelectedIndex = -1;
            this.SecondCategorySelector.CategorySelector.SelectedIndex = -1;
            this.TherdCategorySelector.CategorySelector.SelectedIndex = -1;
            this.ForthCategorySelector.CategorySelector.SelectedIndex = -1;
            this.FifthCategorySelector.CategorySelector.SelectedIndex = -1;
            this.SixthCategorySelector.CategorySelector.SelectedIndex = -1;
            this.SeventhCategorySelector.CategorySelector.SelectedIndex = -1;
            this.EightCategorySelector.CategorySelector.SelectedIndex = -1;
            this.NineCategorySelector.CategorySelector.SelectedIndex = -1;
            this.TenCategorySelector.CategorySelector.SelectedIndex = -1;
            this.ElevenCategorySelector.CategorySelector.SelectedIndex = -1;

            // Every panel gets its own copy of the same name array. A duplicate name appears
            // twice.
            this.FistCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.SecondCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.TherdCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.ForthCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.FifthCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.SixthCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.SeventhCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.EightCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.NineCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.TenCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());
            this.ElevenCategorySelector.CategorySelector.Items.AddRange(categoryNames.ToArray());

            // Rebuilds the mapping in the same top-to-bottom order as the constructor.
            this.CategorySelectors.Add(FistCategorySelector);
            this.CategorySelectors.Add(SecondCategorySelector);
            this.CategorySelectors.Add(TherdCategorySelector);
            this.CategorySelectors.Add(ForthCategorySelector);
            this.CategorySelectors.Add(FifthCategorySelector);
            this.CategorySelectors.Add(SixthCategorySelector);
            this.CategorySelectors.Add(SeventhCategorySelector);
            this.CategorySelectors.Add(EightCategorySelector);
            this.CategorySelectors.Add(NineCategorySelector);
            this.CategorySelectors.Add(TenCategorySelector);
            this.CategorySelectors.Add(ElevenCategorySelector);

            // Repaints the panels from the newly bound offer's sections.
            LoadData();
        }

        /// <summary>
        /// Stores the zero-price flag on the panel's section. It then repaints, so LoadData can
        /// enable or disable the section's price, discount and over-price inputs.
        /// </summary>
        private void CategoryOffer_CheckedChanged(object sender, EventArgs e)
        {
            if (suspend) return;

            if (((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0) return;

            // bool.ToString writes "True" or "False". LoadData lowercases the attribute before
            // comparing it, so both spellings are read correctly.
            if ((sender as System.Windows.Forms.CheckBox).Parent.Tag is XmlElement)
            {
                ((sender as System.Windows.Forms.CheckBox).Parent.Tag as XmlElement).SetAttribute("ZeroPrice", ((sender as System.Windows.Forms.CheckBox).Checked.ToString()));
            }

            // Repaints before saving, so the enabled state follows the new flag.
            LoadData();
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Writes the raw discount text to the section on every keystroke and saves the file each
        /// time. It does not parse the text or repaint the panels.
        /// </summary>
        private void DiscountPerc_TextChanged(object sender, EventArgs e)
        {
            if (suspend) return;

            if (((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0) return;

            if ((sender as System.Windows.Forms.Control).Parent.Tag is XmlElement)
            {
                ((sender as System.Windows.Forms.Control).Parent.Tag as XmlElement).SetAttribute("DiscountPerc", (sender as System.Windows.Forms.TextBox).Text);
            }

            // Saves even when the panel has no Tag. In that case the document is written back
            // unchanged.
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Writes the raw price text to the section's OfferPrice attribute on every change and
        /// saves the file. It does not parse the text or repaint the panels.
        /// </summary>
        private void OfferPrice_TextChanged(object sender, EventArgs e)
        {
            if (suspend) return;

            if (((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0) return;

            if ((sender as System.Windows.Forms.Control).Parent.Tag is XmlElement)
            {
                ((sender as System.Windows.Forms.Control).Parent.Tag as XmlElement).SetAttribute("OfferPrice", (sender as System.Windows.Forms.TextBox).Text);
            }
           
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Deletes the panel's section, if the panel has one, and repaints. Later sections then
        /// show one panel higher up.
        /// </summary>
        private void DelBtn_Click(object sender, EventArgs e)
        {
            // The panel's position in the list is the index of the section it shows.
            var SectionPos = CategorySelectors.IndexOf(((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC));

            // A panel past the last section has nothing to delete. For example, with 3 sections a
            // click on index 3 does nothing.
            if(SectionPos < OfferElement.SelectNodes("OfferSection").Count)
            {
                // Removing the node shifts the later sections down one index, and LoadData moves
                // them up one panel to match.
                OfferElement.RemoveChild(OfferElement.SelectNodes("OfferSection")[SectionPos]);
                LoadData();
                OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
            }
        }

        /// <summary>
        /// Stores the chosen category name on the panel's section. Depending on what already
        /// exists, it appends a new section with a Category, adds a Category to an existing
        /// section, or renames the existing one.
        /// </summary>
        private void CategorySelector_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index -1 comes from clearing the selection in ShowOffer and LoadData, so it is
            // ignored here. This handler does not check suspend.
            if((sender as System.Windows.Forms.ComboBox).SelectedIndex == -1)
            {
                return;
            }

            // Same rule as a drop: a panel at or past the section count appends a new section.
            // With 1 section, choosing a name on index 1 gives 2 > 1 and creates the second
            // section.
            if (this.CategorySelectors.IndexOf((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC) + 1 > OfferElement.SelectNodes("OfferSection").Count)
            {
                //create a new section
                var NewSection = OfferElement.AppendChild(OfferElement.OwnerDocument.CreateElement("OfferSection"));
                //then add a category tag
                var NewCategory = NewSection.AppendChild(OfferElement.OwnerDocument.CreateElement("Category")) as XmlElement;

                //tag the category tag with the selected category name
                NewCategory.SetAttribute("Name", (sender as System.Windows.Forms.ComboBox).SelectedItem.ToString());

                LoadData();
                OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
                return;
            }

            // Only the first Category child of the section is read or renamed.
            var Category = (OfferElement.SelectNodes("OfferSection")[CategorySelectors.IndexOf((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC)] as XmlElement).SelectSingleNode("Category") as XmlElement;

            // A section created by a product drop has no Category yet, so one is added. The panels
            // are not repainted here.
            if (Category == null)
            {
                var NewCategory = ((OfferElement.SelectNodes("OfferSection")[CategorySelectors.IndexOf((sender as System.Windows.Forms.Control).Parent as CategorySelectorUC)] as XmlElement).AppendChild(OfferElement.OwnerDocument.CreateElement("Category")) as XmlElement);
                NewCategory.SetAttribute("Name", (sender as System.Windows.Forms.ComboBox).SelectedItem.ToString());
                OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
                return;
            }

            // An existing category is renamed in place. The section's products and other
            // attributes stay unchanged.
            Category.SetAttribute("Name", (sender as System.Windows.Forms.ComboBox).SelectedItem.ToString());
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Rebuilds every panel from OfferElement. It first resets all eleven panels to a blank
        /// state, then fills one panel per OfferSection in document order, then enables the next
        /// empty panel and disables the rest.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Raised before any control changes, so the handlers that check suspend ignore the
                // events that the resets and fills below raise.
                suspend = true;
                // Resets every panel, including ones whose section was just removed, so no old
                // values stay on screen.
                foreach (CategorySelectorUC categorySelector in CategorySelectors)
                {
                    categorySelector.CategorySelector.SelectedIndex = -1;
                    categorySelector.CategorySelector.Text = "";
                    categorySelector.CategorySelector.Enabled = true;
                    categorySelector.CategoryOffer.Enabled = true;
                    categorySelector.CategoryOffer.Checked = false;
                    categorySelector.DiscountPerc.Enabled = true;
                    categorySelector.DiscountPerc.Text = "";
                    categorySelector.OfferProducts.Items.Clear();
                    categorySelector.OverPriceOffer.Checked = false;
                    categorySelector.label1.Visible = true;
                    categorySelector.DiscountPerc.Visible = true;
                    categorySelector.CategoryOffer.Visible = true;
                    categorySelector.label2.Text = "Σταθερή Τιμη";
                }

                // i counts the sections shown and, after the loop, is the index of the first empty
                // panel.
                int i = 0;
                foreach (XmlElement offerSection in OfferElement.SelectNodes("OfferSection"))
                {
                    var offerCategory = offerSection.SelectSingleNode("Category") as XmlElement;
                    // Handlers find the panel's section through this Tag, so it is reassigned on
                    // every repaint after sections are added, removed or moved.
                    CategorySelectors[i].Tag = offerSection;
                    
                    if(offerCategory != null)
                    {
                        // The category name is shown as text rather than as a selected index.
                        CategorySelectors[i].CategorySelector.Text = offerCategory.GetAttribute("Name");
                    }

                    CategorySelectors[i].CategoryOffer.Enabled = true;
                    CategorySelectors[i].DiscountPerc.Enabled = true;
                    CategorySelectors[i].OfferPrice.Enabled = true;
                    CategorySelectors[i].OverPriceOffer.Enabled = true;
                    CategorySelectors[i].OfferProducts.Items.Clear();
                    CategorySelectors[i].Enabled = true;

                    foreach (XmlElement offerProduct in offerSection.SelectNodes("Product"))
                    {
                        // Each list item keeps its Product element in Tag, and the product's Name
                        // attribute is shown as the item text.
                        CategorySelectors[i].OfferProducts.Items.Add(offerProduct.GetAttribute("Name")).Tag = offerProduct;
                    }

                    // A "True" value, as written by bool.ToString, lowercases to "true" and locks
                    // the section's price, discount and over-price inputs. A zero-price section
                    // therefore never shows its stored price or discount.
                    if(offerSection.GetAttribute("ZeroPrice").ToLower() == "true")
                    {
                        CategorySelectors[i].CategoryOffer.Checked = true;
                        CategorySelectors[i].DiscountPerc.Enabled = false;
                        CategorySelectors[i].OfferPrice.Enabled = false;
                        CategorySelectors[i].OverPriceOffer.Enabled = false;
                    }
                    else
                    {
                        // Price and discount are shown exactly as stored, without parsing.
                        CategorySelectors[i].DiscountPerc.Text = offerSection.GetAttribute("DiscountPerc");
                        CategorySelectors[i].OfferPrice.Text = offerSection.GetAttribute("OfferPrice");
                        
                        Boolean OverPriceOffer = false;
                        // A missing or unparsable attribute leaves over-price mode off.
                        Boolean.TryParse(offerSection.GetAttribute("OverPriceOffer"), out OverPriceOffer);
                        CategorySelectors[i].OverPriceOffer.Checked = OverPriceOffer;
                        
                        if(OverPriceOffer)
                        {
                            CategorySelectors[i].label2.Text = "Σύνολο Παραγγελιας > ";
                            CategorySelectors[i].label1.Visible = false;
                            CategorySelectors[i].DiscountPerc.Visible = false;
                            CategorySelectors[i].CategoryOffer.Visible = false;
                        }
                    }
                    i++;
                }

                // With 3 sections, i is 3, so the fourth panel stays enabled to accept a new
                // section. With 11 sections, i equals the count and no panel is left to enable.
                if(i < CategorySelectors.Count)
                {
                    CategorySelectors[i].Enabled = true;
                }
                
                // Selectors after that one, up to the last selector, are disabled.
                while(i < CategorySelectors.Count - 1)
                {
                    // Continuing the 3-section example, panels 4 through 10 are disabled, so a new
                    // section can only be started on the first empty panel.
                    i++;
                    CategorySelectors[i].Enabled = false;
                }
            }
            finally
            {
                // Cleared in finally, so an exception while filling the panels does not leave the
                // handlers silenced.
                suspend = false;
            }
        }

        /// <summary>
        /// Writes the offer-level price text to the OfferPrice attribute on every change, including
        /// the change ShowOffer makes, and saves the file.
        /// </summary>
        private void OfferPrice_TextChanged_1(object sender, EventArgs e)
        {
            OfferElement.SetAttribute("OfferPrice", this.OfferPrice.Text);
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Stores the offer-level over-price flag as "True" or "False", which ShowOffer reads back
        /// with Boolean.TryParse.
        /// </summary>
        private void OverPrice_CheckedChanged(object sender, EventArgs e)
        {
            OfferElement.SetAttribute("OverPrice", OverPrice.Checked.ToString());
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Stores the offer-level discount in a fixed culture, so ShowOffer can parse it back
        /// whatever the user's locale.
        /// </summary>
        private void OverPriceDiscount_TextChanged(object sender, EventArgs e)
        {
            double discount = 0;
            // Parsed with the current culture. Text that does not parse, such as an empty box or
            // "abc", is stored as 0.
            Double.TryParse(this.OverPriceDiscount.Text, out discount);
            // Written in the same fixed culture that ShowOffer uses for reading.
            OfferElement.SetAttribute("OfferDiscount", discount.ToString(CultureInfo.GetCultureInfo(1033)));
            OfferElement.OwnerDocument.Save(OfferElement.OwnerDocument.BaseURI.Replace(@"file:///", ""));
        }

        /// <summary>
        /// Disposes the designer component container, if any, before the base control releases its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the top-level controls and lays out the eleven panels about 94 to 100 pixels
        /// apart vertically. It also wires the three offer-level handlers; the panel handlers are
        /// wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.OfferCaption = new System.Windows.Forms.Label();
            this.OfferPrice = new System.Windows.Forms.TextBox();
            this.ElevenCategorySelector = new CategorySelectorUC();
            this.TenCategorySelector = new CategorySelectorUC();
            this.NineCategorySelector = new CategorySelectorUC();
            this.EightCategorySelector = new CategorySelectorUC();
            this.SeventhCategorySelector = new CategorySelectorUC();
            this.SixthCategorySelector = new CategorySelectorUC();
            this.FifthCategorySelector = new CategorySelectorUC();
            this.ForthCategorySelector = new CategorySelectorUC();
            this.TherdCategorySelector = new CategorySelectorUC();
            this.SecondCategorySelector = new CategorySelectorUC();
            this.FistCategorySelector = new CategorySelectorUC();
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
    }
}
