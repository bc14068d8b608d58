using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MeridianConfigurator.WebMeridianMenusService;

namespace MeridianConfigurator
{
	/// <summary>
	/// Edits what the configurator keeps for a production place: its name, the device that serves
	/// as its station and whether an order item is printed for each ingredient. Save stores them
	/// on the place and closes with OK; closing any other way changes nothing.
	/// </summary>
	public class ProductionPlaceForm : Form
	{
		private readonly ProductionPlaceEx ProductionPlace;
		/// <summary>
		/// Device ids in the order of the station combo; index 0 is "no station".
		/// </summary>
		private readonly List<string> StationDeviceIDs = new List<string>();
		private System.ComponentModel.IContainer components = null;
		private Label NameLB;
		private TextBox NameED;
		private Label StationLB;
		private ComboBox StationSelector;
		private CheckBox PrintOrderItemForIngredient;
		private Button SaveBtn;

		public ProductionPlaceForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// devices are the devices of the account (may be null when they could not be fetched). A
		/// station id that is not among them is still offered, by its id, so saving keeps it.
		/// </summary>
		public ProductionPlaceForm(ProductionPlaceEx productionPlace, MeridianDeviceData[] devices)
		{
			InitializeComponent();

			ProductionPlace = productionPlace;
			NameED.Text = productionPlace.Name;
			PrintOrderItemForIngredient.Checked = productionPlace.PrintOrderItemForIngredient;

			StationSelector.Items.Add("");
			StationDeviceIDs.Add("");
			foreach (MeridianDeviceData device in devices ?? new MeridianDeviceData[0])
			{
				StationSelector.Items.Add(string.IsNullOrEmpty(device.DeviceName) ? device.DeviceID : device.DeviceName);
				StationDeviceIDs.Add(device.DeviceID);
			}
			string stationDeviceID = productionPlace.StationDeviceID;
			if (!string.IsNullOrEmpty(stationDeviceID) && !StationDeviceIDs.Contains(stationDeviceID))
			{
				StationSelector.Items.Add(stationDeviceID);
				StationDeviceIDs.Add(stationDeviceID);
			}
			StationSelector.SelectedIndex = Math.Max(0, StationDeviceIDs.IndexOf(stationDeviceID ?? ""));
		}

		private void SaveBtn_Click(object sender, EventArgs e)
		{
			// Each setter stores the place at once.
			if (NameED.Text != ProductionPlace.Name)
			{
				ProductionPlace.Name = NameED.Text;
			}
			string stationDeviceID = StationDeviceIDs[Math.Max(0, StationSelector.SelectedIndex)];
			if (stationDeviceID != ProductionPlace.StationDeviceID)
			{
				ProductionPlace.StationDeviceID = stationDeviceID;
			}
			if (PrintOrderItemForIngredient.Checked != ProductionPlace.PrintOrderItemForIngredient)
			{
				ProductionPlace.PrintOrderItemForIngredient = PrintOrderItemForIngredient.Checked;
			}
			DialogResult = DialogResult.OK;
			Close();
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
			this.NameLB = new System.Windows.Forms.Label();
			this.NameED = new System.Windows.Forms.TextBox();
			this.StationLB = new System.Windows.Forms.Label();
			this.StationSelector = new System.Windows.Forms.ComboBox();
			this.PrintOrderItemForIngredient = new System.Windows.Forms.CheckBox();
			this.SaveBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NameLB
			// 
			this.NameLB.AutoSize = true;
			this.NameLB.Location = new System.Drawing.Point(33, 16);
			this.NameLB.Name = "NameLB";
			this.NameLB.Size = new System.Drawing.Size(56, 13);
			this.NameLB.TabIndex = 0;
			this.NameLB.Text = "Ονομασία";
			// 
			// NameED
			// 
			this.NameED.Location = new System.Drawing.Point(95, 12);
			this.NameED.Name = "NameED";
			this.NameED.Size = new System.Drawing.Size(185, 20);
			this.NameED.TabIndex = 1;
			// 
			// StationLB
			// 
			this.StationLB.AutoSize = true;
			this.StationLB.Location = new System.Drawing.Point(49, 48);
			this.StationLB.Name = "StationLB";
			this.StationLB.Size = new System.Drawing.Size(40, 13);
			this.StationLB.TabIndex = 2;
			this.StationLB.Text = "Station";
			// 
			// StationSelector
			// 
			this.StationSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.StationSelector.FormattingEnabled = true;
			this.StationSelector.Location = new System.Drawing.Point(95, 45);
			this.StationSelector.Name = "StationSelector";
			this.StationSelector.Size = new System.Drawing.Size(185, 21);
			this.StationSelector.TabIndex = 3;
			// 
			// PrintOrderItemForIngredient
			// 
			this.PrintOrderItemForIngredient.AutoSize = true;
			this.PrintOrderItemForIngredient.Location = new System.Drawing.Point(95, 78);
			this.PrintOrderItemForIngredient.Name = "PrintOrderItemForIngredient";
			this.PrintOrderItemForIngredient.Size = new System.Drawing.Size(170, 17);
			this.PrintOrderItemForIngredient.TabIndex = 4;
			this.PrintOrderItemForIngredient.Text = "Print order item for ingredient";
			this.PrintOrderItemForIngredient.UseVisualStyleBackColor = true;
			// 
			// SaveBtn
			// 
			this.SaveBtn.Location = new System.Drawing.Point(205, 110);
			this.SaveBtn.Name = "SaveBtn";
			this.SaveBtn.Size = new System.Drawing.Size(75, 23);
			this.SaveBtn.TabIndex = 5;
			this.SaveBtn.Text = "Save";
			this.SaveBtn.UseVisualStyleBackColor = true;
			this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
			// 
			// ProductionPlaceForm
			// 
			this.AcceptButton = this.SaveBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 145);
			this.Controls.Add(this.SaveBtn);
			this.Controls.Add(this.PrintOrderItemForIngredient);
			this.Controls.Add(this.StationSelector);
			this.Controls.Add(this.StationLB);
			this.Controls.Add(this.NameED);
			this.Controls.Add(this.NameLB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProductionPlaceForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Παρασκευαστήριο";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
