/*
 * Runs a modal spelling pass over a text. MySpellChecking extracts words with a regex.
 * SpellNextWord then walks them in order: it replaces words already in Words, keeps words for
 * which Word offers at most one suggestion, and stops on the first word with more. The Change,
 * ChangeAll and AddWord buttons splice a replacement into NewFullText at StringPos, advance
 * WordIndex and call SpellNextWord again, until the words run out and DialogResult closes the
 * form. MySpellChecking returns NewFullText with the edits made so far, including after Stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Word;
using MeridianConfigurator.Properties;

namespace MeridianConfigurator
{
    public class SpellErrors : Form
    {
        bool add_word = false;
        int return_value;
        /// <summary>
        /// Maps a word to its replacement. It must be set before MySpellChecking runs.
        /// SpellNextWord reads it, and ChangeAll and AddWord add to it, so a correction chosen once
        /// is applied without asking to later occurrences and to later calls that share the
        /// dictionary.
        /// </summary>
        public IDictionary<string,string> Words;
        List<string> InputStr = new List<string>();
        /// <summary>
        /// WordIndex is the position in InputStr of the current word. StringPos is the character
        /// offset in NewFullText where that word starts, or where the next search begins.
        /// MySpellChecking does not reset either value, so both carry over to a second call on the
        /// same instance.
        /// </summary>
        int WordIndex = 0,StringPos=0;

        /// <summary>
        /// Gathers each settled word followed by a space: from SpellNextWord, Change, ChangeAll,
        /// Stop and the catch path, but not from AddWord.
        /// </summary>
        string NewIngrName = "";

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.TextBox word;
        private System.Windows.Forms.Button Change;
        private System.Windows.Forms.Button ChangeAll;
        public System.Windows.Forms.ListBox Suggestions;
        private System.Windows.Forms.Button AddWord;
        public System.Windows.Forms.TextBox FullText;
        public System.Windows.Forms.Label ItemType;
        public System.Windows.Forms.TextBox NewFullText;
        private System.Windows.Forms.Button StopSpellBtn;

        public SpellErrors()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Returns NewFullText.Text in every case. The text is unchanged when the regex finds no
        /// word. The dialog is never shown when SpellNextWord settles every word itself. Otherwise
        /// the result is read after the modal dialog closes.
        /// </summary>
        public string MySpellChecking(string str)
        {
            InputStr = new List<string>();
            
            FullText.Text = str;
            NewFullText.Text = str;

            int pos = 0;
            pos = str.IndexOf(" ",0);

            if (pos > str.IndexOf(","))
                pos = str.IndexOf(","); 
            
            bool comma_found = false;
            bool dot_found = false;

            while (pos != -1)
            {
                try
                {
                    string check_str = str.Substring(0, pos);
                    string new_string=TrimDotAndComma(ref comma_found, ref dot_found, check_str);
                    if (!string.IsNullOrEmpty(new_string))
                    {
                        InputStr.Add(new_string);
                        str = str.Replace(check_str, "");
                    }
                    else
                    {
                        if (comma_found)
                        {
                           str= str.Replace(",", "");
                           comma_found = false;
                        }
                        if (dot_found)
                        {
                            str = str.Replace(".", "");
                            dot_found = false;
                        }
                    }
                    str = str.Trim();
                   
                    while (str.Length>0 && str[0]== ',')
                    {
                        str = str.Substring(1);
                        str = str.Trim();
                    }

                    pos = str.IndexOf(" ", 0);
                    if (pos > str.IndexOf(",") || pos == -1)
                        pos = str.IndexOf(",");

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
            string last_string = TrimDotAndComma(ref comma_found,ref dot_found, str);
            InputStr.Add(last_string);
           
            // A word starts and ends with a letter, since [^\W_\d] is a word character other than
            // underscore or digit. Inside it, '-', an apostrophe or a digit is allowed only when a
            // letter follows. So "x-ray" and "don't" match whole, "2kg" yields "kg", and a
            // one-letter word yields nothing. The words checked are these matches over FullText,
            // which holds the input as given.
            Regex regex = new Regex(@"( [^\W_\d]                # starting with a letter
                                            # followed by a run of either...       
                ( [^\W_\d] |                #   more letters or         
                [-'\d](?=[^\W_\d])          #   ', -, or digit followed by a letter       
                )*       
                [^\W_\d]                    # and finishing with a letter     
                )", RegexOptions.IgnorePatternWhitespace);
            string strInput = FullText.Text;
            InputStr.Clear();
            foreach (Match wordMatch in regex.Matches(strInput))
            {
                InputStr.Add(wordMatch.Groups[1].Value);
            }
           
            if (InputStr.Count == 0)
                return NewFullText.Text;

            SpellNextWord();

            // If SpellNextWord used up every word, the form is only marked OK and is never
            // displayed.
            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return NewFullText.Text;
            }
            // The button handlers continue the pass from here, and this call returns once one of
            // them sets DialogResult or closes the form.
            this.ShowDialog();
            
            return NewFullText.Text;

        }
        /// <summary>
        /// Loops until it reaches a word the user must decide on, or runs out of words. Searching
        /// from StringPos makes a repeated word match its next occurrence rather than its first.
        /// Example: NewFullText is "salt pepr", Words is empty, and Word gives at most one
        /// suggestion for "salt". Then "salt" is kept and StringPos becomes 4. "pepr" is found at
        /// 5, and if it has several suggestions the loop stops with "pepr" in the word box.
        /// </summary>
        void SpellNextWord()
        {
            while (true)
            {
               
                StringPos = NewFullText.Text.IndexOf(InputStr[WordIndex], StringPos);
                if(Words.ContainsKey(InputStr[WordIndex]))
                {
                    string new_word = "";

               
                    Words.TryGetValue(InputStr[WordIndex], out new_word);
                    NewIngrName = NewIngrName + new_word + " ";
                    // Remove then Insert swaps the word in place, and StringPos moves past the
                    // replacement, so the next word is not looked for inside it.
                    NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
                    NewFullText.Text = NewFullText.Text.Insert(StringPos, new_word);
                    StringPos += new_word.Length;
                   
                    WordIndex = WordIndex + 1;
                    if (WordIndex >= InputStr.Count)
                        break;
                    else
                        continue;
                }

                Suggestions.Items.Clear();
                try
                {
                    Dictionaries dict = ProductsUI.WordApp.CustomDictionaries;
                    Microsoft.Office.Interop.Word.Document doc =
                    ProductsUI.WordApp.ActiveDocument;
                    Microsoft.Office.Interop.Word.Range r = doc.Range();
                    SpellingSuggestions sugg=null;
                    sugg=ProductsUI.WordApp.GetSpellingSuggestions(InputStr[WordIndex],Type.Missing,Type.Missing,Type.Missing
                        ,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing,Type.Missing
                        ,Type.Missing,Type.Missing,Type.Missing);
                   
                    // Only more than one suggestion stops for the user; with zero or one, the word
                    // is kept and the search moves past it. Word collections are 1-based, hence i
                    // runs from 1 to Count. Preselecting the first entry gives Change and
                    // ChangeAll a SelectedItem.
                    if (sugg.Count > 1)
                    {
                        for (int i = 1; i <= sugg.Count; i++)
                            Suggestions.Items.Add(sugg[i].Name);

                        word.Text = InputStr[WordIndex];
                        Suggestions.SelectedIndex = 0; 
                    }
                    else
                    {
                        NewIngrName = NewIngrName + InputStr[WordIndex] + " ";
                        StringPos += InputStr[WordIndex].Length;
                        WordIndex++;
                        if (WordIndex >= InputStr.Count)
                            break;
                        else
                            continue;
                       
                    }

                }
                catch (Exception)
                {
                    // Any failure in the Word calls keeps the word in NewIngrName and ends the
                    // loop with WordIndex still on that word.
                    NewIngrName = NewIngrName + InputStr[WordIndex] + " ";
                }
                    
                break;
                    
            }
           
        }

        /// <summary>
        /// Copies stri without any ',' or '.', walking from the end and inserting at the front so
        /// order is kept. For example, "salt,." gives "salt" and sets both flags. The flags are
        /// only ever set here, never cleared, so callers clear them.
        /// </summary>
        static string TrimDotAndComma(ref bool comma_found, ref bool dot_found, string stri)
        {
            string new_string = "";
            for (int i = stri.Length - 1; i > -1; i--)
            {
                if(stri[i].ToString()==",")
                {
                    comma_found = true;
                }
                else if (stri[i].ToString() == ".")
                {
                    dot_found = true;
                }
                else
                    new_string = new_string.Insert(0, stri[i].ToString());
            }
            return new_string;
        }

        /// <summary>
        /// Works like Change_Click, but first records the chosen suggestion in Words so later
        /// occurrences are replaced without stopping. The key is absent at this point, because
        /// SpellNextWord only stops on words that Words does not contain.
        /// </summary>
        private void ChangeAll_Click(object sender, EventArgs e)
        {
            Words.Add(InputStr[WordIndex], Suggestions.SelectedItem.ToString());

            string selected_word = Suggestions.SelectedItem.ToString();
            NewFullText.Text=  NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
            NewFullText.Text=NewFullText.Text.Insert(StringPos, selected_word);
            StringPos += selected_word.Length;
            NewIngrName = NewIngrName + selected_word + " ";
            
            
            WordIndex = WordIndex + 1;
            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }

            SpellNextWord();

            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            } 
        }

        /// <summary>
        /// Splices the selected suggestion over the current word and moves StringPos past it. It
        /// then either finishes with DialogResult OK, which closes the modal form, or lets
        /// SpellNextWord find the next word to ask about. The second check covers SpellNextWord
        /// having used up the remaining words itself.
        /// </summary>
        private void Change_Click(object sender, EventArgs e)
        {
            
            string selected_word = Suggestions.SelectedItem.ToString();
            NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
            NewFullText.Text = NewFullText.Text.Insert(StringPos, selected_word);
            StringPos += selected_word.Length;
            NewIngrName = NewIngrName + selected_word + " ";
           
            WordIndex = WordIndex + 1;
            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            SpellNextWord();

            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
          
        }

        /// <summary>
        /// Uses the text in the word box as the replacement, adds it to the suggestion list, and
        /// records it in Words for later occurrences.
        /// </summary>
        private void AddWord_Click(object sender, EventArgs e)
        {
            add_word = true;
            int ind = Suggestions.Items.Add(word.Text);
            Suggestions.SelectedIndex = ind;

            NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
            NewFullText.Text = NewFullText.Text.Insert(StringPos, word.Text);
            StringPos += word.Text.Length;
            Words.Add(InputStr[WordIndex], word.Text);

            WordIndex = WordIndex + 1;
            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }
            SpellNextWord();

            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return;
            }   
           
        }

        private void Suggestions_DoubleClick(object sender, EventArgs e)
        {
           
        }

        private void SpellErrors_Load(object sender, EventArgs e)
        {
            int pos=FullText.Text.IndexOf(word.Text);
        }

        private void word_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Leaves the current word as written and ends the pass. ProductsUI.exit_from_loop is how
        /// the caller learns of the stop, since MySpellChecking returns NewFullText either way.
        /// </summary>
        private void StopSpellBtn_Click(object sender, EventArgs e)
        {
            string selected_word = InputStr[WordIndex];
            ProductsUI.exit_from_loop = true;
            NewIngrName = NewIngrName + selected_word + " ";
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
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
            this.Change.Text = Resources.Change;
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
            this.ChangeAll.Text = Resources.ChangeAll;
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
            this.AddWord.Text = Resources.Add;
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
    }
}
