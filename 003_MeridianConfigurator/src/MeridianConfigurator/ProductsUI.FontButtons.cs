/*
 * Event handlers of the menu editor form move values between its controls and two XML documents.
 * Opening hours go to CurrentFoodServerData, fonts and the intro picture go to CurrentWebMenu, and
 * product texts go to the selected product element. Changes are followed by a save through
 * SaveWebMenu or Save, and several handlers redraw through ShowPage. The three font handlers share
 * one path: seed a FontChooser from a preview label and a size field, write family, scaled size,
 * colour, weight, style and a measured height, and embed the font file through SaveFont. Text
 * edits go either to a plain attribute or to a per-language child element.
 */
using Newtonsoft.Json;
using RestaurantRoomDesigner;
using SoftwareLock;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using UIACTIVEXLib;
using WebMenuView;
using WinFormUserIterface;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using WooCommerceNET.WooCommerce.v2;

namespace MeridianConfigurator
{
	public partial class ProductsUI : System.Windows.Forms.Form, IDialog, IGuestView, WinFormUserIterface.IMenuCommadImage
	{
		/// <summary>
		/// Asks for a password first, then fills the hours dialog from the root attributes of
		/// CurrentFoodServerData, and writes every field back only when that dialog returns OK.
		/// Cancelling either dialog keeps the stored hours, except for the day flags normalised to
		/// "True" below, which are written before the hours dialog opens.
		/// </summary>
		private void OpenTime_Click(object sender, EventArgs e)
		{
			var PasswordForm = new PasswordForm();

			var dresult = PasswordForm.ShowDialog();
			// Any result other than OK, including closing the password window, leaves without
			// reading or writing anything.
			if (dresult != DialogResult.OK)
				return;

			// GetAttribute returns an empty string for a missing attribute, so a document without
			// hours hands each field an empty text.
			form.GeneralFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("GenFrom");
			form.GeneralTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("GenTo");
			form.GeneralFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("GenFrom");
			form.SunFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunFrom");
			form.SunTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunTo");
			form.MondayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonFrom");
			form.MondayTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonTo");
			form.TuesdayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueFrom");
			form.TueTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueTo");
			form.WedFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedFrom");
			form.WedTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedTo");
			form.ThuFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuFrom");
			form.ThuTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuTo");
			form.FriFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriFrom");
			form.FriTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriTo");
			form.SatFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatFrom");
			form.SatTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatTo");
			// Only the exact text "False" unchecks a day, and the box is never set to checked
			// here, so it keeps whatever state the dialog already has. Any other value, missing
			// included, is written back as "True", so a document without the flag gains
			// MonOpen="True" even if the dialog is then cancelled.
			var MonOpen = CurrentFoodServerData.DocumentElement.GetAttribute("MonOpen");
			if (MonOpen == "False")
			{
				form.Monday.Checked = false;
			}
			else
				CurrentFoodServerData.DocumentElement.SetAttribute("MonOpen", "True");
			var TueOpen = CurrentFoodServerData.DocumentElement.GetAttribute("TueOpen");
			if (TueOpen == "False")
			{
				form.Tuesday.Checked = false;
			}
			else
				CurrentFoodServerData.DocumentElement.SetAttribute("TueOpen", "True");
			var WedOpen = CurrentFoodServerData.DocumentElement.GetAttribute("WedOpen");
			if (WedOpen == "False")
			{
				form.Wednesday.Checked = false;
			}
			else
				CurrentFoodServerData.DocumentElement.SetAttribute("WedOpen", "True");
			var ThuOpen = CurrentFoodServerData.DocumentElement.GetAttribute("ThuOpen");
			if (ThuOpen == "False")
			{
				form.Thursday.Checked = false;
			}
			else
				CurrentFoodServerData.DocumentElement.SetAttribute("ThuOpen", "True");
			var FriOpen = CurrentFoodServerData.DocumentElement.GetAttribute("FriOpen");
			if (FriOpen == "False")
			{
				form.Friday.Checked = false;
			}
			else
				CurrentFoodServerData.DocumentElement.SetAttribute("FriOpen", "True");
			var SatOpen = CurrentFoodServerData.DocumentElement.GetAttribute("SatOpen");
			if (SatOpen == "False")
			{
				form.Saterday.Checked = false;
			}
			else
				CurrentFoodServerData.DocumentElement.SetAttribute("SatOpen", "True");
			// Sunday is handled like the other days for the checkbox, but an empty or other value
			// is not written back, so SunOpen stays absent until the dialog is confirmed.
			var SunOpen = CurrentFoodServerData.DocumentElement.GetAttribute("SunOpen");
			if (SunOpen == "False")
			{
				form.Sunday.Checked = false;
			}

			form.MondayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonFrom");
			form.MondayTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("MonTo");
			form.TuesdayFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueFrom");
			form.TueTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("TueTo");
			form.WedFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedFrom");
			form.WedTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("WedTo");
			form.ThuFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuFrom");
			form.ThuTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("ThuTo");
			form.FriFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriFrom");
			form.FriTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("FriTo");
			form.SatFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatFrom");
			form.SatTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SatTo");
			form.SunFrom.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunFrom");
			form.SunTo.Text = CurrentFoodServerData.DocumentElement.GetAttribute("SunTo");
			// Confirming writes twenty-three attributes back from the controls: two general times,
			// seven open flags and fourteen day times.
			if (form.ShowDialog() == DialogResult.OK)
			{
				WorkingHoursChecked = true;
				// The times are read from the pickers' values: a closed dialog's picker can have lost
				// its text with its handle.
				CurrentFoodServerData.DocumentElement.SetAttribute("GenFrom", form.GeneralFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("GenTo", form.GeneralTo.Value.ToLongTimeString());
				// bool.ToString yields "True" or "False", the same spelling the "False" test above
				// reads back, so a day closed here reloads unchecked.
				CurrentFoodServerData.DocumentElement.SetAttribute("MonOpen", form.Monday.Checked.ToString());
				CurrentFoodServerData.DocumentElement.SetAttribute("TueOpen", form.Tuesday.Checked.ToString());
				CurrentFoodServerData.DocumentElement.SetAttribute("WedOpen", form.Wednesday.Checked.ToString());
				CurrentFoodServerData.DocumentElement.SetAttribute("ThuOpen", form.Thursday.Checked.ToString());
				CurrentFoodServerData.DocumentElement.SetAttribute("FriOpen", form.Friday.Checked.ToString());
				CurrentFoodServerData.DocumentElement.SetAttribute("SatOpen", form.Saterday.Checked.ToString());
				CurrentFoodServerData.DocumentElement.SetAttribute("SunOpen", form.Sunday.Checked.ToString());
				// ToLongTimeString follows the current culture's long time pattern, so the stored
				// text differs between cultures, for example "9:00:00 PM" under en-US and
				// "21:00:00" under de-DE.
				CurrentFoodServerData.DocumentElement.SetAttribute("MonFrom", form.MondayFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("MonTo", form.MondayTo.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("TueFrom", form.TuesdayFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("TueTo", form.TueTo.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("WedFrom", form.WedFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("WedTo", form.WedTo.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("ThuFrom", form.ThuFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("ThuTo", form.ThuTo.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("FriFrom", form.FriFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("FriTo", form.FriTo.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("SatFrom", form.SatFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("SatTo", form.SatTo.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("SunFrom", form.SunFrom.Value.ToLongTimeString());
				CurrentFoodServerData.DocumentElement.SetAttribute("SunTo", form.SunTo.Value.ToLongTimeString());

				// The save happens only on this confirmed path.
				this.SaveWebMenu();
			}
		}

		private void CommentsFontBtn_Click(object sender, EventArgs e)
		{
			// The font dialog needs WPF; where it is missing the click changes nothing.
			try
			{
				ChooseCommentsFont(sender, e);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Seeds the chooser from the CommentsFont label and CommentsFontSize, lets the user pick,
		/// then updates the label and writes the Comments* attributes on the CurrentWebMenu root.
		/// </summary>
		private void ChooseCommentsFont(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			var label = CommentsFont;
			var fontChooser = new FontChooser.FontChooser();
			fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);
			fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(label.Font.FontFamily.Name);
			// The field holds the size as chosen, while the attribute holds it divided by 1.7, so
			// reopening the chooser shows the size the user picked rather than the stored one.
			fontChooser.SelectedFontSize = CommentsFontSize;
			fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);

			// Weight and style are restored from the document only when a page element is current;
			// otherwise the chooser keeps its own defaults for both.
			if (CurrentPageElement != null)
			{
				int fontWeight = 0;
				// The weight is stored as an OpenType number, for example 700 for bold and 400 for
				// normal. An empty or non-numeric attribute fails TryParse and leaves the
				// chooser's weight unchanged.
				if (int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontWeight"), out fontWeight))
					fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontWeight);
				// The style is matched against the ToString text of each WPF style ("Italic",
				// "Normal", "Oblique"). An unmatched or empty value leaves the chooser's style as
				// it was.
				if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
				if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
				if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CommentsFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
			}
			if (fontChooser.ShowDialog().Value)
			{
				try
				{
					// The preview label always uses the chosen family at 10 points in regular
					// style and shows the family name as its text, so it previews the face and
					// colour, not the size, weight or style.
					label.Font = new Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), 10, System.Drawing.FontStyle.Regular);
					label.Text = label.Font.FontFamily.Name;
					// The field keeps the undivided size. The chooser's own size is then divided
					// by 1.7, and that divided value is what the size attribute and the height
					// measurement below read, so 34 chosen is stored as about 20.
					CommentsFontSize = (float)fontChooser.SelectedFontSize;
					fontChooser.SelectedFontSize = fontChooser.SelectedFontSize / 1.7;
					label.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFamilyName", fontChooser.SelectedFontFamily.Source);
					// The en-US number format keeps a dot as decimal separator whatever the user's
					// culture, for example "10.5" and never "10,5". The weight and height below
					// are formatted the same way.
					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontSize", (fontChooser.SelectedFontSize).ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					// The colour is stored as the signed 32-bit ARGB value, so opaque red (A 255,
					// R 255, G 0, B 0) is written as -65536.
					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontColor", label.ForeColor.ToArgb().ToString());
					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontWeightName", fontChooser.SelectedFontWeight.ToString());
					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontStyle", fontChooser.SelectedFontStyle.ToString());

					var fileName = "";

					// When the family has no entry in FontFamilyFiles, TryGetValue sets fileName
					// to null and File.Exists(null) returns false. In that case nothing is
					// embedded and the previous file attributes stay.
					WidowsFonts.FontFamilyFiles.TryGetValue(label.Font.FontFamily.Name, out fileName);

					if (System.IO.File.Exists(fileName))
					{
						System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
						// The whole font file is read into one buffer, which SaveFont stores as
						// base64 inside the menu document.
						System.IO.Stream stream = System.IO.File.OpenRead(fileName);
						byte[] buffer = new byte[stream.Length];
						stream.Read(buffer, 0, buffer.Length);
						stream.Close();

						this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFile", "");
						// CommentsFontFileName still names the previous comments font during this
						// call, so SaveFont keeps that older FontFile as referenced. It is only
						// dropped by a later SaveFont, after this attribute has moved on.
						SaveFont(this.CurrentWebMenu.DocumentElement, fileInfo.Name, buffer);
						this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontFileName", fileInfo.Name);
					}

					// Measures the text "ABC" in the chosen typeface at the divided size and
					// stores its height, in WPF device-independent units, as CommentsFontHeigh.
					var fText = new FormattedText("ABC", System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch), fontChooser.SelectedFontSize, new SolidColorBrush(System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B)));
					this.CurrentWebMenu.DocumentElement.SetAttribute("CommentsFontHeigh", fText.Height.ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.SaveWebMenu();
				}
				catch (Exception error)
				{
					// Attributes set before a failure stay in the document, but SaveWebMenu is
					// skipped because it is the last step in the try block.
					System.Windows.Forms.MessageBox.Show(error.Message);
				}
			}
			// Reached whether the chooser returned true or false, so the page is redrawn after a
			// cancel too.
			this.Cursor = Cursors.Default;
			ShowPage();
		}

		/// <summary>
		/// Copies a chosen JPEG or PNG next to the menu file and shows it in IntroPicture; without
		/// a loaded menu it does nothing.
		/// </summary>
		private void ChooseIntro_Click(object sender, EventArgs e)
		{
			if (this.CurrentWebMenu == null)
				return;
			var fileName = "";
			var dlg = new OpenFileDialog();
			dlg.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
			// The dialog's result is not checked. Cancelling leaves FileName empty,
			// File.Exists("") is false, and the method ends without changes.
			dlg.ShowDialog();
			fileName = dlg.FileName;
			if (System.IO.File.Exists(fileName))
			{
				System.IO.FileInfo di = new System.IO.FileInfo(fileName);

				// The limit is 50 × 1024 = 51,200 bytes. A larger file only shows the message, and
				// the import continues.
				if (di.Length > 1024 * 50)
				{
					System.Windows.Forms.MessageBox.Show(MeridianConfigurator.Properties.Resources.InvalidImage);
				}
				System.Drawing.Image img = System.Drawing.Image.FromFile(fileName);
				// The message appears only when both limits are exceeded, so 300 × 80 or 150 × 400
				// pass without it. Like the size check, it does not stop the import.
				if (img.Width > 200 && img.Height > 100)
				{
					System.Windows.Forms.MessageBox.Show(MeridianConfigurator.Properties.Resources.InvalidImage);
				}
				// The copy target is the menu file's path with its extension swapped for the
				// image's, for example C:\Menus\bar.xml and logo.png give C:\Menus\bar.png. An
				// existing file is overwritten, and a failed copy is ignored.
				System.IO.FileInfo menuFile = new System.IO.FileInfo(new Uri(this.CurrentWebMenu.BaseURI).LocalPath);
				try
				{
					System.IO.File.Copy(fileName, menuFile.FullName.Replace(menuFile.Extension, di.Extension), true);
				}
				catch (Exception)
				{
				}
				// The picture is built from an in-memory copy of the file bytes, so closing the
				// file stream afterwards does not affect the displayed bitmap.
				System.IO.Stream stream = System.IO.File.OpenRead(fileName);
				byte[] buffer = new byte[stream.Length];
				stream.Read(buffer, 0, buffer.Length);

				MemoryStream MemStream = new MemoryStream(buffer);
				this.IntroPicture.Image = new Bitmap(MemStream);
				stream.Close();
				SaveWebMenu();
			}

		}

		/// <summary>
		/// Writes the ingredients text of the selected product when the box loses focus, either
		/// into its IngredientDescription attribute or into a per-language child. ShowPage runs
		/// even when no product is selected.
		/// </summary>
		private void IngredientsDescription_Leave(object sender, EventArgs e)
		{
			if (selectedProductElement != null)
			{
				// An empty or whitespace language box leaves tlang null, which routes the text to
				// the plain attribute.
				var ln = TranslationLanguage.Text;

				string tlang = null;
				if (!string.IsNullOrWhiteSpace(ln))
					tlang = cinfo[ln].Name;
				// The root must carry a GUID in MeridianPriceListOID; an empty or malformed value
				// makes the Guid constructor throw.
				var poid = new Guid(this.selectedProductElement.OwnerDocument.DocumentElement.GetAttribute("MeridianPriceListOID"));
				var mllangExact = "";
				// Guid.ToString gives the lowercase hyphenated form, so OrgMenuID must match that
				// text exactly. If no price list matches, mllangExact stays empty and any chosen
				// language counts as a translation.
				foreach (var pl in PriceLists)
				{
					if (pl.OrgMenuID == poid.ToString())
					{
						mllangExact = pl.MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
						break;
					}
				}
				// For example, with menu Locale "en-US" and tlang "de-DE", the text becomes the
				// inner text of a de-DE element inside lg_note. With tlang "en-US", the attribute
				// is written instead.
				if (tlang != null && tlang != mllangExact)
				{
					var lg = this.selectedProductElement.SelectSingleNode("lg_note") as System.Xml.XmlElement;
					if (lg == null)
					{
						lg = this.selectedProductElement.OwnerDocument.CreateElement("lg_note");
						this.selectedProductElement.AppendChild(lg);
					}
					// The culture name serves both as the XPath name test and as the new element's
					// name, so lookup and creation address the same child. Repeated edits
					// therefore overwrite one element instead of adding more.
					var ecat = lg.SelectSingleNode(tlang) as System.Xml.XmlElement;
					if (ecat == null)
					{
						ecat = lg.OwnerDocument.CreateElement(tlang);
						lg.AppendChild(ecat);
					}
					// Setting InnerText replaces any earlier note for that language.
					ecat.InnerText = this.IngredientsDescription.Text;
				}
				else
					this.selectedProductElement.SetAttribute("IngredientDescription", this.IngredientsDescription.Text);

				SaveWebMenu();
			}
			ShowPage();
		}
		/// <summary>
		/// Runs on every keystroke and saves each time. The text goes into the name field chosen by
		/// the element's kind and the translation language.
		/// </summary>
		private void ProductDescription_TextChanged(object sender, EventArgs e)
		{
			// While SuspendProductDescriptionChange is set, text changes are written nowhere,
			// including TabItemText below.
			if (SuspendProductDescriptionChange) return;
			if (this.selectedProductElement != null)
			{
				// true.ToString() is "True", so only that exact spelling marks a category.
				// Categories always take CategoryName, with no translation.
				if (this.selectedProductElement.GetAttribute("Category") == true.ToString())
				{
					this.selectedProductElement.SetAttribute("CategoryName", this.ProductDescription.Text);
				}
				else
				{
					var ln = TranslationLanguage.Text;
					string tlang = null;
					if (!string.IsNullOrWhiteSpace(ln))
						tlang = cinfo[ln].Name;
					// Same lookup as in IngredientsDescription_Leave: a missing or malformed
					// MeridianPriceListOID throws, and no matching price list means any chosen
					// language is treated as a translation.
					var poid = new Guid(this.selectedProductElement.OwnerDocument.DocumentElement.GetAttribute("MeridianPriceListOID"));
					var mllangExact = "";
					foreach (var pl in PriceLists)
					{
						if (pl.OrgMenuID == poid.ToString())
						{
							mllangExact = pl.MenuCategory.CategoryElement.OwnerDocument.DocumentElement.GetAttribute("Locale");
							break;
						}
					}
					if (tlang != null && tlang != mllangExact)
					{
						// A UID equal to the empty GUID text,
						// "00000000-0000-0000-0000-000000000000", gets category naming: lg_catname
						// here and CategoryName below. Other items use lg_name and Name.
						if (this.selectedProductElement.GetAttribute("UID") == Guid.Empty.ToString())
						{
							var lgname = this.selectedProductElement.SelectSingleNode("lg_catname") as System.Xml.XmlElement;
							if (lgname == null)
							{
								lgname = this.selectedProductElement.OwnerDocument.CreateElement("lg_catname");
								this.selectedProductElement.AppendChild(lgname);
							}
							var ecat = lgname.SelectSingleNode(tlang) as System.Xml.XmlElement;
							if (ecat == null)
							{
								ecat = lgname.OwnerDocument.CreateElement(tlang);
								lgname.AppendChild(ecat);
							}
							ecat.InnerText = this.ProductDescription.Text;
						}
						else
						{
							var lgname = this.selectedProductElement.SelectSingleNode("lg_name") as System.Xml.XmlElement;
							if (lgname == null)
							{
								lgname = this.selectedProductElement.OwnerDocument.CreateElement("lg_name");
								this.selectedProductElement.AppendChild(lgname);
							}
							var ecat = lgname.SelectSingleNode(tlang) as System.Xml.XmlElement;
							if (ecat == null)
							{
								ecat = lgname.OwnerDocument.CreateElement(tlang);
								lgname.AppendChild(ecat);
							}
							ecat.InnerText = this.ProductDescription.Text;
						}
					}
					else
					{
						if (this.selectedProductElement.GetAttribute("UID") == Guid.Empty.ToString())
						{
							this.selectedProductElement.SetAttribute("CategoryName", this.ProductDescription.Text);
						}
						else
							this.selectedProductElement.SetAttribute("Name", this.ProductDescription.Text);
					}
				}
				SaveWebMenu();
			}
			// TabItemText is updated independently of the product branch, including while no
			// product is selected.
			if (this.selectedCategoryElement != null)
			{
				this.selectedCategoryElement.SetAttribute("TabItemText", this.ProductDescription.Text);
			}
			ShowPage();

		}
		/// <summary>
		/// Prunes FontFile children that are neither the new file nor named by any of the four
		/// *FontFileName attributes on xmlElement, then saves. It returns if the file is already
		/// embedded, or else appends it and saves again.
		/// </summary>
		private void SaveFont(XmlElement xmlElement, string fontFileName, byte[] buffer)
		{
			foreach (XmlElement fontFile in xmlElement.SelectNodes("FontFile"))
				if (fontFile.GetAttribute("Name") != fontFileName &&
					fontFile.GetAttribute("Name") != xmlElement.GetAttribute("CategoryFontFileName") &&
					fontFile.GetAttribute("Name") != xmlElement.GetAttribute("ProductFontFileName") &&
					fontFile.GetAttribute("Name") != xmlElement.GetAttribute("CommentsFontFileName") &&
					fontFile.GetAttribute("Name") != xmlElement.GetAttribute("PriceFontFileName")
					)
					fontFile.ParentNode.RemoveChild(fontFile);
			// Both saves go straight to the local path of the document's BaseURI; a document
			// without one is changed only in memory.
			if (!string.IsNullOrEmpty(xmlElement.OwnerDocument.BaseURI))
				xmlElement.OwnerDocument.Save(new Uri(xmlElement.OwnerDocument.BaseURI).LocalPath);

			// A file already embedded is not added twice; in that case only the save after pruning
			// happens.
			foreach (XmlElement fontFile in xmlElement.SelectNodes("FontFile"))
				if (fontFile.GetAttribute("Name") == fontFileName)
					return;
			var res = xmlElement.AppendChild(xmlElement.OwnerDocument.CreateElement("FontFile")) as XmlElement;
			res.SetAttribute("Name", fontFileName);
			// Base64 takes 4 characters for every 3 bytes, rounded up, so a 30,000-byte font adds
			// a 40,000-character attribute.
			res.SetAttribute("FontData", Convert.ToBase64String(buffer));
			if (!string.IsNullOrEmpty(xmlElement.OwnerDocument.BaseURI))
				xmlElement.OwnerDocument.Save(new Uri(xmlElement.OwnerDocument.BaseURI).LocalPath);
		}

		private void ProductFontBtn_Click(object sender, EventArgs e)
		{
			// The font dialog needs WPF; where it is missing the click changes nothing.
			try
			{
				ChooseProductFont(sender, e);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same steps as ChooseCommentsFont, applied to the ProductFont label, ProductFontSize and
		/// the Product* attributes. This includes the division by 1.7 and the older font name kept
		/// back during SaveFont.
		/// </summary>
		private void ChooseProductFont(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			var label = ProductFont;
			var fontChooser = new FontChooser.FontChooser();
			fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);
			fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(label.Font.FontFamily.Name);
			fontChooser.SelectedFontSize = ProductFontSize;
			fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);

			if (CurrentPageElement != null)
			{
				int fontWeight = 0;
				if (int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontWeight"), out fontWeight))
					fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontWeight);
				if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
				if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
				if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("ProductFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
			}
			if (fontChooser.ShowDialog().Value)
			{
				try
				{
					label.Font = new Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), 10, System.Drawing.FontStyle.Regular);
					label.Text = label.Font.FontFamily.Name;

					// ProductFontSize keeps the undivided size for the next opening, while the
					// divided one is written, so 25.5 chosen is stored as about 15.
					ProductFontSize = (float)fontChooser.SelectedFontSize;
					fontChooser.SelectedFontSize = fontChooser.SelectedFontSize / 1.7;
					label.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFamilyName", fontChooser.SelectedFontFamily.Source);
					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontSize", fontChooser.SelectedFontSize.ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontColor", label.ForeColor.ToArgb().ToString());
					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontWeightName", fontChooser.SelectedFontWeight.ToString());
					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontStyle", fontChooser.SelectedFontStyle.ToString());

					var fileName = "";

					WidowsFonts.FontFamilyFiles.TryGetValue(label.Font.FontFamily.Name, out fileName);

					if (System.IO.File.Exists(fileName))
					{
						System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
						System.IO.Stream stream = System.IO.File.OpenRead(fileName);
						byte[] buffer = new byte[stream.Length];
						stream.Read(buffer, 0, buffer.Length);
						stream.Close();
						this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFile", "");
						SaveFont(this.CurrentWebMenu.DocumentElement, fileInfo.Name, buffer);
						this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontFileName", fileInfo.Name);
					}

					var fText = new FormattedText("ABC", System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch), fontChooser.SelectedFontSize, new SolidColorBrush(System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B)));
					this.CurrentWebMenu.DocumentElement.SetAttribute("ProductFontHeigh", fText.Height.ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.SaveWebMenu();
				}
				catch (Exception error)
				{
					System.Windows.Forms.MessageBox.Show(error.Message);
				}
			}
			this.Cursor = Cursors.Default;
			ShowPage();
		}
		private void MenuName_Leave(object sender, EventArgs e)
		{
			this.Save();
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

		/// <summary>
		/// Follows ChooseCommentsFont with Category* names and CategoryFontSize, except that the
		/// chooser's size is never overwritten: the division by 1.7 is done inline, both for the
		/// attribute and for the measured height.
		/// </summary>
		private void ChooseCategoryFont(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			var label = CategoryFont;
			var fontChooser = new FontChooser.FontChooser();
			fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);
			fontChooser.SelectedFontFamily = new System.Windows.Media.FontFamily(label.Font.FontFamily.Name);
			fontChooser.SelectedFontSize = CategoryFontSize;
			fontChooser.FontColor = System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B);

			if (CurrentPageElement != null)
			{
				int fontWeight = 0;
				if (int.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontWeight"), out fontWeight))
					fontChooser.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(fontWeight);
				if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Italic;
				if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Normal;
				if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CategoryFontStyle"))
					fontChooser.SelectedFontStyle = System.Windows.FontStyles.Oblique;
			}
			if (fontChooser.ShowDialog().Value)
			{
				try
				{
					label.Font = new Font(new System.Drawing.FontFamily(fontChooser.SelectedFontFamily.Source), 10, System.Drawing.FontStyle.Regular);
					label.Text = label.Font.FontFamily.Name;

					CategoryFontSize = (float)fontChooser.SelectedFontSize;
					label.ForeColor = System.Drawing.Color.FromArgb(fontChooser.FontColor.A, fontChooser.FontColor.R, fontChooser.FontColor.G, fontChooser.FontColor.B);

					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontFamilyName", fontChooser.SelectedFontFamily.Source);
					// Divided here at write time, for example 17 gives 10. The height measured
					// below uses the same divided size.
					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontSize", (fontChooser.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontColor", label.ForeColor.ToArgb().ToString());
					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontWeight", fontChooser.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontWeightName", fontChooser.SelectedFontWeight.ToString());
					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontStyle", fontChooser.SelectedFontStyle.ToString());

					var fileName = "";

					WidowsFonts.FontFamilyFiles.TryGetValue(label.Font.FontFamily.Name, out fileName);

					if (System.IO.File.Exists(fileName))
					{
						System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);
						System.IO.Stream stream = System.IO.File.OpenRead(fileName);
						byte[] buffer = new byte[stream.Length];
						stream.Read(buffer, 0, buffer.Length);
						stream.Close();
						SaveFont(this.CurrentWebMenu.DocumentElement, fileInfo.Name, buffer);
						// Clearing CategoryFontFile after SaveFont rather than before has no
						// effect on the pruning, which reads only the *FontFileName attributes.
						this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontFile", "");
						this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontFileName", fileInfo.Name);
					}

					var fText = new FormattedText("ABC", System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new System.Windows.Media.Typeface(fontChooser.SelectedFontFamily, fontChooser.SelectedFontStyle, fontChooser.SelectedFontWeight, fontChooser.SelectedFontStretch), fontChooser.SelectedFontSize / 1.7, new SolidColorBrush(System.Windows.Media.Color.FromArgb(label.ForeColor.A, label.ForeColor.R, label.ForeColor.G, label.ForeColor.B)));
					this.CurrentWebMenu.DocumentElement.SetAttribute("CategoryFontHeigh", fText.Height.ToString(CultureInfo.GetCultureInfo("en-US").NumberFormat));
					this.SaveWebMenu();
				}
				catch (Exception error)
				{
					System.Windows.Forms.MessageBox.Show(error.Message);
				}
			}
			this.Cursor = Cursors.Default;
			ShowPage();
		}
		private void ProductPrice_Leave(object sender, EventArgs e)
		{
			Save();
		}
	}
}
