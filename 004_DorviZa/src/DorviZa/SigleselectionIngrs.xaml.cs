/*
 * Builds a row of checkbox images with labels, one per option string, and keeps at most one of
 * them checked. ShowIngrs creates a SelectionIngredientButton for each option. That button swaps
 * its image on hover and click, and raises CheckChange after a click. The control's handler then
 * unchecks every other button. For an odd group index the handler also keeps the clicked button
 * checked, so a click cannot clear the current choice. The checkbox images are static and shared
 * by every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace DorviZa
{
	public partial class SigleselectionIngrs : UserControl
	{
		/// <summary>
		/// Relative pack URIs load the images from the WebMenuView assembly's resources. The plain
		/// names are shown while the pointer is over a box; the names ending in an underscore are
		/// shown otherwise.
		/// </summary>
		public static BitmapImage checkImage = new BitmapImage(new Uri("/WebMenuView;component/Images/check_box.png", UriKind.Relative));
		public static BitmapImage hoverCheckImage = new BitmapImage(new Uri("/WebMenuView;component/Images/check_box_.png", UriKind.Relative));
		public static BitmapImage checkCheckedImage = new BitmapImage(new Uri("/WebMenuView;component/Images/check_box_checked.png", UriKind.Relative));
		public static BitmapImage hoverCheckCheckedImage = new BitmapImage(new Uri("/WebMenuView;component/Images/check_box_checked_.png", UriKind.Relative));
		public static BitmapImage addressValidationImage = new BitmapImage(new Uri("/WebMenuView;component/Images/no_hoover.png", UriKind.Relative));
		public static BitmapImage hoverAddressValidationImage = new BitmapImage(new Uri("/WebMenuView;component/Images/hoover.png", UriKind.Relative));
		/// <summary>
		/// Holds one entry per option from the last ShowIngrs call, in display order; CheckChange
		/// uses it to uncheck siblings, and ChangeFontSize uses it to restyle labels.
		/// </summary>
		List<SelectionIngredientButton> SelectionIngredients = new List<SelectionIngredientButton>();
		int GroupIndex;
		public SigleselectionIngrs()
		{
			this.InitializeComponent();
			this.FontSize = 6;
			// Builds a default set of three options with group index 1, so a new control already
			// shows content before ShowIngrs is called with real data.
			ShowIngrs(new List<string>() { "Μικρή", "Μεσαία", "Γίγας" }, 1);
		}
		public void ShowIngrs(List<string> ingredients, int groupIndex)
		{
			// Both the button list and the visuals are reset, so calling this again replaces the
			// options rather than appending to them.
			SelectionIngredients.Clear();
			Selections.Children.Clear();
			GroupIndex = groupIndex;
			foreach (string Ingredient in ingredients)
			{
				TextBlock mTextBlock = new TextBlock();
				mTextBlock.VerticalAlignment = VerticalAlignment.Center;
				mTextBlock.Text = Ingredient;
				mTextBlock.Margin = new Thickness(2, 0, 10, 0);
				// Each label copies the control's font settings at build time, so later font
				// changes only show after ShowIngrs or ChangeFontSize runs again.
				mTextBlock.FontSize = this.FontSize; ;
				mTextBlock.FontWeight = this.FontWeight;
				mTextBlock.FontStyle = this.FontStyle;
				mTextBlock.FontFamily = this.FontFamily;
				mTextBlock.Foreground = this.Foreground;
				Border mBorder = new Border();

				mBorder.BorderThickness = new Thickness(0.4);
				mBorder.BorderBrush = new SolidColorBrush(Colors.Black);
				mBorder.Margin = new Thickness(0, 0, 0, 0);
				mBorder.Width = 8;
				mBorder.Height = 8;
				Image image = new Image();
				image.Source = hoverCheckImage;
				image.Width = 7;
				image.Height = 7;
				// The wrapper is kept in the image's Tag and starts unchecked; its constructor
				// hooks the image's mouse events.
				image.Tag = new SelectionIngredientButton(image, false, mTextBlock);
				(image.Tag as SelectionIngredientButton).CheckChange += new RoutedEventHandler(SigleselectionIngrs_CheckChange);
				SelectionIngredients.Add(image.Tag as SelectionIngredientButton);
				image.HorizontalAlignment = HorizontalAlignment.Center;
				image.VerticalAlignment = VerticalAlignment.Center;
				mBorder.Child = image;
				mBorder.Cursor = Cursors.Hand;
				mBorder.VerticalAlignment = VerticalAlignment.Center;
				Selections.Children.Add(mBorder);
				Selections.Children.Add(mTextBlock);
			}
		}

		void SigleselectionIngrs_CheckChange(object sender, RoutedEventArgs e)
		{
			// A button that becomes checked clears all the others through the Checked setter. That
			// setter swaps images without raising CheckChange, so this handler does not recurse.
			if (sender is SelectionIngredientButton && (sender as SelectionIngredientButton).Checked)
			{
				foreach (SelectionIngredientButton SelectionIngredient in SelectionIngredients)
				{
					if (SelectionIngredient != (sender as SelectionIngredientButton))
					{
						SelectionIngredient.Checked = false;
					}
				}
			}
			// Odd group indexes make the group required. With GroupIndex 1, a click on the checked
			// box unchecks it and this line checks it again. With GroupIndex 2 the group may end
			// with nothing checked.
			if (sender is SelectionIngredientButton && (sender as SelectionIngredientButton).Checked == false && (GroupIndex % 2) == 1)
			{
				(sender as SelectionIngredientButton).Checked = true;
			}
		}

		public class SelectionIngredientButton
		{
			public Image SelectionBox;
			private bool _Checked;
			/// <summary>
			/// Setting Checked from code only updates the image; only a mouse click raises
			/// CheckChange.
			/// </summary>
			public bool Checked
			{
				get { return _Checked; }
				set
				{
					_Checked = value;
					if (_Checked)
					{
						SelectionBox.Source = hoverCheckCheckedImage;
					}
					else
					{
						SelectionBox.Source = hoverCheckImage;
					}
				}
			}
			public TextBlock IngredientDiscription;
			public event RoutedEventHandler CheckChange;

			public SelectionIngredientButton(Image selectionBox, bool _checked, TextBlock ingredientDiscription)
			{
				SelectionBox = selectionBox;
				_Checked = _checked;
				IngredientDiscription = ingredientDiscription;
				SelectionBox.MouseLeftButtonDown += new MouseButtonEventHandler(SelectionBox_MouseLeftButtonDown);
				SelectionBox.MouseEnter += new MouseEventHandler(SelectionBox_MouseEnter);
				SelectionBox.MouseLeave += new MouseEventHandler(SelectionBox_MouseLeave);
			}

			/// <summary>
			/// Leaving the box restores the non-hover image for the current state.
			/// </summary>
			void SelectionBox_MouseLeave(object sender, MouseEventArgs e)
			{
				if (_Checked)
				{
					(sender as Image).Source = hoverCheckCheckedImage;
				}
				else
				{
					(sender as Image).Source = hoverCheckImage;
				}
			}

			void SelectionBox_MouseEnter(object sender, MouseEventArgs e)
			{
				if (_Checked)
				{
					SelectionBox.Source = checkCheckedImage;
				}
				else
				{
					SelectionBox.Source = checkImage;
				}
			}

			void SelectionBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
			{
				// The flag is flipped directly rather than through Checked, then the image is
				// updated and listeners are told. The event passes null args, so handlers must not
				// read them.
				_Checked = !_Checked;
				if (_Checked)
				{
					SelectionBox.Source = hoverCheckCheckedImage;
				}
				else
				{
					SelectionBox.Source = hoverCheckImage;
				}
				if (CheckChange != null)
				{
					CheckChange(this, null);
				}
			}
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
		}
		/// <summary>
		/// Only the visuals are removed; SelectionIngredients keeps the old buttons until the next
		/// ShowIngrs, so ChangeFontSize still restyles their labels.
		/// </summary>
		internal void ClearIngr()
		{
			Selections.Children.Clear();
		}

		internal void ChangeFontSize()
		{
			// Copies the control's current font settings onto every label built by the last
			// ShowIngrs call.
			foreach (SelectionIngredientButton SelectionIngredient in SelectionIngredients)
			{
				SelectionIngredient.IngredientDiscription.FontSize = this.FontSize;
				SelectionIngredient.IngredientDiscription.FontWeight = this.FontWeight;
				SelectionIngredient.IngredientDiscription.FontStyle = this.FontStyle;
				SelectionIngredient.IngredientDiscription.FontFamily = this.FontFamily;
				SelectionIngredient.IngredientDiscription.Foreground = this.Foreground;
			}
		}
	}
}
