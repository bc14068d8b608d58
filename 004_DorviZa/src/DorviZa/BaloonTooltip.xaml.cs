/*
 * A WPF user control that shows a speech-balloon tooltip, taking the caption text, the offer text
 * styling and the balloon fill from attributes on the root element of an XmlDocument. Show applies
 * fonts and colours, may load a base64 background image, sizes the balloon from the measured offer
 * text, and calls ShowInPos to rebuild the outline path. OnRenderSizeChanged checks the offer
 * widths again and redraws through ShowInPos on each size change. BaloonWidth and ArrowWidth are
 * shared by these methods: Show and OnRenderSizeChanged set the width, and ShowInPos derives the
 * height and arrow size from it. ShowInPos also records startTime, which makes Hide ignore calls
 * in the following second.
 */
namespace DorviZa {
  using System;
  using System.Collections.Generic;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Media;
  using System.Windows.Media.Animation;
  using System.Windows.Media.Effects;
  using System.Windows.Media.Imaging;
  using System.Xml;
  using System.IO;
  using System.Threading;
  using System.Windows.Threading;
  using System.Globalization;

  public partial class BaloonTooltip : UserControl {
    /// <summary>
    /// Distance in pixels from the top of the balloon to the upper edge of the arrow. ShowInPos
    /// also uses it in the Margin so that the arrow tip lands next to the requested point.
    /// </summary>
    private double ArrowOffset = 20;
    /// <summary>
    /// Horizontal depth of the arrow. ShowInPos replaces it with 5% of the width, so the starting
    /// value of 20 only matters for width checks made before the first draw.
    /// </summary>
    private double ArrowWidth = 20;
    /// <summary>
    /// Show resets this to 300 on each call. ShowInPos sets Width from it and makes Height about
    /// two thirds of it.
    /// </summary>
    private double BaloonWidth = 300;
    DispatcherTimer Timer = new DispatcherTimer();
    ArrowCorner ArrowCorner;
    /// <summary>
    /// Set by every ShowInPos call and read by Hide.
    /// </summary>
    DateTime startTime;

    public BaloonTooltip() {
      this.InitializeComponent();
      // Top-left alignment makes Margin act as an offset from the parent's top-left corner, which
      // the placement maths in ShowInPos depends on.
      this.VerticalAlignment = VerticalAlignment.Top;
      this.HorizontalAlignment = HorizontalAlignment.Left;
    }


    public void Hide() {
      // Any Hide within one second of the last ShowInPos is ignored. OnRenderSizeChanged calls
      // ShowInPos too, so a resize also restarts this window.
      if ((DateTime.Now - startTime).TotalSeconds < 1) {
        return;
      }
      // Removes the drawn outline. ShowInPos adds a new one the next time the balloon is shown.
      BaloonFigure.Segments.Clear();
      this.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// Expects webMenu to have a root element, since every attribute is read from DocumentElement.
    /// A missing attribute reads as an empty string, so each parse below falls back to its default.
    /// </summary>
    public void Show(XmlDocument webMenu) {
      BaloonWidth = 300;
      var test = this.FontFamily;
      double OfferTitleLabelFontSize = 5;
      Color OfferTitleLabelFontColorARGB = Color.FromArgb(255, 251, 0, 75);
      string OfferTitleLabelFontFamilyName = webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontFamilyName");
      int intHlpr;
      double OfferTitleLabelFontHeigh = 7;
      // Caption styling and caption text are applied only when a font family is named. Without
      // one, the caption keeps its previous font and text.
      if (!string.IsNullOrEmpty(OfferTitleLabelFontFamilyName)) {
        // A fixed culture is used so that decimal separators in the settings do not depend on the
        // user's locale. On a failed parse the default of 5 is kept.
        if (!double.TryParse(webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out OfferTitleLabelFontSize)) {
          OfferTitleLabelFontSize = 5;
        }
        intHlpr = 0;
        // Colours are stored as a signed decimal 32-bit ARGB integer and unpacked by shifting. For
        // example, -65536 is 0xFFFF0000, which gives A=255, R=255, G=0, B=0, an opaque red. A
        // value that does not parse leaves 0, which unpacks to fully transparent black.
        int.TryParse(webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontColor"), out intHlpr);
        byte ARGB_A = (byte)(intHlpr >> 24);
        byte RGB_R = (byte)(intHlpr >> 16);
        byte RGB_G = (byte)(intHlpr >> 8);
        byte RGB_B = (byte)(intHlpr >> 0);
        OfferTitleLabelFontColorARGB = Color.FromArgb(ARGB_A, RGB_R, RGB_G, RGB_B);
        double.TryParse(webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out OfferTitleLabelFontHeigh);
        var OfferTitleLabelFontStyle = FontStyles.Normal;
        // The match is exact and case-sensitive against the enum names "Italic", "Normal" and
        // "Oblique". Any other text leaves the style Normal.
        if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontStyle")) {
          OfferTitleLabelFontStyle = FontStyles.Italic;
        }
        if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontStyle")) {
          OfferTitleLabelFontStyle = FontStyles.Normal;
        }
        if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontStyle")) {
          OfferTitleLabelFontStyle = FontStyles.Oblique;
        }
        var OfferTitleLabelFontWeightInt = 0;
        if (!int.TryParse(webMenu.DocumentElement.GetAttribute("OfferTitleLabelFontWeight"), out OfferTitleLabelFontWeightInt)) {
          OfferTitleLabelFontWeightInt = FontWeights.Normal.ToOpenTypeWeight();
        }

        Caption.FontFamily = new FontFamily(OfferTitleLabelFontFamilyName);
        // The configured size is scaled by 1.7, so a setting of 10 gives a 17-unit font.
        Caption.FontSize = OfferTitleLabelFontSize * 1.7;
        Caption.FontStyle = OfferTitleLabelFontStyle;
        Caption.Foreground = new SolidColorBrush(OfferTitleLabelFontColorARGB);
        // FromOpenTypeWeight accepts only 1 to 999. A missing or unparsable weight falls back to
        // the normal weight.
        Caption.FontWeight = FontWeight.FromOpenTypeWeight(OfferTitleLabelFontWeightInt);

        try {
          // The attribute is used as a format string, and its {0} placeholder is replaced with the
          // fixed word. A badly formed format throws, the exception is swallowed, and the caption
          // keeps its old text.
          Caption.Text = string.Format(webMenu.DocumentElement.GetAttribute("OfferTitle"), "Pizza");
        } catch (Exception) { }
      }



      var test2 = this.FontFamily;
      double OfferLabelFontSize = 5;
      Color OfferLabelFontColorARGB = Color.FromArgb(255, 251, 0, 75);
      string OfferLabelFontFamilyName = webMenu.DocumentElement.GetAttribute("OfferLabelFontFamilyName");

      double OfferLabelFontHeigh = 7;
      // Offer styling follows the same pattern as the caption, but it is applied to every child of
      // Offers. It is skipped when no offer font family is given.
      if (!string.IsNullOrEmpty(OfferLabelFontFamilyName)) {
        double.TryParse(webMenu.DocumentElement.GetAttribute("OfferLabelFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out OfferLabelFontSize);
        var hlpr2 = 0;
        int.TryParse(webMenu.DocumentElement.GetAttribute("OfferLabelFontColor"), out hlpr2);
        byte ARGB_A = (byte)(hlpr2 >> 24);
        byte RGB_R = (byte)(hlpr2 >> 16);
        byte RGB_G = (byte)(hlpr2 >> 8);
        byte RGB_B = (byte)(hlpr2 >> 0);
        OfferLabelFontColorARGB = Color.FromArgb(ARGB_A, RGB_R, RGB_G, RGB_B);
        double.TryParse(webMenu.DocumentElement.GetAttribute("OfferLabelFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out OfferLabelFontHeigh);
        var OfferLabelFontStyle = FontStyles.Normal;
        if (FontStyles.Italic.ToString() == webMenu.DocumentElement.GetAttribute("OfferLabelFontStyle")) {
          OfferLabelFontStyle = FontStyles.Italic;
        }
        if (FontStyles.Normal.ToString() == webMenu.DocumentElement.GetAttribute("OfferLabelFontStyle")) {
          OfferLabelFontStyle = FontStyles.Normal;
        }
        if (FontStyles.Oblique.ToString() == webMenu.DocumentElement.GetAttribute("OfferLabelFontStyle")) {
          OfferLabelFontStyle = FontStyles.Oblique;
        }
        int OfferLabelFontWeightInt = 0;
        if (!int.TryParse(webMenu.DocumentElement.GetAttribute("OfferLabelFontWeight"), out OfferLabelFontWeightInt)) {
          OfferLabelFontWeightInt = FontWeights.Normal.ToOpenTypeWeight();
        }
        // Every child of Offers must be a TextBlock, or the cast in the foreach throws.
        foreach (TextBlock offer in Offers.Children) {
          offer.FontFamily = new FontFamily(OfferLabelFontFamilyName);
          offer.FontSize = OfferLabelFontSize * 1.7;
          offer.FontStyle = OfferLabelFontStyle;
          offer.Foreground = new SolidColorBrush(OfferLabelFontColorARGB);
          offer.FontWeight = FontWeight.FromOpenTypeWeight(OfferLabelFontWeightInt);
          offer.TextWrapping = TextWrapping.NoWrap;
          // A layout pass with NoWrap set makes ActualWidth report the full single-line width in
          // the new font.
          this.UpdateLayout();
          // When a line plus twice the arrow width and 10 pixels of padding will not fit, the
          // balloon width is replaced with about half the line width and the text is allowed to
          // wrap onto roughly two lines. Example with ArrowWidth 20: a 500-pixel line gives
          // 500+40+10=550 > 300, so BaloonWidth becomes 250+40+20=310. Each offer that triggers
          // this overwrites the width set by the previous one.
          if ((offer.ActualWidth + ArrowWidth * 2 + 10) > BaloonWidth) {
            BaloonWidth = (offer.ActualWidth / 2) + ArrowWidth * 2 + 20;
            offer.TextWrapping = TextWrapping.Wrap;
          }
        }
      }


      var ImageCtrl = default(Image);

      ImageBrush imgBrush = new ImageBrush();
      // Looks for ImageData child elements whose ImageID equals the root's OfferBackGroundImageID.
      // If several match, the last one wins. A decoding error from ImageFromBase64String is not
      // caught here.
      foreach (XmlElement item in webMenu.DocumentElement.SelectNodes("ImageData")) {
        if (webMenu.DocumentElement.GetAttribute("OfferBackGroundImageID") == item.GetAttribute("ImageID")) {
          ImageCtrl = this.ImageFromBase64String(item.GetAttribute("ImageData"));
        }
      }


      // Draws the outline at (0,0) with a transparent fill first. The colour or image fill below
      // then replaces the brush on the path that has already been built.
      Baloon.Fill = new SolidColorBrush(Colors.Transparent);
      this.ShowInPos(0, 0);

      // A background colour, packed the same way as the font colours, replaces the transparent
      // fill.
      if (!string.IsNullOrEmpty(webMenu.DocumentElement.GetAttribute("OfferViewBkgColor"))) {
        var hlpr = 0;
        int.TryParse(webMenu.DocumentElement.GetAttribute("OfferViewBkgColor"), out hlpr);
        byte ARGB_A = (byte)(hlpr >> 24);
        byte RGB_R = (byte)(hlpr >> 16);
        byte RGB_G = (byte)(hlpr >> 8);
        byte RGB_B = (byte)(hlpr >> 0);

        Baloon.Fill = new SolidColorBrush(Color.FromArgb(ARGB_A, RGB_R, RGB_G, RGB_B));
      }


      // When a matching image was found, it takes precedence over the background colour and is
      // stretched to fill the balloon shape.
      if (ImageCtrl != default(Image)) {
        imgBrush.ImageSource = ImageCtrl.Source;
        imgBrush.Stretch = Stretch.None;
        try {
          imgBrush.Stretch = Stretch.Fill;
        } catch (Exception) { }
        Baloon.Fill = imgBrush;
        this.UpdateLayout();
      }


      this.RenderSize = new Size(this.RenderSize.Width, this.RenderSize.Height + 2);
      this.RenderSize = new Size(this.RenderSize.Width, this.RenderSize.Height - 2);
    }

    /// <summary>
    /// Runs after each layout size change. It can widen the balloon for an offer that is still on a
    /// single line, then redraws the outline.
    /// </summary>
    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo) {
      base.OnRenderSizeChanged(sizeInfo);
      foreach (TextBlock offer in Offers.Children) {
        // Uses half the line width, as Show does, but with 30 pixels of padding. Example: with
        // ArrowWidth 15, a 600-pixel line gives 300+30+10=340 > 300, so BaloonWidth becomes 360
        // and ArrowWidth becomes 18.
        if (((offer.ActualWidth / 2) + ArrowWidth * 2 + 10 > BaloonWidth) && (offer.TextWrapping != TextWrapping.Wrap)) {
          BaloonWidth = (offer.ActualWidth / 2) + ArrowWidth * 2 + 30;
          offer.TextWrapping = TextWrapping.Wrap;
          ArrowWidth = BaloonWidth * 5 / 100;
        }
        // After this loop every offer wraps. Later calls therefore skip the widening check and
        // only redraw.
        offer.TextWrapping = TextWrapping.Wrap;
      }
      // Redrawing also restarts the one-second window in which Hide is ignored.
      this.ShowInPos(0, 0);
    }


    /// <summary>
    /// Returns null for an empty payload. Invalid base64 makes Convert.FromBase64String throw.
    /// </summary>
    public Image ImageFromBase64String(string base64) {
      var bytes = Convert.FromBase64String(base64);
      var stream = new MemoryStream(bytes);
      if (stream.Length == 0) {
        return null;
      }
      var bitMapImage = new BitmapImage();
      bitMapImage.BeginInit();
      // The stream is not disposed here. With the default cache option, the bitmap may still read
      // from it after EndInit.
      bitMapImage.StreamSource = stream;
      bitMapImage.EndInit();
      return new Image() { Source = bitMapImage };
    }

    /// <summary>
    /// Rebuilds the balloon outline and places the control so that the arrow tip ends up beside
    /// (xPos, yPos) in the parent's coordinates.
    /// </summary>
    public void ShowInPos(double xPos, double yPos) {
      startTime = DateTime.Now;
      // Takes a snapshot of the old segments before adding the new ones, so the figure is never
      // empty while it is rebuilt. The old segments are removed by reference at the end.
      List<PathSegment> SegmentsToRemove = new List<PathSegment>(this.BaloonFigure.Segments);
      this.Visibility = Visibility.Visible;
      this.Width = BaloonWidth;
      // Example: a width of 300 gives a height of 200.1.
      this.Height = BaloonWidth * 0.667;
      int col = (int)this.GetValue(Grid.ColumnProperty);
      int row = (int)this.GetValue(Grid.RowProperty);
      // The arrow depth is tied to the width: 300 gives 15.
      ArrowWidth = this.Width * 5 / 100;

      // Picks the arrow corner by whether the balloon would overflow the parent to the right or
      // below. The parent must be a FrameworkElement, or the cast gives null and the access
      // throws. If either sum equals the parent size exactly, no branch matches and the previous
      // Margin stays.
      if (((xPos + this.Width) < (this.Parent as FrameworkElement).ActualWidth) && (yPos + this.Height) < (this.Parent as FrameworkElement).ActualHeight) {
        this.ArrowCorner = ArrowCorner.TopLeft;
        // Example with point (0,0), ArrowOffset 20 and ArrowWidth 15: the margin is (15, -42.5).
        // The arrow tip, at local (0, 42.5), then lands at (15, 0), 15 pixels right of the point.
        this.Margin = new Thickness(xPos + 15, yPos - (this.ArrowOffset + this.ArrowWidth * 1.5), 0, 0);
        // The left inset keeps the offer content clear of the arrow, which sits on the left edge.
        this.OfferGrid.Margin = new Thickness(ArrowWidth + 10, 20, 10, 5);
      }
      if (((xPos + this.Width) < (this.Parent as FrameworkElement).ActualWidth) && (yPos + this.Height) > (this.Parent as FrameworkElement).ActualHeight) {
        this.ArrowCorner = ArrowCorner.BottomLeft;
        this.Margin = new Thickness(xPos + 15, yPos - (this.Height - this.ArrowOffset + this.ArrowWidth / 2), 0, 0);
        this.OfferGrid.Margin = new Thickness(ArrowWidth + 10, 20, 10, 5);
      }
      if (((xPos + this.Width) > (this.Parent as FrameworkElement).ActualWidth) && (yPos + this.Height) < (this.Parent as FrameworkElement).ActualHeight) {
        this.ArrowCorner = ArrowCorner.TopRight;
        // The right-side variants place the balloon to the left of the point and move the content
        // inset to the right edge, where the arrow sits.
        this.Margin = new Thickness(xPos - this.Width - 15, yPos - (this.ArrowOffset + this.ArrowWidth * 1.5), 0, 0);
        this.OfferGrid.Margin = new Thickness(10, 20, ArrowWidth + 10, 5);
      }
      if (((xPos + this.Width) > (this.Parent as FrameworkElement).ActualWidth) && (yPos + this.Height) > (this.Parent as FrameworkElement).ActualHeight) {
        this.ArrowCorner = ArrowCorner.BottomRight;
        this.Margin = new Thickness(xPos - this.Width - 15, yPos - (this.Height - this.ArrowOffset + this.ArrowWidth / 2), 0, 0);
        this.OfferGrid.Margin = new Thickness(10, 20, ArrowWidth + 10, 5);
      }

      this.ArrowCorner = ArrowCorner.TopLeft;
      this.Caption.Margin = new Thickness(0, 0, 0, 0);
      switch (this.ArrowCorner) {
        case ArrowCorner.TopLeft:
          this.UpdateLayout();
          this.Caption.Margin = new Thickness(ArrowWidth + 10, 5, 0, 0);
          this.Offers.Margin = new Thickness(0, 20, 0, 0);
          // The body runs from x = ArrowWidth to the full width. Each corner is a 15-pixel
          // rounding drawn as a quadratic Bezier curve whose control point is the square corner.
          // The path goes clockwise from the top of the arrow.
          this.BaloonFigure.StartPoint = new Point(ArrowWidth, ArrowOffset);
          if (ArrowOffset > 15) {
            this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth, 15) });
          }
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(ArrowWidth, 0), Point2 = new Point(ArrowWidth + 15, 0) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - 15, 0) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width, 0), Point2 = new Point(this.Width, 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width, this.Height), Point2 = new Point(this.Width - 15, this.Height) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth + 15, this.Height) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(ArrowWidth, this.Height), Point2 = new Point(ArrowWidth, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth, ArrowOffset + ArrowWidth) });
          // The arrow tip sits on the left edge at ArrowOffset + 1.5 × ArrowWidth. Example with
          // ArrowWidth 15: the triangle runs (15,35), (0,42.5), (15,20).
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(0, ArrowOffset + ArrowWidth * 1.5) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth, ArrowOffset) });
          break;
        case ArrowCorner.BottomLeft:
          this.Caption.Margin = new Thickness(ArrowWidth + 10, 5, 0, 0);
          this.Offers.Margin = new Thickness(0, 20, 0, 0);
          // Starts at the upper edge of a bottom arrow and traces the same rounded body, then an
          // arrow near the bottom of the left edge.
          this.BaloonFigure.StartPoint = new Point(ArrowWidth, this.Height - ArrowOffset - ArrowWidth);
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth, 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(ArrowWidth, 0), Point2 = new Point(ArrowWidth + 15, 0) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - 15, 0) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width, 0), Point2 = new Point(this.Width, 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width, this.Height), Point2 = new Point(this.Width - 15, this.Height) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth + 15, this.Height) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(ArrowWidth, this.Height), Point2 = new Point(ArrowWidth, this.Height - 15) });
          if (ArrowOffset > 15) {
            this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth, this.Height - ArrowOffset) });
          }
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(0, this.Height - ArrowOffset + ArrowWidth / 2) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(ArrowWidth, this.Height - ArrowOffset - ArrowWidth) });
          break;
        case ArrowCorner.TopRight:
          this.UpdateLayout();
          this.Caption.Margin = new Thickness(10, 5, 0, 0);
          this.Offers.Margin = new Thickness(0, 20, 0, 0);
          // Mirror of the top-left outline: the body spans from 0 to Width minus ArrowWidth, and
          // the arrow juts out past the right edge of the body.
          this.BaloonFigure.StartPoint = new Point(this.Width - ArrowWidth, ArrowOffset);
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth, 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width - ArrowWidth, 0), Point2 = new Point(this.Width - ArrowWidth - 15, 0) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(15, 0) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(0, 0), Point2 = new Point(0, 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(0, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(0, this.Height), Point2 = new Point(15, this.Height) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth - 15, this.Height) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width - ArrowWidth, this.Height), Point2 = new Point(this.Width - ArrowWidth, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth, ArrowOffset + 20) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width, ArrowOffset + 30) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth, ArrowOffset) });
          break;
        case ArrowCorner.BottomRight:
          this.UpdateLayout();
          this.Caption.Margin = new Thickness(10, 5, 0, 0);
          this.Offers.Margin = new Thickness(0, 20, 0, 0);
          // Mirror of the bottom-left outline, with the arrow near the bottom of the right edge.
          this.BaloonFigure.StartPoint = new Point(this.Width - ArrowWidth, this.Height - ArrowOffset - 20);
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth, 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width - ArrowWidth, 0), Point2 = new Point(this.Width - ArrowWidth - 15, 0) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(15, 0) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(0, 0), Point2 = new Point(0, 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(0, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(0, this.Height), Point2 = new Point(15, this.Height) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth - 15, this.Height) });
          this.BaloonFigure.Segments.Add(new QuadraticBezierSegment { Point1 = new Point(this.Width - ArrowWidth, this.Height), Point2 = new Point(this.Width - ArrowWidth, this.Height - 15) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth, this.Height - ArrowOffset) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width, this.Height - ArrowOffset + 10) });
          this.BaloonFigure.Segments.Add(new LineSegment { Point = new Point(this.Width - ArrowWidth, this.Height - ArrowOffset - 20) });
          break;
        default:
          break;
      }

      // Removes only the segments taken in the snapshot, leaving the outline just built.
      foreach (PathSegment seg in SegmentsToRemove) {
        this.BaloonFigure.Segments.Remove(seg);
      }
    }

  }
}
