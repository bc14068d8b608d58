/*
 * Edits one offer XML element through a header (description, price, over-price flag, discount) and
 * eleven stacked category panels. Panel N in CategorySelectors shows the Nth OfferSection child of
 * the offer. ShowOffer binds the element and fills the category lists, and LoadData redraws every
 * panel from the XML, storing each section in its panel's Tag. Panel handlers find their panel
 * through the sender's Parent and change the matching section; the drop and combo handlers create
 * the section when the panel is past the last one. Changes are saved back to the document's file,
 * and the suspend flag, raised while LoadData runs, makes the section handlers ignore the events
 * its own control changes raise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

namespace ObviTec
{
  public partial class OfferForm : UserControl
  {
    /// <summary>
    /// The offer being edited; the handlers read it and save its OwnerDocument, so it stays null,
    /// and the handlers cannot work, until ShowOffer assigns it.
    /// </summary>
    private XmlElement OfferElement;
    /// <summary>
    /// The eleven panels in display order; a panel's position in this list is the position of the
    /// OfferSection it edits, so IndexOf on a sender's parent panel is how the handlers find their
    /// section.
    /// </summary>
    private List<CategorySelectorUC> CategorySelectors = new List<CategorySelectorUC>();

    /// <summary>
    /// Wires the same six handlers into each of the eleven panels, so each handler works out which
    /// panel fired from the sender's Parent instead of having one method per panel.
    /// </summary>
    public OfferForm()
    {
      InitializeComponent();

      this.FistCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.SecondCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.TherdCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.ForthCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.FifthCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.SixthCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.SeventhCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.EightCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.NineCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.TenCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      this.ElevenCategorySelector.CategorySelector.SelectedValueChanged += new EventHandler(CategorySelector_SelectedValueChanged);
      //--------------------Drop---------------------------------------
      this.FistCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.SecondCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.TherdCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.ForthCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.FifthCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.SixthCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.SeventhCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.EightCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.NineCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.TenCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      this.ElevenCategorySelector.OfferProducts.DragDrop += new DragEventHandler(OfferProducts_DragDrop);
      //--------------------Btns---------------------------------------
      this.FistCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.SecondCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.TherdCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.ForthCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.FifthCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.SixthCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.SeventhCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.EightCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.NineCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.TenCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      this.ElevenCategorySelector.DelBtn.Click += new EventHandler(DelBtn_Click);
      //--------------------OfferPrice---------------------------------------
      this.FistCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.SecondCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.TherdCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.ForthCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.FifthCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.SixthCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.SeventhCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.EightCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.NineCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.TenCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      this.ElevenCategorySelector.OfferPrice.TextChanged += new EventHandler(OfferPrice_TextChanged);
      //--------------------PercOffer---------------------------------------
      this.FistCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.SecondCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.TherdCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.ForthCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.FifthCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.SixthCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.SeventhCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.EightCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.NineCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.TenCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      this.ElevenCategorySelector.DiscountPerc.TextChanged += new EventHandler(DiscountPerc_TextChanged);
      //--------------------FreeCategory---------------------------------------
      this.FistCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.SecondCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.TherdCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.ForthCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.FifthCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.SixthCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.SeventhCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.EightCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.NineCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.TenCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      this.ElevenCategorySelector.CategoryOffer.CheckedChanged += new EventHandler(CategoryOffer_CheckedChanged);
      //--------------------Overprice---------------------------------------
      this.FistCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.SecondCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.TherdCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.ForthCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.FifthCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.SixthCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.SeventhCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.EightCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.NineCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.TenCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);
      this.ElevenCategorySelector.OverPriceOffer.CheckedChanged += new EventHandler(OverPriceOffer_CheckedChanged);

      // The order added here is what maps panel to section index; ShowOffer rebuilds the list in
      // this same order.
      CategorySelectors.Add(FistCategorySelector);
      CategorySelectors.Add(SecondCategorySelector);
      CategorySelectors.Add(TherdCategorySelector);
      CategorySelectors.Add(ForthCategorySelector);
      CategorySelectors.Add(FifthCategorySelector);
      CategorySelectors.Add(SixthCategorySelector);
      CategorySelectors.Add(SeventhCategorySelector);
      CategorySelectors.Add(EightCategorySelector);
      CategorySelectors.Add(NineCategorySelector);
      CategorySelectors.Add(TenCategorySelector);
      CategorySelectors.Add(ElevenCategorySelector);
    }

    /// <summary>
    /// Switches a panel between a fixed-price section and an over-price section, for which the
    /// panel is relabelled and its discount and zero-price controls are hidden.
    /// </summary>
    void OverPriceOffer_CheckedChanged(object sender, EventArgs e)
    {
      // LoadData sets Checked programmatically; without this return the redraw would write the
      // flag back and save while it runs.
      if (suspend)
        return;

      // An unused panel (no category chosen and no products listed) has no section to update, so
      // the change is not recorded.
      if(((sender as Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0)
        return;
 
      // Tag holds the section LoadData bound to this panel; the flag is stored as the text True or
      // False, which LoadData reads back with bool.TryParse.
      if (((sender as Control).Parent as CategorySelectorUC).Tag is XmlElement)
        ((((sender as Control).Parent as CategorySelectorUC).Tag as XmlElement)).SetAttribute("OverPriceOffer", (sender as CheckBox).Checked.ToString());

      // The label text and hidden controls set here match what LoadData shows for an over-price
      // section, so the panel looks the same before and after the redraw.
      if ((sender as CheckBox).Checked)
      {
        ((sender as Control).Parent as CategorySelectorUC).label2.Text = "Σύνολο Παραγγελιας > ";
        ((sender as Control).Parent as CategorySelectorUC).label1.Visible = false;
        ((sender as Control).Parent as CategorySelectorUC).DiscountPerc.Visible = false;
        ((sender as Control).Parent as CategorySelectorUC).CategoryOffer.Visible = false;

        int index = CategorySelectors.IndexOf((sender as Control).Parent as CategorySelectorUC);

        // ces is the section shown in this panel; the XmlNodeList indexer returns null when index
        // is past the last section.
        XmlElement ces = OfferElement.SelectNodes("OfferSection")[index] as XmlElement;

        // Every other section is removed, one per pass: each pass removes a single section and
        // breaks out of the foreach, so the node list is queried again after each removal instead
        // of being walked while it changes. With three sections and the second panel checked, the
        // first and third are removed, and after LoadData the kept section appears in the first
        // panel.
        while (OfferElement.SelectNodes("OfferSection").Count > 1)
        {
          foreach (XmlElement offerSectionElement in OfferElement.SelectNodes("OfferSection"))
            if (offerSectionElement != ces)
            {
              OfferElement.RemoveChild(offerSectionElement);
              break;
            }
        }

        LoadData();
      }
      else
      {
        ((sender as Control).Parent as CategorySelectorUC).label1.Visible = true;
        ((sender as Control).Parent as CategorySelectorUC).DiscountPerc.Visible = true;
        ((sender as Control).Parent as CategorySelectorUC).CategoryOffer.Visible = true;

        ((sender as Control).Parent as CategorySelectorUC).label2.Text = "Σταθερή Τιμη";
      }
      // Redraws so the panels match the stored flags after the change or the removals above.
      LoadData();
      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }

    /// <summary>
    /// Adds the dragged product to the section behind the drop panel, or starts a new section for
    /// it when the panel has none yet.
    /// </summary>
    void OfferProducts_DragDrop(object sender, DragEventArgs e)
    {
      MeridianConfigurator.Product product = e.Data.GetData(typeof(MeridianConfigurator.Product)) as MeridianConfigurator.Product;

      // Panel index + 1 greater than the section count means this panel has no section yet: with
      // two sections, a drop on the third panel (index 2) gives 3 > 2. LoadData leaves only the
      // first such panel enabled, so the new section lands right after the last one.
      if (CategorySelectors.IndexOf((sender as Control).Parent as CategorySelectorUC) + 1 > OfferElement.SelectNodes("OfferSection").Count)
      {
        // Creates an OfferSection holding one Product and no Category, appended as the offer's
        // last child; the product's UID and Name become attributes and LoadData then lists the
        // Name in the panel.
        XmlElement productElement = OfferElement.AppendChild(OfferElement.OwnerDocument.CreateElement("OfferSection")).AppendChild(OfferElement.OwnerDocument.CreateElement("Product")) as XmlElement;
        productElement.SetAttribute("UID", product.UID.ToString());
        productElement.SetAttribute("Name", product.Name);

        LoadData();
        OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
      }
      else
      {
        // An existing section is reached through the Tag set by LoadData; the product is appended
        // after any earlier ones, and a product already in the section is added again.
        if ((sender as Control).Parent.Tag is XmlElement)
        {
          XmlElement productElement = ((sender as Control).Parent.Tag as XmlElement).AppendChild(OfferElement.OwnerDocument.CreateElement("Product")) as XmlElement;
          productElement.SetAttribute("UID", product.UID.ToString());
          productElement.SetAttribute("Name", product.Name);
          
          LoadData();
          OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
        }
      }
    }

    /// <summary>
    /// Binds the form to an offer: fills the header from its attributes, rebuilds every panel's
    /// category list, then draws the sections with LoadData.
    /// </summary>
    public void ShowOffer(XmlElement offerElement)
    {
      OfferElement = offerElement;

      // Setting OfferPrice, OverPriceDiscount and OverPrice below can raise their header handlers,
      // which have no suspend check, so loading an offer can write these attributes back and save
      // the document.
      textBox1.Text = OfferElement.GetAttribute("Description");
      OfferPrice.Text = OfferElement.GetAttribute("OfferPrice");
      double discount = 0;

      // OfferDiscount is stored in the fixed culture 1033 so the stored text does not depend on
      // the user's settings; a missing or unreadable value leaves discount at 0.
      double.TryParse(OfferElement.GetAttribute("OfferDiscount"),
                                                   NumberStyles.Number,
                                                   CultureInfo.GetCultureInfo(1033),
                                                   out discount);
      // Shown in the current culture; OverPriceDiscount_TextChanged parses it back in the current
      // culture and stores it in culture 1033 again.
      OverPriceDiscount.Text = discount.ToString();


      // A missing or non-boolean OverPrice attribute leaves the box unchecked.
      bool temp = false;
      bool.TryParse(OfferElement.GetAttribute("OverPrice"),out temp);
      OverPrice.Checked =temp;

      List<XmlElement> cats = new List<XmlElement>();
      List<string> catNames = new List<string>();

      // The // path searches the whole owner document, not just this offer, and only elements with
      // a child element named name count, their inner text becoming a list entry. Categories come
      // first, then subcategories, each in document order.
      foreach (XmlElement element in OfferElement.SelectNodes("//Category"))
        if (element.SelectSingleNode("name") != null)
        {
          cats.Add(element);
          catNames.Add(element.SelectSingleNode("name").InnerText);
        }

      foreach (XmlElement element in OfferElement.SelectNodes("//SubCategory"))
        if (element.SelectSingleNode("name") != null)
        {
          cats.Add(element);
          catNames.Add(element.SelectSingleNode("name").InnerText);
        }

      // The list is emptied and refilled below in the same order, so the panel-to-section mapping
      // does not change.
      CategorySelectors.Clear();

      FistCategorySelector.CategorySelector.Items.Clear();
      SecondCategorySelector.CategorySelector.Items.Clear();
      TherdCategorySelector.CategorySelector.Items.Clear();
      ForthCategorySelector.CategorySelector.Items.Clear();
      FifthCategorySelector.CategorySelector.Items.Clear();
      SixthCategorySelector.CategorySelector.Items.Clear();
      SeventhCategorySelector.CategorySelector.Items.Clear();
      EightCategorySelector.CategorySelector.Items.Clear();
      NineCategorySelector.CategorySelector.Items.Clear();
      TenCategorySelector.CategorySelector.Items.Clear();
      ElevenCategorySelector.CategorySelector.Items.Clear();

      // Clearing items and selection can raise SelectedValueChanged while suspend is false;
      // CategorySelector_SelectedValueChanged ignores those because SelectedIndex is -1.
      FistCategorySelector.CategorySelector.SelectedIndex = -1;
      SecondCategorySelector.CategorySelector.SelectedIndex = -1;
      TherdCategorySelector.CategorySelector.SelectedIndex = -1;
      ForthCategorySelector.CategorySelector.SelectedIndex = -1;
      FifthCategorySelector.CategorySelector.SelectedIndex = -1;
      SixthCategorySelector.CategorySelector.SelectedIndex = -1;
      SeventhCategorySelector.CategorySelector.SelectedIndex = -1;
      EightCategorySelector.CategorySelector.SelectedIndex = -1;
      NineCategorySelector.CategorySelector.SelectedIndex = -1;
      TenCategorySelector.CategorySelector.SelectedIndex = -1;
      ElevenCategorySelector.CategorySelector.SelectedIndex = -1;

      // Every panel gets the same category names, each from its own array copy.
      FistCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      SecondCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      TherdCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      ForthCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      FifthCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      SixthCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      SeventhCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      EightCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      NineCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      TenCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());
      ElevenCategorySelector.CategorySelector.Items.AddRange(catNames.ToArray());

      CategorySelectors.Add(FistCategorySelector);
      CategorySelectors.Add(SecondCategorySelector);
      CategorySelectors.Add(TherdCategorySelector);
      CategorySelectors.Add(ForthCategorySelector);
      CategorySelectors.Add(FifthCategorySelector);
      CategorySelectors.Add(SixthCategorySelector);
      CategorySelectors.Add(SeventhCategorySelector);
      CategorySelectors.Add(EightCategorySelector);
      CategorySelectors.Add(NineCategorySelector);
      CategorySelectors.Add(TenCategorySelector);
      CategorySelectors.Add(ElevenCategorySelector);
 
      // LoadData sets each combo's text from the stored Category Name, which need not match one of
      // these list entries.
      LoadData();
    }

    /// <summary>
    /// Marks the panel's section as zero-price; LoadData then checks the box and disables the
    /// section's discount, price and over-price controls.
    /// </summary>
    void CategoryOffer_CheckedChanged(object sender, EventArgs e)
    {
      if (suspend)
        return;

      if (((sender as Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0)
        return;

      // Stored as True or False; LoadData compares it with true after lowercasing, so either case
      // matches.
      if (((sender as Control).Parent as CategorySelectorUC).Tag is XmlElement)
        ((((sender as Control).Parent as CategorySelectorUC).Tag as XmlElement)).SetAttribute("ZeroPrice", (sender as CheckBox).Checked.ToString());

      LoadData();
      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }

    /// <summary>
    /// Copies the typed percentage text verbatim into the section's DiscountPerc attribute and
    /// saves on every text change; nothing is parsed and LoadData is not run, so any text is
    /// stored.
    /// </summary>
    void DiscountPerc_TextChanged(object sender, EventArgs e)
    {
      if (suspend)
        return;

      if (((sender as Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0)
        return;
 
      if (((sender as Control).Parent as CategorySelectorUC).Tag is XmlElement)
        ((((sender as Control).Parent as CategorySelectorUC).Tag as XmlElement)).SetAttribute("DiscountPerc", (sender as TextBox).Text);

      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }

    /// <summary>
    /// Same pattern for the section's OfferPrice attribute, stored as typed.
    /// </summary>
    void OfferPrice_TextChanged(object sender, EventArgs e)
    {
      if (suspend)
        return;

      if (((sender as Control).Parent as CategorySelectorUC).CategorySelector.SelectedItem == null && ((sender as Control).Parent as CategorySelectorUC).OfferProducts.Items.Count == 0)
        return;

      if (((sender as Control).Parent as CategorySelectorUC).Tag is XmlElement)
        ((((sender as Control).Parent as CategorySelectorUC).Tag as XmlElement)).SetAttribute("OfferPrice", (sender as TextBox).Text);

      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }

    /// <summary>
    /// Deletes the section shown in the clicked panel; the index test makes a click on a panel
    /// without a section do nothing.
    /// </summary>
    void DelBtn_Click(object sender, EventArgs e)
    {
      int index = CategorySelectors.IndexOf((sender as Control).Parent as CategorySelectorUC);
      if (index < OfferElement.SelectNodes("OfferSection").Count)
      {
        OfferElement.RemoveChild(OfferElement.SelectNodes("OfferSection")[index]);
        // Later sections move up one panel: with four sections, deleting the second shows the
        // former third and fourth in panels two and three, and panel four becomes the empty
        // enabled slot.
        LoadData();
        OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
      }
    }

    /// <summary>
    /// Stores the chosen category name for the panel's section, creating the section or its
    /// Category child when missing.
    /// </summary>
    void CategorySelector_SelectedValueChanged(object sender, EventArgs e)
    {
      if (suspend)
        return;

      // Selection resets to -1, as in ShowOffer, reach here outside LoadData, and SelectedItem
      // would be null below.
      if ((sender as ComboBox).SelectedIndex == -1)
        return;

      // Same past-the-last-section test as the drop handler; the new section gets a Category with
      // the chosen name and no products.
      if (CategorySelectors.IndexOf((sender as Control).Parent as CategorySelectorUC) + 1 > OfferElement.SelectNodes("OfferSection").Count)
      {
        XmlElement offerSectionElement = OfferElement.AppendChild(OfferElement.OwnerDocument.CreateElement("OfferSection")).
                AppendChild(OfferElement.OwnerDocument.CreateElement("Category")) as XmlElement;

        offerSectionElement.SetAttribute("Name", (sender as ComboBox).SelectedItem.ToString());

        LoadData();
        OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
      }
      else
      {
        // A section created by a product drop has no Category child yet, so one is added;
        // otherwise the existing Name is overwritten.
        XmlElement categoryElement = (OfferElement.SelectNodes("OfferSection")[CategorySelectors.IndexOf((sender as Control).Parent as CategorySelectorUC)] as XmlElement).
                                     SelectSingleNode("Category")as XmlElement;

        if (categoryElement == null)
        {
          ((OfferElement.SelectNodes("OfferSection")[CategorySelectors.IndexOf((sender as Control).Parent as CategorySelectorUC)] as XmlElement).
                                AppendChild(OfferElement.OwnerDocument.CreateElement("Category"))as XmlElement).SetAttribute("Name", (sender as ComboBox).SelectedItem.ToString());
        }
        else
          categoryElement.SetAttribute("Name", (sender as ComboBox).SelectedItem.ToString());

        // LoadData is not called here, since the combo already shows the new name.
        OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));

      }
    }

    /// <summary>
    /// Redraws all eleven panels from OfferElement's OfferSection children. It expects no more
    /// sections than panels, since CategorySelectors is indexed once per section.
    /// </summary>
    private void LoadData()
    {
      try
      {
        // suspend is raised for the whole redraw and lowered in finally, so an exception cannot
        // leave the section handlers silenced.
        suspend = true;
        // First each panel's combo, zero-price box, discount, product list and over-price look is
        // reset to the empty fixed-price state.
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
        int categoryIndex = 0;

        foreach (XmlElement offerSectionElement in OfferElement.SelectNodes("OfferSection"))
        {
          XmlElement categoryElement = offerSectionElement.SelectSingleNode("Category") as XmlElement;

          // This Tag link is what the checkbox, text and drop handlers use to reach the section.
          CategorySelectors[categoryIndex].Tag = offerSectionElement;
          if (categoryElement != null)
            CategorySelectors[categoryIndex].CategorySelector.Text = categoryElement.GetAttribute("Name");
          CategorySelectors[categoryIndex].CategoryOffer.Enabled = true;
          CategorySelectors[categoryIndex].DiscountPerc.Enabled = true;
          CategorySelectors[categoryIndex].OfferPrice.Enabled = true;
          CategorySelectors[categoryIndex].OverPriceOffer.Enabled = true;
          CategorySelectors[categoryIndex].OfferProducts.Items.Clear();
          CategorySelectors[categoryIndex].Enabled = true;
          // Each list item carries its Product element in Tag, in document order.
          foreach (XmlElement productElement in offerSectionElement.SelectNodes("Product"))
            CategorySelectors[categoryIndex].OfferProducts.Items.Add(productElement.GetAttribute("Name")).Tag = productElement;

          // A zero-price section shows only the checked box; its discount, price and over-price
          // values are not loaded and those controls are disabled.
          if (offerSectionElement.GetAttribute("ZeroPrice").ToLower() == "true")
          {
            CategorySelectors[categoryIndex].CategoryOffer.Checked = true;
            CategorySelectors[categoryIndex].DiscountPerc.Enabled = false;
            CategorySelectors[categoryIndex].OfferPrice.Enabled = false;
            CategorySelectors[categoryIndex].OverPriceOffer.Enabled = false;
          }
          else
          {
            // Attributes are shown as stored text; a missing attribute gives an empty box.
            CategorySelectors[categoryIndex].DiscountPerc.Text = offerSectionElement.GetAttribute("DiscountPerc");
            CategorySelectors[categoryIndex].OfferPrice.Text = offerSectionElement.GetAttribute("OfferPrice");
            bool temp = false;
            // A missing or non-boolean OverPriceOffer reads as false.
            bool.TryParse(offerSectionElement.GetAttribute("OverPriceOffer"), out temp);

            CategorySelectors[categoryIndex].OverPriceOffer.Checked = temp;

            if (temp == true)
            {
              CategorySelectors[categoryIndex].label2.Text = "Σύνολο Παραγγελιας > ";
              CategorySelectors[categoryIndex].label1.Visible = false;
              CategorySelectors[categoryIndex].DiscountPerc.Visible = false;
              CategorySelectors[categoryIndex].CategoryOffer.Visible = false;
            }
          }

          categoryIndex++;
        }

        // categoryIndex now equals the section count, so the first panel without a section is
        // enabled as the slot for a new one and the loop below disables the rest: three sections
        // enable panels one to four and disable five to eleven. With eleven sections no slot is
        // left.
        if (categoryIndex < CategorySelectors.Count)
          CategorySelectors[categoryIndex].Enabled = true;

        while (categoryIndex < CategorySelectors.Count - 1)
        {
          categoryIndex++;
          CategorySelectors[categoryIndex].Enabled = false;
        }
      }
      finally
      {
        suspend = false;
      }
    }
    /// <summary>
    /// The panels are stacked about 94 pixels apart from first to eleventh, and the control has
    /// AutoScroll set, so the lower panels are reached by scrolling.
    /// </summary>
    private ObviTec.CategorySelectorUC FistCategorySelector;
    private ObviTec.CategorySelectorUC SecondCategorySelector;
    private ObviTec.CategorySelectorUC TherdCategorySelector;
    private ObviTec.CategorySelectorUC ForthCategorySelector;
    private ObviTec.CategorySelectorUC FifthCategorySelector;
    private ObviTec.CategorySelectorUC SixthCategorySelector;
    private ObviTec.CategorySelectorUC SeventhCategorySelector;
    private ToolStrip toolStrip1;
    private Label OfferCaption;
    private TextBox OfferPrice;
    private ObviTec.CategorySelectorUC EightCategorySelector;
    private ObviTec.CategorySelectorUC NineCategorySelector;
    private ObviTec.CategorySelectorUC TenCategorySelector;
    private ObviTec.CategorySelectorUC ElevenCategorySelector;
    private Label OfferPriceLB;
    public TextBox textBox1;
    private TextBox OverPriceDiscount;
    private Label label1;
    private CheckBox OverPrice;

    /// <summary>
    /// Header price: writes the offer's OfferPrice attribute and saves on every keystroke, with no
    /// suspend check, so it also runs when ShowOffer fills the box.
    /// </summary>
    private void OfferPrice_TextChanged_1(object sender, EventArgs e)
    {
      OfferElement.SetAttribute("OfferPrice", OfferPrice.Text);
      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }


    /// <summary>
    /// True only while LoadData runs; the panel checkbox, text and combo handlers return early
    /// while it is set, while the header, drop and delete handlers do not check it.
    /// </summary>
    private bool suspend;

    /// <summary>
    /// Stores the header flag as True or False, which ShowOffer reads back with bool.TryParse.
    /// </summary>
    private void OverPrice_CheckedChanged(object sender, EventArgs e)
    {
      OfferElement.SetAttribute("OverPrice", OverPrice.Checked.ToString());
      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }

    private void OverPriceDiscount_TextChanged(object sender, EventArgs e)
    {
      double discount = 0;

      // Parses in the current culture and stores in culture 1033: under a culture with a decimal
      // comma, typing 2,5 stores 2.5, and text that does not parse stores 0.
      double.TryParse(OverPriceDiscount.Text, out discount);
      OfferElement.SetAttribute("OfferDiscount", discount.ToString(CultureInfo.GetCultureInfo(1033)));
      OfferElement.OwnerDocument.Save((OfferElement.OwnerDocument.BaseURI.Replace("file:///","")));
    }
  }
}
