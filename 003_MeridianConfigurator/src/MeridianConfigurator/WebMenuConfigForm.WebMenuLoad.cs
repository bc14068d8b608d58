/*
 * Loads a price-list XML document into the web-menu form and pairs it with a layout and a
 * shop-data document carrying the same MeridianPriceListOID. The price list gets an OID if it
 * lacks one; XML files beside it are sorted into layout (root has ProductFontFamilyName) and shop
 * data (root has IsFoodServerData), and shop data is written to a new file when none matches.
 * FileFolder is then searched recursively for the matching layout, whose fonts, shop fields,
 * pages, categories and intro picture fill the controls, or a default WebMenu file is created.
 * Results live in CurrentWebMenu, CurrentFoodServerData, CurrentpriceList and ProductPrices.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml;


using DorviZa;

namespace MeridianConfigurator
{
	public partial class WebMenuConfigForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds a fresh PopUpCtrl and makes it the child of the ElementHost that must be the
		/// first control inside OrderItemViewHost; if that first control is another type, the cast
		/// yields null and the assignment throws.
		/// </summary>
		private void NewIngredientChooser()
		{
			IngredientChooser = new PopUpCtrl();
			(OrderItemViewHost.Controls[0] as System.Windows.Forms.Integration.ElementHost).Child = IngredientChooser;
		}

		private void LoadPriceListWebMenu(System.Xml.XmlDocument priceListDoc)
		{
			// Returns before the try block, so in this case the finally block does not run:
			// OnLoadMenu, the page view and FileName are left as they were.
			if (BeforeLoad)
			{
				return;
			}

			// Cleared so the search below starts with no shop data; the null check after the
			// sibling scan then decides whether a new shop-data file must be created.
			CurrentFoodServerData = null;

			try
			{
				// Any failure while replacing the chooser is swallowed, so the menu still loads
				// with whatever chooser was there before.
				NewIngredientChooser();
			}
			catch (Exception)
			{
			}

			LastCategoryName = "";

			PhotoMargin.Enabled = false;

			try
			{
				// Categories from an earlier load are removed first; LoadWebMenuCategories is
				// called below only when a matching layout has a Categories element.
				MenuCategories.Items.Clear();

				// Stays true for the whole load and is set back to false in the finally block,
				// including when the load throws or takes the early return for a menu with no
				// file.
				OnLoadMenu = true;

				DirectoryInfo xomFolderInfo = new DirectoryInfo(this.FileFolder);

				MeridianConfigurator.ZoomMarketService.ZoomMarketService webService = new MeridianConfigurator.ZoomMarketService.ZoomMarketServiceClient("CustomBinding_ZoomMarketService", ServerURL);

				// Both are reset so nothing from a previously loaded menu survives when no layout
				// is found; the finally block reads CurrentWebMenu to decide whether to show a
				// file name.
				CurrentWebMenu = null;
				CurrentPageElement = null;

				// Setting SelectedIndex to 0 needs each of these combo boxes to hold at least one
				// item, or the setter throws.
				StretchMode.SelectedIndex = 0;
				OrderBlockStretchMode.SelectedIndex = 0;

				// Every later match between files compares this OID, so a price list without one
				// gets a new GUID. It is written back to disk only when the document came from a
				// file; a document with an empty BaseURI keeps the GUID in memory alone.
				if (string.IsNullOrEmpty(priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID")))
				{
					priceListDoc.DocumentElement.SetAttribute("MeridianPriceListOID", System.Guid.NewGuid().ToString());
					if (!string.IsNullOrEmpty(priceListDoc.BaseURI))
						priceListDoc.Save(new Uri(priceListDoc.BaseURI).LocalPath);
				}

				// A host menu has no file, so no layout or shop data is looked for beside it.
				if (string.IsNullOrEmpty(priceListDoc.BaseURI))
				{
					// ProductPrices is not cleared on this path: entries are keyed by each
					// product's UID attribute, so a repeated UID keeps the last product element,
					// and keys from an earlier load remain.
					this.CurrentpriceList = priceListDoc;
					foreach (XmlNode product in priceListDoc.DocumentElement.SelectNodes("//product"))
						ProductPrices[(product as XmlElement).GetAttribute("UID")] = product as XmlElement;
					return;
				}

				FileInfo currentPriceList = new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath);

				// Only the price list's own folder is scanned here, not its subfolders. A file
				// counts as the layout when its root has a ProductFontFamilyName attribute and the
				// same non-empty OID, and as shop data when IsFoodServerData is non-empty and the
				// OID matches; when several files match, the last one enumerated wins.
				foreach (FileInfo webMenuFiles in currentPriceList.Directory.GetFiles("*.xml", SearchOption.TopDirectoryOnly))
				{
					// Files that cannot be read or parsed, or that have no root element, end in
					// the empty catch and are skipped.
					try
					{
						XmlDocument doc = new XmlDocument();
						doc.Load(webMenuFiles.FullName);
						XmlNode attrNode = doc.DocumentElement.Attributes.GetNamedItem("ProductFontFamilyName");
						if (attrNode != null && (!string.IsNullOrEmpty(priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID")) && priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID") == doc.DocumentElement.GetAttribute("MeridianPriceListOID")))
						{
							CurrentWebMenu = doc;                            
						}
						else if (!string.IsNullOrEmpty(doc.DocumentElement.GetAttribute("IsFoodServerData")) && priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID") == doc.DocumentElement.GetAttribute("MeridianPriceListOID"))
						{
							CurrentFoodServerData = doc;
						}
					}
					catch (Exception ex)
					{
					}
				}

				if (CurrentFoodServerData == null)
				{
					FileInfo activeFInfo = new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath);
					string num = "";
					int num1 = 0;
					// Picks the first unused name: FoodServerData.xml, then FoodServerData1.xml,
					// FoodServerData2.xml and so on. With FoodServerData.xml and
					// FoodServerData1.xml already present, num ends as "2".
					while (File.Exists(activeFInfo.Directory.FullName + "\\FoodServerData" + num + ".xml"))
					{
						num1++;
						num = num1.ToString();
					}

					CurrentFoodServerData = new XmlDocument();
					CurrentFoodServerData.LoadXml("<Main/>");
					CurrentFoodServerData.DocumentElement.SetAttribute("IsFoodServerData", true.ToString());
					CurrentFoodServerData.DocumentElement.SetAttribute("MeridianPriceListOID", priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));

					// Saving and then loading from the same path gives the document a file
					// BaseURI; LoadXml alone leaves it empty, and the later Save through new
					// Uri(BaseURI) needs that path.
					CurrentFoodServerData.Save(activeFInfo.Directory.FullName + "\\FoodServerData" + num + ".xml");
					CurrentFoodServerData.Load(activeFInfo.Directory.FullName + "\\FoodServerData" + num + ".xml");

					// Only when the sibling scan found a matching layout are its shop, ordering
					// and opening-hour attributes copied into the new shop data. GetAttribute
					// returns an empty string for a missing attribute, so every copied name exists
					// afterwards, empty or not.
					if (CurrentWebMenu != null )
                    {
						CurrentFoodServerData.DocumentElement.SetAttribute("RestType", CurrentWebMenu.DocumentElement.GetAttribute("RestType"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ShopName", CurrentWebMenu.DocumentElement.GetAttribute("ShopName"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ShopAddress", CurrentWebMenu.DocumentElement.GetAttribute("ShopAddress"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ShopCode", CurrentWebMenu.DocumentElement.GetAttribute("ShopCode"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ShopRange", CurrentWebMenu.DocumentElement.GetAttribute("ShopRange"));
						CurrentFoodServerData.DocumentElement.SetAttribute("MobilePhone", CurrentWebMenu.DocumentElement.GetAttribute("MobilePhone"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ChangeOrderIn", CurrentWebMenu.DocumentElement.GetAttribute("ChangeOrderIn"));
						CurrentFoodServerData.DocumentElement.SetAttribute("MinimumOrderPrice", CurrentWebMenu.DocumentElement.GetAttribute("MinimumOrderPrice"));
						CurrentFoodServerData.DocumentElement.SetAttribute("DeliveryIn", CurrentWebMenu.DocumentElement.GetAttribute("DeliveryIn"));

						CurrentFoodServerData.DocumentElement.SetAttribute("GenFrom", CurrentWebMenu.DocumentElement.GetAttribute("GenFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("GenTo", CurrentWebMenu.DocumentElement.GetAttribute("GenTo"));

						CurrentFoodServerData.DocumentElement.SetAttribute("MonOpen", CurrentWebMenu.DocumentElement.GetAttribute("MonOpen"));
						CurrentFoodServerData.DocumentElement.SetAttribute("TueOpen", CurrentWebMenu.DocumentElement.GetAttribute("TueOpen"));
						CurrentFoodServerData.DocumentElement.SetAttribute("WedOpen", CurrentWebMenu.DocumentElement.GetAttribute("WedOpen"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ThuOpen", CurrentWebMenu.DocumentElement.GetAttribute("ThuOpen"));
						CurrentFoodServerData.DocumentElement.SetAttribute("FriOpen", CurrentWebMenu.DocumentElement.GetAttribute("FriOpen"));
						CurrentFoodServerData.DocumentElement.SetAttribute("SatOpen", CurrentWebMenu.DocumentElement.GetAttribute("SatOpen"));
						CurrentFoodServerData.DocumentElement.SetAttribute("SunOpen", CurrentWebMenu.DocumentElement.GetAttribute("SunOpen"));

						CurrentFoodServerData.DocumentElement.SetAttribute("MonFrom", CurrentWebMenu.DocumentElement.GetAttribute("MonFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("MonTo", CurrentWebMenu.DocumentElement.GetAttribute("MonTo"));
						CurrentFoodServerData.DocumentElement.SetAttribute("TueFrom", CurrentWebMenu.DocumentElement.GetAttribute("TueFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("TueTo", CurrentWebMenu.DocumentElement.GetAttribute("TueTo"));
						CurrentFoodServerData.DocumentElement.SetAttribute("WedFrom", CurrentWebMenu.DocumentElement.GetAttribute("WedFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("WedTo", CurrentWebMenu.DocumentElement.GetAttribute("WedTo"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ThuFrom", CurrentWebMenu.DocumentElement.GetAttribute("ThuFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("ThuTo", CurrentWebMenu.DocumentElement.GetAttribute("ThuTo"));
						CurrentFoodServerData.DocumentElement.SetAttribute("FriFrom", CurrentWebMenu.DocumentElement.GetAttribute("FriFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("FriTo", CurrentWebMenu.DocumentElement.GetAttribute("FriTo"));
						CurrentFoodServerData.DocumentElement.SetAttribute("SatFrom", CurrentWebMenu.DocumentElement.GetAttribute("SatFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("SatTo", CurrentWebMenu.DocumentElement.GetAttribute("SatTo"));
						CurrentFoodServerData.DocumentElement.SetAttribute("SunFrom", CurrentWebMenu.DocumentElement.GetAttribute("SunFrom"));
						CurrentFoodServerData.DocumentElement.SetAttribute("SunTo", CurrentWebMenu.DocumentElement.GetAttribute("SunTo"));

						if (CurrentWebMenu.DocumentElement.SelectSingleNode("PolygonPoints") != null)
						{
							// The PolygonPoints element is rebuilt from the layout's inner XML, so
							// its children are parsed into the shop-data document rather than
							// moved out of the layout.
							XmlElement newNode = CurrentFoodServerData.DocumentElement.AppendChild(CurrentFoodServerData.CreateElement("PolygonPoints")) as XmlElement;
							newNode.InnerXml = CurrentWebMenu.DocumentElement.SelectSingleNode("PolygonPoints").InnerXml;
						}

						// Saved to the path held in BaseURI, which is why the document was loaded
						// from its file above.
						CurrentFoodServerData.Save(new Uri(CurrentFoodServerData.BaseURI).LocalPath);
					}
				}
				
				//ToreadAllFolders
				foreach (FileInfo webMenuFiles in xomFolderInfo.GetFiles("*.xml", SearchOption.AllDirectories))
				{
					// The recursive scan of FileFolder tries each XML file as a layout. Files that
					// fail to parse or lack ProductFontFamilyName are skipped with CurrentWebMenu
					// reset to null; a file whose OID does not match is still processed up to the
					// OID check and then dropped.
					CurrentWebMenu = new XmlDocument();

					try
					{
						CurrentWebMenu.Load(webMenuFiles.FullName);
						XmlNode attrNode = CurrentWebMenu.DocumentElement.Attributes.GetNamedItem("ProductFontFamilyName");
						if (attrNode == null)
						{
							CurrentWebMenu = null;
							continue;
						}
					}
					catch (Exception ex)
					{
						CurrentWebMenu = null;
						continue;
					}

					// The steps up to the OID check run for every candidate layout, matching or
					// not, so these controls can hold values from a non-matching file until a
					// match overwrites them or the loop ends. Clearing the selection keeps earlier
					// picks from carrying over.
					ListRestCategories.ClearSelected();

					// RestType is read from the shop data, not the layout; CurrentFoodServerData
					// is non-null here because the block above creates it when the scan found
					// none, and GetAttribute never returns null.
					string rt = CurrentFoodServerData.DocumentElement.GetAttribute("RestType");

					// A layout that names a comments font under CommentsFontName but has no
					// CommentsFontFileName gets the value copied across and is saved to its file
					// at once, even if it later turns out not to match the price list.
					if (!string.IsNullOrEmpty(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontName")) && string.IsNullOrEmpty(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFileName")))
					{
						CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFileName", CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontName"));
						CurrentWebMenu.Save(new Uri(CurrentWebMenu.BaseURI).LocalPath);
					}


					// Decimal.TryParse sets the out value to 0 when parsing fails, so the initial
					// 1 does not survive a failure and the zero check restores it. Example: a
					// missing attribute gives "" → 0 → 1, while "1.5" stays 1.5.
					Decimal orderItemFontSizeRation = 1;
					Decimal.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemFontSizeRation"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out orderItemFontSizeRation);
					if (orderItemFontSizeRation == 0)
					{
						orderItemFontSizeRation = 1;
					}
					OrderItemFontSize.Value = orderItemFontSizeRation;

					Decimal orderBlockProductFontSize = 1;
					Decimal.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderBlockProductFontSize"), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out orderBlockProductFontSize);
					if (orderBlockProductFontSize == 0)
					{
						orderBlockProductFontSize = 1;
					}
					OrderBlockProductFontSize.Value = orderBlockProductFontSize;

					// RestType is a semicolon-separated list whose pieces are assigned in turn to
					// SelectedItem. Example: "Pizza;Grill" handles "Pizza" in the loop and leaves
					// "Grill" for the check below; "Pizza;Grill;" ends with an empty rest, which
					// is not assigned.
					int index = rt.IndexOf(";");
					while (index != -1)
					{
						ListRestCategories.SelectedItem = rt.Substring(0, index);
						rt = rt.Substring(index + 1);
						index = rt.IndexOf(";");

					}

					if (rt.Length > 0)
					{
						ListRestCategories.SelectedItem = rt;
					}

					// Only a layout whose OID equals the price list's non-empty OID is loaded into
					// the form; after it the loop breaks, so CurrentWebMenu keeps pointing at it.
					// Any other layout falls through to the reset at the end of the loop.
					if (!string.IsNullOrEmpty(priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID")) && priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID") == CurrentWebMenu.DocumentElement.GetAttribute("MeridianPriceListOID"))
					{
						this.CurrentpriceList = priceListDoc;
						// Rebuilt from every product element anywhere in the price list, keyed by
						// UID; a repeated UID keeps the last element.
						ProductPrices.Clear();
						foreach (XmlNode product in priceListDoc.DocumentElement.SelectNodes("//product"))
						{
							string oid = (product as XmlElement).GetAttribute("UID");
							string price = (product as XmlElement).GetAttribute("Price");

							ProductPrices[oid] = product as XmlElement;
						}
						// ShopCode is read from the layout while the other shop fields come from
						// the shop-data document; textBox1 receives MinimumOrderPrice.
						ShopName.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ShopName");
						ShopAddress.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ShopAddress");
						ShopCode.Text = CurrentWebMenu.DocumentElement.GetAttribute("ShopCode");

						if (!string.IsNullOrEmpty(ShopCode.Text))
						{
							ShopCode.Text = ShopCode.Text.Trim();
						}
						ShopRange.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ShopRange");
						MobilePhone.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MobilePhone");
						ChangeOrderIn.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ChangeOrderIn");
						textBox1.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MinimumOrderPrice");
						DeliveryIn.Text = CurrentFoodServerData.DocumentElement.GetAttribute("DeliveryIn");

						bool discountVizibleOnMenu = false;
						// bool.TryParse leaves false for anything other than "true" or "false" in
						// any letter case, so a missing attribute unchecks the box.
						bool.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("DiscountVizibleOnMenu"), out discountVizibleOnMenu);
						DiscountVizibleOnMenu.Checked = discountVizibleOnMenu;

						string fontName = CurrentWebMenu.DocumentElement.GetAttribute("ProductFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							// Stored sizes are read under culture 0x0409 and scaled by 1.7 for
							// display. A value above 500 is read again under culture 1032, which
							// covers a size like "7,06" that the first culture's digit grouping
							// turns into 706. Example: the template's 7.05882352941176 becomes 12;
							// a missing or unparsable size falls back to 9 and becomes 15.3.
							float fontSize = 9;

							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;
							}
							else
							{
								// float.TryParse has already set fontSize to 0 on failure, so the
								// default 9 is assigned again before scaling.
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							// A missing or unparsable color leaves 0, and Color.FromArgb(0) has
							// zero alpha.
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontColor"), out fontColor);
							// If the Font constructor throws, for instance for a size that is not
							// positive such as "-3" → -5.1, the control keeps its previous font
							// and the family name shown below is that font's.
							try
							{
								ProductFont.Font = new Font(fontName, fontSize);
							}
							catch (Exception ex)
							{
							}
							ProductFont.ForeColor = Color.FromArgb(fontColor);
							ProductFont.Text = ProductFont.Font.FontFamily.Name;
						}

						// The Price, PriceLabel, Category and Comments groups repeat the same size
						// and color steps without a try around new Font; an exception there leaves
						// the method through the finally block and skips every later step of the
						// load.
						fontName = CurrentWebMenu.DocumentElement.GetAttribute("PriceFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;
							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontColor"), out fontColor);
							PriceFont.Font = new Font(fontName, fontSize);
							PriceFont.ForeColor = Color.FromArgb(fontColor);
							PriceFont.Text = PriceFont.Font.FontFamily.Name;
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceLabelFontColor"), out fontColor);
							PriceLabelFont.Font = new Font(fontName, fontSize);
							PriceLabelFont.ForeColor = Color.FromArgb(fontColor);
							PriceLabelFont.Text = PriceLabelFont.Font.FontFamily.Name;
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontColor"), out fontColor);
							CategoryFont.Font = new Font(fontName, fontSize);
							CategoryFont.ForeColor = Color.FromArgb(fontColor);
							CategoryFont.Text = CategoryFont.Font.FontFamily.Name;
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;
							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontColor"), out fontColor);
							CommentsFont.Font = new Font(fontName, fontSize);
							CommentsFont.ForeColor = Color.FromArgb(fontColor);
							CommentsFont.Text = CommentsFont.Font.FontFamily.Name;
						}

						// From this group on, a layout that names no font for a group empties that
						// control's text. The groups through CandidateIngrsLabel wrap new Font in
						// a try as the product font does; SendOrder, OrderItemPrice and
						// OrderItemIngrs do not.
						fontName = CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontColor"), out fontColor);
							try
							{
								IngredientsLabelFont.Font = new Font(fontName, fontSize);

							}
							catch (Exception e)
							{
							}
							IngredientsLabelFont.ForeColor = Color.FromArgb(fontColor);
							IngredientsLabelFont.Text = IngredientsLabelFont.Font.FontFamily.Name;
						}
						else
						{
							IngredientsLabelFont.Text = "";
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontColor"), out fontColor);
							try
							{
								SingleSelectionLabelFont.Font = new Font(fontName, fontSize);

							}
							catch (Exception e)
							{
							}
							SingleSelectionLabelFont.ForeColor = Color.FromArgb(fontColor);
							SingleSelectionLabelFont.Text = SingleSelectionLabelFont.Font.FontFamily.Name;
						}
						else
						{
							SingleSelectionLabelFont.Text = "";
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferLabelFontColor"), out fontColor);
							try
							{
								Offer.Font = new Font(fontName, fontSize);

							}
							catch (Exception e)
							{
							}
							Offer.ForeColor = Color.FromArgb(fontColor);
							Offer.Text = OfferTitle.Font.FontFamily.Name;
						}
						else
						{
							Offer.Text = "";
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OfferTitleLabelFontColor"), out fontColor);
							try
							{
								OfferTitleLB.Font = new Font(fontName, fontSize);

							}
							catch (Exception e)
							{
							}
							OfferTitleLB.ForeColor = Color.FromArgb(fontColor);
							// OfferTitle takes its text from the layout's OfferTitle attribute,
							// falling back to "Offer Title" when that is empty; this happens only
							// when an offer-title font is named, otherwise the text is cleared.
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

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontColor"), out fontColor);
							try
							{
								CandidateIngrsLabeFont.Font = new Font(fontName, fontSize);

							}
							catch (Exception e)
							{
							}
							CandidateIngrsLabeFont.ForeColor = Color.FromArgb(fontColor);
							CandidateIngrsLabeFont.Text = CandidateIngrsLabeFont.Font.FontFamily.Name;
						}
						else
						{
							CandidateIngrsLabeFont.Text = "";
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontColor"), out fontColor);
							SendOrderFont.Font = new Font(fontName, fontSize);
							SendOrderFont.ForeColor = Color.FromArgb(fontColor);
							SendOrderFont.Text = SendOrderFont.Font.FontFamily.Name;
						}
						else
						{
							SendOrderFont.Text = "";
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontColor"), out fontColor);
							ItemPriceFont.Font = new Font(fontName, fontSize);
							ItemPriceFont.ForeColor = Color.FromArgb(fontColor);
							ItemPriceFont.Text = ItemPriceFont.Font.FontFamily.Name;
						}
						else
						{
							ItemPriceFont.Text = "";
						}

						fontName = CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontFamilyName");
						if (!String.IsNullOrEmpty(fontName))
						{
							float fontSize = 9;
							if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
							{
								if (fontSize > 500)
								{
									float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
								}

								fontSize *= 1.7F;

							}
							else
							{
								fontSize = 9;
								fontSize *= 1.7F;
							}
							int fontColor = 0;
							int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontColor"), out fontColor);
							IngredientsFont.Font = new Font(fontName, fontSize);
							IngredientsFont.ForeColor = Color.FromArgb(fontColor);
							IngredientsFont.Text = IngredientsFont.Font.FontFamily.Name;
						}
						else
						{
							IngredientsFont.Text = "";
						}

						// Each Page child of the root becomes a PageItem numbered from 1, and the
						// first is selected. The foreach casts every child of the root to
						// XmlElement, so the root must hold only elements; other elements such as
						// Categories are skipped by name.
						int tempPageNum = 1;

						Pages.Items.Clear();
						foreach (XmlElement pageElement in CurrentWebMenu.DocumentElement.ChildNodes)
						{
							if (pageElement.Name != "Page")
								continue;

							Pages.Items.Add(new PageItem("Page - " + tempPageNum++.ToString(), pageElement));

							if (Pages.Items.Count == 1)
							{
								Pages.SelectedItem = Pages.Items[0];
							}

						}

						ProductFont.Text = ProductFont.Font.FontFamily.Name;

						// CurrentPageElement is the first Page element, or null when the layout
						// has none, since the XmlNodeList indexer returns null past its end; it is
						// set before ShowPage is called.
						CurrentPageElement = CurrentWebMenu.DocumentElement.SelectNodes("Page")[0] as XmlElement;

						ShowPage();

						// Categories are loaded only when the root has a Categories element;
						// otherwise MenuCategories stays empty from the clear at the start.
						if (CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") != null)
						{
							LoadWebMenuCategories(CurrentWebMenu.DocumentElement.SelectSingleNode("Categories") as XmlElement);
						}

						// The intro picture is a file beside the layout with the same base name,
						// .png taken before .jpg: WebMenu1.xml looks for WebMenu1.png, then
						// WebMenu1.jpg. The bytes are copied into a MemoryStream so the file can
						// be closed while the Bitmap keeps a stream of its own to read from.
						IntroPicture.Image = null;
						FileInfo info = new FileInfo(new Uri(CurrentWebMenu.BaseURI).LocalPath);
						if (File.Exists(info.FullName.Replace(info.Extension, ".png")))
						{
							Stream s = File.OpenRead(info.FullName.Replace(info.Extension, ".png"));
							byte[] tempBuff = new byte[s.Length];
							s.Read(tempBuff, 0, tempBuff.Length);
							MemoryStream ms = new MemoryStream(tempBuff);
							IntroPicture.Image = new Bitmap(ms);
							s.Close();
						}
						else if (File.Exists(info.FullName.Replace(info.Extension, ".jpg")))
						{
							Stream s = File.OpenRead(info.FullName.Replace(info.Extension, ".jpg"));
							byte[] tempBuff = new byte[s.Length];
							s.Read(tempBuff, 0, tempBuff.Length);
							MemoryStream ms = new MemoryStream(tempBuff);
							IntroPicture.Image = new Bitmap(ms);
							s.Close();
						}

						// Stops at the first matching layout; when several match, enumeration
						// order decides which one is loaded.
						break;
					}

					// Reached only for a layout that did not match, so after the loop
					// CurrentWebMenu is non-null exactly when a match was loaded.
					CurrentWebMenu = null;
				}

				// No matching layout anywhere under FileFolder: prices are indexed as above and a
				// default layout is built from the template, saved to the first free WebMenuN.xml
				// beside the price list (WebMenu.xml, then WebMenu1.xml, and so on) and shown.
				if (CurrentWebMenu == null)
				{
					this.CurrentpriceList = priceListDoc;
					ProductPrices.Clear();
					foreach (XmlNode product in priceListDoc.DocumentElement.SelectNodes("//product"))
					{
						string oid = (product as XmlElement).GetAttribute("UID");
						string price = (product as XmlElement).GetAttribute("Price");

						ProductPrices[oid] = product as XmlElement;
					}

					CurrentWebMenu = new XmlDocument();
					CurrentWebMenu.LoadXml("<Main ProductFontFamilyName=\"Microsoft Sans Serif\"  _ProductNextOID=\"1\" OID=\"1\" CategoryFontFamilyName=\"Microsoft Sans Serif\" CategoryFontSize=\"7.05882352941176\" CategoryFontColor=\"-16777216\" CategoryFontHeigh=\"7.99\" PriceFontFamilyName=\"Microsoft Sans Serif\" PriceFontSize=\"7.05882352941176\" PriceFontColor=\"-16777216\" PriceFontHeigh=\"7.99\" ProductFontSize=\"7.05882352941176\" ProductFontColor=\"-16777216\" ProductFontHeigh=\"7.99\" CommentsFontFamilyName=\"Microsoft Sans Serif\" CommentsFontSize=\"7.05882352941176\" CommentsFontColor=\"-16777216\" CommentsFontHeigh=\"7.99\"><Page><FirstColumn/><SecondColumn/></Page></Main>");
					CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFamilyName", "Microsoft Sans Serif");
					// The OID ties this new layout to the price list, so on a later load the
					// sibling scan recognises it as the matching layout.
					CurrentWebMenu.DocumentElement.SetAttribute("MeridianPriceListOID", priceListDoc.DocumentElement.GetAttribute("MeridianPriceListOID"));
					FileInfo priceListFInfo = new FileInfo(new Uri(priceListDoc.BaseURI).LocalPath);
					string num = "";
					int num1 = 0;
					while (File.Exists(priceListFInfo.Directory.FullName + "\\WebMenu" + num + ".xml"))
					{
						num1++;
						num = num1.ToString();
					}
					// Saving and then loading gives the document a file BaseURI, which the finally
					// block turns into the displayed file name.
					CurrentWebMenu.Save(priceListFInfo.Directory.FullName + "\\WebMenu" + num + ".xml");
					CurrentWebMenu.Load(priceListFInfo.Directory.FullName + "\\WebMenu" + num + ".xml");
					
					// Shop fields come from the shop-data document; the template carries no
					// ShopCode, so ShopCode.Text comes out empty.
					ShopName.Text= CurrentFoodServerData.DocumentElement.GetAttribute("ShopName");
					ShopAddress.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ShopAddress");
					ShopCode.Text = CurrentWebMenu.DocumentElement.GetAttribute("ShopCode");

					ShopRange.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ShopRange");
					MobilePhone.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MobilePhone");

					if (!string.IsNullOrEmpty(ShopCode.Text))
					{
						ShopCode.Text = ShopCode.Text.Trim();
					}

					// Only the four font groups the template defines are applied here; the other
					// font controls keep whatever they showed before.
					string fontName = CurrentWebMenu.DocumentElement.GetAttribute("ProductFontFamilyName");
					if (!String.IsNullOrEmpty(fontName))
					{
						float fontSize = 9;
						if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
						{
							if (fontSize > 500)
							{
								float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
							}

							fontSize *= 1.7F;
						}
						else
						{
							fontSize = 9;
							fontSize *= 1.7F;
						}
						int fontColor = 0;
						int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("ProductFontColor"), out fontColor);
						ProductFont.Font = new Font(fontName, fontSize);
						ProductFont.ForeColor = Color.FromArgb(fontColor);
						ProductFont.Text = ProductFont.Font.FontFamily.Name;
					}

					fontName = CurrentWebMenu.DocumentElement.GetAttribute("PriceFontFamilyName");
					if (!String.IsNullOrEmpty(fontName))
					{
						float fontSize = 9;
						if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
						{
							if (fontSize > 500)
							{
								float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
							}

							fontSize *= 1.7F;
						}
						else
						{
							fontSize = 9;
							fontSize *= 1.7F;
						}
						int fontColor = 0;
						int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("PriceFontColor"), out fontColor);
						PriceFont.Font = new Font(fontName, fontSize);
						PriceFont.ForeColor = Color.FromArgb(fontColor);
						PriceFont.Text = PriceFont.Font.FontFamily.Name;
					}

					fontName = CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontFamilyName");
					if (!String.IsNullOrEmpty(fontName))
					{
						float fontSize = 9;
						if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
						{
							if (fontSize > 500)
							{
								float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
							}

							fontSize *= 1.7F;

						}
						else
						{
							fontSize = 9;
							fontSize *= 1.7F;
						}
						int fontColor = 0;
						int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontColor"), out fontColor);
						CategoryFont.Font = new Font(fontName, fontSize);
						CategoryFont.ForeColor = Color.FromArgb(fontColor);
						CategoryFont.Text = CategoryFont.Font.FontFamily.Name;
					}

					fontName = CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontFamilyName");
					if (!String.IsNullOrEmpty(fontName))
					{
						float fontSize = 9;
						if (float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(0x0409), out fontSize))
						{
							if (fontSize > 500)
							{
								float.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontSize"), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo(1032), out fontSize);
							}

							fontSize *= 1.7F;
						}
						else
						{
							fontSize = 9;
							fontSize *= 1.7F;
						}
						int fontColor = 0;
						int.TryParse(CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontColor"), out fontColor);
						CommentsFont.Font = new Font(fontName, fontSize);
						CommentsFont.ForeColor = Color.FromArgb(fontColor);
						CommentsFont.Text = CommentsFont.Font.FontFamily.Name;
					}

					// Load replaces every node of the document, so the page elements are gathered
					// only after this final reload and belong to the saved document.
					CurrentWebMenu.Save(priceListFInfo.Directory.FullName + "\\WebMenu" + num + ".xml");
					CurrentWebMenu.Load(priceListFInfo.Directory.FullName + "\\WebMenu" + num + ".xml");

					int tempPageNum = 1;

					Pages.Items.Clear();
					foreach (XmlElement pageElement in CurrentWebMenu.DocumentElement.ChildNodes)
					{
						if (pageElement.Name != "Page")
							continue;

						Pages.Items.Add(new PageItem("Page - " + tempPageNum++.ToString(), pageElement));

						if (Pages.Items.Count == 1)
						{
							Pages.SelectedItem = Pages.Items[0];
							CurrentPageElement = pageElement;
						}

					}

					ProductFont.Text = ProductFont.Font.FontFamily.Name;

					// The root's first child is the template's only Page element, the same node
					// the loop above already picked.
					CurrentPageElement = CurrentWebMenu.DocumentElement.ChildNodes[0] as XmlElement;

					ShowPage();
				}
			}
			finally
			{
				this.OnLoadMenu = false;

				// This runs even after a failure; a menu without a layout shows no file name.
				ShowPage();
				string path = "";
				if (CurrentWebMenu != null)
				{
					// LocalPath converts the document's file URI into a path, and any forward
					// slashes in it become backslashes.
					path = new Uri(CurrentWebMenu.BaseURI).LocalPath;
					FileName.Text = path.Replace("/", "\\");
				}
			}
		}
	}
}
