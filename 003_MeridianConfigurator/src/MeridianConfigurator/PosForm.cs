/*
 * A dialog for editing one Pos record. The constructor copies the Pos fields into the text boxes
 * and the type selector, and the save button writes them back, calls Pos.Update() and closes with
 * DialogResult.OK. Edit shows the dialog modally over a ProductsUI window and returns that result,
 * so closing it any other way returns Cancel.
 */
using SALESAPPREGLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MeridianConfigurator
{
    public class PosForm : Form
    {
        private Pos Pos;
        private IContainer components;
        private WinFormUserIterface.LabelEx IPAddressLB;
        private TextBox IPAddressED;
        private TextBox PortED;
        private WinFormUserIterface.LabelEx PortLB;
        private WinFormUserIterface.ButtonEx SaveBtn;
        private TextBox NameED;
        private WinFormUserIterface.LabelEx NameLB;
        private ComboBox PosSelector;
        private TextBox Timeout;
        private WinFormUserIterface.LabelEx labelEx1;
        private WinFormUserIterface.LabelEx label1;

        public PosForm(Pos pos)
        {
            this.Pos = pos;
            InitializeComponent();
            this.IPAddressED.Text = pos.PosIP;
            this.PortED.Text = pos.PosPort;
            // An empty stored port puts 23 in the box, and this default reaches the Pos only if
            // the user saves.
            if(string.IsNullOrEmpty(this.PortED.Text))
            {
                this.PortED.Text = "23";
            }
            Size size = this.SaveBtn.Size;
            Size actualSize = MeridianConfigurator.Properties.Resources.save1.Size;
            Size size1 = new System.Drawing.Size(48, 48);
            // The save icon is scaled to 48x48, centred in the 64x64 flat button, and replaces the
            // Save caption.
            this.SaveBtn.BackgroundImage = new Bitmap(MeridianConfigurator.Properties.Resources.save1, size1);
            this.SaveBtn.BackgroundImageLayout = ImageLayout.Center;
            this.SaveBtn.FlatAppearance.BorderSize = 0;
            this.SaveBtn.FlatStyle = FlatStyle.Flat;
            this.SaveBtn.BackColor = Color.White;
            this.SaveBtn.Text = "";

            // Pos.Type is matched against the selector entries CardLink and VivaWallet. An unknown
            // or empty type selects index 0, so saving then stores CardLink.
            int idxTranslated = PosSelector.Items
                .OfType<string>().ToList().IndexOf(Pos.Type);
            if(idxTranslated == -1)
            {
                idxTranslated = 0;
            }
            this.PosSelector.SelectedIndex = idxTranslated;
            this.Timeout.Text = pos.Timeout.ToString();
            this.NameED.Text = pos.Name;
        }

        private void SavePtn_Click(object sender, EventArgs e)
        {
            Pos.Name = this.NameED.Text;
            Pos.PosIP = this.IPAddressED.Text;
            Pos.PosPort = this.PortED.Text;
            // The combo box's Text is stored, so any free text typed into it becomes the type.
            Pos.Type = this.PosSelector.Text;
            // Timeout is zeroed before parsing so that input which fails to parse saves 0. For
            // example, 30 saves 30, while abc or an empty box saves 0.
            Pos.Timeout = 0;
            try
            {
                Pos.Timeout = Int32.Parse(Timeout.Text);
            }
            catch (Exception)
            {
                // value is zero anyway
            }
            Pos.Update();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        internal static DialogResult Edit(ProductsUI productsUI, Pos pos)
        {
            PosForm form = new PosForm(pos);
            // Setting Owner keeps the dialog above productsUI and lets CenterParent place it over
            // that window.
            form.Owner = productsUI;
            return form.ShowDialog();
        }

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
            this.IPAddressLB = new WinFormUserIterface.LabelEx();
            this.IPAddressED = new System.Windows.Forms.TextBox();
            this.PortED = new System.Windows.Forms.TextBox();
            this.PortLB = new WinFormUserIterface.LabelEx();
            this.SaveBtn = new WinFormUserIterface.ButtonEx();
            this.NameED = new System.Windows.Forms.TextBox();
            this.NameLB = new WinFormUserIterface.LabelEx();
            this.PosSelector = new System.Windows.Forms.ComboBox();
            this.label1 = new WinFormUserIterface.LabelEx();
            this.Timeout = new System.Windows.Forms.TextBox();
            this.labelEx1 = new WinFormUserIterface.LabelEx();
            this.SuspendLayout();
            // 
            // IPAddressLB
            // 
            this.IPAddressLB.AutoSize = true;
            this.IPAddressLB.ControlID = "f4a08af0-f266-4078-a471-de894c6c97ad";
            this.IPAddressLB.Location = new System.Drawing.Point(16, 53);
            this.IPAddressLB.Name = "IPAddressLB";
            this.IPAddressLB.Size = new System.Drawing.Size(73, 13);
            this.IPAddressLB.TabIndex = 0;
            this.IPAddressLB.Text = "Διεύθυνση IP";
            // 
            // IPAddressED
            // 
            this.IPAddressED.Location = new System.Drawing.Point(95, 49);
            this.IPAddressED.Name = "IPAddressED";
            this.IPAddressED.Size = new System.Drawing.Size(155, 20);
            this.IPAddressED.TabIndex = 1;
            // 
            // PortED
            // 
            this.PortED.Location = new System.Drawing.Point(95, 86);
            this.PortED.Name = "PortED";
            this.PortED.Size = new System.Drawing.Size(155, 20);
            this.PortED.TabIndex = 2;
            // 
            // PortLB
            // 
            this.PortLB.AutoSize = true;
            this.PortLB.ControlID = "a61a5a74-764c-41a0-bf83-7b5909e0aceb";
            this.PortLB.Location = new System.Drawing.Point(50, 90);
            this.PortLB.Name = "PortLB";
            this.PortLB.Size = new System.Drawing.Size(39, 13);
            this.PortLB.TabIndex = 2;
            this.PortLB.Text = "Πόρτα";
            // 
            // SaveBtn
            // 
            this.SaveBtn.ControlID = "50a1b139-36be-4f2c-9d94-bf2ad29e3bae";
            this.SaveBtn.Location = new System.Drawing.Point(270, 12);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(64, 64);
            this.SaveBtn.TabIndex = 3;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.UseVisualStyleBackColor = true;
            this.SaveBtn.Click += new System.EventHandler(this.SavePtn_Click);
            // 
            // NameED
            // 
            this.NameED.Location = new System.Drawing.Point(95, 12);
            this.NameED.Name = "NameED";
            this.NameED.Size = new System.Drawing.Size(155, 20);
            this.NameED.TabIndex = 0;
            // 
            // NameLB
            // 
            this.NameLB.AutoSize = true;
            this.NameLB.ControlID = "f4a08af0-f266-4078-a471-de894c6c97ad";
            this.NameLB.Location = new System.Drawing.Point(33, 16);
            this.NameLB.Name = "NameLB";
            this.NameLB.Size = new System.Drawing.Size(56, 13);
            this.NameLB.TabIndex = 5;
            this.NameLB.Text = "Ονομασία";
            // 
            // PosSelector
            // 
            this.PosSelector.FormattingEnabled = true;
            this.PosSelector.Items.AddRange(new object[] {
            "CardLink",
            "VivaWallet"});
            this.PosSelector.Location = new System.Drawing.Point(95, 121);
            this.PosSelector.Name = "PosSelector";
            this.PosSelector.Size = new System.Drawing.Size(155, 21);
            this.PosSelector.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ControlID = "22427a8b-5101-4b6b-a8c6-cf978f46d1b7";
            this.label1.Location = new System.Drawing.Point(64, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Pos";
            // 
            // Timeout
            // 
            this.Timeout.Location = new System.Drawing.Point(95, 155);
            this.Timeout.Name = "Timeout";
            this.Timeout.Size = new System.Drawing.Size(155, 20);
            this.Timeout.TabIndex = 8;
            // 
            // labelEx1
            // 
            this.labelEx1.AutoSize = true;
            this.labelEx1.ControlID = "400d81ea-aab7-4f98-9dc6-d213f92c2cd9";
            this.labelEx1.Location = new System.Drawing.Point(44, 158);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(45, 13);
            this.labelEx1.TabIndex = 9;
            this.labelEx1.Text = "Timeout";
            // 
            // PosForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 194);
            this.Controls.Add(this.Timeout);
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PosSelector);
            this.Controls.Add(this.NameED);
            this.Controls.Add(this.NameLB);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.PortED);
            this.Controls.Add(this.PortLB);
            this.Controls.Add(this.IPAddressED);
            this.Controls.Add(this.IPAddressLB);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(362, 233);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(362, 233);
            this.Name = "PosForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POS Τράπεζας";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
