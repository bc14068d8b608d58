/*
 * Builds the tree nodes that the products form shows, and adds a few helpers: a list-view column
 * sorter, a spelling-suggestion lookup, an edge-scroll helper, and data holders for menu
 * translation. Product and ingredient nodes take their labels from their model objects. They turn
 * red when the object is marked untranslated. A company node builds one category subtree for each
 * products XML document and then saves that document back to its file. A room node reads the
 * room's layout XML and links to graphic menu nodes that must already sit under the products
 * tree's graphic-menus node. AddGraphicMenu records a new menu ID in the room's stored views and
 * persists it.
 */
using PRESISTENTCOMLib;
using RestaurantRoomDesigner;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using WinFormUserIterface;
using MeridianConfigurator.WebMeridianMenusService;
using FontChooser;
using System.Diagnostics.Eventing.Reader;
using System.Collections;
using static MeridianConfigurator.TranslateMenus;
using System.Drawing.Drawing2D;

namespace MeridianConfigurator
{
    public partial class ProductsUI : System.Windows.Forms.Form, UIACTIVEXLib.IDialog, UIACTIVEXLib.IGuestView, IMenuCommadImage
    {

        public partial class MeridiantDevice : TreeNode
        {
            /// <summary>
            /// Keeps the device data in MeridianDevice and labels the node with its DeviceName,
            /// using the same image whether the node is selected or not.
            /// </summary>
            public MeridiantDevice(MeridianDeviceData meridianDevice)
            {
                MeridianDevice = meridianDevice;
                Text = meridianDevice.DeviceName;
                ImageIndex = 11;
                SelectedImageIndex = 11;
            }

        }

        /// <summary>
        /// Tree node for one restaurant room; its children are links to the graphic menus assigned
        /// to the room.
        /// </summary>
        public class RoomTreeNode : TreeNode
        {
            public readonly RestaurantRoomEx RestaurantRoom;
            private RestaurantRoomEx restaurantRoomEx;
            private readonly MWControlSuite.MWTreeView ProductsTree;

            /// <summary>
            /// Label edits are not pushed to the room automatically; this copies the node's current
            /// Text into RestaurantRoom.Name when called.
            /// </summary>
            public void TextChange()
            {
                RestaurantRoom.Name = Text;
            }

            /// <summary>
            /// Both image indexes are set to the same value, so the icon does not change on
            /// selection.
            /// </summary>
            public RoomTreeNode(RestaurantRoomEx restaurantRoom, MWControlSuite.MWTreeView productsTree)
            {
                ImageIndex = 9;
                SelectedImageIndex = 9;

                RestaurantRoom = restaurantRoom;
                Text = restaurantRoom.Name;

                XDocument layoutDoc = RestaurantRoom.MeridianRoomDoc;
                
                // An absent or empty layout is replaced by a new Room root with a fresh GUID as
                // RoomID and stored back on the room, so the steps below can rely on Root
                // existing.
                if (layoutDoc == null || layoutDoc.ToString() == "")
                {
                    layoutDoc = XDocument.Parse("<Room RoomID = \"\"  RoomName = \"Hall\"/>");
                    layoutDoc.Root.SetAttributeValue("RoomID", Guid.NewGuid().ToString());
                    RestaurantRoom.MeridianRoomDoc = layoutDoc;
                }

                // GraphicMenus is created on demand, so a room with no menus yields an empty loop
                // below rather than a null reference.
                var GrOfferElements = layoutDoc.Root.Element("GraphicMenus");
                if (GrOfferElements == null)
                {
                    layoutDoc.Root.Add(new XElement("GraphicMenus"));
                    GrOfferElements = layoutDoc.Root.Element("GraphicMenus");
                }

                // Every GraphicMenu element must carry a MenuID attribute; Attribute returns null
                // when it is missing and reading Value then throws.
                foreach (var grOfferElement in GrOfferElements.Elements("GraphicMenu"))
                {
                    string grofferID = grOfferElement.Attribute("MenuID").Value;
                    
                    // Only the first GraphicMenusTreeNode among the top-level nodes is searched,
                    // because the break after the inner loop ends the outer scan whether or not a
                    // match was found.
                    foreach (TreeNode gmNode in productsTree.Nodes)
                    {
                        if (gmNode is GraphicMenusTreeNode)
                        {
                            // Every child of that node is cast to GraphicMenuTreeNode, so a child
                            // of any other kind throws InvalidCastException here.
                            foreach (GraphicMenuTreeNode graphicMenuTreeNode in gmNode.Nodes)
                            {
                                if (graphicMenuTreeNode.GraphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID") ==grofferID)
                                {
                                    // The new child's Tag holds the matched menu node, not a copy
                                    // of its data. A stored ID with no matching menu node adds no
                                    // child and is skipped without error.
                                    TreeNode GrOffNode = new TreeNode(graphicMenuTreeNode.Text);
                                    GrOffNode.ImageIndex = 6;
                                    GrOffNode.SelectedImageIndex = 6;
                                    GrOffNode.Tag = graphicMenuTreeNode;
                                    Nodes.Add(GrOffNode);
                                    break;
                                }
                            }
                            break;
                        }

                    }
                }
                
            }
            
            /// <summary>
            /// Only the stored XML changes here; no child node is added to this tree node.
            /// </summary>
            internal void AddGraphicMenu(GraphicMenuEx graphicMenuEx)
            {
                // This works on the RRoom.RoomViews string, not on MeridianRoomDoc, and the string
                // must parse as XML with a root element or Parse throws.
                var layOutDocStr = RestaurantRoom.RRoom.RoomViews;

                var layoutDoc = XDocument.Parse(layOutDocStr);

                var GrOfferElements = layoutDoc.Root.Element("GraphicMenus");

                if (GrOfferElements == null)
                {
                    layoutDoc.Root.Add(new XElement("GraphicMenus"));
                    GrOfferElements = layoutDoc.Root.Element("GraphicMenus");
                }

                string grofferID = graphicMenuEx.GraphicMenuDoc.DocumentElement.GetAttribute("MenuID");

                // A MenuID that is already listed returns early, so duplicates are never written
                // and Update is not called for them.
                foreach (var grOfferElement in GrOfferElements.Elements("GraphicMenu"))
                {

                    if (grOfferElement.Attribute("MenuID").Value == grofferID)
                        return;
                }

                XElement graphicOfferElement = new XElement("GraphicMenu");
                graphicOfferElement.SetAttributeValue("MenuID", grofferID);
                GrOfferElements.Add(graphicOfferElement);

                // The edited document is serialized back into RoomViews and then committed through
                // ISharePersistObj.Update.
                RestaurantRoom.RRoom.RoomViews = layoutDoc.ToString();
                (RestaurantRoom.RRoom as PRESISTENTCOMLib.ISharePersistObj).Update();

            }
        }

        /// <summary>
        /// Tree node for one company, holding one category subtree for each products document it is
        /// given.
        /// </summary>
        public class CompanyTreeNode : TreeNode
        {
            private readonly ProductsUI HostingForm;
            public string Name;
            /// <summary>
            /// Each child is cast to CategoryTreeNode; the constructor adds only that kind, so a
            /// node of another kind added later would throw here.
            /// </summary>
            public void LoadOffers()
            {
                foreach (CategoryTreeNode node in Nodes)
                {
                    node.LoadOffers();
                }
            }

            /// <summary>
            /// Each entry in files must be an XmlDocument, or the foreach cast throws.
            /// </summary>
            public CompanyTreeNode(string name, ArrayList files, ProductsUI form)
            {
                HostingForm = form;
                Name = name;
                Text = Name;
                foreach (XmlDocument productsDocument in files)
                {
                    // The shared Product.products list is emptied and ProductsDoc is repointed for
                    // every document before its Category is built, so after the loop both hold
                    // state from the last document only.
                    Product.products.Clear();
                    ProductsDoc = productsDocument;


                    Category rootCategory = new Category(productsDocument.DocumentElement, null);

                    // The root category's name is overwritten with the document element's
                    // PriceListName attribute, which is empty when the attribute is absent.
                    rootCategory.Name = productsDocument.DocumentElement.GetAttribute("PriceListName");
                    CategoryTreeNode rootCategoryTreeNode = new CategoryTreeNode(rootCategory, HostingForm);
                    // The document is saved only after its subtree is built and added to the node.
                    Nodes.Add(rootCategoryTreeNode);
                    // BaseURI is turned into the local path of its file; a
                    // document not loaded from a file has no usable path here.
                    productsDocument.Save(new Uri(productsDocument.BaseURI).LocalPath);
                }

                ImageIndex = 0;

            }
        }

        /// <summary>
        /// Tree node for one product; its children are ingredient-category nodes followed by the
        /// ingredients that are not under any category.
        /// </summary>
        public class ProductTreeNode : TreeNode
        {
            private readonly ProductsUI HotingForm;
            public Product Product;

            public ProductTreeNode(Product product, ProductsUI form)
            {
                HotingForm = form;
                ImageIndex = 3;
                SelectedImageIndex = 3;

                // A blank language selection passes null to LanguageContext. Otherwise the
                // selected text is looked up in the form's cinfo, and the Name of the result is
                // used.
                string TranslateLang = HotingForm.TranslationLanguage.Text;

                string language = null;

                if (!string.IsNullOrWhiteSpace(TranslateLang))
                    language = HotingForm.cinfo[TranslateLang].Name;

                // Product.Name is read while the LanguageContext is alive; the context is disposed
                // right after the label is set.
                using (LanguageContext lc = new LanguageContext(language))
                {
                    Text = product.Name;
                }
                Product = product;
                foreach (IngredientCategory ct in product.IngredientCategories)
                {
                    Nodes.Add(new CategoryTreeNode(ct));
                }
                foreach (Ingredient ingredient in product.Ingredients)
                {
                    // Ingredients flagged IngredientUnderCategory are left out here because their
                    // category node lists them instead.
                    if (!ingredient.IngredientUnderCategory)
                        Nodes.Add(new IngredientTreeNode(ingredient, HotingForm));
                }
                // Later renames reach the label through product_NameChanged without a full
                // Refresh.
                product.NameChanged += new NameChangedHandle(product_NameChanged);
            }

            /// <summary>
            /// Unlike the constructor, this reads Product.Name without opening a LanguageContext.
            /// </summary>
            public void Refresh()
            {
                if (Text != Product.Name)
                {
                    Text = Product.Name;
                }
                if (Product.UnTranslated)
                    this.ForeColor = System.Drawing.Color.Red;
                else
                    this.ForeColor = System.Drawing.Color.Black;

                // Only IngredientTreeNode children directly under this node are refreshed;
                // ingredients shown under category child nodes are not reached.
                var Nodes = from n in this.Nodes.OfType<IngredientTreeNode>() select n;

                foreach (var Node in Nodes)
                    Node.Refresh();
            }

            /// <summary>
            /// Same label and colour update as Refresh, but inside a LanguageContext for the
            /// selected language and without touching child nodes.
            /// </summary>
            private void TranslationLanguage_SelectedValueChanged(object sender, EventArgs e)
            {
                try
                {
                    HotingForm.UseWaitCursor = true;
                    string TranslateLang = HotingForm.TranslationLanguage.Text;

                    string language = null;

                    if (!string.IsNullOrWhiteSpace(TranslateLang))
                        language = HotingForm.cinfo[TranslateLang].Name;

                    using (LanguageContext lc = new LanguageContext(language))
                    {
                        if (Text != Product.Name)
                        {
                            Text = Product.Name;
                        }
                        if (Product.UnTranslated)
                            this.ForeColor = System.Drawing.Color.Red;
                        else
                            this.ForeColor = System.Drawing.Color.Black;
                    }
                }
                finally
                {
                    // Because this runs in finally, the wait cursor is cleared even when the
                    // update throws.
                    HotingForm.UseWaitCursor = false;
                }
            }

            private void product_NameChanged(object sender, string newName)
            {
                Text = newName;
            }
        }

        /// <summary>
        /// Tree node for one offer XML element, labelled with its Description attribute, or with an
        /// empty label when that attribute is missing.
        /// </summary>
        public class OfferTreeNode : TreeNode
        {
            public XmlElement OfferElement;
            public OfferTreeNode(XmlElement offerElement)
            {
                OfferElement = offerElement;
                ImageIndex = 0;
                ImageIndex = 0;
                Text = OfferElement.GetAttribute("Description");
            }
        }

        /// <summary>
        /// Tree node labelled with a group attribute's name; the label is set only once, in the
        /// constructor.
        /// </summary>
        public class GroupAttributeTreeNode : TreeNode
        {
            public GroupAttribute GroupAttribute;
            public GroupAttributeTreeNode(GroupAttribute groupAttribute)
            {
                ImageIndex = 2;
                SelectedImageIndex = 2;
                Text = groupAttribute.Name;
                GroupAttribute = groupAttribute;
            }
            private void product_NameChanged(object sender, string newName)
            {
                Text = newName;
            }
        }

        /// <summary>
        /// Tree node for one ingredient; the label follows the ingredient's name through its
        /// NameChanged event.
        /// </summary>
        public class IngredientTreeNode : TreeNode
        {
            public Ingredient Ingredient;
            private readonly ProductsUI HostingForm;

            public IngredientTreeNode(Ingredient ingredient, ProductsUI form)
            {
                HostingForm = form;
                ImageIndex = 4;
                SelectedImageIndex = 4;
                Text = ingredient.Name;
                Ingredient = ingredient;
                Ingredient.NameChanged += new NameChangedHandle(Ingredient_NameChanged);
                System.Guid uid = ingredient.UID;
            }

            /// <summary>
            /// Red marks an ingredient flagged UnTranslated and black any other; the label is reset
            /// only when it differs from the name.
            /// </summary>
            public void Refresh()
            {
                if (Text != Ingredient.Name)
                {
                    Text = Ingredient.Name;
                }
                if (Ingredient.UnTranslated)
                    this.ForeColor = System.Drawing.Color.Red;
                else
                    this.ForeColor = System.Drawing.Color.Black;


            }

            /// <summary>
            /// Same update as Refresh, but with Ingredient.Name read inside a LanguageContext for
            /// the language selected on the form.
            /// </summary>
            private void TranslationLanguage_SelectedValueChanged(object sender, EventArgs e)
            {
                try
                {
                    HostingForm.UseWaitCursor = true;
                    string TranslateLang = HostingForm.TranslationLanguage.Text;

                    string language = null;

                    if (!string.IsNullOrWhiteSpace(TranslateLang))
                        language = HostingForm.cinfo[TranslateLang].Name;

                    using (LanguageContext lc = new LanguageContext(language))
                    {
                        if (Text != Ingredient.Name)
                        {
                            Text = Ingredient.Name;
                        }
                        if (Ingredient.UnTranslated)
                            this.ForeColor = System.Drawing.Color.Red;
                        else
                            this.ForeColor = System.Drawing.Color.Black;
                    }
                }
                finally
                {
                    HostingForm.UseWaitCursor = false;
                }
            }

            private void Ingredient_NameChanged(object sender, string newName)
            {
                // Assigning only on a real change avoids resetting the label when the name is
                // unchanged.
                if (Text != newName)
                {
                    Text = newName;
                }
            }
        }

        /// <summary>
        /// Pairs a display name with its XML element; ToString returns Name, so list controls that
        /// fall back to ToString show the name.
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

        /// <summary>
        /// Wraps a product so that its ToString gives the full category path.
        /// </summary>
        public class ProductElement
        {
            public Product Product;
            public ProductElement(Product product)
            {
                Product = product;
            }
            public override string ToString()
            {
                return GetFullName(Product);
            }

            /// <summary>
            /// Walks up the category chain, putting each name in front. For a product Latte in
            /// category Coffee under Drinks, the steps are "Latte", then "Coffee--&gt;Latte", then
            /// "Drinks--&gt;Coffee--&gt;Latte", and the walk stops at the null parent.
            /// </summary>
            private string GetFullName(Product product)
            {
                string name = product.Name;

                Category category = product.Category;
                while (category != null)
                {
                    name = category.Name + "-->" + name;
                    category = category.ParentCategory;
                }

                return name;
            }
        }

        /// <summary>
        /// Sorts ListViewItems by the text of one sub-item column; both items must be ListViewItems
        /// with that column present.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// With this constructor Asc stays false and col is 0, so the first column sorts
            /// descending.
            /// </summary>
            public ListViewItemComparer()
            {
                col = 0;
            }
            /// <param name="column">Указывает номер столбца для сравнения</param>
            public ListViewItemComparer(int column, bool asc)
            {
                Asc = asc;
                col = column;
            }
            public readonly bool Asc;
            private int col;
            public int Compare(object x, object y)
            {
                int returnVal = -1;
                // String.Compare here is culture-sensitive. Comparing "A" with "B" gives a
                // negative value, which is returned as is when Asc is true and negated to a
                // positive value when it is false.
                returnVal = String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                if (returnVal == 0) return returnVal;
                if (Asc == true)
                    return returnVal;
                else
                    return -returnVal;
            }
        }

        /// <summary>
        /// Asks an online spell service for a suggestion for a single word.
        /// </summary>
        public static class SpellChecker
        {
            public static string DidYouMean(string word)
            {
                string didYouMeanSuggestion = string.Empty;
                try
                {
                    string requestUriString = "https://www.google.com/tbproxy/spell?lang=el:";

                    using (WebClient googleConnection = new WebClient())
                    {
                        // The word is placed inside the XML request text as is, without escaping.
                        string postData = string.Format("<?xml version=\"1.0\" encoding=\"utf-8\" ?><spellrequest textalreadyclipped=\"0\" ignoredups=\"0\" ignoredigits=\"1\" ignoreallcaps=\"1\"><text>{0}</text></spellrequest>", word);

                        googleConnection.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                        var dataBuffer = Encoding.UTF8.GetBytes(postData);

                        var responseData = googleConnection.UploadData(requestUriString, "POST", dataBuffer);
                        var xmlResponse = Encoding.UTF8.GetString(responseData);

                        if (xmlResponse != string.Empty)
                        {
                            // Strips every tag with a lazy match and keeps the text before the
                            // first tab; a reply whose text is "alpha\tbeta" yields "alpha".
                            didYouMeanSuggestion = Regex.Replace(xmlResponse, "<(.|\\n)*?>", string.Empty).Split('\t')[0];
                        }
                    }
                }
                catch (Exception) { }
                // An empty reply or any exception leaves the result as an empty string.
                return didYouMeanSuggestion;
            }
        }
    }

    /// <summary>
    /// Holds Win32 interop declarations and an extension method built on them.
    /// </summary>
    public static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sends a message to the control when the cursor is within 20 pixels of its bottom or top
        /// edge, and does nothing otherwise.
        /// </summary>
        public static void Scroll(this Control control)
        {
            var pt = control.PointToClient(Cursor.Position);
            // The test uses Height, not the client height. With Height 300, a cursor at client Y
            // 285 gives 305 > 300, so message 0x115 is sent with wParam 1.
            if (pt.Y + 20 > control.Height)
            {
                SendMessage(control.Handle, 0x115, (IntPtr)1, IntPtr.Zero);
            }
            else if (pt.Y < 20)
            {
                SendMessage(control.Handle, 0x115, IntPtr.Zero, IntPtr.Zero);
            }
        }
    }

    /// <summary>
    /// Holds a source language, a target language and the menus to translate.
    /// </summary>
    public class TranslateMenus
    { 
        public  string SourceLang;
        public string TargetLang;
        public List<MenuID> Menus;

        public TranslateMenus() {}



    }

    /// <summary>
    /// Identifies one menu by its ID string together with its MenuType.
    /// </summary>
    public class MenuID
    { 
        public MenuID()
        { 
        
        }

        public string ID { get; set; }

        public MenuType MenuType { get; set; }
    }

}
