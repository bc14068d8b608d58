/*
 * Runs an interactive spell check over one string, using Microsoft Word through ProductsUI.WordApp
 * for suggestions and the Words map for known replacements. MySpellChecking splits the text into
 * words with a regex, and SpellNextWord then walks them in order. Words found in Words are
 * replaced silently, words Word has no suggestions for are kept, and the first word with
 * suggestions stops the walk so the dialog can be shown. The Change, Change All and Add buttons
 * each replace the current word in NewFullText, advance WordIndex and StringPos, and call
 * SpellNextWord again. Once every word is done they set DialogResult, and the caller receives
 * NewFullText.Text as the result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObviTec
{
    public partial class SpellErrors : Form
    {
        private List<string> InputStr = new List<string>();
        private bool add_word;
        private int return_value;
        /// <summary>
        /// Maps a word to its replacement. It must be assigned before MySpellChecking runs, and
        /// Change All and Add write new pairs into it.
        /// </summary>
        public IDictionary<string, string> Words;
        private string NewIngrName = "";
        /// <summary>
        /// WordIndex indexes InputStr, and StringPos is where the next search in NewFullText
        /// starts. MySpellChecking does not reset either one, so both carry over to a later call on
        /// the same instance.
        /// </summary>
        private int WordIndex;
        private int StringPos;

        public SpellErrors()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        public string MySpellChecking(string str)
        {
            InputStr = new List<string>();
            FullText.Text = str ;
            NewFullText.Text = str;
            int Pos = 0;
            Pos = str.IndexOf(" ", 0);
            if (Pos > str.IndexOf(","))
            {
                Pos = str.IndexOf(",");
            }

            bool comma_found = false;
            bool dot_found = false;
            string word;
            string str_temp;
            while (Pos != -1)
            {
                try
                {
                    word = str.Substring(0, Pos);
                    // TrimDotAndComma strips every comma and dot from the piece and raises the
                    // matching flag for each kind it saw.
                    str_temp = TrimDotAndComma(ref comma_found, ref dot_found, word);
                    if (!string.IsNullOrEmpty(str_temp))
                    {
                        InputStr.Add(str_temp);
                        str = str.Substring(Pos);
                    }
                    else
                    {
                        if (comma_found)
                        {
                            str = str.Replace(",", "");
                            comma_found = false;
                        }
                        if (dot_found)
                        {
                            str = str.Replace(".", "");
                            dot_found = false;
                        }
                    }
                    str=str.Trim();
                    while (str.Length > 0 && str[0] == ',')
                    {
                        str = str.Substring(1);
                        str=str.Trim();
                    }
                    

                    Pos = str.IndexOf(" ", 0);
                    if (Pos > str.IndexOf(",") || Pos==-1)
                    {
                        Pos = str.IndexOf(",");
                    }

                }
                catch (System.Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }
            string str_1;
            str_1 = TrimDotAndComma(ref comma_found, ref dot_found, str);
            InputStr.Add(str_1);

            // A match starts and ends with a letter and may contain letters, or an apostrophe,
            // hyphen or digit only when a letter follows. For example, "2 kg sugar-free don't"
            // yields "kg", "sugar-free" and "don't"; single letters never match.
            System.Text.RegularExpressions.Regex Regex1 = new System.Text.RegularExpressions.Regex(@"( [^\W_\d]                # starting with a letter
                                                            # followed by a run of either...       
                ( [^\W_\d] |                #   more letters or         
                [-'\d](?=[^\W_\d])          #   ', -, or digit followed by a letter       
                )*       
                [^\W_\d]                    # and finishing with a letter     
                )", System.Text.RegularExpressions.RegexOptions.IgnorePatternWhitespace);

            string str_3 = FullText.Text;

            // The word list is rebuilt here from the regex matches over the original text held in
            // FullText.
            InputStr.Clear();

            foreach (System.Text.RegularExpressions.Match Match in Regex1.Matches(str_3))
            {
                InputStr.Add(Match.Groups[1].Value);
            }

            // When there are no words, the text comes back unchanged and no dialog opens.
            if (InputStr.Count == 0)
            {
                return str_3;
            }


            SpellNextWord();

            // If SpellNextWord handled every word without needing the user, the result returns
            // without the dialog being shown.
            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = DialogResult.OK;
                return NewFullText.Text;
            }

              // ShowDialog blocks until a button handler sets DialogResult or closes the form. The
              // handlers edit NewFullText in the meantime.
              this.ShowDialog();
             return NewFullText.Text;
            
            
        }

        private void SpellNextWord()
        {
            while (true)
            {
                 // The search starts after the previous word rather than from zero, so a repeated
                 // word maps to its next occurrence in order.
                 StringPos = NewFullText.Text.IndexOf(InputStr[WordIndex], StringPos);

                // Known words are swapped in place. With NewFullText "red suger jam" and Words
                // mapping "suger" to "sugar", the word found at 4 is replaced, giving "red sugar
                // jam", and StringPos moves to 4+5=9 for the next search.
                if (Words.ContainsKey(InputStr[WordIndex]))
                {
                    string SpWord = "";
                    Words.TryGetValue(InputStr[WordIndex], out SpWord);
                    NewIngrName += SpWord + " " ;
                    NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);

                    NewFullText.Text = NewFullText.Text.Insert(StringPos, SpWord);
                    StringPos += SpWord.Length;
                    WordIndex++;
                    if (WordIndex >= InputStr.Count) break;
                    continue;
                }
                var oWord = MeridianConfigurator.ProductsUI.WordApp;


               

                Suggestions.Items.Clear();

                try
                {
                    var dictionaries = oWord.CustomDictionaries;
                   
                    Microsoft.Office.Interop.Word.SpellingSuggestions ss;

                    oWord.ActiveDocument.Range();
                    // Only a word with at least one suggestion stops the loop. Its suggestions
                    // fill the list with the first one selected, ready for Change.
                    ss = oWord.GetSpellingSuggestions(InputStr[WordIndex]);

                    if (ss.Count > 0)
                    {
                        // The Word suggestions collection is indexed from 1 to Count.
                        for (int sugIndex = 1; sugIndex <= ss.Count; ++sugIndex)
                        {
                            Suggestions.Items.Add(ss[sugIndex].Name);        
                        }

                        word.Text = InputStr[WordIndex];

                        Suggestions.SelectedIndex = 0;
                    }
                    else
                    {
                        // A word with no suggestions is kept as written and skipped over.
                        NewIngrName += InputStr[WordIndex] + " ";
                        StringPos += InputStr[WordIndex].Length;
                        WordIndex++;
                        if (WordIndex >= InputStr.Count)
                            break;
                        continue;
                    }
                }
                catch (System.Exception e)
                {
                    // When the call to Word throws, the loop stops on the current word without
                    // advancing WordIndex.
                    NewIngrName += InputStr[WordIndex] + " ";
                }

                

                break;
            }
        
            
        }

        /// <summary>
        /// Copies the string from the end backward, dropping every comma and dot and setting the
        /// matching flag. For example, "salt, pepper." becomes "salt pepper" with both flags set.
        /// The flags are only ever set here, never cleared.
        /// </summary>
        private static string TrimDotAndComma(ref bool comma_found, ref bool dot_found, string stri)
        {
            string res = "";
            for (int i = (stri.Length) - 1; i > -1; i--)
            {
                if (stri[i].ToString() == ",")
                {
                    comma_found = true;
                    continue;
                }
                else if (stri[i].ToString() == ".")
                {
                    dot_found = true;
                    continue;
                }
                    res = (res.Insert(0, (stri[i]).ToString()));
                
            }
            return res;
        }

        /// <summary>
        /// Works like Change but also stores the pair in Words, so SpellNextWord later replaces
        /// copies of this word without asking.
        /// </summary>
        private void ChangeAll_Click(object sender, EventArgs e)
        {

            Words.Add(InputStr[WordIndex], Suggestions.SelectedItem.ToString());
            string toSave = Suggestions.SelectedItem.ToString();
            NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
            NewFullText.Text = NewFullText.Text.Insert(StringPos, toSave);
            StringPos += toSave.Length;
            NewIngrName +=toSave + " ";
            WordIndex++;
              if (WordIndex >= InputStr.Count)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }

                SpellNextWord();
                if (WordIndex >= InputStr.Count)
                    this.DialogResult = DialogResult.OK;

            

        }

        /// <summary>
        /// Needs a selected suggestion. Only the occurrence at StringPos is replaced, and StringPos
        /// then moves past the new text.
        /// </summary>
        private void Change_Click(object sender, EventArgs e)
        {
            string toSave = Suggestions.SelectedItem.ToString();
            NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
            NewFullText.Text = NewFullText.Text.Insert(StringPos, toSave);
            StringPos += toSave.Length;
            NewIngrName += toSave +" ";
            WordIndex++;
              // Setting DialogResult on the modal dialog closes it and lets MySpellChecking
              // return.
              if (WordIndex >= InputStr.Count)
                {
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                SpellNextWord();
                if (WordIndex >=  InputStr.Count)
                    this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The text typed in the word box becomes the replacement and is added both to the
        /// suggestion list and to Words. The form is closed once all words are done.
        /// </summary>
        private void AddWord_Click(object sender, EventArgs e)
        {
            add_word = true;
            int index = Suggestions.Items.Add(word.Text);
            Suggestions.SelectedIndex = index;
            NewFullText.Text = NewFullText.Text.Remove(StringPos, InputStr[WordIndex].Length);
            NewFullText.Text = NewFullText.Text.Insert(StringPos, word.Text);
            StringPos += word.Text.Length;
            Words.Add(InputStr[WordIndex],word.Text);
            WordIndex++; 
             if (WordIndex >= InputStr.Count)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                }
            SpellNextWord();
            if (WordIndex >= InputStr.Count)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            
        }


        private void Suggestions_DoubleClick(object sender, EventArgs e)
        {
        }

        private void SpellErrors_Load(object sender, EventArgs e)
        {
            FullText.Text.IndexOf(word.Text);
        }

        private void word_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets ProductsUI.exit_from_loop and cancels the dialog. MySpellChecking still returns
        /// NewFullText.Text with the changes made so far.
        /// </summary>
        private void StopSpellBtn_Click(object sender, EventArgs e)
        {
            string SpWord = InputStr[WordIndex];
            MeridianConfigurator.ProductsUI.exit_from_loop = true;
           NewIngrName += SpWord + " ";
            DialogResult = DialogResult.Cancel;
            this.Close();
            
        }
    }
}
