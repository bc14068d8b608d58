/*
 * Builds a two-column list of fifteen entries in code after the XAML loads. Each entry is a small
 * grid holding a name, a formatted number and a line of ingredients. These grids are placed into
 * the ProductColumnA grid, and the SCL scroll viewer is set last.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace WebMenuView
{
    public partial class MenuView : UserControl
    {
        public MenuView()
        {
            InitializeComponent();
            // One effect instance is shared by every name TextBlock.
            DropShadowEffect shadowEffect = new DropShadowEffect();
            shadowEffect.Color = new Color { A = 255, B = 100, G = 0, R = 180 };
            shadowEffect.ShadowDepth = 5;
            
            var rowDefs = 0;
            var maxList = 15;
            var currentList = maxList;
            var rowIndex = 1;
            var colIndex = 0;
            var r = 0;
            // Adds fifteen auto-height rows, but only the first eight are filled (see the reset
            // below).
            while (rowDefs < maxList)
            {
                rowDefs++;
                var rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                ProductColumnA.RowDefinitions.Add(rd);
            }
            var cd = new ColumnDefinition();
            cd.Width = GridLength.Auto;
            ProductColumnA.ColumnDefinitions.Add(cd);
            cd = new ColumnDefinition();
            cd.Width = GridLength.Auto;
            ProductColumnA.ColumnDefinitions.Add(cd);
            // currentList is decremented before the reset check. So after the eighth entry it
            // equals 15/2 = 7, and entries nine to fifteen fill rows 0 to 6 of column 1.
            while (currentList > 0)
            {
                // The three TextBlocks share this grid's single cell, and their margins offset
                // them. The number sits 250 units right, and the ingredients sit 24 units down.
                var r2 = new Grid();
                r2.Margin = new Thickness(10, 0, 0, 0);
                r++;
                currentList--;
                var t = new TextBlock();
                t.Text = "Καίσαρα " + (r).ToString();
                t.FontSize = 14;
                t.Effect = shadowEffect;
                t.Foreground = new SolidColorBrush(Color.FromArgb(255, 251, 0, 75));
                t.Margin= new Thickness(10, 0, 0, 0);
                var t1 = new TextBlock();
                t1.Margin = new Thickness(250, 0, 0, 0);
                // The "n" format follows the current culture, for example "4.30" or "4,30".
                t1.Text = (4.3).ToString("n");
                t1.FontSize = 14;


                var t3 = new TextBlock();
                // rowIndex is 1-based, so only rows 0, 2, 4 and 6 of column 0 get the ingredients
                // split across two lines.
                if (rowIndex%2==0 || colIndex==1) { t3.Text = "(Μαρούλι,καλαμποκι,κρουτόν,σως,βινεγκρετ,μπεικον,παρμεζάνα)" + "\r\n"; } else
                {
                    t3.Text = "(Μαρούλι,καλαμποκι,κρουτόν,"+"\r\n"+ "σως,βινεγκρετ,μπεικον,παρμεζάνα)" + "\r\n";
                }
                t3.Margin = new Thickness(20, 24, 0, 0);
                t3.MouseLeftButtonDown += new MouseButtonEventHandler(ingredients_MouseLeftButtonDown);
                t3.FontSize = 9;
                r2.SetValue(Grid.RowProperty,  rowIndex - 1);
                r2.SetValue(Grid.ColumnProperty, colIndex);
                r2.Children.Add(t);
                r2.Children.Add(t1);
                
                r2.Children.Add(t3);
                ProductColumnA.Children.Add(r2);
                rowIndex++;
                if (currentList ==maxList/2)
                {
                    rowIndex = 1;
                    colIndex = 1;
                }
            }
            SCL.VerticalScrollBarVisibility = ScrollBarVisibility.Visible;
            // The later assignment takes effect, leaving the scroll bar on Auto.
            SCL.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        private void ingredients_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
