using System.Windows;
using System.Windows.Controls;

namespace DorviZa
{
	/// <summary>
	/// One line of the order check: delete button, product name, minus button, quantity, plus
	/// button and line amount (quantity times unit price, in the "n" format of the current
	/// culture). OrderBlock styles the parts and stacks the lines; PopUpCtrl keeps the line it
	/// edits.
	/// </summary>
	internal class OrderItemView : Grid
	{
		public readonly Image DeleteBtn = new Image();
		public readonly TextBlock Product = new TextBlock();
		public readonly Image MinusBtn = new Image();
		public readonly TextBlock Quantity = new TextBlock();
		public readonly Image PlusBtn = new Image();
		public readonly TextBlock Price = new TextBlock();

		public OrderItemView(string product, int quantity, double price)
		{
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			Margin = new Thickness(0, 2, 0, 2);

			Product.Text = product;
			Product.TextWrapping = TextWrapping.Wrap;
			Product.Margin = new Thickness(4, 0, 4, 0);
			Quantity.Text = quantity.ToString();
			Quantity.Margin = new Thickness(4, 0, 4, 0);
			Price.Text = (quantity * price).ToString("n");
			Price.Margin = new Thickness(8, 0, 0, 0);

			// Column order: delete, name, minus, quantity, plus, amount.
			FrameworkElement[] parts = { DeleteBtn, Product, MinusBtn, Quantity, PlusBtn, Price };
			for (int column = 0; column < parts.Length; column++)
			{
				FrameworkElement part = parts[column];
				part.VerticalAlignment = VerticalAlignment.Center;
				if (part is Image)
				{
					part.Width = 14;
					part.Height = 14;
				}
				Grid.SetColumn(part, column);
				Children.Add(part);
			}
		}
	}
}
