using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MeridianConfigurator.WebMeridianMenusService;

namespace MeridianConfigurator
{
    /// <summary>
    /// Indexes into the tree's image list; the names are the keys of its 13 icons (imageList1).
    /// </summary>
    public enum TreeViewImageTypes
    {
        Company = 0,
        Menus = 1,
        Categories = 2,
        Products = 3,
        Ingredients = 4,
        Note = 5,
        GraphicsMenu = 6,
        OrderBlock = 7,
        Stations = 8,
        Rooms = 9,
        PosDevices = 10,
        MediaDevices = 11,
        Menu = 12
    }

    public partial class ProductsUI
    {
        /// <summary>
        /// The culture name of the translation language chosen on the form, or null for the menu's
        /// own language; the tree nodes read their names in it.
        /// </summary>
        private static string TranslationLanguageName(ProductsUI form)
        {
            if (form == null || string.IsNullOrWhiteSpace(form.TranslationLanguage.Text))
                return null;
            return form.cinfo[form.TranslationLanguage.Text].Name;
        }

        /// <summary>
        /// A category of a menu (the menu's root category, a category or a sub-category) with its
        /// group attributes, sub-categories and products, or an ingredient category of a product
        /// with its ingredients.
        /// </summary>
        public class CategoryTreeNode : TreeNode
        {
            public Category Category;
            public IngredientCategory IngredientCategory;
            /// <summary>
            /// The host's price list of a menu's root node; null for the other nodes and for menus
            /// that the host does not store.
            /// </summary>
            public RESTAURANTLib.RPriceList PriceList;
            private readonly ProductsUI HostingForm;

            public CategoryTreeNode(Category category, ProductsUI form)
            {
                HostingForm = form;
                LoadCategory(category);
            }

            public CategoryTreeNode(Category category, ProductsUI form, PriceListEx priceList)
                : this(category, form)
            {
                PriceList = priceList.RPriceList as RESTAURANTLib.RPriceList;
            }

            public CategoryTreeNode(IngredientCategory ingredientCategory)
            {
                IngredientCategory = ingredientCategory;
                Text = ingredientCategory.Name;
                ImageIndex = (int)TreeViewImageTypes.Categories;
                SelectedImageIndex = (int)TreeViewImageTypes.Categories;
                foreach (Ingredient ingredient in ingredientCategory.Ingredients)
                {
                    Nodes.Add(new IngredientTreeNode(ingredient, null));
                }
            }

            /// <summary>
            /// Shows another copy of the category, for example a menu downloaded again: the
            /// children are built anew from it.
            /// </summary>
            public void ReloadCategory(Category category)
            {
                Nodes.Clear();
                LoadCategory(category);
            }

            private void LoadCategory(Category category)
            {
                Category = category;
                TreeViewImageTypes image = category.ParentCategory == null ? TreeViewImageTypes.Menus : TreeViewImageTypes.Categories;
                ImageIndex = (int)image;
                SelectedImageIndex = (int)image;
                using (new LanguageContext(TranslationLanguageName(HostingForm)))
                {
                    Text = category.Name;
                }
                foreach (GroupAttribute groupAttribute in category.GroupAttributes)
                {
                    Nodes.Add(new GroupAttributeTreeNode(groupAttribute));
                }
                foreach (Category subCategory in category.SubCategories)
                {
                    Nodes.Add(new CategoryTreeNode(subCategory, HostingForm));
                }
                foreach (Product product in category.Products)
                {
                    Nodes.Add(new ProductTreeNode(product, HostingForm));
                }
            }

            /// <summary>
            /// The offers of a menu (the Offer elements under Offers on its document's root) hang
            /// under the menu's root node, from where they are dragged into the web menus.
            /// </summary>
            public void LoadOffers()
            {
                foreach (OfferTreeNode offerNode in Nodes.OfType<OfferTreeNode>().ToList())
                {
                    offerNode.Remove();
                }
                if (Category == null || Category.XMLDocument == null)
                    return;
                foreach (XmlElement offerElement in Category.XMLDocument.DocumentElement.SelectNodes("Offers/Offer"))
                {
                    Nodes.Add(new OfferTreeNode(offerElement));
                }
            }

            /// <summary>
            /// Shows the names of the category and of everything under it in the translation
            /// language chosen on the form; red marks a category with no translation.
            /// </summary>
            public void Refresh()
            {
                using (new LanguageContext(TranslationLanguageName(HostingForm)))
                {
                    if (Category != null)
                    {
                        string name = Category.Name;
                        if (Text != name)
                            Text = name;
                        if (Category.UnTranslated)
                            ForeColor = System.Drawing.Color.Red;
                        else
                            ForeColor = System.Drawing.Color.Black;
                    }
                    if (IngredientCategory != null && Text != IngredientCategory.Name)
                        Text = IngredientCategory.Name;
                    foreach (TreeNode node in Nodes)
                    {
                        if (node is CategoryTreeNode)
                            (node as CategoryTreeNode).Refresh();
                        if (node is ProductTreeNode)
                            (node as ProductTreeNode).Refresh();
                        if (node is IngredientTreeNode)
                            (node as IngredientTreeNode).Refresh();
                    }
                }
            }

            /// <summary>
            /// The menu's name, as the price-list choice and the hand-held devices' menu list show
            /// it.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        public class GraphicMenuTreeNode : TreeNode
        {
            public readonly GraphicMenuEx GraphicMenuEx;

            public GraphicMenuTreeNode(GraphicMenuEx graphicMenuEx)
            {
                GraphicMenuEx = graphicMenuEx;
                Text = graphicMenuEx.Name;
                ImageIndex = (int)TreeViewImageTypes.GraphicsMenu;
                SelectedImageIndex = (int)TreeViewImageTypes.GraphicsMenu;
            }
        }

        /// <summary>
        /// The graphic menus, as its child nodes.
        /// </summary>
        public class GraphicMenusTreeNode : TreeNode
        {
            public GraphicMenusTreeNode()
            {
                Text = "Graphic Menus";
                ImageIndex = (int)TreeViewImageTypes.GraphicsMenu;
                SelectedImageIndex = (int)TreeViewImageTypes.GraphicsMenu;
            }
        }

        /// <summary>
        /// The order block of a web menu, which the order block page edits.
        /// </summary>
        public class OrderBlockTreeNode : TreeNode
        {
            public OrderBlockTreeNode()
            {
                Text = "Order block";
                ImageIndex = (int)TreeViewImageTypes.OrderBlock;
                SelectedImageIndex = (int)TreeViewImageTypes.OrderBlock;
            }
        }

        /// <summary>
        /// The production places (kitchen stations); under a device or a hall, the ones that
        /// serve it.
        /// </summary>
        public class ProductionPlaces : TreeNode
        {
            public ProductionPlaces()
            {
                Text = "Production Places";
                ImageIndex = (int)TreeViewImageTypes.Stations;
                SelectedImageIndex = (int)TreeViewImageTypes.Stations;
            }
        }

        /// <summary>
        /// A production place with the products and ingredients it prepares.
        /// </summary>
        public class ProductionPlaceNode : TreeNode
        {
            public readonly ProductionPlaceEx ProductionPlace;

            public ProductionPlaceNode(ProductionPlaceEx productionPlace, List<PriceListEx> priceLists, MeridianDeviceData[] devices)
            {
                ProductionPlace = productionPlace;
                Text = productionPlace.Name;
                ImageIndex = (int)TreeViewImageTypes.Stations;
                SelectedImageIndex = (int)TreeViewImageTypes.Stations;
                foreach (KeyValuePair<Guid, System.Xml.Linq.XElement> product in productionPlace.Products)
                {
                    System.Xml.Linq.XAttribute name = product.Value.Attribute("Name");
                    Nodes.Add(new ProductionPlaceProductNode(product.Key, name == null ? "" : name.Value));
                }
            }
        }

        /// <summary>
        /// A product (or, with a leading '*', an ingredient) that a production place prepares,
        /// known by its PRODUID.
        /// </summary>
        public class ProductionPlaceProductNode : TreeNode
        {
            public readonly Guid PRODUID;

            public ProductionPlaceProductNode(Guid produid, string name)
            {
                PRODUID = produid;
                Text = name;
                ImageIndex = (int)TreeViewImageTypes.Products;
                SelectedImageIndex = (int)TreeViewImageTypes.Products;
            }
        }

        /// <summary>
        /// The waiters, as its child nodes.
        /// </summary>
        public class Waiters : TreeNode
        {
            public Waiters()
            {
                Text = "Waiters";
                ImageIndex = (int)TreeViewImageTypes.Note;
                SelectedImageIndex = (int)TreeViewImageTypes.Note;
            }
        }

        public class WaiterNode : TreeNode
        {
            public readonly RESTAURANTLib.RWaiter RWaiter;

            public WaiterNode(RESTAURANTLib.RWaiter waiter)
            {
                RWaiter = waiter;
                Text = (waiter as PRESISTENTCOMLib.ISharePersistObj).Name;
                ImageIndex = (int)TreeViewImageTypes.Note;
                SelectedImageIndex = (int)TreeViewImageTypes.Note;
            }
        }

        /// <summary>
        /// The halls (restaurant rooms), as its child nodes.
        /// </summary>
        public class RestaurantRoomsTreeNode : TreeNode
        {
            public RestaurantRoomsTreeNode()
            {
                Text = "Halls";
                ImageIndex = (int)TreeViewImageTypes.Rooms;
                SelectedImageIndex = (int)TreeViewImageTypes.Rooms;
            }
        }

        /// <summary>
        /// The devices that run the menus (their data comes from the menu server), as its child
        /// nodes.
        /// </summary>
        public class MeridiantDevices : TreeNode
        {
            public MeridiantDevices()
            {
                Text = "Devices";
                ImageIndex = (int)TreeViewImageTypes.MediaDevices;
                SelectedImageIndex = (int)TreeViewImageTypes.MediaDevices;
            }
        }

        public partial class MeridiantDevice
        {
            /// <summary>
            /// The device as the menu server describes it: its ID, name and menus.
            /// </summary>
            public readonly MeridianDeviceData MeridianDevice;
        }
    }
}
