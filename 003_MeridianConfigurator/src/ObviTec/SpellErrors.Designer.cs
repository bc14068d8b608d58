namespace ObviTec
{
    partial class SpellErrors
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.word = new System.Windows.Forms.TextBox();
            this.Change = new System.Windows.Forms.Button();
            this.ChangeAll = new System.Windows.Forms.Button();
            this.Suggestions = new System.Windows.Forms.ListBox();
            this.AddWord = new System.Windows.Forms.Button();
            this.FullText = new System.Windows.Forms.TextBox();
            this.ItemType = new System.Windows.Forms.Label();
            this.NewFullText = new System.Windows.Forms.TextBox();
            this.StopSpellBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // word
            // 
            this.word.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.word.Location = new System.Drawing.Point(12, 142);
            this.word.Name = "word";
            this.word.Size = new System.Drawing.Size(309, 20);
            this.word.TabIndex = 0;
            this.word.TextChanged += new System.EventHandler(this.word_TextChanged);
            // 
            // Change
            // 
            this.Change.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Change.Location = new System.Drawing.Point(11, 427);
            this.Change.Name = "Change";
            this.Change.Size = new System.Drawing.Size(78, 32);
            this.Change.TabIndex = 2;
            this.Change.Text = global::ObviTec.Properties.Resources.Change;
            this.Change.UseVisualStyleBackColor = true;
            this.Change.Click += new System.EventHandler(this.Change_Click);
            // 
            // ChangeAll
            // 
            this.ChangeAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ChangeAll.Location = new System.Drawing.Point(89, 427);
            this.ChangeAll.Name = "ChangeAll";
            this.ChangeAll.Size = new System.Drawing.Size(74, 32);
            this.ChangeAll.TabIndex = 3;
            this.ChangeAll.Text = global::ObviTec.Properties.Resources.ChangeAll;
            this.ChangeAll.UseVisualStyleBackColor = true;
            this.ChangeAll.Click += new System.EventHandler(this.ChangeAll_Click);
            // 
            // Suggestions
            // 
            this.Suggestions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Suggestions.FormattingEnabled = true;
            this.Suggestions.Location = new System.Drawing.Point(12, 168);
            this.Suggestions.Name = "Suggestions";
            this.Suggestions.Size = new System.Drawing.Size(309, 238);
            this.Suggestions.TabIndex = 4;
            this.Suggestions.DoubleClick += new System.EventHandler(this.Suggestions_DoubleClick);
            // 
            // AddWord
            // 
            this.AddWord.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.AddWord.Location = new System.Drawing.Point(163, 427);
            this.AddWord.Name = "AddWord";
            this.AddWord.Size = new System.Drawing.Size(78, 32);
            this.AddWord.TabIndex = 5;
            this.AddWord.Text = global::ObviTec.Properties.Resources.Add;
            this.AddWord.UseVisualStyleBackColor = true;
            this.AddWord.Click += new System.EventHandler(this.AddWord_Click);
            // 
            // FullText
            // 
            this.FullText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FullText.Location = new System.Drawing.Point(12, 37);
            this.FullText.Multiline = true;
            this.FullText.Name = "FullText";
            this.FullText.Size = new System.Drawing.Size(309, 48);
            this.FullText.TabIndex = 6;
            // 
            // ItemType
            // 
            this.ItemType.AutoSize = true;
            this.ItemType.Location = new System.Drawing.Point(12, 19);
            this.ItemType.Name = "ItemType";
            this.ItemType.Size = new System.Drawing.Size(35, 13);
            this.ItemType.TabIndex = 8;
            this.ItemType.Text = "label2";
            // 
            // NewFullText
            // 
            this.NewFullText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NewFullText.Location = new System.Drawing.Point(12, 91);
            this.NewFullText.Multiline = true;
            this.NewFullText.Name = "NewFullText";
            this.NewFullText.Size = new System.Drawing.Size(309, 46);
            this.NewFullText.TabIndex = 9;
            // 
            // StopSpellBtn
            // 
            this.StopSpellBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.StopSpellBtn.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.StopSpellBtn.Location = new System.Drawing.Point(241, 427);
            this.StopSpellBtn.Name = "StopSpellBtn";
            this.StopSpellBtn.Size = new System.Drawing.Size(78, 32);
            this.StopSpellBtn.TabIndex = 10;
            this.StopSpellBtn.Text = "Stop";
            this.StopSpellBtn.UseVisualStyleBackColor = true;
            this.StopSpellBtn.Click += new System.EventHandler(this.StopSpellBtn_Click);
            // 
            // SpellErrors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 462);
            this.Controls.Add(this.StopSpellBtn);
            this.Controls.Add(this.NewFullText);
            this.Controls.Add(this.ItemType);
            this.Controls.Add(this.FullText);
            this.Controls.Add(this.AddWord);
            this.Controls.Add(this.Suggestions);
            this.Controls.Add(this.ChangeAll);
            this.Controls.Add(this.Change);
            this.Controls.Add(this.word);
            this.Name = "SpellErrors";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spelling mistakes";
            this.Load += new System.EventHandler(this.SpellErrors_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox word;
        private System.Windows.Forms.Button Change;
        private System.Windows.Forms.Button ChangeAll;
        public System.Windows.Forms.ListBox Suggestions;
        private System.Windows.Forms.Button AddWord;
        public System.Windows.Forms.TextBox FullText;
        public System.Windows.Forms.Label ItemType;
        public System.Windows.Forms.TextBox NewFullText;
        private System.Windows.Forms.Button StopSpellBtn;

        
    }
}
