/*
 * Registers the control so WPF looks up its default style under its own type.
 */
using System.Windows;
using System.Windows.Controls;

namespace WebMenuView
{
    public class CustomControl1 : Control
    {
        static CustomControl1()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomControl1), new FrameworkPropertyMetadata(typeof(CustomControl1)));
        }
    }
}
