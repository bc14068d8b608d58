namespace MeridianConfigurator
{
    partial class Form2
    {
        private System.ComponentModel.IContainer components = null;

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
            this.MondayTo = new System.Windows.Forms.DateTimePicker();
            this.TuesdayFrom = new System.Windows.Forms.DateTimePicker();
            this.TueTo = new System.Windows.Forms.DateTimePicker();
            this.WedFrom = new System.Windows.Forms.DateTimePicker();
            this.ThuFrom = new System.Windows.Forms.DateTimePicker();
            this.WedTo = new System.Windows.Forms.DateTimePicker();
            this.ThuTo = new System.Windows.Forms.DateTimePicker();
            this.SatFrom = new System.Windows.Forms.DateTimePicker();
            this.FriFrom = new System.Windows.Forms.DateTimePicker();
            this.SatTo = new System.Windows.Forms.DateTimePicker();
            this.FriTo = new System.Windows.Forms.DateTimePicker();
            this.SunFrom = new System.Windows.Forms.DateTimePicker();
            this.SunTo = new System.Windows.Forms.DateTimePicker();
            this.MondayFrom = new System.Windows.Forms.DateTimePicker();
            this.Sunday = new System.Windows.Forms.CheckBox();
            this.Saterday = new System.Windows.Forms.CheckBox();
            this.Friday = new System.Windows.Forms.CheckBox();
            this.Thursday = new System.Windows.Forms.CheckBox();
            this.Wednesday = new System.Windows.Forms.CheckBox();
            this.Tuesday = new System.Windows.Forms.CheckBox();
            this.Monday = new System.Windows.Forms.CheckBox();
            this.FromTime = new System.Windows.Forms.Label();
            this.ToTime = new System.Windows.Forms.Label();
            this.Save = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.GeneralFrom = new System.Windows.Forms.DateTimePicker();
            this.GeneralTo = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // MondayTo
            // 
            this.MondayTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.MondayTo.Location = new System.Drawing.Point(247, 22);
            this.MondayTo.Name = "MondayTo";
            this.MondayTo.ShowUpDown = true;
            this.MondayTo.Size = new System.Drawing.Size(85, 20);
            this.MondayTo.TabIndex = 1;
            this.MondayTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.MondayTo.ValueChanged += new System.EventHandler(this.MondayTo_ValueChanged);
            // 
            // TuesdayFrom
            // 
            this.TuesdayFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.TuesdayFrom.Location = new System.Drawing.Point(127, 51);
            this.TuesdayFrom.Name = "TuesdayFrom";
            this.TuesdayFrom.ShowUpDown = true;
            this.TuesdayFrom.Size = new System.Drawing.Size(85, 20);
            this.TuesdayFrom.TabIndex = 2;
            this.TuesdayFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.TuesdayFrom.ValueChanged += new System.EventHandler(this.TuesdayFrom_ValueChanged);
            // 
            // TueTo
            // 
            this.TueTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.TueTo.Location = new System.Drawing.Point(247, 51);
            this.TueTo.Name = "TueTo";
            this.TueTo.ShowUpDown = true;
            this.TueTo.Size = new System.Drawing.Size(85, 20);
            this.TueTo.TabIndex = 3;
            this.TueTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.TueTo.ValueChanged += new System.EventHandler(this.TueTo_ValueChanged);
            // 
            // WedFrom
            // 
            this.WedFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.WedFrom.Location = new System.Drawing.Point(127, 80);
            this.WedFrom.Name = "WedFrom";
            this.WedFrom.ShowUpDown = true;
            this.WedFrom.Size = new System.Drawing.Size(85, 20);
            this.WedFrom.TabIndex = 4;
            this.WedFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.WedFrom.ValueChanged += new System.EventHandler(this.WedFrom_ValueChanged);
            // 
            // ThuFrom
            // 
            this.ThuFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.ThuFrom.Location = new System.Drawing.Point(127, 109);
            this.ThuFrom.Name = "ThuFrom";
            this.ThuFrom.ShowUpDown = true;
            this.ThuFrom.Size = new System.Drawing.Size(85, 20);
            this.ThuFrom.TabIndex = 6;
            this.ThuFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.ThuFrom.ValueChanged += new System.EventHandler(this.ThuFrom_ValueChanged);
            // 
            // WedTo
            // 
            this.WedTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.WedTo.Location = new System.Drawing.Point(247, 80);
            this.WedTo.Name = "WedTo";
            this.WedTo.ShowUpDown = true;
            this.WedTo.Size = new System.Drawing.Size(85, 20);
            this.WedTo.TabIndex = 5;
            this.WedTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.WedTo.ValueChanged += new System.EventHandler(this.WedTo_ValueChanged);
            // 
            // ThuTo
            // 
            this.ThuTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.ThuTo.Location = new System.Drawing.Point(247, 109);
            this.ThuTo.Name = "ThuTo";
            this.ThuTo.ShowUpDown = true;
            this.ThuTo.Size = new System.Drawing.Size(85, 20);
            this.ThuTo.TabIndex = 7;
            this.ThuTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.ThuTo.ValueChanged += new System.EventHandler(this.ThuTo_ValueChanged);
            // 
            // SatFrom
            // 
            this.SatFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.SatFrom.Location = new System.Drawing.Point(127, 167);
            this.SatFrom.Name = "SatFrom";
            this.SatFrom.ShowUpDown = true;
            this.SatFrom.Size = new System.Drawing.Size(85, 20);
            this.SatFrom.TabIndex = 10;
            this.SatFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.SatFrom.ValueChanged += new System.EventHandler(this.SatFrom_ValueChanged);
            // 
            // FriFrom
            // 
            this.FriFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.FriFrom.Location = new System.Drawing.Point(127, 138);
            this.FriFrom.Name = "FriFrom";
            this.FriFrom.ShowUpDown = true;
            this.FriFrom.Size = new System.Drawing.Size(85, 20);
            this.FriFrom.TabIndex = 8;
            this.FriFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.FriFrom.ValueChanged += new System.EventHandler(this.FriFrom_ValueChanged);
            // 
            // SatTo
            // 
            this.SatTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.SatTo.Location = new System.Drawing.Point(247, 167);
            this.SatTo.Name = "SatTo";
            this.SatTo.ShowUpDown = true;
            this.SatTo.Size = new System.Drawing.Size(85, 20);
            this.SatTo.TabIndex = 11;
            this.SatTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.SatTo.ValueChanged += new System.EventHandler(this.SatTo_ValueChanged);
            // 
            // FriTo
            // 
            this.FriTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.FriTo.Location = new System.Drawing.Point(247, 138);
            this.FriTo.Name = "FriTo";
            this.FriTo.ShowUpDown = true;
            this.FriTo.Size = new System.Drawing.Size(85, 20);
            this.FriTo.TabIndex = 9;
            this.FriTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.FriTo.ValueChanged += new System.EventHandler(this.FriTo_ValueChanged);
            // 
            // SunFrom
            // 
            this.SunFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.SunFrom.Location = new System.Drawing.Point(127, 196);
            this.SunFrom.Name = "SunFrom";
            this.SunFrom.ShowUpDown = true;
            this.SunFrom.Size = new System.Drawing.Size(85, 20);
            this.SunFrom.TabIndex = 12;
            this.SunFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.SunFrom.ValueChanged += new System.EventHandler(this.SunFrom_ValueChanged);
            // 
            // SunTo
            // 
            this.SunTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.SunTo.Location = new System.Drawing.Point(247, 196);
            this.SunTo.Name = "SunTo";
            this.SunTo.ShowUpDown = true;
            this.SunTo.Size = new System.Drawing.Size(85, 20);
            this.SunTo.TabIndex = 13;
            this.SunTo.Value = new System.DateTime(2010, 9, 29, 0, 30, 0, 0);
            this.SunTo.ValueChanged += new System.EventHandler(this.SunTo_ValueChanged);
            // 
            // MondayFrom
            // 
            this.MondayFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.MondayFrom.Location = new System.Drawing.Point(127, 22);
            this.MondayFrom.Name = "MondayFrom";
            this.MondayFrom.ShowUpDown = true;
            this.MondayFrom.Size = new System.Drawing.Size(85, 20);
            this.MondayFrom.TabIndex = 0;
            this.MondayFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            this.MondayFrom.ValueChanged += new System.EventHandler(this.MondayFrom_ValueChanged);
            // 
            // Sunday
            // 
            this.Sunday.AutoSize = true;
            this.Sunday.Checked = true;
            this.Sunday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Sunday.Location = new System.Drawing.Point(24, 198);
            this.Sunday.Name = "Sunday";
            this.Sunday.Size = new System.Drawing.Size(65, 17);
            this.Sunday.TabIndex = 64;
            this.Sunday.Text = "Κυριακή";
            this.Sunday.UseVisualStyleBackColor = true;
            this.Sunday.CheckedChanged += new System.EventHandler(this.Sunday_CheckedChanged_1);
            // 
            // Saterday
            // 
            this.Saterday.AutoSize = true;
            this.Saterday.Checked = true;
            this.Saterday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Saterday.Location = new System.Drawing.Point(24, 169);
            this.Saterday.Name = "Saterday";
            this.Saterday.Size = new System.Drawing.Size(71, 17);
            this.Saterday.TabIndex = 63;
            this.Saterday.Text = "Σάββατο";
            this.Saterday.UseVisualStyleBackColor = true;
            this.Saterday.CheckedChanged += new System.EventHandler(this.Saterday_CheckedChanged_1);
            // 
            // Friday
            // 
            this.Friday.AutoSize = true;
            this.Friday.Checked = true;
            this.Friday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Friday.Location = new System.Drawing.Point(24, 140);
            this.Friday.Name = "Friday";
            this.Friday.Size = new System.Drawing.Size(83, 17);
            this.Friday.TabIndex = 62;
            this.Friday.Text = "Παρασκευή";
            this.Friday.UseVisualStyleBackColor = true;
            this.Friday.CheckedChanged += new System.EventHandler(this.Friday_CheckedChanged_1);
            // 
            // Thursday
            // 
            this.Thursday.AutoSize = true;
            this.Thursday.Checked = true;
            this.Thursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Thursday.Location = new System.Drawing.Point(24, 111);
            this.Thursday.Name = "Thursday";
            this.Thursday.Size = new System.Drawing.Size(63, 17);
            this.Thursday.TabIndex = 61;
            this.Thursday.Text = "Πέμπτη";
            this.Thursday.UseVisualStyleBackColor = true;
            this.Thursday.CheckedChanged += new System.EventHandler(this.Thursday_CheckedChanged_1);
            // 
            // Wednesday
            // 
            this.Wednesday.AutoSize = true;
            this.Wednesday.Checked = true;
            this.Wednesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Wednesday.Location = new System.Drawing.Point(24, 82);
            this.Wednesday.Name = "Wednesday";
            this.Wednesday.Size = new System.Drawing.Size(69, 17);
            this.Wednesday.TabIndex = 60;
            this.Wednesday.Text = "Τετάρτη";
            this.Wednesday.UseVisualStyleBackColor = true;
            this.Wednesday.CheckedChanged += new System.EventHandler(this.Wednesday_CheckedChanged_1);
            // 
            // Tuesday
            // 
            this.Tuesday.AutoSize = true;
            this.Tuesday.Checked = true;
            this.Tuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Tuesday.Location = new System.Drawing.Point(24, 53);
            this.Tuesday.Name = "Tuesday";
            this.Tuesday.Size = new System.Drawing.Size(53, 17);
            this.Tuesday.TabIndex = 59;
            this.Tuesday.Text = "Τρίτη";
            this.Tuesday.UseVisualStyleBackColor = true;
            this.Tuesday.CheckedChanged += new System.EventHandler(this.Tuesday_CheckedChanged_1);
            // 
            // Monday
            // 
            this.Monday.AutoSize = true;
            this.Monday.Checked = true;
            this.Monday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Monday.Location = new System.Drawing.Point(23, 24);
            this.Monday.Name = "Monday";
            this.Monday.Size = new System.Drawing.Size(70, 17);
            this.Monday.TabIndex = 58;
            this.Monday.Text = "Δευτέρα";
            this.Monday.UseVisualStyleBackColor = true;
            this.Monday.CheckedChanged += new System.EventHandler(this.Monday_CheckedChanged_1);
            // 
            // FromTime
            // 
            this.FromTime.AutoSize = true;
            this.FromTime.Location = new System.Drawing.Point(151, 9);
            this.FromTime.Name = "FromTime";
            this.FromTime.Size = new System.Drawing.Size(26, 13);
            this.FromTime.TabIndex = 79;
            this.FromTime.Text = "Από";
            this.FromTime.Click += new System.EventHandler(this.FromTime_Click);
            // 
            // ToTime
            // 
            this.ToTime.AutoSize = true;
            this.ToTime.Location = new System.Drawing.Point(279, 9);
            this.ToTime.Name = "ToTime";
            this.ToTime.Size = new System.Drawing.Size(29, 13);
            this.ToTime.TabIndex = 80;
            this.ToTime.Text = "Έως";
            // 
            // Save
            // 
            this.Save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Save.Location = new System.Drawing.Point(130, 315);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(108, 39);
            this.Save.TabIndex = 81;
            this.Save.Text = "Καταχώρηση";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 82;
            this.label1.Text = "Ωράριο Λειτουργίας";
            // 
            // GeneralFrom
            // 
            this.GeneralFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.GeneralFrom.Location = new System.Drawing.Point(131, 19);
            this.GeneralFrom.Name = "GeneralFrom";
            this.GeneralFrom.ShowUpDown = true;
            this.GeneralFrom.Size = new System.Drawing.Size(85, 20);
            this.GeneralFrom.TabIndex = 83;
            this.GeneralFrom.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            // 
            // GeneralTo
            // 
            this.GeneralTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.GeneralTo.Location = new System.Drawing.Point(251, 19);
            this.GeneralTo.Name = "GeneralTo";
            this.GeneralTo.ShowUpDown = true;
            this.GeneralTo.Size = new System.Drawing.Size(85, 20);
            this.GeneralTo.TabIndex = 84;
            this.GeneralTo.Value = new System.DateTime(2010, 9, 29, 12, 0, 0, 0);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GeneralTo);
            this.groupBox1.Controls.Add(this.GeneralFrom);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 49);
            this.groupBox1.TabIndex = 85;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Γενικά";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.MondayTo);
            this.groupBox2.Controls.Add(this.TuesdayFrom);
            this.groupBox2.Controls.Add(this.TueTo);
            this.groupBox2.Controls.Add(this.WedFrom);
            this.groupBox2.Controls.Add(this.ThuFrom);
            this.groupBox2.Controls.Add(this.WedTo);
            this.groupBox2.Controls.Add(this.ThuTo);
            this.groupBox2.Controls.Add(this.SatFrom);
            this.groupBox2.Controls.Add(this.FriFrom);
            this.groupBox2.Controls.Add(this.SatTo);
            this.groupBox2.Controls.Add(this.FriTo);
            this.groupBox2.Controls.Add(this.SunFrom);
            this.groupBox2.Controls.Add(this.SunTo);
            this.groupBox2.Controls.Add(this.MondayFrom);
            this.groupBox2.Controls.Add(this.Sunday);
            this.groupBox2.Controls.Add(this.Saterday);
            this.groupBox2.Controls.Add(this.Friday);
            this.groupBox2.Controls.Add(this.Thursday);
            this.groupBox2.Controls.Add(this.Wednesday);
            this.groupBox2.Controls.Add(this.Tuesday);
            this.groupBox2.Controls.Add(this.Monday);
            this.groupBox2.Location = new System.Drawing.Point(3, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(358, 229);
            this.groupBox2.TabIndex = 86;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ειδικά";
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 363);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.ToTime);
            this.Controls.Add(this.FromTime);
            this.Name = "Form2";
            this.Text = "Form2";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label FromTime;
        private System.Windows.Forms.Label ToTime;
        public System.Windows.Forms.DateTimePicker MondayTo;
        public System.Windows.Forms.DateTimePicker TuesdayFrom;
        public System.Windows.Forms.DateTimePicker TueTo;
        public System.Windows.Forms.DateTimePicker WedFrom;
        public System.Windows.Forms.DateTimePicker ThuFrom;
        public System.Windows.Forms.DateTimePicker WedTo;
        public System.Windows.Forms.DateTimePicker ThuTo;
        public System.Windows.Forms.DateTimePicker SatFrom;
        public System.Windows.Forms.DateTimePicker FriFrom;
        public System.Windows.Forms.DateTimePicker SatTo;
        public System.Windows.Forms.DateTimePicker FriTo;
        public System.Windows.Forms.DateTimePicker SunFrom;
        public System.Windows.Forms.DateTimePicker SunTo;
        public System.Windows.Forms.DateTimePicker MondayFrom;
        public System.Windows.Forms.CheckBox Sunday;
        public System.Windows.Forms.CheckBox Saterday;
        public System.Windows.Forms.CheckBox Friday;
        public System.Windows.Forms.CheckBox Thursday;
        public System.Windows.Forms.CheckBox Wednesday;
        public System.Windows.Forms.CheckBox Tuesday;
        public System.Windows.Forms.CheckBox Monday;
        private System.Windows.Forms.Button Save;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DateTimePicker GeneralFrom;
        public System.Windows.Forms.DateTimePicker GeneralTo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
