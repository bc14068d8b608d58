// Stand-in for WCObject (v3) of the WooCommerceNET client library, written from the calls in 003
// (WooCommerceUpdater.cs): the shop's products, product categories and orders, each read as a
// list (with paging parameters) or by id, and added or updated by POST.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace WooCommerceNET.WooCommerce.v3
{
    public class WCObject
    {
        public WCObject(RestAPI api)
        {
            Product = new WCItem<Product>(api, "products");
            Category = new WCItem<ProductCategory>(api, "products/categories");
            Order = new WCItem<Order>(api, "orders");
        }

        public WCItem<Product> Product { get; private set; }

        public WCItem<ProductCategory> Category { get; private set; }

        public WCItem<Order> Order { get; private set; }
    }

    /// <summary>One endpoint of the shop, e.g. "products".</summary>
    public class WCItem<T>
    {
        private readonly RestAPI api;
        private readonly string endpoint;

        internal WCItem(RestAPI api, string endpoint)
        {
            this.api = api;
            this.endpoint = endpoint;
        }

        public async Task<List<T>> GetAll(Dictionary<string, string> parameters = null)
        {
            return RestAPI.Deserialize<List<T>>(await api.GetRaw(endpoint, parameters).ConfigureAwait(false));
        }

        public async Task<T> Get(int id)
        {
            return RestAPI.Deserialize<T>(await GetRow(id).ConfigureAwait(false));
        }

        /// <summary>The item's JSON as the shop gives it.</summary>
        public Task<string> GetRow(int id)
        {
            return api.GetRaw(endpoint + "/" + id, null);
        }

        public async Task<T> Add(T item)
        {
            return RestAPI.Deserialize<T>(await api.PostRaw(endpoint, item).ConfigureAwait(false));
        }

        public async Task<T> Update(int id, T item)
        {
            return RestAPI.Deserialize<T>(await api.PostRaw(endpoint + "/" + id, item).ConfigureAwait(false));
        }
    }
}
