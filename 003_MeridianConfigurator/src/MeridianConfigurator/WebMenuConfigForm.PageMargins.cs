/*
 * Editing handlers for a web menu kept as an XmlDocument in CurrentWebMenu, covering pages,
 * per-page margins, the product and category entries, the category font, shop details, the intro
 * picture and server actions. Most handlers follow one pattern: check that a menu, and where
 * needed a current page or selected entry, exists; write the control's value into an attribute of
 * CurrentWebMenu, CurrentPageElement, selectedProductElement or CurrentFoodServerData; call
 * SaveWebMenu; and often call ShowPage to redraw the preview. OnlistView1SelectionIndexChanged is
 * shared by the selection and text handlers so that filling the boxes from a selection is not
 * written back as an edit. Shop details other than the shop code go into CurrentFoodServerData,
 * even though the guard checks CurrentWebMenu.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {
        #region Pages
        /// <summary>
        /// Adds an empty page (two empty columns) after the current page, or at the end when no
        /// page is current, renumbers the page list and selects the new page.
        /// </summary>
        private void AddPageBtn_Click(object sender, EventArgs e)
        {
            // Without a loaded menu there is no document to add the page to.
            if (CurrentWebMenu == null)
            {
                return;
            }
            // Stays -1 when no page is current, so the final reselect is skipped and the new page,
            // appended last, stays selected.
            var idx = -1;
            if (CurrentPageElement != null)
            {
                // The list index of the current page is taken before the list is rebuilt; the new
                // page lands right after it, at idx + 1.
                idx = Pages.SelectedIndex;
                // InsertAfter places the new Page right after the current one among the root's
                // children, so the rebuilt list shows it directly after the current page.
                CurrentPageElement = CurrentWebMenu.DocumentElement.InsertAfter(CurrentWebMenu.CreateElement("Page"), CurrentPageElement) as XmlElement;
            }
            else
            {
                CurrentPageElement = CurrentWebMenu.DocumentElement.AppendChild(CurrentWebMenu.CreateElement("Page")) as XmlElement;
            }

            // Every page gets both column elements at once, so later code can find FirstColumn and
            // SecondColumn on any page made here.
            CurrentPageElement.AppendChild(CurrentWebMenu.CreateElement("FirstColumn"));
            CurrentPageElement.AppendChild(CurrentWebMenu.CreateElement("SecondColumn"));

            // The page list is rebuilt from the document's Page children in order, so the labels
            // are renumbered after an insert; for example, inserting after "Page - 2" of three
            // pages makes the new page "Page - 3" and the old third page "Page - 4".
            int num = 1;
            Pages.Items.Clear();
            foreach (XmlNode node in CurrentWebMenu.DocumentElement.ChildNodes)
            {
                if (node.Name == "Page")
                {
                    // Only Page children are listed, so other root children such as Categories or
                    // FontFile do not shift the numbering.
                    Pages.Items.Add(new PageItem("Page - " + num++, node as XmlElement));
                }
            }
            // The current page is cleared before the last list entry is shown and selected, so
            // nothing from the old page carries over to the next step.
            CurrentPageElement = null;
            ShowPage((Pages.Items[Pages.Items.Count - 1] as PageItem).Element, CultureInfo.CurrentCulture);
            Pages.SelectedItem = Pages.Items[Pages.Items.Count - 1];
            SaveWebMenu();
            // Both column lists are emptied before the argument-less ShowPage redraws the page.
            listView1.Items.Clear();
            listView2.Items.Clear();
            ShowPage();
            if (idx != -1)
            {
                // Trace: with pages 1 to 3 and page 2 current, idx is 1, the new page was inserted
                // at list index 2, and selecting index 2 moves the selection from the last page to
                // the new one.
                Pages.SelectedIndex = idx + 1;
            }
        }

        /// <summary>
        /// Deletes the current page while more than one page exists, so at least one page always
        /// remains. The page before the deleted one becomes selected.
        /// </summary>
        private void DeletePageBtn_Click(object sender, EventArgs e)
        {
            // The count check keeps the last remaining page from being deleted.
            if (CurrentPageElement != null && Pages.Items.Count > 1)
            {
                // The index of the page before the deleted one is taken before the list is
                // cleared; deleting the first page gives -1, and assigning -1 to SelectedIndex
                // leaves no page selected.
                int num = Pages.SelectedIndex - 1;
                // The page is removed from the document first, so the rebuilt list no longer
                // contains it and the pages after it move up one number.
                CurrentPageElement.ParentNode.RemoveChild(CurrentPageElement);
                int num2 = 1;
                Pages.Items.Clear();
                foreach (XmlNode node in CurrentWebMenu.DocumentElement.ChildNodes)
                {
                    if (node.Name == "Page")
                    {
                        Pages.Items.Add(new PageItem("Page - " + num2++, node as XmlElement));
                    }
                }
                // Selection is set after the rebuild, because the old items and their indices are
                // gone once Items.Clear runs.
                Pages.SelectedIndex = num;
                SaveWebMenu();
                ShowPage();
            }
        }

        /// <summary>
        /// The page's background colour, stored as a signed ARGB integer in BackGroundColor; the
        /// preview uses it when the page has no background image.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (CurrentPageElement == null)
            {
                return;
            }
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // ToArgb packs alpha, red, green and blue into one signed int, so opaque white is
                // stored as "-1".
                CurrentPageElement.SetAttribute("BackGroundColor", colorDialog1.Color.ToArgb().ToString());
                SaveWebMenu();
            }
        }

        private void StretchMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null while the combo box is being filled or cleared, and the
            // handler then writes nothing.
            if (CurrentPageElement != null && StretchMode.SelectedItem != null)
            {
                // The item's display text is stored as is, so the page attribute holds the same
                // text the combo box shows.
                CurrentPageElement.SetAttribute("StretchType", StretchMode.SelectedItem.ToString());
                // The preview is redrawn before the save, so the new stretch mode shows at once.
                ShowPage();
                SaveWebMenu();
            }
        }
        #endregion

        #region Margins
        // Each margin box stores its value on the current page; text that does not parse is
        // stored as 0. The photo margins belong to the selected picture, not to the page.

        private void LeftColumnBotomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            // int.TryParse sets a to 0 whenever the text is not a whole number, so "", "12px" or
            // "1.5" all store "0" and the box keeps its own text.
            int a = 0;
            int.TryParse(LeftColumnBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnBottomMargin", a.ToString());
            // The save runs on every keystroke, so typing "25" saves twice, first with 2 and then
            // with 25.
            SaveWebMenu();
        }

        private void LeftColumnRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(LeftColumnRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void LeftColumnTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(LeftColumnTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void LeftColumnLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(LeftColumnLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("LeftColumnLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void RightColumnBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(RightColumnBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void RightColumRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(RightColumnRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void RightColumnTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(RightColumnTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void RightColumnLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(RightColumnLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("RightColumnLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void ProductBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(ProductBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void ProductRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(ProductRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void ProductTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(ProductTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void ProductLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(ProductLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("ProductLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CommentsBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CommentsRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CommentsTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void CommentsLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CommentsLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("CommentsLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void CategoryBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CategoryBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void CategoryRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CategoryRightMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void CategoryTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CategoryTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void CategoryLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(CategoryLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("CategoryLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void PriceBottomMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PriceBottomMargin.Text, out a);
            CurrentPageElement.SetAttribute("PriceBottomMargin", a.ToString());
            SaveWebMenu();
        }

        private void PriceRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PriceRightMargin.Text, out a);
            // Unlike the other boxes, this one skips negative values: "-5" parses to -5 and
            // returns before anything is stored or saved, so the page keeps its previous value.
            if (a < 0) { return; }
            CurrentPageElement.SetAttribute("PriceRightMargin", a.ToString());
            SaveWebMenu();
        }

        private void PriceTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PriceTopMargin.Text, out a);
            CurrentPageElement.SetAttribute("PriceTopMargin", a.ToString());
            SaveWebMenu();
        }

        private void PriceLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PriceLeftMargin.Text, out a);
            CurrentPageElement.SetAttribute("PriceLeftMargin", a.ToString());
            SaveWebMenu();
        }

        private void PhotoBottomMargin_TextChanged(object sender, EventArgs e)
        {
            // The page check still applies although the value goes to the selected entry, not to
            // the page.
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PhotoBottomMargin.Text, out a);
            // With no entry selected the number is discarded, but SaveWebMenu still runs.
            if (selectedProductElement != null)
            {
                selectedProductElement.SetAttribute("PhotoBottomMargin", a.ToString());
            }
            SaveWebMenu();
        }

        private void PhotoRightMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PhotoRightMargin.Text, out a);
            if (selectedProductElement != null)
            {
                selectedProductElement.SetAttribute("PhotoRightMargin", a.ToString());
            }
            SaveWebMenu();
        }

        private void PhotoTopMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PhotoTopMargin.Text, out a);
            if (selectedProductElement != null)
            {
                selectedProductElement.SetAttribute("PhotoTopMargin", a.ToString());
            }
            SaveWebMenu();
        }

        private void PhotoLeftMargin_TextChanged(object sender, EventArgs e)
        {
            if (CurrentPageElement == null) { return; }
            int a = 0;
            int.TryParse(PhotoLeftMargin.Text, out a);
            if (selectedProductElement != null)
            {
                selectedProductElement.SetAttribute("PhotoLeftMargin", a.ToString());
            }
            SaveWebMenu();
        }
        #endregion

        #region Product and category
        /// <summary>
        /// Mirrors listView1_SelectedIndexChanged for the right column: the selected entry becomes
        /// the one edited, and the selections in the category list and the left column are
        /// cleared.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the flag is set, a selection change caused by another handler is ignored, so
            // the two column lists do not keep clearing each other.
            if (OnlistView1SelectionIndexChanged)
                return;

            // The menu category selection is cleared only when this list gained a selection.
            if (listView2.SelectedIndices.Count > 0)
            {
                // The selected items are copied into an ArrayList first, because deselecting an
                // item removes it from SelectedItems while it is being enumerated.
                foreach (ListViewItem Item in new ArrayList(MenuCategories.SelectedItems))
                {
                    Item.Selected = false;
                }
            }
            // The flag is raised before the boxes are filled, so ProductDescription_TextChanged
            // returns at once and the element's name is not rewritten from the box it was just
            // read from; the finally block lowers it again even if a fill throws.
            OnlistView1SelectionIndexChanged = true;
            try
            {
                if (listView2.SelectedIndices.Count > 0)
                {
                    // The entry's XmlElement is kept in Tag, so edits in the boxes write straight
                    // into the menu document.
                    selectedProductElement = listView2.SelectedItems[0].Tag as XmlElement;
                    IngredientsDescription.Enabled = true;
                    ProductDescription.Enabled = true;
                    if (listView1.SelectedIndices.Count > 0)
                    {
                        // Clearing the left column's selection runs while the flag is set, so at
                        // most one entry across both columns stays selected and edited.
                        listView1.SelectedItems.Clear();
                    }
                    IngredientsDescription.Text = selectedProductElement.GetAttribute("IngredientDescription");
                    ProductDescription.Text = selectedProductElement.GetAttribute("Name");
                }
                else
                {
                    // When this list lost its selection but the left column still has one,
                    // selectedProductElement is kept, because it belongs to the left column.
                    if (listView1.SelectedIndices.Count == 0)
                    {
                        selectedProductElement = null;
                        IngredientsDescription.Enabled = false;
                        IngredientsDescription.Text = "";
                        ProductDescription.Enabled = false;
                        ProductDescription.Text = "";
                    }
                }
            }
            finally
            {
                OnlistView1SelectionIndexChanged = false;
            }
            // Photo margins apply only to Image entries; for any other entry, or none, the margin
            // group is disabled.
            if (selectedProductElement != null && selectedProductElement.Name == "Image")
            {
                PhotoMargin.Enabled = true;
                // Setting these texts fires the Photo margin TextChanged handlers, which do not
                // check the flag, so the values are written back to the same element.
                PhotoLeftMargin.Text = selectedProductElement.GetAttribute("PhotoLeftMargin");
                PhotoRightMargin.Text = selectedProductElement.GetAttribute("PhotoRightMargin");
                PhotoTopMargin.Text = selectedProductElement.GetAttribute("PhotoTopMargin");
                PhotoBottomMargin.Text = selectedProductElement.GetAttribute("PhotoBottomMargin");
                // A missing attribute reads as an empty string; putting "0" in the box causes its
                // TextChanged handler to store PhotoLeftMargin="0" on the element, so showing an
                // image entry once gives it all four margins.
                if (string.IsNullOrEmpty(PhotoLeftMargin.Text))
                    PhotoLeftMargin.Text = "0";
                if (string.IsNullOrEmpty(PhotoRightMargin.Text))
                    PhotoRightMargin.Text = "0";
                if (string.IsNullOrEmpty(PhotoTopMargin.Text))
                    PhotoTopMargin.Text = "0";
                if (string.IsNullOrEmpty(PhotoBottomMargin.Text))
                    PhotoBottomMargin.Text = "0";
            }
            else
            {
                PhotoMargin.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the name on every keystroke: a category entry keeps it in CategoryName, any other
        /// entry in Name. A selected menu category gets it as its tab text. Nothing is written
        /// while the selection handlers fill the box.
        /// </summary>
        private void ProductDescription_TextChanged(object sender, EventArgs e)
        {
            // Set by the selection handlers while they fill this box, so loading a selection does
            // not count as an edit.
            if (OnlistView1SelectionIndexChanged) return;
            if (selectedProductElement != null)
            {
                // bool.ToString gives "True", so only entries whose Category attribute is exactly
                // "True" take this branch.
                if (selectedProductElement.GetAttribute("Category") == true.ToString())
                {
                    selectedProductElement.SetAttribute("CategoryName", ProductDescription.Text);
                }
                else if (selectedProductElement.GetAttribute("UID") == Guid.Empty.ToString())
                {
                    selectedProductElement.SetAttribute("CategoryName", ProductDescription.Text);
                }
                else
                {
                    selectedProductElement.SetAttribute("Name", ProductDescription.Text);
                }
                SaveWebMenu();
            }
            // A selected menu category gets the same text as its tab text, in addition to any
            // write to the selected entry; this part has no save of its own.
            if (selectedCategoryElement != null)
            {
                selectedCategoryElement.SetAttribute("TabItemText", ProductDescription.Text);
            }
            // The preview is redrawn on every keystroke, even when neither element was selected.
            ShowPage();
        }

        /// <summary>
        /// The name is already stored while it is typed; leaving the box saves the menu and shows
        /// the page with it, as IngredientsDescription_Leave does for the comment.
        /// </summary>
        private void ProductDescription_Leave(object sender, EventArgs e)
        {
            // The save runs only when there is an element that the text could have been written
            // to.
            if (selectedProductElement != null || selectedCategoryElement != null)
            {
                SaveWebMenu();
            }
            ShowPage();
        }

        private void MenuCategories_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags that carry a Category object, such as those from the price-list tree, get
            // the Copy effect; anything else shows None and its drop is refused.
            if (e.Data.GetDataPresent(typeof(Category)))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }

            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// A category dropped from the price-list tree is added once, by name, to the menu's
        /// Categories list.
        /// </summary>
        private void MenuCategories_DragDrop(object sender, DragEventArgs e)
        {
            Category listCategory = e.Data.GetData(typeof(Category)) as Category;
            // A drop without a loaded menu changes nothing.
            if (listCategory != null && CurrentWebMenu != null)
            {
                // Names are matched against the list text, case-sensitive, so each category name
                // appears at most once.
                foreach (ListViewItem item in MenuCategories.Items)
                {
                    if (item.Text == listCategory.Name)
                        return;
                }

                MenuCategories.Items.Add(listCategory.Name);

                // The Categories element is created on the first drop, so a menu without one does
                // not need it in advance.
                XmlElement rootElement = CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement;
                if (rootElement == null)
                    rootElement = CurrentWebMenu.DocumentElement.AppendChild(CurrentWebMenu.CreateElement("Categories")) as XmlElement;
                // Each category is stored as a Category element whose only content is its name;
                // MenuCategories_KeyDown matches on this text when it deletes.
                rootElement.AppendChild(CurrentWebMenu.CreateElement("Category")).InnerText = listCategory.Name;

                SaveWebMenu();
            }
        }

        /// <summary>
        /// Delete removes the selected category from the list and its first entry of that name
        /// from the menu, then selects the previous row.
        /// </summary>
        private void MenuCategories_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (MenuCategories.SelectedItems.Count > 0)
                {
                    // The list row is removed even when the menu has no Categories element or no
                    // entry matches.
                    if (CurrentWebMenu != null && CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") != null)
                    {
                        foreach (XmlElement item in (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement).SelectNodes("Category"))
                        {
                            // Only the first entry with the selected name is removed, and the menu
                            // is saved only when such an entry was found.
                            if (item.InnerText == MenuCategories.SelectedItems[0].Text)
                            {
                                item.ParentNode.RemoveChild(item);
                                SaveWebMenu();
                                break;
                            }
                        }
                    }
                    // The index is read before the row is removed, because SelectedIndices is
                    // empty once the selected row is gone.
                    int nextIndex = MenuCategories.SelectedIndices[0];
                    MenuCategories.Items.Remove(MenuCategories.SelectedItems[0]);
                    // Selection moves to the row before: deleting index 2 selects index 1, while
                    // deleting index 0 keeps 0, which is the row that moved up into first place.
                    nextIndex--;
                    if (nextIndex < 0)
                        nextIndex = 0;
                    // If the last row was deleted there is nothing left to select.
                    if (MenuCategories.Items.Count > 0)
                    {
                        MenuCategories.Items[nextIndex].Selected = true;
                    }
                }
            }
        }

        private void CategoryFontBtn_Click(object sender, EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseCategoryFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        private void ChooseCategoryFont(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                return;
            }
            // The wait cursor stays on while the font dialog is open and is reset after it closes,
            // whether or not OK was chosen.
            this.Cursor = Cursors.WaitCursor;
            // The CategoryFont label serves as the current font value: its colour, family and size
            // seed the dialog and get the result.
            Label label = CategoryFont;
            FontChooser.FontChooser fontChooser = new FontChooser.FontChooser();
            fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);
            fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(label.Font.FontFamily.Name);
            fontChooser.SelectedFontSize = label.Font.Size;

            // Weight and style are read from the root element, but only when a page is current;
            // otherwise the dialog opens with its own default weight and style.
            if (CurrentPageElement != null)
            {
                int fontWeight = 0;
                // The weight is stored as an OpenType number such as 400 or 700 and turned back
                // into a FontWeight here; an attribute that is missing or not a number leaves the
                // dialog's weight unchanged.
                if (int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontWeight"), out fontWeight))
                    fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontWeight);
                // The stored style is matched against the names "Italic", "Normal" and "Oblique";
                // any other text leaves the dialog's style unchanged.
                if (System.Windows.FontStyles.Italic.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontStyle"))
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
                if (System.Windows.FontStyles.Normal.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontStyle"))
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
                if (System.Windows.FontStyles.Oblique.ToString() == CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontStyle"))
                    fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
            }
            // ShowDialog returns a nullable bool, and Value is true only when the dialog was
            // accepted.
            if (fontChooser.ShowDialog().Value)
            {
                try
                {
                    // The label keeps the size as picked; the stored size is divided by 1.7, so 17
                    // is stored as 10.
                    label.Font = new Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), (float)fontChooser.SelectedFontSize);
                    label.Text = label.Font.FontFamily.Name;
                    label.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontFamilyName", fontChooser.SelectedFontFamily.Source);
                    // Sizes and heights are written with the en-US number format, so the decimal
                    // separator is always a dot whatever the user's culture.
                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontSize", (fontChooser.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontColor", label.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    // The weight is stored twice, as an OpenType number and as its name, next to
                    // the style name that the next dialog reads back.
                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontWeightName", fontChooser.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontStyle", fontChooser.SelectedFontStyle.ToString());

                    string fileName = "";
                    // TryGetValue leaves fileName null when the family has no known file, and
                    // File.Exists then returns false, so no font data is stored for that family.
                    WidowsFonts.FontFamilyFiles.TryGetValue(label.Font.FontFamily.Name, out fileName);
                    if (File.Exists(fileName))
                    {
                        FileInfo fileInfo = new FileInfo(fileName);
                        // The whole font file is read into memory to be embedded as base64 by
                        // SaveFont.
                        Stream stream = File.OpenRead(fileName);
                        byte[] buffer = new byte[stream.Length];
                        stream.Read(buffer, 0, buffer.Length);
                        stream.Close();
                        // SaveFont runs before CategoryFontFileName is updated, so its pruning
                        // still keeps the file named by the old value, the category font picked
                        // last time.
                        SaveFont(CurrentWebMenu.DocumentElement, fileInfo.Name, buffer);
                        // The file is recorded by name only; its data lives in the FontFile
                        // element that SaveFont keeps.
                        CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontFileName", fileInfo.Name);
                    }

                    // The height of the sample text "ABC" in the chosen typeface and size is
                    // measured and stored as CategoryFontHeigh, so a reader of the menu gets a
                    // line height without measuring the font itself.
                    System.Windows.Media.FormattedText fText = new System.Windows.Media.FormattedText("ABC", CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight,
                        new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch),
                        fontChooser.SelectedFontSize,
                        new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B)));
                    CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontHeigh", fText.Height.ToString(CultureInfo.GetCultureInfo(1033).NumberFormat));
                    SaveWebMenu();
                }
                catch (Exception error)
                {
                    // Any error while applying the chosen font is shown as a message, and the
                    // cursor reset and preview below still run.
                    MessageBox.Show(error.Message);
                }
            }
            this.Cursor = Cursors.Default;
            ShowPage();
        }

        private void SaveFont(XmlElement xmlElement, string fontFileName, byte[] buffer)
        {
            // Embedded fonts are pruned first: a FontFile stays only if it is the new file or is
            // named by one of the four font-file attributes. For example, with A as the category
            // font, B as the product font and an unused C, embedding D removes C and keeps A and
            // B.
            foreach (XmlElement fontFile in xmlElement.SelectNodes("FontFile"))
                if (fontFile.GetAttribute("Name") != fontFileName &&
                    fontFile.GetAttribute("Name") != xmlElement.GetAttribute("CategoryFontFileName") &&
                    fontFile.GetAttribute("Name") != xmlElement.GetAttribute("ProductFontFileName") &&
                    fontFile.GetAttribute("Name") != xmlElement.GetAttribute("CommentsFontFileName") &&
                    fontFile.GetAttribute("Name") != xmlElement.GetAttribute("PriceFontFileName")
                    )
                    fontFile.ParentNode.RemoveChild(fontFile);
            // A document loaded from or saved to a file has a BaseURI, and it is written back to
            // that path right after the pruning; a document with an empty BaseURI is only changed
            // in memory.
            if (!string.IsNullOrEmpty(xmlElement.OwnerDocument.BaseURI))
                xmlElement.OwnerDocument.Save(new Uri(xmlElement.OwnerDocument.BaseURI).LocalPath);

            // A font already embedded under this name is not added a second time, so picking the
            // same font again leaves the document as it is.
            foreach (XmlElement fontFile in xmlElement.SelectNodes("FontFile"))
                if (fontFile.GetAttribute("Name") == fontFileName)
                    return;
            var res = xmlElement.AppendChild(xmlElement.OwnerDocument.CreateElement("FontFile")) as XmlElement;
            res.SetAttribute("Name", fontFileName);
            // The raw font bytes are kept as base64 text, so the menu XML carries the font itself.
            res.SetAttribute("FontData", Convert.ToBase64String(buffer));
            if (!string.IsNullOrEmpty(xmlElement.OwnerDocument.BaseURI))
                xmlElement.OwnerDocument.Save(new Uri(xmlElement.OwnerDocument.BaseURI).LocalPath);
        }
        #endregion

        #region Shop
        // Every keystroke rewrites the attribute and saves. Nothing is stored while no menu is
        // loaded.

        private void ShopName_TextChanged(object sender, EventArgs e)
        {
            // Every shop handler checks CurrentWebMenu, not CurrentFoodServerData, before writing.
            if (CurrentWebMenu != null)
            {
                CurrentFoodServerData.DocumentElement.SetAttribute("ShopName", ShopName.Text);
                SaveWebMenu();
            }
        }

        private void ShopRange_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                CurrentFoodServerData.DocumentElement.SetAttribute("ShopRange", ShopRange.Text);
                SaveWebMenu();
            }
        }

        private void ShopAddress_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                CurrentFoodServerData.DocumentElement.SetAttribute("ShopAddress", ShopAddress.Text);
                SaveWebMenu();
            }
        }

        /// <summary>
        /// The shop code is read from the web menu (LoadPriceListWebMenu, GetMenuBtn_Click), so it
        /// is stored there.
        /// </summary>
        private void ShopCode_TextChanged(object sender, EventArgs e)
        {
            if (CurrentWebMenu != null)
            {
                // Unlike the other shop fields, the code is written into the web menu document.
                CurrentWebMenu.DocumentElement.SetAttribute("ShopCode", ShopCode.Text);
                SaveWebMenu();
            }
        }

        private void ListRestCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While a menu is loading, its stored selection is being restored, and writing
            // RestType back then is skipped.
            if (OnLoadMenu)
                return;
            if (CurrentWebMenu == null)
            {
                // With no menu loaded, the selection is cleared so no type appears to be chosen.
                ListRestCategories.ClearSelected();
                return;
            }
            String RestType = "";

            // The selected types are joined with ";" and no trailing separator, so choosing Pizza
            // and Sushi stores "Pizza;Sushi", and no selection stores an empty string.
            for (int count = 0; count < ListRestCategories.SelectedItems.Count; count++)
            {
                if (!string.IsNullOrEmpty(RestType))
                {
                    RestType += ";";
                }
                RestType += ListRestCategories.SelectedItems[count].ToString();
            }
            // The whole list is rewritten each time, so removing a type from the selection also
            // removes it from the stored text.
            CurrentFoodServerData.DocumentElement.SetAttribute("RestType", RestType);
            SaveWebMenu();
        }

        /// <summary>
        /// Leaving the list stores the same joined selection again; this handler has no OnLoadMenu
        /// check.
        /// </summary>
        private void ListRestCategories_Leave(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
            {
                ListRestCategories.ClearSelected();
                return;
            }
            string RestType = "";

            for (int count = 0; count < ListRestCategories.SelectedItems.Count; count++)
            {
                if (!string.IsNullOrEmpty(RestType))
                {
                    RestType += ";";
                }
                RestType += ListRestCategories.SelectedItems[count].ToString();
            }
            CurrentFoodServerData.DocumentElement.SetAttribute("RestType", RestType);
            SaveWebMenu();
        }

        private void ChooseIntro_Click(object sender, EventArgs e)
        {
            if (CurrentWebMenu == null)
                return;
            var fileName = "";
            var dlg = new OpenFileDialog();
            dlg.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            // The dialog's result is not checked: on cancel FileName stays empty, File.Exists
            // returns false, and nothing changes.
            dlg.ShowDialog();
            fileName = dlg.FileName;
            if (File.Exists(fileName))
            {
                FileInfo di = new FileInfo(fileName);

                if (di.Length > 1024 * 50)
                {
                    MessageBox.Show(MeridianConfigurator.Properties.Resources.InvalidImage);
                }
                Image img = Image.FromFile(fileName);
                if (img.Width > 200 && img.Height > 100)
                {
                    MessageBox.Show(MeridianConfigurator.Properties.Resources.InvalidImage);
                }
                // The copy keeps the menu's name with the picture's extension, for example
                // menu.xml becomes menu.jpg, and overwrites any earlier copy. IntroClear_Click
                // deletes these copies.
                FileInfo menuFile = new FileInfo(new Uri(CurrentWebMenu.BaseURI).LocalPath);
                // A failed copy is ignored, so the preview below is still updated.
                try
                {
                    File.Copy(fileName, menuFile.FullName.Replace(menuFile.Extension, di.Extension), true);
                }
                catch (Exception)
                {
                }
                // The file is read into a buffer and the Bitmap is built on a MemoryStream over
                // it, so the picture does not keep the chosen file open; a GDI+ bitmap needs its
                // stream for as long as it lives, so MemStream is not closed here.
                Stream stream = File.OpenRead(fileName);
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);

                MemoryStream MemStream = new MemoryStream(buffer);
                IntroPicture.Image = new Bitmap(MemStream);
                stream.Close();
                SaveWebMenu();
            }
        }

        /// <summary>
        /// Clicking the intro picture picks a new one, as the button beside it does.
        /// </summary>
        private void IntroPicture_Click(object sender, EventArgs e)
        {
            ChooseIntro_Click(sender, e);
        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region Servers and files
        /// <summary>
        /// Sends the shop details alone (name, address, range, hours, categories, logo) without
        /// the price list and the menu, which UpdateServersBtn_Click sends too.
        /// </summary>
        private void UpdateServerDetailBtn_Click(object sender, EventArgs e)
        {
            // Both a web menu and a price list must be loaded before the shop details can be sent.
            if (CurrentWebMenu == null || CurrentpriceList == null)
            {
                return;
            }
            UpdateRestaurantServerDetailData();
        }

        /// <summary>
        /// Opens the folder of the menu file shown in FileName with the file selected.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Nothing happens unless FileName holds the path of a file that exists.
            if (!File.Exists(FileName.Text))
            {
                return;
            }
            try
            {
                // Explorer's /select switch opens the folder with the given file highlighted; a
                // failure to start it is only shown as a message.
                System.Diagnostics.Process.Start("explorer.exe", "/select, " + FileName.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void MeridanConfingBtn_Click(object sender, EventArgs e)
        {
            // The products window opens modally, so this form waits until it is closed.
            ProductsUI conf = new ProductsUI();
            conf.ShowDialog();
        }
        #endregion
    }
}
