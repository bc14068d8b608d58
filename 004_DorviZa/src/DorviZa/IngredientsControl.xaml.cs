/*
 * Reads label styling attributes from a menu XML document and animates a copy of a text label
 * sliding from one TextBlock to another. Show reads the attributes into locals, and only when a
 * font family name attribute is present. timer_Tick drives the slide. The first tick creates the
 * moving label and works out its step per tick. Each later tick moves the label until it comes
 * near the end point. StartTextBlock and EndTextBlock must be assigned before the timer first
 * ticks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml;
using System.Windows.Controls.Primitives;
using System.Globalization;
using System.Windows.Threading;


namespace DorviZa
{
	public partial class IngredientsControl : UserControl
	{
		DispatcherTimer timer = new DispatcherTimer();

		public IngredientsControl()
		{
			this.InitializeComponent();
			timer.Stop();
			timer.Tick += new EventHandler(timer_Tick);
		}

		double Xstep;
		double Ystep;
		Point startPoint;
		Point endPoint;
		TextBlock MovingTextBlock;
		TextBlock StartTextBlock;
		TextBlock EndTextBlock;
		string OnMoveIngridient;
		Popup _oBgPopup = new Popup();
		Canvas _oBgCanvas = new Canvas();

		public void Show(XmlDocument webMenu)
		{
			double FontSize = 5;
			Color mColor = Color.FromArgb(255, 251, 0, 75);
			if (!string.IsNullOrEmpty(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontFamilyName")))
			{
				// Parsing uses a fixed culture, so the decimal separator does not depend on the
				// user's locale; a failed TryParse sets FontSize to 0.
				double.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontSize"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out FontSize);
				int colorValue;
				int.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontColor"), out colorValue);
				// The int is read as packed ARGB: for 0x7F102030 the shifts give a=0x7F, r=0x10,
				// g=0x20, b=0x30, since each byte cast keeps only the lowest eight bits.
				byte a = (byte)(colorValue >> 24);
				byte r = (byte)(colorValue >> 16);
				byte g = (byte)(colorValue >> 8);
				byte b = (byte)(colorValue >> 0);
				mColor = Color.FromArgb(a, r, g, b);
				double.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontHeigh"), NumberStyles.Any, CultureInfo.GetCultureInfo(1033), out FontSize);
				int FontWeight;
				int.TryParse(webMenu.DocumentElement.GetAttribute("IngredientsLabelFontWeight"), out FontWeight);
			}
		}

		void timer_Tick(object sender, EventArgs e)
		{
			if (MovingTextBlock == null)
			{
				// Both top-left corners are mapped into this control's coordinate space, so the
				// start and end points share one frame.
				GeneralTransform SourceTransform = StartTextBlock.TransformToVisual(this);
				startPoint = SourceTransform.Transform(new Point(0, 0));
				SourceTransform = EndTextBlock.TransformToVisual(this);
				endPoint = SourceTransform.Transform(new Point(0, 0));
				MovingTextBlock = new TextBlock();
				MovingTextBlock.Text = StartTextBlock.Tag as string;
				MovingTextBlock.Margin = new Thickness(startPoint.X, startPoint.Y, 0, 0);
				MovingTextBlock.FontSize = 7.5;
				LayoutRoot.Children.Add(MovingTextBlock);
				// The path is split into 100 equal steps: from (0,0) to (200,50) this gives Xstep
				// 2 and Ystep 0.5.
				Xstep = (endPoint.X - startPoint.X) / 100;
				Ystep = (endPoint.Y - startPoint.Y) / 100;
			}
			else
			{
				double x = MovingTextBlock.Margin.Left;
				double y = MovingTextBlock.Margin.Top;
				x = x + Xstep;
				y = y + Ystep;
				MovingTextBlock.Margin = new Thickness(x, y, 0, 0);
				double differX = x - endPoint.X;
				double differY = y - endPoint.Y;
				if (differX < 0)
					differX = -differX;
				if (differY < 0)
					differY = -differY;
				// The slide stops when either axis is within 1.2 steps of the target; in the
				// example that is once |dx| < 2.4 or |dy| < 0.6, which is about the last step.
				if (differX < (1.20 * Math.Abs(Xstep)) || differY < (1.20 * Math.Abs(Ystep)))
				{
					timer.Stop();
				}
			}
		}

		Popup PoUpIngredientOptions = new Popup();

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
