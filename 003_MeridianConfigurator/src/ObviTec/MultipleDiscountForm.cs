/*
 * Lists a category's discounts, stored as Discount elements in its XML, and lets the user add or
 * delete them through a right-click menu. Setting Category fills the list. Each list row keeps its
 * XmlElement in Tag, and deletion, selection and RefreshDiscounts all read it back from there.
 * Every add or delete saves the whole owning document to the file named by its BaseURI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace ObviTec
{
    public partial class MultipleDiscountForm : UserControl
    {
        public MultipleDiscountForm()
        {
            InitializeComponent();
        }


        #region Category
        /// <summary>
        /// Setting the property clears the list first. Assigning null leaves the list empty, and so
        /// does a category with no Discounts child.
        /// </summary>
        public MeridianConfigurator.Category Category
        {
            get
            {
                return _Category;
            }
            set
            {

                DiscountList.Items.Clear();
                _Category = value;
                
                if (_Category != null)
                {
                    XmlElement discouds = _Category.CategoryElement.SelectSingleNode("Discounts") as XmlElement;
                    if (discouds != null)
                    {
                        foreach (XmlElement disElement in discouds.ChildNodes)
                        {
                            string disDescription = disElement.GetAttribute("Description");
                            // Tag links the row to its element, so the other handlers cast it back
                            // instead of searching the XML.
                            DiscountList.Items.Add(disDescription).Tag = disElement;
                        }
                    }
                }
            }
        }

        MeridianConfigurator.Category _Category;
        #endregion

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Category must be set before this runs, because _Category is dereferenced without a
            // check. If the category's Discounts count differs from AllDiscountsAndChilds, or a
            // parent exists whose AllDiscountsAndParent is non-empty, only a message is shown and
            // nothing is added.
            if (_Category.Discounts.Count != _Category.AllDiscountsAndChilds.Count || _Category.ParentCategory!=null && _Category.ParentCategory.AllDiscountsAndParent.Count!=0)
            {
                MessageBox.Show(Properties.Resources.CategoryDiscoundMessage);
                return;
            }

            // The Discounts container is created on first use, so a category that has no discounts
            // yet gets one here.
            XmlElement discounts = _Category.CategoryElement.SelectSingleNode("Discounts") as XmlElement;
            if (discounts == null)
                discounts = _Category.CategoryElement.AppendChild(_Category.CategoryElement.OwnerDocument.CreateElement("Discounts")) as XmlElement;
            XmlElement disElement = discounts.AppendChild(discounts.OwnerDocument.CreateElement("Discount")) as XmlElement;
            disElement.SetAttribute("Description", "New discount");
            // Each new discount gets a fresh GUID in UID, so two discounts with the same default
            // description stay distinct.
            disElement.SetAttribute("UID", Guid.NewGuid().ToString());

            string disDescription = disElement.GetAttribute("Description");
            DiscountList.Items.Add(disDescription).Tag = disElement;

            // The full document is saved at once, and Uri.LocalPath turns the file URI in BaseURI
            // into a path.
            disElement.OwnerDocument.Save(new Uri(disElement.OwnerDocument.BaseURI).LocalPath);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectedItems is copied first because removing an item from the ListView changes
            // that live collection during the loop. With MultiSelect off there is at most one
            // item.
            foreach (ListViewItem item in new System.Collections.ArrayList(DiscountList.SelectedItems))
            {
                XmlElement disElement = item.Tag as XmlElement;
                disElement.ParentNode.RemoveChild(disElement);
                DiscountList.Items.Remove(item);
                disElement.OwnerDocument.Save(disElement.OwnerDocument.BaseURI.Replace("file:///", ""));
            }
        }

        private void DiscountList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // e.X and e.Y are relative to DiscountList but are converted through the user
                // control; the two match because the list fills the control from (0,0).
                this.contextMenuStrip1.Show(this.PointToScreen(new Point(e.X, e.Y)));
            }
        }

      
        private void DiscountList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The host form must be a ProductsUI, or the cast gives null. Clearing the selection
            // leaves the host's DiscountElement unchanged.
            if (DiscountList.SelectedIndices.Count > 0)
            {
                (DiscountList.FindForm() as MeridianConfigurator.ProductsUI).DiscountElement = DiscountList.Items[DiscountList.SelectedIndices[0]].Tag as XmlElement;
            }
        }

        /// <summary>
        /// Re-reads each Description from the tagged element, so changes made to the XML elsewhere
        /// show up in the list.
        /// </summary>
        internal void RefreshDiscounts()
        {
            foreach (ListViewItem item in DiscountList.Items)
            {
                item.Text = (item.Tag as XmlElement).GetAttribute("Description");
            }   
        }
    }
}
