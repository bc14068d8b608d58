/*
 * A modal dialog that asks for an IP address. The caller shows it, checks the returned
 * DialogResult and reads the typed text from the public IPAddress box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Timers;


namespace MeridianConfigurator
{
	public class PDAIPAddress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CANCELBtn;
		private System.Windows.Forms.Label LIPAddres;
		/// <summary>
		/// This is public so the caller can read the entered address after the dialog closes. The
		/// text is not checked here.
		/// </summary>
		public System.Windows.Forms.TextBox IPAddress;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PDAIPAddress()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OKBtn = new System.Windows.Forms.Button();
			this.CANCELBtn = new System.Windows.Forms.Button();
			this.IPAddress = new System.Windows.Forms.TextBox();
			this.LIPAddres = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// OKBtn
			// 
			this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OKBtn.Location = new System.Drawing.Point(272, 0);
			this.OKBtn.Name = "OKBtn";
			this.OKBtn.Size = new System.Drawing.Size(80, 32);
			this.OKBtn.TabIndex = 0;
			this.OKBtn.Text = "Αποστολή";
			this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
			// 
			// CANCELBtn
			// 
			this.CANCELBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CANCELBtn.Location = new System.Drawing.Point(272, 40);
			this.CANCELBtn.Name = "CANCELBtn";
			this.CANCELBtn.Size = new System.Drawing.Size(80, 32);
			this.CANCELBtn.TabIndex = 1;
			this.CANCELBtn.Text = "Άκυρο";
			this.CANCELBtn.Click += new System.EventHandler(this.CANCELBtn_Click);
			// 
			// IPAddress
			// 
			this.IPAddress.Location = new System.Drawing.Point(88, 24);
			this.IPAddress.Name = "IPAddress";
			this.IPAddress.Size = new System.Drawing.Size(168, 20);
			this.IPAddress.TabIndex = 2;
			this.IPAddress.Text = "";
			// 
			// LIPAddres
			// 
			this.LIPAddres.Location = new System.Drawing.Point(8, 24);
			this.LIPAddres.Name = "LIPAddres";
			this.LIPAddres.Size = new System.Drawing.Size(72, 20);
			this.LIPAddres.TabIndex = 3;
			this.LIPAddres.Text = "Διεύθυνση IP";
			this.LIPAddres.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PDAIPAddress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(354, 72);
			this.ControlBox = false;
			this.Controls.Add(this.LIPAddres);
			this.Controls.Add(this.IPAddress);
			this.Controls.Add(this.CANCELBtn);
			this.Controls.Add(this.OKBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "PDAIPAddress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PDA Address";
			this.Load += new System.EventHandler(this.PDAIPAddress_Load);
			this.ResumeLayout(false);

		}
		#endregion

       
        private void OKBtn_Click(object sender, System.EventArgs e)
        {
            // Assigning DialogResult on a modal form closes it and makes ShowDialog return this
            // value.
            this.DialogResult = DialogResult.OK;

        }

        private void CANCELBtn_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void PDAIPAddress_Load(object sender, System.EventArgs e)
        {
            // Focus moves to the address box so typing can start as soon as the dialog opens.
            IPAddress.Focus();
        }

    }
}
