// Stand-in for the data classes of the WooCommerceNET client library (v3 Product, ProductImage,
// ProductCategory, ProductCategoryLine, Order; v2 ProductMeta), written from the members that
// 003 (WooCommerceUpdater.cs) reads and sets. The property names are the JSON names of the shop's
// REST API; prices travel as strings there.
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using WooCommerceNET.WooCommerce.v2;

namespace WooCommerceNET.WooCommerce.v3
{
    public class Product
    {
        public ulong? id { get; set; }

        public string name { get; set; }

        public string sku { get; set; }

        public string type { get; set; }

        public string status { get; set; }

        [JsonIgnore]
        public decimal? regular_price { get; set; }

        [JsonProperty("regular_price")]
        private string regular_price_text
        {
            get { return regular_price.HasValue ? regular_price.Value.ToString(CultureInfo.InvariantCulture) : null; }
            set
            {
                decimal price;
                regular_price = decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out price) ? price : (decimal?)null;
            }
        }

        public int? stock_quantity { get; set; }

        public List<ProductCategoryLine> categories { get; set; }

        public List<ProductImage> images { get; set; }

        public List<ProductMeta> meta_data { get; set; }
    }

    public class ProductImage
    {
        public string src { get; set; }
    }

    public class ProductCategory
    {
        public ulong? id { get; set; }

        public string name { get; set; }

        public string slug { get; set; }
    }

    /// <summary>A product's reference to a category.</summary>
    public class ProductCategoryLine
    {
        public ulong? id { get; set; }

        public string name { get; set; }

        public string slug { get; set; }
    }

    public class Order
    {
        public ulong? id { get; set; }

        public string status { get; set; }
    }
}

namespace WooCommerceNET.WooCommerce.v2
{
    /// <summary>A product's meta data entry; value is any JSON value.</summary>
    public class ProductMeta
    {
        public string key { get; set; }

        public object value { get; set; }
    }
}
