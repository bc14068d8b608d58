/*
 * Loads a graphic menu XML document into this form's font pickers and page list, and adds or
 * removes pages in it. Loading first drops root-level ImageData entries that no listed image
 * attribute references, then loads the web menu of each matching price list. Next it reads the
 * root's font attributes into the pickers and rebuilds Pages from the Page children. Last it shows
 * the first page and loads any Categories element. Pages items wrap the Page elements in document
 * order, and CurrentPageElement tracks the shown page. The add and delete handlers change the
 * document, rebuild Pages, call SaveWebMenu and show the page again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using UIACTIVEXLib;
using WinFormUserIterface;

namespace MeridianConfigurator
{
	public partial class ProductsUI : Form, IDialog, IGuestView, IMenuCommadImage
	{
		/// <summary>
		/// Makes graphicMenu the current menu and fills the controls from its document's root
		/// attributes; pruning runs before anything else reads the document, so unreferenced
		/// ImageData nodes are gone from it from here on.
		/// </summary>
		private void LoadGraphicMenu(GraphicMenuEx graphicMenu)
		{
			CurrentGraphicMenuEx = graphicMenu;
			this._CurrentWebMenu = graphicMenu.GraphicMenuDoc;
			this.RemoveUnusedImages(graphicMenu.GraphicMenuDoc);
			// A price list whose GOID matches the root's MeridianPriceListOID has its category
			// document loaded. So does one whose OrgMenuID matches it ignoring case. A price list
			// that matches both tests is loaded twice.
			foreach (PriceListEx priceList in this.PriceLists)
			{
				if (graphicMenu.GraphicMenuDoc.DocumentElement.GetAttribute("MeridianPriceListOID") == priceList.GOID)
				{
					this.LoadPriceListWebMenu(priceList.MenuCategory.CategoryElement.OwnerDocument);
				}
				if (graphicMenu.GraphicMenuDoc.DocumentElement.GetAttribute("MeridianPriceListOID").ToLower() == priceList.OrgMenuID.ToString().ToLower())
				{
					this.LoadPriceListWebMenu(priceList.MenuCategory.CategoryElement.OwnerDocument);
				}
			}
			// Set again after the price-list loading, so the reads below use this menu's document
			// whatever that loading left in these members.
			CurrentGraphicMenuEx = graphicMenu;
			this._CurrentWebMenu = graphicMenu.GraphicMenuDoc;
			bool flag = false;
			// A missing or unparsable attribute makes TryParse return false and leaves flag false,
			// so the box is unchecked.
			bool.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("DiscountVizibleOnMenu"), out flag);
			this.DiscountVizibleOnMenu.Checked = flag;
			decimal orderBlockProductFontSize = decimal.One;
			// NumberStyles.Any with culture 1033 accepts signs, thousands separators, a currency
			// symbol and exponents, so "12.5" reads as 12.5 whatever the machine's culture is.
			decimal.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockProductFontSize"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo(1033), out orderBlockProductFontSize);
			// Shown as loaded, not saved as a change.
			OnLoadMenu = true;
			this.OrderBlockProductFontSize.Value = orderBlockProductFontSize == decimal.Zero ? decimal.One : orderBlockProductFontSize;
			OnLoadMenu = false;
			// Each font block below follows one pattern. An empty family-name attribute skips the
			// block. Otherwise the size is parsed, scaled by 1.7 and stored, the colour is read as
			// a packed ARGB integer, and the picker shows the family's name.
			string attribute = CurrentWebMenu.DocumentElement.GetAttribute("ProductFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num = 9f;
				// The size is parsed under culture 1033 first. If that fails, the size becomes the
				// default 9, which scales to 15.3.
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num))
				{
					// A parse above 500 is treated as read with the wrong separators and is parsed
					// again under culture 1032. If that second parse fails, num is 0 and stays 0
					// after scaling.
					if (num > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num);
					}
					// The stored size is the attribute value times 1.7, e.g. "10" becomes 17.
					num *= 1.7f;
				}
				else
				{
					num = 9f;
					num *= 1.7f;
				}
				int result = 0;
				// A missing colour leaves result at 0. FromArgb(0) is fully transparent black, and
				// an opaque colour needs its alpha byte set, e.g. -16777216 is opaque black.
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontColor"), out result);
				try
				{
					ProductFontSize = num;
					ProductFont.Font = new System.Drawing.Font(attribute, 10f);
				}
				catch (Exception) { }
				ProductFont.ForeColor = System.Drawing.Color.FromArgb(result);
				ProductFont.Text = ProductFont.Font.FontFamily.Name;
			}
			// Price, price label, category and comments follow the same steps as the product font,
			// but their Font construction is not wrapped in try, so an exception from it leaves
			// LoadGraphicMenu before the remaining blocks and the page list are loaded.
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("PriceFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num2 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num2))
				{
					if (num2 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num2);
					}
					num2 *= 1.7f;
				}
				else
				{
					num2 = 9f;
					num2 *= 1.7f;
				}
				int result2 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontColor"), out result2);
				PriceFontSize = num2;
				PriceFont.Font = new System.Drawing.Font(attribute, 10f);
				PriceFont.ForeColor = System.Drawing.Color.FromArgb(result2);
				PriceFont.Text = PriceFont.Font.FontFamily.Name;
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num3 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num3))
				{
					if (num3 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num3);
					}
					num3 *= 1.7f;
				}
				else
				{
					num3 = 9f;
					num3 *= 1.7f;
				}
				int result3 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontColor"), out result3);
				// The scaled label size goes into PriceLabalFontSize under that spelling.
				PriceLabalFontSize = num3;
				PriceLabelFont.Font = new System.Drawing.Font(attribute, 10f);
				PriceLabelFont.ForeColor = System.Drawing.Color.FromArgb(result3);
				PriceLabelFont.Text = PriceLabelFont.Font.FontFamily.Name;
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num4 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num4))
				{
					if (num4 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num4);
					}
					num4 *= 1.7f;
				}
				else
				{
					num4 = 9f;
					num4 *= 1.7f;
				}
				int result4 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontColor"), out result4);
				CategoryFontSize = num4;
				CategoryFont.Font = new System.Drawing.Font(attribute, 10f);
				CategoryFont.ForeColor = System.Drawing.Color.FromArgb(result4);
				CategoryFont.Text = CategoryFont.Font.FontFamily.Name;
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num5 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num5))
				{
					if (num5 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num5);
					}
					num5 *= 1.7f;
				}
				else
				{
					num5 = 9f;
					num5 *= 1.7f;
				}
				int result5 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontColor"), out result5);
				CommentsFontSize = num5;
				CommentsFont.Font = new System.Drawing.Font(attribute, 10f);
				CommentsFont.ForeColor = System.Drawing.Color.FromArgb(result5);
				CommentsFont.Text = CommentsFont.Font.FontFamily.Name;
			}
			// From the ingredients label on, a missing family name also clears the picker's text,
			// so no name from a previously loaded menu is left showing.
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num6 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num6))
				{
					if (num6 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num6);
					}
					num6 *= 1.7f;
				}
				else
				{
					num6 = 9f;
					num6 *= 1.7f;
				}
				int result6 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontColor"), out result6);
				try
				{
					IngredientsFontSize = num6;
					IngredientsLabelFont.Font = new System.Drawing.Font(attribute, 10f);
				}
				catch (Exception) { }
				IngredientsLabelFont.ForeColor = System.Drawing.Color.FromArgb(result6);
				IngredientsLabelFont.Text = IngredientsLabelFont.Font.FontFamily.Name;
			}
			else
			{
				IngredientsLabelFont.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num7 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num7))
				{
					if (num7 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num7);
					}
					num7 *= 1.7f;
				}
				else
				{
					num7 = 9f;
					num7 *= 1.7f;
				}
				int result7 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontColor"), out result7);
				try
				{
					// From here on the scaled size goes straight into the control's Font rather
					// than a separate size member. A parsed size of 0 makes the Font constructor
					// throw, and the catch then keeps the old font.
					SingleSelectionLabelFont.Font = new System.Drawing.Font(attribute, num7);
				}
				catch (System.Exception) { }
				SingleSelectionLabelFont.ForeColor = System.Drawing.Color.FromArgb(result7);
				SingleSelectionLabelFont.Text = SingleSelectionLabelFont.Font.FontFamily.Name;
			}
			else
			{
				SingleSelectionLabelFont.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float res = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out res))
				{
					if (res > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out res);
					}
					res *= 1.7f;
				}
				else
				{
					res = 9f;
					res *= 1.7f;
				}
				int result8 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontColor"), out result8);
				try
				{
					Offer.Font = new System.Drawing.Font(attribute, res);
				}
				catch (System.Exception) { }
				Offer.ForeColor = System.Drawing.Color.FromArgb(result8);
				Offer.Text = OfferTitle.Font.FontFamily.Name;
			}
			else
			{
				Offer.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float res1 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out res1))
				{
					if (res1 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out res1);
					}
					res1 *= 1.7f;
				}
				else
				{
					res1 = 9f;
					res1 *= 1.7f;
				}
				int result7 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontColor"), out result7);
				try
				{
					OfferTitleLB.Font = new System.Drawing.Font(attribute, res1);
				}
				catch (System.Exception) { }
				OfferTitleLB.ForeColor = System.Drawing.Color.FromArgb(result7);
				// The offer title text comes from the root's OfferTitle attribute, and "Offer
				// Title" is shown when that attribute is empty or absent.
				OfferTitle.Text = CurrentWebMenu.DocumentElement.GetAttribute("OfferTitle");
				if (string.IsNullOrEmpty(OfferTitle.Text))
				{
					OfferTitle.Text = "Offer Title";
				}
				OfferTitleLB.Text = OfferTitle.Font.FontFamily.Name;
			}
			else
			{
				OfferTitle.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float res2 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out res2))
				{
					if (res2 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out res2);
					}
					res2 *= 1.7f;
				}
				else
				{
					res2 = 9f;
					res2 *= 1.7f;
				}
				int result9 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontColor"), out result9);
				try
				{
					CandidateIngrsLabeFont.Font = new System.Drawing.Font(attribute, res2);
				}
				catch (System.Exception) { }
				CandidateIngrsLabeFont.ForeColor = System.Drawing.Color.FromArgb(result9);
				CandidateIngrsLabeFont.Text = CandidateIngrsLabeFont.Font.FontFamily.Name;
			}
			else
			{
				CandidateIngrsLabeFont.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num8 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num8))
				{
					if (num8 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num8);
					}
					num8 *= 1.7f;
				}
				else
				{
					num8 = 9f;
					num8 *= 1.7f;
				}
				int result8 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontColor"), out result8);
				// This Font construction has no try around it, so an invalid family or a zero size
				// throws out of the method here. The same holds for the two blocks below.
				SendOrderFont.Font = new System.Drawing.Font(attribute, num8);
				SendOrderFont.ForeColor = System.Drawing.Color.FromArgb(result8);
				SendOrderFont.Text = SendOrderFont.Font.FontFamily.Name;
			}
			else
			{
				SendOrderFont.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num9 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num9))
				{
					if (num9 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num9);
					}
					num9 *= 1.7f;
				}
				else
				{
					num9 = 9f;
					num9 *= 1.7f;
				}
				int result9 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontColor"), out result9);
				ItemPriceFont.Font = new System.Drawing.Font(attribute, num9);
				ItemPriceFont.ForeColor = System.Drawing.Color.FromArgb(result9);
				ItemPriceFont.Text = ItemPriceFont.Font.FontFamily.Name;
			}
			else
			{
				ItemPriceFont.Text = "";
			}
			attribute = CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontFamilyName");
			if (!string.IsNullOrEmpty(attribute))
			{
				float num10 = 9f;
				if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1033), out num10))
				{
					if (num10 > 500f)
					{
						float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out num10);
					}
					num10 *= 1.7f;
				}
				else
				{
					num10 = 9f;
					num10 *= 1.7f;
				}
				int result10 = 0;
				int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontColor"), out result10);
				IngredientsFont.Font = new System.Drawing.Font(attribute, num10);
				IngredientsFont.ForeColor = System.Drawing.Color.FromArgb(result10);
				IngredientsFont.Text = IngredientsFont.Font.FontFamily.Name;
			}
			else
			{
				IngredientsFont.Text = "";
			}
			// Pages are numbered from 1 in document order, so item text is "Page - 1", "Page - 2"
			// and so on, whatever other elements lie between the Page elements.
			int num11 = 1;
			Pages.Items.Clear();
			// The foreach casts each root child to XmlElement, so the root must hold only element
			// children; text or comment nodes would fail the cast.
			foreach (XmlElement xmlElement in CurrentWebMenu.DocumentElement.ChildNodes)
			{
				if (!(xmlElement.Name != "Page"))
				{
					Pages.Items.Add(new PageItem("Page - " + num11++, xmlElement));
					// The first Page found is selected as soon as it is added, so a menu with
					// pages always opens with page 1 selected.
					if (Pages.Items.Count == 1)
					{
						Pages.SelectedItem = Pages.Items[0];
					}
				}
			}
			ProductFont.Text = ProductFont.Font.FontFamily.Name;
			// If the root has no Page child, the indexer returns null and CurrentPageElement is
			// null, which makes the add handler append rather than insert.
			CurrentPageElement = CurrentWebMenu.DocumentElement.SelectNodes("Page")[0] as XmlElement;
			ShowPage();
			if (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") != null)
			{
				// Categories is looked up twice; the category load runs only when the element
				// exists.
				this.LoadWebMenuCategories(CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement);
			}
		}

        /// <summary>
        /// Collects every ID referenced by the listed image attributes anywhere in the tree, then
        /// removes each root-level ImageData element whose ImageID is not among them. An ImageData
        /// with an empty ImageID is always removed, because blank IDs are never collected.
        /// </summary>
        private void RemoveUnusedImages(XmlDocument graphicMenuDoc)
        {
            List<string> imageAttributes = new List<string>
            {
                "OrderTheItemBackGroundImageID",
                "OrderBlockBackGroundImageID",
                "OfferBackGroundImageID",
                "ItemIngredintsViewBackGroundImageID",
                "ExitOrderItemViewBackGroundImageID",
                "ExitOrderItemViewBackGroundImageID",
                "BackGroundImageID",
                "OrderTheItemBackGroundImageID",
                "OrderBlockScrollUpImageID",
                "OrderBlockScrollDownImageID",
                "OrderBlockPlusImageID",
                "OrderBlockMinusImageID",
                "OrderBlockDeleteImageID"
            };
            // Collects references from the root and all descendants, so an image used only on a
            // page or column still counts as used.
            var usedImageIDs = GetImageRefs(graphicMenuDoc.DocumentElement, imageAttributes);
            var unusedImageIDs = new List<string>();
            // ToList takes a snapshot before any removal, so removing nodes does not change the
            // sequence the loop walks. Only direct ImageData children of the root are considered.
            var imageDataNodes = graphicMenuDoc.DocumentElement.SelectNodes("ImageData").OfType<XmlElement>().ToList();
            foreach (var imageNode in imageDataNodes)
            {
                var imageID = imageNode.GetAttribute("ImageID");
                if (!usedImageIDs.Contains(imageID))
                {
                    imageNode.ParentNode.RemoveChild(imageNode);
                    unusedImageIDs.Add(imageID);
                }
            }
        }

        /// <summary>
        /// Depth-first and pre-order: the element's own listed attributes are read first, then each
        /// child's results are merged in. The list has no duplicates and keeps the order in which
        /// IDs were first seen.
        /// </summary>
        private List<string> GetImageRefs(XmlElement element, List<string> imageAttributes)
        {
            var idreferences = new List<string>();
            foreach (var attr in imageAttributes)
            {
                // HasAttribute and IsNullOrWhiteSpace together skip both absent attributes and
                // ones set to blank text.
                if (element.HasAttribute(attr))
                {
                    var id = element.GetAttribute(attr);
                    if (!string.IsNullOrWhiteSpace(id) && !idreferences.Contains(id))
                        idreferences.Add(id);
                }
            }
            // Each recursive call builds its own list, and the Contains check removes IDs already
            // found higher up or in an earlier sibling.
            foreach (var child in element.ChildNodes.OfType<XmlElement>())
            {
                foreach (var cid in GetImageRefs(child, imageAttributes))
                {
                    if (!idreferences.Contains(cid))
                        idreferences.Add(cid);
                }
            }
            return idreferences;
        }

        /// <summary>
        /// Adds an empty page with FirstColumn and SecondColumn children, rebuilds the page list,
        /// saves, and selects the new page.
        /// </summary>
        private void AddPageBtn_Click(object sender, EventArgs e)
        {
            var idx = -1;
            // With a current page, the new Page goes right after it in the document. Without one,
            // it is appended as the root's last child, so it is the last page either way.
            if (CurrentPageElement != null)
            {
                // The selected index is recorded before the list is rebuilt, because clearing
                // Pages resets the selection.
                idx = Pages.SelectedIndex;
                CurrentPageElement = CurrentWebMenu.DocumentElement.InsertAfter(CurrentWebMenu.CreateElement("Page"), CurrentPageElement) as XmlElement;
            }
            else
            {
                CurrentPageElement = CurrentWebMenu.DocumentElement.AppendChild(CurrentWebMenu.CreateElement("Page")) as XmlElement;
            }

            CurrentPageElement.AppendChild(CurrentWebMenu.CreateElement("FirstColumn"));
            CurrentPageElement.AppendChild(CurrentWebMenu.CreateElement("SecondColumn"));

            int num = 1;
            Pages.Items.Clear();
            foreach (XmlElement node in CurrentWebMenu.DocumentElement.ChildNodes)
            {
                if (!(node.Name != "Page"))
                {
                    ClearAllMargin();
                    Pages.Items.Add(new PageItem("Page - " + num++, node));
                }
            }
            // CurrentPageElement is cleared before showing the last page, so the page-showing and
            // selection calls that follow start with no current page.
            CurrentPageElement = null;
            ShowPage((Pages.Items[Pages.Items.Count - 1] as PageItem).Element);
            Pages.SelectedItem = Pages.Items[Pages.Items.Count - 1];
            // Saves the document with the new page before the list views are cleared and the page
            // is shown again.
            SaveWebMenu();
            listView1.Items.Clear();
            listView2.Items.Clear();
            ShowPage();
            // When the new page was inserted after the selected page, it sits one place later
            // among the pages. For example, with "Page - 2" at index 1 selected, the new page is
            // "Page - 3" at index 2, and that index is selected. An appended page stays selected
            // as the last item.
            if(idx != -1)
            {
                Pages.SelectedIndex = idx + 1;
            }
        }

        private void ClearAllMargin()
        {
        }

        /// <summary>
        /// Removes the current Page element, renumbers the list from document order and selects the
        /// page before the deleted one.
        /// </summary>
        private void DeletePageBtn_Click(object sender, EventArgs e)
        {
            // The last remaining page cannot be deleted, so a menu keeps at least one page.
            if (CurrentPageElement != null && Pages.Items.Count > 1)
            {
                // The target is the page that came before the deleted one. Deleting the first
                // page, at index 0, gives -1, which leaves no page selected after the rebuild.
                int num = Pages.SelectedIndex - 1;
                CurrentPageElement.ParentNode.RemoveChild(CurrentPageElement);
                int num2 = 1;
                Pages.Items.Clear();
                foreach (XmlElement node in CurrentWebMenu.DocumentElement.ChildNodes)
                {
                    if (!(node.Name != "Page"))
                    {
                        Pages.Items.Add(new PageItem("Page - " + num2++, node));
                    }
                }
                // The selection is set only after the list is rebuilt, because clearing Pages
                // drops the old selection.
                Pages.SelectedIndex = num;
                SaveWebMenu();
                ShowPage();
            }
        }

    }
}
