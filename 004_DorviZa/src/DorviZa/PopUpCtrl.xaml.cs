/*
 * Applies styling from a menu description, held in an XmlDocument, to a WPF pop-up control. Show
 * reads attributes on the document's root element in fixed groups, one group each for several
 * labels, the OK button, the price, the ingredient lists and the product text. It applies a group
 * only when that group's font-family attribute is non-empty. It then sets a background colour and
 * picks up to three base64 images from the root's ImageData children for the backgrounds and the
 * cancel button. The control's own height also follows size changes of a child control.
 */
#region

using System;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using System.Xml;

#endregion

namespace DorviZa {
	/// <summary>
	/// Corner values for placing an arrow; the shown code does not read them.
	/// </summary>
	public enum ArrowCorner {
		TopLeft,
		BottomLeft,
		TopRight,
		BottomRight
	}

	public partial class PopUpCtrl {
		private readonly DispatcherTimer timer = new DispatcherTimer();
		private double MaxHeight = 150;
		private double MaxWidth = 260;
		/// <summary>
		/// Constant step width; the shown code does not read it.
		/// </summary>
		private const double MoveWidth = 70;
		public bool Maximize = true;
		private double TargetX;
		private double TargetY;
		private double startX;
		private double startY;
		private bool InitMoveToMaximizeView;
		internal bool _Delete;
		private bool OnMoveToCenter;
		private bool OnMoveToBack;
		private double WidhtStep = 0.5;
		private double MidleWidht;
		private double toYpos;
		/// <summary>
		/// Together with toYpos, Ystep and Xstep, this holds a target position and per-step
		/// increments; the shown code only declares them.
		/// </summary>
		private double toXpos;
		private double Ystep;
		private double Xstep;
		internal OrderItemView OrderItemView;
		public bool Edit;

		public PopUpCtrl() {
			InitializeComponent();
		}

		/// <summary>
		/// Runs once per menu document and works top to bottom through independent groups. Each
		/// group resets the shared locals (size, colour, height) to the same defaults before
		/// reading its own attributes, so no value carries over from the previous group.
		/// </summary>
		public void Show(XmlDocument webMenu) {
			var MaimFontFamily = this.FontFamily;
			var MainFontSize = 5.0;
			var MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			// GetAttribute returns an empty string for a missing attribute, so a missing family
			// name skips the whole group and leaves that label's XAML styling untouched.
			var MainFontFamilyName = webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontFamilyName");
			double MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				// Numbers are parsed with culture 1033 (en-US), so "12.5" reads as twelve and a
				// half whatever the machine's culture is. NumberStyles.Any also accepts signs,
				// thousands separators and currency symbols.
				if (!double.TryParse(webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize)) {
					// Only this first group falls back to the label's current size when the size
					// attribute is missing or unreadable. The later groups use whatever
					// double.TryParse leaves in its out argument.
					MainFontSize = IngrCtrl.SingleSelectionIngrsLabel.FontSize;
				}
				var R = 0;
				// The colour is a signed 32-bit decimal integer in packed ARGB form. If the text
				// does not parse, TryParse writes 0, which gives fully transparent black.
				int.TryParse(webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontColor"), out R);
				// The four right-shifts pick alpha, red, green and blue bytes in that order and
				// are passed to FromArgb in that order, despite the local names. Example:
				// "-16777216" is 0xFF000000, so A = 255 and the rest are 0, giving opaque black.
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);
				// The height value is parsed into a local, and nothing in this method reads it
				// afterwards.
				double.TryParse(webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				// The style text must exactly match the enum name ("Italic", "Normal" or
				// "Oblique"), case included. Any other text keeps Normal. The three checks exclude
				// each other, so their order does not matter.
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				// An attribute that is missing or fails to parse gives the normal weight, which is
				// passed to FontWeight.FromOpenTypeWeight.
				var FontWe = 0;
				if (!int.TryParse(webMenu.DocumentElement.GetAttribute("SingleSelectionLabelFontWeight"), out FontWe)) {
					FontWe = FontWeights.Normal.ToOpenTypeWeight();
				}

				// A new FontFamily is built from the name as given; WPF resolves it to an
				// installed font at render time.
				IngrCtrl.SingleSelectionIngrsLabel.FontFamily = new FontFamily(MainFontFamilyName);
				IngrCtrl.SingleSelectionIngrsLabel.FontSize = MainFontSize;
				IngrCtrl.SingleSelectionIngrsLabel.FontStyle = FontSt;
				IngrCtrl.SingleSelectionIngrsLabel.Foreground =
					new SolidColorBrush(MainFontColor);
				IngrCtrl.SingleSelectionIngrsLabel.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
			}

			// The second group styles the ingredients label and follows the same steps. It has no
			// fallback for size or weight when parsing fails.
			MaimFontFamily = this.FontFamily;
			MainFontSize = 5.0;
			MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			MainFontFamilyName = webMenu.DocumentElement.GetAttribute("IngredientsLabelFontFamilyName");
			MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				double.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize);
				var R = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontColor"), out R);
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);
				double.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("IngredientsLabelFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("IngredientsLabelFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("IngredientsLabelFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				var FontWe = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontWeight"), out FontWe);

				IngrCtrl.ContainsIngrsLabel.FontFamily = new FontFamily(MainFontFamilyName);
				IngrCtrl.ContainsIngrsLabel.FontSize = MainFontSize;
				IngrCtrl.ContainsIngrsLabel.FontStyle = FontSt;
				IngrCtrl.ContainsIngrsLabel.Foreground =
					new SolidColorBrush(MainFontColor);
				IngrCtrl.ContainsIngrsLabel.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
			}

			MaimFontFamily = this.FontFamily;
			MainFontSize = 5.0;
			MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			// The candidate-ingredients attributes style the control named OptionsIngrsLabel, not
			// a label with a matching name.
			MainFontFamilyName = webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontFamilyName");
			MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				double.TryParse(webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize);
				var R = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontColor"), out R);
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);
				double.TryParse(webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() ==
				    webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				var FontWe = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontWeight"), out FontWe);

				IngrCtrl.OptionsIngrsLabel.FontFamily = new FontFamily(MainFontFamilyName);
				IngrCtrl.OptionsIngrsLabel.FontSize = MainFontSize;
				IngrCtrl.OptionsIngrsLabel.FontStyle = FontSt;
				IngrCtrl.OptionsIngrsLabel.Foreground =
					new SolidColorBrush(MainFontColor);
				IngrCtrl.OptionsIngrsLabel.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
			}

			MaimFontFamily = this.FontFamily;
			MainFontSize = 5.0;
			MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			// The send-order attributes style the OK button, so its text, not a label, takes this
			// font.
			MainFontFamilyName = webMenu.DocumentElement.GetAttribute("SendOrderFontFamilyName");
			MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				double.TryParse(webMenu.DocumentElement.GetAttribute("SendOrderFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize);
				var R = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("SendOrderFontColor"), out R);
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);
				double.TryParse(webMenu.DocumentElement.GetAttribute("SendOrderFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("SendOrderFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("SendOrderFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("SendOrderFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				var FontWe = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("SendOrderFontWeight"), out FontWe);

				OKbtn.FontFamily = new FontFamily(MainFontFamilyName);
				OKbtn.FontSize = MainFontSize;
				OKbtn.FontStyle = FontSt;
				OKbtn.Foreground =
					new SolidColorBrush(MainFontColor);
				OKbtn.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
			}

			// The ratio is read before the groups that follow, and only the product group uses it.
			var Scale = 0.0;
			// GetAttribute never returns null, so this test always passes. A missing or unreadable
			// ratio leaves Scale at 0, which the product group treats as "no scaling".
			if (webMenu.DocumentElement.GetAttribute("OrderItemFontSizeRation") != null) {
				double.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemFontSizeRation"), NumberStyles.Any,
					CultureInfo.GetCultureInfo(1033).NumberFormat, out Scale);
			}

			MaimFontFamily = this.FontFamily;
			MainFontSize = 5.0;
			MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			// The price group styles only the Price element.
			MainFontFamilyName = webMenu.DocumentElement.GetAttribute("OrderItemPriceFontFamilyName");
			MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				double.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemPriceFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize);
				var R = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemPriceFontColor"), out R);
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);
				double.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemPriceFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("OrderItemPriceFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("OrderItemPriceFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("OrderItemPriceFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				var FontWe = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemPriceFontWeight"), out FontWe);

				Price.FontFamily = new FontFamily(MainFontFamilyName);
				Price.FontSize = MainFontSize;
				Price.FontStyle = FontSt;
				Price.Foreground =
					new SolidColorBrush(MainFontColor);
				Price.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
			}

			MaimFontFamily = this.FontFamily;
			MainFontSize = 5.0;
			MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			// One attribute group styles two controls, IngredientsInfo and SingleSelectionIngrs,
			// so both always share family, size, style, colour and weight.
			MainFontFamilyName = webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontFamilyName");
			MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				double.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize);
				var R = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontColor"), out R);
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);
				double.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				var FontWe = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("OrderItemIngrsFontWeight"), out FontWe);

				IngrCtrl.IngredientsInfo.FontFamily = new FontFamily(MainFontFamilyName);
				IngrCtrl.IngredientsInfo.FontSize = MainFontSize;
				IngrCtrl.IngredientsInfo.FontStyle = FontSt;
				IngrCtrl.IngredientsInfo.Foreground =
					new SolidColorBrush(MainFontColor);
				IngrCtrl.IngredientsInfo.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);

				IngrCtrl.SingleSelectionIngrs.FontFamily = new FontFamily(MainFontFamilyName);
				IngrCtrl.SingleSelectionIngrs.FontSize = MainFontSize;
				IngrCtrl.SingleSelectionIngrs.FontStyle = FontSt;
				IngrCtrl.SingleSelectionIngrs.Foreground =
					new SolidColorBrush(MainFontColor);
				IngrCtrl.SingleSelectionIngrs.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
			}

			// This call sits outside the group's condition, so SingleSelectionIngrs recalculates
			// its font size on every Show, even when no ingredient font was given.
			IngrCtrl.SingleSelectionIngrs.ChangeFontSize();

			MaimFontFamily = this.FontFamily;
			MainFontSize = 5.0;
			MainFontColor = Color.FromArgb(0xFF, 0xFb, 0x00, 0x4b);
			MainFontFamilyName = webMenu.DocumentElement.GetAttribute("ProductFontFamilyName");
			MainFontHeigh = 7;
			if (!string.IsNullOrEmpty(MainFontFamilyName)) {
				// Scaling applies only when the product size itself parsed. Example:
				// ProductFontSize "20" with ratio "1.5" gives 30; with the ratio missing, Scale is
				// 0 and the size stays 20.
				if (double.TryParse(webMenu.DocumentElement.GetAttribute("ProductFontSize"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontSize)) {
					if (Scale != 0) {
						MainFontSize *= Scale;
					}
				}

				var R = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("ProductFontColor"), out R);
				var A = (byte) (R >> 24);
				var B = (byte) (R >> 16);
				var G = (byte) (R >> 8);
				var C = (byte) (R >> 0);
				MainFontColor = Color.FromArgb(A, B, G, C);

				double.TryParse(webMenu.DocumentElement.GetAttribute("ProductFontHeigh"),
					NumberStyles.Any, CultureInfo.GetCultureInfo(1033).NumberFormat, out MainFontHeigh);
				var FontSt = FontStyles.Normal;
				if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("ProductFontStyle")) {
					FontSt = FontStyles.Italic;
				}

				if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("ProductFontStyle")) {
					FontSt = FontStyles.Normal;
				}

				if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("ProductFontStyle")) {
					FontSt = FontStyles.Oblique;
				}

				// Any exception while building or assigning the product font is swallowed.
				// Properties set before the failing line keep their new values; the rest keep
				// their old ones.
				try {
					var FontWe = 0;
					int.TryParse(webMenu.DocumentElement.GetAttribute("ProductFontWeight"), out FontWe);
					Product.FontFamily = new FontFamily(MainFontFamilyName);
					Product.FontSize = MainFontSize;
					Product.FontStyle = FontSt;
					Product.Foreground =
						new SolidColorBrush(MainFontColor);
					Product.FontWeight = FontWeight.FromOpenTypeWeight(FontWe);
				}
				catch (Exception) { }
			}

			// The background colour uses the same packed ARGB integer as the font colours. A
			// background image found later replaces it, because it is assigned to the same
			// LayoutRoot.Background afterwards.
			if (!string.IsNullOrEmpty(webMenu.DocumentElement.GetAttribute("ItemIngrViewBkgColor"))) {
				var BkgColor = 0;
				int.TryParse(webMenu.DocumentElement.GetAttribute("ItemIngrViewBkgColor"), out BkgColor);
				var A = (byte) (BkgColor >> 24);
				var B = (byte) (BkgColor >> 16);
				var G = (byte) (BkgColor >> 8);
				var C = (byte) (BkgColor >> 0);
				LayoutRoot.Background = new SolidColorBrush(Color.FromArgb(A, B, G, C));
			}

			// Only ImageData elements that are direct children of the root are searched. Each one
			// is compared against all three image-ID attributes, so one image can serve several
			// roles. If several elements share a matching ID, the last one wins.
			Image Imagebackground = null;
			Image ImageOrderTheItemBackGround = null;
			var Imagebrush = new ImageBrush();
			Image ImgCancelBtn = null;
			foreach (XmlElement Image in webMenu.DocumentElement.SelectNodes("ImageData")) {
				if (webMenu.DocumentElement.GetAttribute("ItemIngredintsViewBackGroundImageID") ==
				    Image.GetAttribute("ImageID")) {
					// ImageFromBase64String throws on text that is not valid base64, and that
					// exception is not caught anywhere in Show.
					Imagebackground = ImageFromBase64String(Image.GetAttribute("ImageData"));
				}

				if (webMenu.DocumentElement.GetAttribute("OrderTheItemBackGroundImageID") == Image.GetAttribute("ImageID")) {
					ImageOrderTheItemBackGround = ImageFromBase64String(Image.GetAttribute("ImageData"));
				}

				if (webMenu.DocumentElement.GetAttribute("ExitOrderItemViewBackGroundImageID") ==
				    Image.GetAttribute("ImageID")) {
					ImgCancelBtn = ImageFromBase64String(Image.GetAttribute("ImageData"));
				}
			}

			// A null here means either no matching ID or empty image data; in both cases the
			// current background stays.
			if (Imagebackground != null) {
				Imagebrush.ImageSource = Imagebackground.Source;
				// The brush ends with Stretch.Fill, so the image is scaled to the panel's size
				// without keeping its aspect ratio.
				Imagebrush.Stretch = Stretch.None;
				try {
					Imagebrush.Stretch = Stretch.Fill;
				}
				catch (Exception) { }

				LayoutRoot.Background = Imagebrush;
			}

			if (ImageOrderTheItemBackGround != null) {
				// A fresh brush is created so the OrderTheItem background does not share the
				// instance already assigned to LayoutRoot.
				Imagebrush = new ImageBrush();
				Imagebrush.ImageSource = ImageOrderTheItemBackGround.Source;
				Imagebrush.Stretch = Stretch.None;
				try {
					Imagebrush.Stretch = Stretch.Fill;
				}
				catch (Exception) { }

				OrderTheItem.Background = Imagebrush;
			}

			// Only the image source and stretch of the cancel button change; its size and position
			// come from XAML.
			if (ImgCancelBtn != null) {
				CancelBtn.Source = ImgCancelBtn.Source;
				CancelBtn.Stretch = Stretch.Fill;
			}
		}

		/// <summary>
		/// Decodes base64 text into a WPF Image wrapping a BitmapImage. It returns null when the
		/// decoded data has no bytes, and Show checks for that null before using the result.
		/// </summary>
		public Image ImageFromBase64String(string base64) {
			var ms = new MemoryStream(Convert.FromBase64String(base64));
			// An empty input string decodes to zero bytes and ends here, so no empty bitmap is
			// ever initialised.
			if (ms.Length == 0) {
				return null;
			}

			// StreamSource must be set between BeginInit and EndInit; EndInit is where the bitmap
			// takes the stream as its source.
			var image = new BitmapImage();
			image.BeginInit();
			image.StreamSource = ms;
			image.EndInit();
			return new Image {Source = image};
		}

		/// <summary>
		/// Exposes the internal _Delete flag with no extra logic, so code in the assembly can set
		/// either one directly.
		/// </summary>
		internal bool Delete {
			get { return _Delete; }
			set { _Delete = value; }
		}

		/// <summary>
		/// Returns the absolute value of number: -3 gives 3, and 0 or positive values come back
		/// unchanged.
		/// </summary>
		private double EnsurePositiveNumber(double number) {
			if (number < 0) {
				return -number;
			}

			return number;
		}

		/// <summary>
		/// Subscribers receive this event with the standard EventHandler signature; the members
		/// shown here never raise it.
		/// </summary>
		public event EventHandler Minimized;

		private void UserControl_Loaded(object sender, RoutedEventArgs e) { }

		private void OKbtn_Click(object sender, RoutedEventArgs e) {
		}

		private void CancelBtn_Click(object sender, RoutedEventArgs e) {
		}

		/// <summary>
		/// Keeps this control's height in step with a child whose size changed, by adding the
		/// child's height change to its own height.
		/// </summary>
		private void OnInGredientCtrlSizeChange(object sender, SizeChangedEventArgs e) {
			// The adjustment happens only while the timer is stopped and the control is wider than
			// 10 units; otherwise the change is ignored and nothing makes up for it later.
			if (!timer.IsEnabled && Width > 10) {
				// Example: the child grows from 100 to 130 while Height is 200, so Height becomes
				// 230. A shrink subtracts the same way.
				Height = Height + (e.NewSize.Height - e.PreviousSize.Height);
			}
		}
	}
}
