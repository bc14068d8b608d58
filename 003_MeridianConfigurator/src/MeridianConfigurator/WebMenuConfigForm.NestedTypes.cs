/*
 * Small helper types for the configuration form. Two wrappers give products and XML pages a
 * display name through ToString, and a converter turns a WPF font family into Base64 text and
 * back. The static fields are set when the type is first used.
 */
using MeridianConfigurator.WebMeridianMenusService;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
 
using System.Windows;
using System.Windows.Forms;
using System.Xml;


namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {
        static int bufferLength = 16384;
        /// <summary>
        /// Read once from the application settings. It is null if the key is absent.
        /// </summary>
        private static string ServerURL = System.Configuration.ConfigurationManager.AppSettings["ZoomMarketServiceURL"];
        public class ProductElement
        {
            public Product Product;
            public ProductElement(Product product) { this.Product = product; }
            public override string ToString()
            {
                return GetFullName(Product);
            }
            /// <summary>
            /// Walks up ParentCategory, putting each name in front. Product Latte in Coffee under
            /// Drinks gives "Drinks--&gt;Coffee--&gt;Latte", and a product with no category shows
            /// its bare name.
            /// </summary>
            private string GetFullName(Product product)
            {
                string name = product.Name;
                Category parent = product.Category;
                while (parent != null)
                {
                    name = parent.Name + "-->" + name;
                    parent = parent.ParentCategory;
                }
                return name;
            }
        }
        /// <summary>
        /// ToString returns Name, so a list shows the page name while Element keeps the XML page.
        /// </summary>
        private class PageItem
        {
            public readonly string Name;
            public readonly XmlElement Element;
            public PageItem(string name, XmlElement element)
            {
                Name = name;
                Element = element;
            }
            public override string ToString()
            {
                return Name;
            }
        }
        public static class FontConverter
        {
            /// <summary>
            /// Encodes the family's Source through UTF-8, so any font name becomes plain ASCII
            /// text, and FromBase64String reverses it. Both return null on any exception, so
            /// callers must check for null.
            /// </summary>
            public static string ToBase64String(System.Windows.Media.FontFamily font)
            {
                try
                {
                    return Convert.ToBase64String(Encoding.UTF8.GetBytes(font.Source));
                }
                catch (Exception e)
                {

                }
                return null;
            }
            public static System.Windows.Media.FontFamily FromBase64String(string font)
            {
                try
                {
                    return new System.Windows.Media.FontFamily(Encoding.UTF8.GetString(Convert.FromBase64String(font)));
                }
                catch
                { }
                return null;
            }
        }
    }
}
