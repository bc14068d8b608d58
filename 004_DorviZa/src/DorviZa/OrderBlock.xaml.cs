using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;

namespace DorviZa
{
	/// <summary>
	/// Preview of the order check (the customer's basket) of a web menu: a few sample order lines
	/// with their delete, minus and plus buttons, the scroll buttons and the total, drawn with the
	/// settings stored on the menu document's root element.
	/// </summary>
	public partial class OrderBlock : UserControl
	{
		// The sample order the preview shows: product, quantity, unit price.
		private static readonly string[] SampleProducts = { "Pizza", "Καίσαρα" };
		private static readonly int[] SampleQuantities = { 1, 2 };
		private static readonly double[] SamplePrices = { 8.5, 4.3 };

		public OrderBlock()
		{
			this.InitializeComponent();
			TotalLabel.Text = "Σύνολο";
		}

		/// <summary>
		/// Redraws the preview from the menu document. Product names and quantities use the
		/// Product font, its size scaled by the OrderBlockProductFontSize ratio (0 or missing
		/// counts as 1); amounts and the total use the OrderItemPrice font. Images come from the
		/// root's ImageData children by ID, each with its own stretch type; the OrderBlock*Margin
		/// attributes set the space between the check's edge and its content.
		/// </summary>
		public void Show(XmlDocument webMenu)
		{
			XmlElement root = webMenu.DocumentElement;

			double productScale = 0;
			double.TryParse(root.GetAttribute("OrderBlockProductFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out productScale);
			if (productScale == 0)
			{
				productScale = 1;
			}

			ImageSource deleteImage = ImageByID(root, "OrderBlockDeleteImageID");
			ImageSource minusImage = ImageByID(root, "OrderBlockMinusImageID");
			ImageSource plusImage = ImageByID(root, "OrderBlockPlusImageID");

			OrderItems.Children.Clear();
			double total = 0;
			for (int i = 0; i < SampleProducts.Length; i++)
			{
				OrderItemView line = new OrderItemView(SampleProducts[i], SampleQuantities[i], SamplePrices[i]);
				ApplyFont(line.Product, root, "Product", productScale);
				ApplyFont(line.Quantity, root, "Product", productScale);
				ApplyFont(line.Price, root, "OrderItemPrice", 1);
				ShowImage(line.DeleteBtn, deleteImage, root.GetAttribute("DeleteStretchType"));
				ShowImage(line.MinusBtn, minusImage, root.GetAttribute("MinusStretchType"));
				ShowImage(line.PlusBtn, plusImage, root.GetAttribute("PlusStretchType"));
				OrderItems.Children.Add(line);
				total += SampleQuantities[i] * SamplePrices[i];
			}

			Total.Text = total.ToString("n");
			ApplyFont(TotalLabel, root, "OrderItemPrice", 1);
			ApplyFont(Total, root, "OrderItemPrice", 1);

			ShowImage(ScrollUpBtn, ImageByID(root, "OrderBlockScrollUpImageID"), root.GetAttribute("ScrollUpStretchType"));
			ShowImage(ScrollDownBtn, ImageByID(root, "OrderBlockScrollDownImageID"), root.GetAttribute("ScrollDownStretchType"));

			// A missing or non-numeric margin leaves 0 on that side.
			int left = 0;
			int top = 0;
			int right = 0;
			int bottom = 0;
			int.TryParse(root.GetAttribute("OrderBlockLeftMargin"), out left);
			int.TryParse(root.GetAttribute("OrderBlockTopMargin"), out top);
			int.TryParse(root.GetAttribute("OrderBlockRightMargin"), out right);
			int.TryParse(root.GetAttribute("OrderBlockBottomMargin"), out bottom);
			OrderGrid.Margin = new Thickness(left, top, right, bottom);

			// The background image fills the whole check, margins included.
			ImageSource background = ImageByID(root, "OrderBlockBackGroundImageID");
			if (background != null)
			{
				ImageBrush brush = new ImageBrush(background);
				brush.Stretch = ParseStretch(root.GetAttribute("OrderBlockStretchType"));
				LayoutRoot.Background = brush;
			}
			else
			{
				LayoutRoot.Background = null;
			}
		}

		/// <summary>
		/// Applies one font group (prefix + FontFamilyName, FontSize, FontColor, FontStyle,
		/// FontWeight) to a text block, read the way the other previews read theirs: nothing
		/// changes unless the family name is set; numbers are en-US; the colour is a signed 32-bit
		/// ARGB integer; the style must match Italic, Normal or Oblique exactly; a weight of 0
		/// (missing) keeps the inherited weight.
		/// </summary>
		private static void ApplyFont(TextBlock block, XmlElement root, string prefix, double scale)
		{
			string familyName = root.GetAttribute(prefix + "FontFamilyName");
			if (string.IsNullOrEmpty(familyName))
			{
				return;
			}
			double size = 5;
			double.TryParse(root.GetAttribute(prefix + "FontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out size);
			int color = 0;
			int.TryParse(root.GetAttribute(prefix + "FontColor"), out color);
			string style = root.GetAttribute(prefix + "FontStyle");
			int weight = 0;
			int.TryParse(root.GetAttribute(prefix + "FontWeight"), out weight);

			block.FontFamily = new FontFamily(familyName);
			// FontSize must be positive: a missing or unparsable size keeps the current one.
			if (size > 0)
			{
				block.FontSize = size * scale;
			}
			block.Foreground = new SolidColorBrush(Color.FromArgb((byte)(color >> 24), (byte)(color >> 16), (byte)(color >> 8), (byte)color));
			if (FontStyles.Italic.ToString() == style)
			{
				block.FontStyle = FontStyles.Italic;
			}
			if (FontStyles.Normal.ToString() == style)
			{
				block.FontStyle = FontStyles.Normal;
			}
			if (FontStyles.Oblique.ToString() == style)
			{
				block.FontStyle = FontStyles.Oblique;
			}
			if (weight != 0)
			{
				block.FontWeight = FontWeight.FromOpenTypeWeight(weight);
			}
		}

		/// <summary>
		/// The image whose ImageData entry (a child of the root) has the ID stored in the root's
		/// attribute, or null when the attribute is empty, no entry matches or the data is empty.
		/// </summary>
		private static ImageSource ImageByID(XmlElement root, string idAttribute)
		{
			string imageID = root.GetAttribute(idAttribute);
			if (string.IsNullOrEmpty(imageID))
			{
				return null;
			}
			foreach (XmlElement imageData in root.SelectNodes("ImageData"))
			{
				if (imageID == imageData.GetAttribute("ImageID"))
				{
					MemoryStream stream = new MemoryStream(Convert.FromBase64String(imageData.GetAttribute("ImageData")));
					if (stream.Length == 0)
					{
						return null;
					}
					BitmapImage image = new BitmapImage();
					image.BeginInit();
					// The bitmap reads the stream after EndInit, so the stream stays open.
					image.StreamSource = stream;
					image.EndInit();
					return image;
				}
			}
			return null;
		}

		private static void ShowImage(Image image, ImageSource source, string stretchType)
		{
			image.Source = source;
			image.Stretch = ParseStretch(stretchType);
		}

		/// <summary>
		/// A Stretch member name as the configurator stores it (None, Fill, Uniform,
		/// UniformToFill); empty or anything else gives None, the configurator's first choice.
		/// </summary>
		private static Stretch ParseStretch(string stretchType)
		{
			Stretch stretch = Stretch.None;
			if (!string.IsNullOrEmpty(stretchType))
			{
				try
				{
					stretch = (Stretch)Enum.Parse(typeof(Stretch), stretchType);
				}
				catch (Exception)
				{
				}
			}
			return stretch;
		}
	}
}
