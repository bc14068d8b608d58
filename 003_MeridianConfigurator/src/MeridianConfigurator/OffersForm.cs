/*
 * Lists the Offer elements of a price-list XML document in a one-column list view, and lets the
 * user add or delete offers from a right-click menu. Assigning the document property rebuilds the
 * list and stores each element in its item's Tag. The New and Delete handlers change the document
 * through those tags and then save it to the file it was loaded from. A document must therefore be
 * assigned before either menu action is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator
{
    public class OffersForm : UserControl
    {
        public XmlDocument _PriceLsistDocument;
        private IContainer components;
        private ColumnHeader DiscriptionColumnHeader;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        internal ListView OffersList;

        /// <summary>
        /// Setting the document clears the list first, so a null value leaves it empty. Offers are
        /// found with //Offer, so Offer elements at any depth are listed, each shown by its
        /// Description attribute.
        /// </summary>
        public XmlDocument PriceLsistDocument
        {
            get
            {
                return _PriceLsistDocument;
            }
            set
            {
                OffersList.Items.Clear();
                _PriceLsistDocument = value;
                if (null != _PriceLsistDocument)
                    foreach (XmlElement offer in _PriceLsistDocument.DocumentElement.SelectNodes("//Offer"))
                    {
                        string Description = offer.GetAttribute("Description");
                        OffersList.Items.Add(Description).Tag = offer;
                    }
            }
        }

        /// <summary>
        /// Sets the document through PriceLsistDocument, which fills the list.
        /// </summary>
        public OffersForm(XmlDocument priceLsistDocument)
            : this()
        {
            PriceLsistDocument = priceLsistDocument;
            
        }
        public OffersForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the right button opens the context menu, and the click position is converted to
        /// screen coordinates for Show.
        /// </summary>
        private void OffersList_MouseDown(object sender, MouseEventArgs e)
        {
            if ( e.Button == MouseButtons.Right )
            {
                contextMenuStrip1.Show( PointToScreen(new Point(e.X, e.Y)));
            }
        }
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XmlNode listivewSelectedPriceList;

            // The selection is copied before the loop because removing items from OffersList
            // changes the live SelectedItems collection. With MultiSelect off, it holds at most
            // one item.
            ArrayList ListViewItemList = new ArrayList(OffersList.SelectedItems);
            foreach( ListViewItem lvitem in ListViewItemList )
            {
                listivewSelectedPriceList = lvitem.Tag as XmlNode;
                listivewSelectedPriceList.ParentNode.RemoveChild(listivewSelectedPriceList);
                OffersList.Items.Remove(lvitem);
                listivewSelectedPriceList.OwnerDocument.Save(listivewSelectedPriceList.OwnerDocument.BaseURI.Replace("file:///", ""));
            }
        }
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // New offers go under a direct child of the root named Offers, which is created when
            // absent. The list, by contrast, shows Offer elements from anywhere in the document.
            XmlNode offers = this.PriceLsistDocument.DocumentElement.SelectSingleNode("Offers") as XmlElement;
            if(null == offers)
                offers = this.PriceLsistDocument.DocumentElement.AppendChild(this.PriceLsistDocument.CreateElement("Offers")) as XmlElement;
            XmlElement offer = offers.AppendChild(offers.OwnerDocument.CreateElement("Offer")) as XmlElement;

            offer.SetAttribute("Description", "New offer");
            // Each new offer gets a fresh GUID as its UID. The description is read back from the
            // element, so the list text matches what was stored.
            offer.SetAttribute("UID", Guid.NewGuid().ToString());
            
            string Description = offer.GetAttribute("Description");
            OffersList.Items.Add(Description).Tag = offer;
            offer.OwnerDocument.Save(offer.OwnerDocument.BaseURI.Replace("file:///", ""));
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void OffersForm_Load(object sender, EventArgs e)
        {

        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OffersList = new System.Windows.Forms.ListView();
            this.DiscriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OffersList
            // 
            this.OffersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OffersList.BackColor = System.Drawing.Color.PapayaWhip;
            this.OffersList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DiscriptionColumnHeader});
            this.OffersList.HideSelection = false;
            this.OffersList.Location = new System.Drawing.Point(3, 3);
            this.OffersList.MultiSelect = false;
            this.OffersList.Name = "OffersList";
            this.OffersList.Size = new System.Drawing.Size(633, 356);
            this.OffersList.TabIndex = 0;
            this.OffersList.UseCompatibleStateImageBehavior = false;
            this.OffersList.View = System.Windows.Forms.View.Details;
            this.OffersList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OffersList_MouseDown);
            // 
            // DiscriptionColumnHeader
            // 
            this.DiscriptionColumnHeader.Text = "Description";
            this.DiscriptionColumnHeader.Width = 342;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.newToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(108, 70);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItem1.Text = "Edit";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // OffersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OffersList);
            this.Name = "OffersForm";
            this.Size = new System.Drawing.Size(639, 362);
            this.Load += new System.EventHandler(this.OffersForm_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
