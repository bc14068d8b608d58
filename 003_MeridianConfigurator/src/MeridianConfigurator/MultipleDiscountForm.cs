/*
 * Lists the Discount elements under a Category's XML node, and lets the user add or delete them
 * through a right-click menu. After each change it saves the owning XML document back to its file.
 * Setting Category rebuilds the list, and each item's Tag holds its XmlElement. Selection,
 * deletion and RefreshDiscounts therefore work on the XML itself, not on copies. Selecting an item
 * hands its element to the hosting ProductsUI form's DiscountElement.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using System.Xml;

namespace MeridianConfigurator
{
	public class MultipleDiscountForm : UserControl
	{
		Category _Category = null;

		private IContainer components;
		internal ListView DiscountList;
		private ColumnHeader DiscriptionColumnHeader;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;

		public MultipleDiscountForm()
		{
			InitializeComponent();
		}

		public Category Category
		{
			set
			{
				// The list is cleared even when null is assigned, so a null category leaves the
				// list empty.
				DiscountList.Items.Clear();

				_Category = value;
				if (_Category != null)
				{
					XmlElement discountsElement = _Category.CategoryElement.SelectSingleNode("Discounts") as XmlElement;

					if (discountsElement != null)
					{
						foreach (XmlElement discountElement in discountsElement.ChildNodes)
						{
							String discount = discountElement.GetAttribute("Description");

							ListViewItem LVI = DiscountList.Items.Add(discount);
							LVI.Tag = discountElement;
						}
					}
				}
			}

			get
			{
				return _Category;
			}
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_Category == null)
				return;

			// Adding is refused with a message in two cases. One is when the category's own
			// Discounts count differs from AllDiscountsAndChilds. The other is when a parent
			// exists and its AllDiscountsAndParent is non-empty.
			if (_Category.Discounts.Count != _Category.AllDiscountsAndChilds.Count ||	//μερικη εκπτωσης
				(_Category.ParentCategory != null && _Category.ParentCategory.AllDiscountsAndParent.Count > 0))	//κληρονομηση απο κατηγορια
			{
				System.Windows.Forms.MessageBox.Show(Properties.Resources.CategoryDiscoundMessage);
				return;
			}

			XmlElement discounts = _Category.CategoryElement.SelectSingleNode("Discounts") as XmlElement;
			if (discounts == null)
			{
				//εαν οι εκπτωσεις δεν ειναι ορισμενες σε αυτην την κατηγορια
				//δεν θα βρθεί ενα πχεδιο κατηγορια ετσι km
				//δημιουργουμε ενα κομβο εκπτωσεων
				discounts = _Category.CategoryElement.AppendChild(_Category.CategoryElement.OwnerDocument.CreateElement("Discounts")) as XmlElement;
			}

			// The new element gets a fresh GUID as UID and a placeholder description, and the list
			// text is read back from that attribute.
			XmlElement emptyDiscount = discounts.AppendChild(discounts.OwnerDocument.CreateElement("Discount")) as XmlElement;
			emptyDiscount.SetAttribute("Description", "New discount");
			emptyDiscount.SetAttribute("UID", Guid.NewGuid().ToString());
			String description = emptyDiscount.GetAttribute("Description");
			
			ListViewItem LVI = DiscountList.Items.Add(description);
			LVI.Tag = emptyDiscount;

			// BaseURI is turned into a local file path, so the document must have been loaded from
			// a file URI for the save to target it.
			emptyDiscount.OwnerDocument.Save(new Uri(emptyDiscount.OwnerDocument.BaseURI).LocalPath);
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The selected items are copied first, because removing an item from DiscountList
			// changes SelectedItems during the loop. The document is saved once per removed
			// element.
			foreach (ListViewItem LVI in new ArrayList(DiscountList.SelectedItems))
			{
				XmlElement discount = LVI.Tag as XmlElement;

				discount.ParentNode.RemoveChild(discount);

				DiscountList.Items.Remove(LVI);

				discount.OwnerDocument.Save(new Uri(discount.OwnerDocument.BaseURI).LocalPath);
			}
		}

		private void DiscountList_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				// Mouse coordinates come from DiscountList but are converted with this control's
				// PointToScreen. That works because the list fills the control from (0,0).
				contextMenuStrip1.Show(this.PointToScreen(new Point(e.X, e.Y)));
			}
		}

		private void DiscountList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only the first selected index is used, and the form is cast to ProductsUI.
			if (DiscountList.SelectedIndices.Count > 0)
				(DiscountList.FindForm() as ProductsUI).DiscountElement = DiscountList.Items[DiscountList.SelectedIndices[0]].Tag as XmlElement;
		}

		internal void RefreshDiscounts()
		{
			foreach (ListViewItem LVI in DiscountList.Items)
			{
				// Rewrites each item's text from its element's Description, so renames made
				// elsewhere in the XML show up here.
				LVI.Text = (LVI.Tag as XmlElement).GetAttribute("Description");
			}
		}

		#region Windows Form Designer generated code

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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.DiscountList = new System.Windows.Forms.ListView();
			this.DiscriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// DiscountList
			// 
			this.DiscountList.BackColor = System.Drawing.Color.PapayaWhip;
			this.DiscountList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DiscriptionColumnHeader});
			this.DiscountList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DiscountList.HideSelection = false;
			this.DiscountList.LabelEdit = true;
			this.DiscountList.Location = new System.Drawing.Point(0, 0);
			this.DiscountList.MultiSelect = false;
			this.DiscountList.Name = "DiscountList";
			this.DiscountList.Size = new System.Drawing.Size(669, 455);
			this.DiscountList.TabIndex = 1;
			this.DiscountList.UseCompatibleStateImageBehavior = false;
			this.DiscountList.View = System.Windows.Forms.View.Details;
			this.DiscountList.SelectedIndexChanged += new System.EventHandler(this.DiscountList_SelectedIndexChanged);
			this.DiscountList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DiscountList_MouseDown);
			// 
			// DiscriptionColumnHeader
			// 
			this.DiscriptionColumnHeader.Text = "Description";
			this.DiscriptionColumnHeader.Width = 342;
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.deleteToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(108, 48);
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
			// MultipleDiscountForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.DiscountList);
			this.Name = "MultipleDiscountForm";
			this.Size = new System.Drawing.Size(669, 455);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
