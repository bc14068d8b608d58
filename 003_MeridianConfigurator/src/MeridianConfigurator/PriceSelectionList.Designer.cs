namespace MeridianConfigurator
{
    partial class PriceSelectionList
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ListBox ListBox;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.ListBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // ListBox
            // 
            this.ListBox.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
            | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.ListBox.FormattingEnabled = true;
            this.ListBox.Location = new System.Drawing.Point( 12, 11 );
            this.ListBox.Name = "ListBox";
            this.ListBox.Size = new System.Drawing.Size( 272, 238 );
            this.ListBox.TabIndex = 0;
            this.ListBox.SelectedIndexChanged += new System.EventHandler( this.ListBox_SelectedIndexChanged );
            // 
            // PriceSelectionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 296, 262 );
            this.Controls.Add( this.ListBox );
            this.Name = "PriceSelectionList";
            this.Text = "PriceSelectionList";
            this.ResumeLayout( false );
        }
    }
}
