/*
 * Shows a modal dialog where the user picks a series for an RPDA object and sees that series'
 * printer value in a disabled text box. The constructor finds invoice-dialog records whose dialog
 * class ID matches either of two fixed IDs and whose ForSale is 1. It takes the first match, fills
 * the combo box with that record's series and preselects the one whose IntOID equals
 * rPDA.SeriesID. Each selection change writes the chosen IntOID back to rPDA and persists it at
 * once through Update.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;

using System.Drawing;

using System.Runtime.InteropServices;


using SoftwareLock;
using RESTAURANTLib;



namespace MeridianConfigurator
{
	public class MeridianDeviceForm : Form
	{
		/// <summary>
		/// Kept in the same order as the combo box items, so a combo index is also an index into
		/// this list.
		/// </summary>
		private List<SALESAPPREGLib.Series> series = null;
		private RESTAURANTLib.RPDA rPDA = null;
		private System.ComponentModel.IContainer components = null;
		private ComboBox SeriesSelectionCtrl;
		private Label SeriesLB;
		private TextBox PrinterTextBox;
		private Label PrinterIPLB;

		public MeridianDeviceForm()
		{
			InitializeComponent();
		}

		public MeridianDeviceForm(RPDA rPDA)
		{
			InitializeComponent();

			this.rPDA = rPDA;
			// Stays 0 when no series matches rPDA.SeriesID, so the first series is preselected.
			// Opening the dialog then overwrites SeriesID with that series' IntOID.
			int seriesIndex = 0;

			SALESAPPREGLib.InvoiceDialogInfoFactory invoiceDialogInfoFactory = 
				(SALESAPPREGLib.InvoiceDialogInfoFactory)new SALESAPPREGLib.InvoiceDialogInfoFactoryClass();
			string whereClause = string.Format("WHERE (InvDialCLSID = 'C64AA001E5A74E5BAFF74FEB0FDC02A3'" +
				"  OR InvDialCLSID = '2F3ACEACA162485594C8694CC5A59DE3')" +
				"   AND ForSale = 1"
				);
			IEnumerable<SALESAPPREGLib.InvoiceDialogInfo> dis = ((object)invoiceDialogInfoFactory as PRESISTENTCOMLib.IPersistentSet).StrSeek(whereClause).ToList<SALESAPPREGLib.InvoiceDialogInfo>();

			SALESAPPREGLib.InvoiceDialogInfo di = dis.FirstOrDefault();
			series = di.GetSeries().ToList<SALESAPPREGLib.Series>();

			int index = 0;
			foreach (SALESAPPREGLib.Series ser in series)
			{
				SeriesSelectionCtrl.Items.Add(ser.Name);

				if (rPDA.SeriesID == ser.IntOID)
				{
					seriesIndex = index;
				}

				index++;
			}

			// The selection moves from -1 to seriesIndex here, so SelectedIndexChanged fires. That
			// persists the preselected series before the user touches anything.
			SeriesSelectionCtrl.SelectedIndex = seriesIndex;
		}

		/// <summary>
		/// Opens the dialog with the given ProductsUI window as its owner and returns the dialog's
		/// result.
		/// </summary>
		public static DialogResult EditMerdianDevice(ProductsUI productsUI, RESTAURANTLib.RPDA rPDA)
		{
			MeridianDeviceForm newDialog = new MeridianDeviceForm(rPDA);
			newDialog.Owner = productsUI;
			return newDialog.ShowDialog();
		}

		private void SeriesSelectionCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected index looks up the parallel series list directly, so the list and the
			// combo items must stay aligned.
			PrinterTextBox.Text = series[SeriesSelectionCtrl.SelectedIndex].RawSeriesPrinter;

			rPDA.SeriesID = series[SeriesSelectionCtrl.SelectedIndex].IntOID;
			((object)rPDA as PRESISTENTCOMLib.ISharePersistObj).Update();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SeriesSelectionCtrl = new System.Windows.Forms.ComboBox();
			this.SeriesLB = new System.Windows.Forms.Label();
			this.PrinterTextBox = new System.Windows.Forms.TextBox();
			this.PrinterIPLB = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// SeriesSelectionCtrl
			// 
			this.SeriesSelectionCtrl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.SeriesSelectionCtrl.FormattingEnabled = true;
			this.SeriesSelectionCtrl.Location = new System.Drawing.Point(135, 43);
			this.SeriesSelectionCtrl.Name = "SeriesSelectionCtrl";
			this.SeriesSelectionCtrl.Size = new System.Drawing.Size(121, 21);
			this.SeriesSelectionCtrl.TabIndex = 0;
			this.SeriesSelectionCtrl.SelectedIndexChanged += new System.EventHandler(this.SeriesSelectionCtrl_SelectedIndexChanged);
			// 
			// SeriesLB
			// 
			this.SeriesLB.AutoSize = true;
			this.SeriesLB.Location = new System.Drawing.Point(94, 46);
			this.SeriesLB.Name = "SeriesLB";
			this.SeriesLB.Size = new System.Drawing.Size(36, 13);
			this.SeriesLB.TabIndex = 1;
			this.SeriesLB.Text = "Series";
			// 
			// PrinterTextBox
			// 
			this.PrinterTextBox.Enabled = false;
			this.PrinterTextBox.Location = new System.Drawing.Point(135, 70);
			this.PrinterTextBox.Name = "PrinterTextBox";
			this.PrinterTextBox.Size = new System.Drawing.Size(121, 20);
			this.PrinterTextBox.TabIndex = 2;
			// 
			// PrinterIPLB
			// 
			this.PrinterIPLB.AutoSize = true;
			this.PrinterIPLB.Location = new System.Drawing.Point(80, 73);
			this.PrinterIPLB.Name = "PrinterIPLB";
			this.PrinterIPLB.Size = new System.Drawing.Size(50, 13);
			this.PrinterIPLB.TabIndex = 3;
			this.PrinterIPLB.Text = "Printer IP";
			// 
			// MeridianDeviceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 189);
			this.Controls.Add(this.PrinterIPLB);
			this.Controls.Add(this.PrinterTextBox);
			this.Controls.Add(this.SeriesLB);
			this.Controls.Add(this.SeriesSelectionCtrl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MeridianDeviceForm";
			this.ShowInTaskbar = false;
			this.Text = "MeridianDeviceForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
