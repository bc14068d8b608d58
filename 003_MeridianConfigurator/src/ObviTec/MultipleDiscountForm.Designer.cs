namespace ObviTec
{
    partial class MultipleDiscountForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
 
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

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

        private System.Windows.Forms.ColumnHeader DiscriptionColumnHeader;
        internal System.Windows.Forms.ListView DiscountList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;

    }
}
