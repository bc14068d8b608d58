/*
 * Shows every Offer element of a price-list XML document in a list and lets the user add or delete
 * offers through a right-click menu. Assigning PriceLsistDocument, either directly or through the
 * one-argument constructor, refills the list and tags each row with its element. The delete
 * handler reads that tag back. Each change saves the whole document to a path taken from its
 * BaseURI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace ObviTec
{
    public partial class OffersForm : UserControl
    {
        public XmlDocument _PriceLsistDocument;

        /// <summary>
        /// Stores the document and fills OffersList through the PriceLsistDocument setter.
        /// </summary>
        public OffersForm(XmlDocument priceLsistDocument)
        {
            InitializeComponent();
            PriceLsistDocument = priceLsistDocument;
        }

        /// <summary>
        /// This constructor leaves the document null, so the list stays empty and
        /// PriceLsistDocument must be assigned before the New handler runs.
        /// </summary>
        public OffersForm()
        {
            InitializeComponent();
        }


        public XmlDocument PriceLsistDocument
        {
            get { return _PriceLsistDocument; }
            set
            {
                OffersList.Items.Clear();
                _PriceLsistDocument = value;
                if (_PriceLsistDocument != null)
                {
                    // The //Offer query finds offers at any depth, while the New handler adds them
                    // only under a top-level Offers child of the root.
                    foreach (XmlElement offerElement in _PriceLsistDocument.DocumentElement.SelectNodes("//Offer"))
                    {
                        string offerDescription = offerElement.GetAttribute("Description");
                        OffersList.Items.Add(offerDescription).Tag = offerElement;
                    }
                }
            }
        }


        /// <summary>
        /// Обработка клавиш мыши
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OffersList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip1.Show(this.PointToScreen(new Point(e.X, e.Y)));
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SelectedItems is copied first so the loop is not enumerating the live collection
            // that Items.Remove changes.
            foreach (ListViewItem item in new System.Collections.ArrayList(OffersList.SelectedItems))
            {
                XmlElement offerElement = item.Tag as XmlElement;
                offerElement.ParentNode.RemoveChild(offerElement);
                OffersList.Items.Remove(item);
                // Dropping the file scheme prefix from BaseURI leaves a local path that Save
                // accepts.
                offerElement.OwnerDocument.Save(offerElement.OwnerDocument.BaseURI.Replace("file:///", ""));
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XmlElement offers = this.PriceLsistDocument.DocumentElement.SelectSingleNode("Offers") as XmlElement;
            if (offers == null)
                offers = this.PriceLsistDocument.DocumentElement.AppendChild(this.PriceLsistDocument.CreateElement("Offers")) as XmlElement;
            XmlElement offerelement = offers.AppendChild(offers.OwnerDocument.CreateElement("Offer")) as XmlElement;
            offerelement.SetAttribute("Description", "New offer");
            // A new GUID gives each offer its own UID even when descriptions match.
            offerelement.SetAttribute("UID", Guid.NewGuid().ToString());

            string offerDescription = offerelement.GetAttribute("Description");
            OffersList.Items.Add(offerDescription).Tag = offerelement;

            offerelement.OwnerDocument.Save(offerelement.OwnerDocument.BaseURI.Replace("file:///", ""));
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void OffersForm_Load(object sender, EventArgs e)
        {
        }
    }
}
