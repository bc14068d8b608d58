/*
 * Lets the user edit the order-block settings of a web menu. Each font button seeds a WPF
 * FontChooser from a preview label and from the root element of CurrentWebMenu. On OK it writes
 * family, scaled size, ARGB colour, OpenType weight, style, a measured sample height and, where a
 * matching file is found, the font file into prefixed root attributes, then calls SaveWebMenu. The
 * five font handlers share one pattern and differ only in label and prefix (IngredientsLabel,
 * CandidateIngrsLabel, SendOrder, OrderItemPrice, OrderItemIngrs), so a change to one usually
 * belongs in all five. The scroll-button handlers hash a chosen image, store its encoded data once
 * as an ImageData child of the document root, and point a root attribute at that ID; smaller
 * handlers copy a combo box choice, a text box value or a colour dialog result into root
 * attributes.
 */
using FontChooser;
using Newtonsoft.Json.Linq;
using RestaurantRoomDesigner;
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Lifetime;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;
using System.Xml;

namespace MeridianConfigurator
{
    public partial class WebMenuConfigForm : Form
    {

        /// <summary>
        /// Entry point for the ingredients-label font button. The work is all in
        /// ChooseIngredientsLabeFont, and any exception escaping it is dropped without a message,
        /// including one thrown while the dialog is created or seeded.
        /// </summary>
        private void IngredientsLabeFontBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseIngredientsLabeFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Edits the IngredientsLabel attributes on the CurrentWebMenu root, with the
        /// IngredientsLabelFont label as both starting point and on-form preview. On OK it updates
        /// the label first, then the attributes, then embeds the font file if one is found,
        /// measures a sample height and saves. The page is redrawn after OK or cancel.
        /// </summary>
        private void ChooseIngredientsLabeFont(System.Object sender, System.EventArgs e)
        {

            // With no loaded menu there is no root element to read or write, so the method returns
            // before changing the cursor or opening the dialog.
            if (this.CurrentWebMenu == null)
            {
                return;
            };

            // The wait cursor stays up while the dialog is built and shown, and the method sets it
            // back only at its end.
            this.Cursor = Cursors.WaitCursor;

            // The label carries the current choice between calls: its font, size and colour seed
            // the dialog, and OK overwrites them, so the next opening starts from what the label
            // shows.
            System.Windows.Forms.Label FontLabel = IngredientsLabelFont;
            var Dlg1 = new FontChooser.FontChooser();
            // Each WPF colour is built from the four bytes of the WinForms label colour; the
            // measuring brush below uses the same conversion.
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);
            Dlg1.SelectedFontFamily = new System.Windows.Media.FontFamily(FontLabel.Font.FontFamily.Name);
            // The label's size goes in unscaled; the 1.7 divisor touches only the stored
            // attribute, so the dialog's starting size comes from the label, not from
            // IngredientsLabelFontSize.
            Dlg1.SelectedFontSize = FontLabel.Font.Size;
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);

            // Weight and style are read back only when a page element is selected, although the
            // attributes sit on the CurrentWebMenu root; otherwise the dialog keeps whatever
            // weight and style it started with.
            if (this.CurrentPageElement != null)
            {

                Int32 FontWeight = 0;

                // The weight is stored as an OpenType number, so "700" turns back into Bold. An
                // empty or non-numeric attribute fails TryParse and leaves the weight alone. A
                // number outside 1 to 999 makes FromOpenTypeWeight throw, and the click handler's
                // catch discards that.
                if (Int32.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontWeight"), out FontWeight))
                {
                    Dlg1.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(FontWeight);
                };

                // The attribute holds the ToString text of a WPF FontStyle as written after OK,
                // e.g. "Italic". At most one of the three tests can match; any other text,
                // including an empty attribute, leaves the style unchanged.
                if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Italic;
                };

                if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Normal;
                };

                if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("IngredientsLabelFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                };


            };

            // Only a true result applies the choice; on cancel nothing below the test runs, but
            // the redraw after this block still does.
            if (Dlg1.ShowDialog().Value)
            {
                // Errors from here on are shown to the user instead of being swallowed. Attributes
                // set before the failing statement stay in the in-memory document, and SaveWebMenu
                // is skipped.
                try
                {
                    // The WPF family's Source name is handed to a GDI+ FontFamily, whose
                    // constructor throws ArgumentException for a name it cannot find. The catch
                    // below then reports it and nothing else in this block runs. The size is cast
                    // to float for System.Drawing.
                    FontLabel.Font = new System.Drawing.Font( new FontFamily(Dlg1.SelectedFontFamily.Source), (float)Dlg1.SelectedFontSize);
                    // The preview shows the family name as GDI+ resolved it, and that same name is
                    // the key for the font-file lookup below.
                    FontLabel.Text = FontLabel.Font.FontFamily.Name;
                    FontLabel.ForeColor = System.Drawing.Color.FromArgb(Dlg1.FontColor.A, Dlg1.FontColor.R, Dlg1.FontColor.G, Dlg1.FontColor.B);
                    // The family stored is the dialog's Source string, not the GDI+ name shown on
                    // the label.
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontFamilyName", Dlg1.SelectedFontFamily.Source);
                    // The stored size is the dialog size divided by 1.7, formatted en-US so the
                    // decimal separator is a period: 17 becomes "10", and 12 becomes a string
                    // starting "7.0588".
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontSize", (Dlg1.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo("en-US")));
                    // The colour is the label's packed ARGB value as a signed decimal, so every
                    // fully opaque colour is negative: opaque white is -1 and opaque black is
                    // -16777216.
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontColor", FontLabel.ForeColor.ToArgb().ToString());
                    // Weight is kept twice: the OpenType number, e.g. "700" for Bold, read back on
                    // the next opening, and below the WPF name, e.g. "Bold", which this method
                    // writes but never reads.
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontWeight", Dlg1.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontWeightName", Dlg1.SelectedFontWeight.ToString());
                    // This text is what the three style tests above compare against the next time
                    // the dialog opens.
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontStyle", Dlg1.SelectedFontStyle.ToString());

                    String FileName = "";

                    // The lookup key is the label's GDI+ family name as set above, not the
                    // dialog's Source string.
                    MeridianConfigurator.WidowsFonts.FontFamilyFiles.TryGetValue(FontLabel.Font.FontFamily.Name,out FileName);

                    // Only a path that exists on disk leads to embedding; otherwise the
                    // IngredientsLabelFontFile and IngredientsLabelFontFileName attributes keep
                    // their earlier values.
                    if (System.IO.File.Exists(FileName))
                    {

                        System.IO.FileInfo FInfo = new FileInfo(FileName);
                        // The whole file goes into one array sized from the stream length, and the
                        // stream is closed before SaveFont gets the bytes.
                        System.IO.Stream FS = System.IO.File.OpenRead(FileName);
                        byte[] FileBytes = new byte[FS.Length];
                        FS.Read(FileBytes, 0, FileBytes.Length);
                        FS.Close();

                        // SaveFont receives the menu root, the bare file name without its folder,
                        // and the raw bytes; how they are kept is decided inside SaveFont.
                        this.SaveFont(this.CurrentWebMenu.DocumentElement, FInfo.Name, FileBytes);
                        // FontFile is set to empty and FontFileName to the bare name, so a path
                        // ending in menu.ttf is recorded as "menu.ttf".
                        CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontFileName", FInfo.Name);

                      
                    };

                    // The FormattedText of "ABC" uses the full chosen typeface, stretch included,
                    // at the unscaled dialog size, and serves only to measure a line height.
                    System.Windows.Media.FormattedText FTest = new  System.Windows.Media.FormattedText(
                    "ABC",
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight,
                    new System.Windows.Media.Typeface(   Dlg1.SelectedFontFamily, Dlg1.SelectedFontStyle, Dlg1.SelectedFontWeight, Dlg1.SelectedFontStretch),
                     Dlg1.SelectedFontSize,
                     new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G,  FontLabel.ForeColor.B))
                    );

                    // The height belongs to the unscaled dialog size, not to the value stored in
                    // FontSize, and is formatted en-US. The attribute is spelled
                    // IngredientsLabelFontHeigh, and whatever reads it must use that spelling.
                    CurrentWebMenu.DocumentElement.SetAttribute("IngredientsLabelFontHeigh",  FTest.Height.ToString(CultureInfo.GetCultureInfo("en-US")));

                    // Runs only when every step above has succeeded, and it persists all
                    // attributes this handler wrote.
                    this.SaveWebMenu();

                }
                catch (Exception Ex)
                {
                    // Only the message is shown. The label may already show the new font while the
                    // document holds just part of the new attributes.
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                };
            };

            // Runs after both OK and cancel, so the page shows the label and attributes as they
            // now stand.
            this.ShowPage();

            // Reached on every path that does not throw out of the method.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The same wrapper as the other font buttons, for the candidate-ingredients label;
        /// exceptions escaping ChooseCandidateIngrsLabeFont are discarded.
        /// </summary>
        private void CandidateIngrsLabeFontBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseCandidateIngrsLabeFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the same steps as ChooseIngredientsLabeFont, keyed by the CandidateIngrsLabel
        /// attribute prefix and previewed in the CandidateIngrsLabeFont label. It also redraws the
        /// page once the dialog has closed.
        /// </summary>
        private void ChooseCandidateIngrsLabeFont(System.Object sender, System.EventArgs e)
        {

            if (this.CurrentWebMenu == null)
            {
                return;
            };

            this.Cursor = Cursors.WaitCursor;

            // Only this label reference and the attribute prefix differ from the other font
            // handlers; when copying the pattern, keep the two paired, or one label will seed
            // another block's attributes.
            System.Windows.Forms.Label FontLabel = CandidateIngrsLabeFont;
            var Dlg1 = new FontChooser.FontChooser();
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);
            Dlg1.SelectedFontFamily = new System.Windows.Media.FontFamily(FontLabel.Font.FontFamily.Name);
            Dlg1.SelectedFontSize = FontLabel.Font.Size;
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);

            // Here too, weight and style come back from the root attributes only when a page
            // element is selected.
            if (this.CurrentPageElement != null)
            {

                Int32 FontWeight = 0;

                // CandidateIngrsLabelFontWeight holds the OpenType number, e.g. "400" for Normal;
                // a value TryParse cannot read leaves the dialog's weight as it was.
                if (Int32.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontWeight"), out FontWeight))
                {
                    Dlg1.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(FontWeight);
                };

                if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Italic;
                };

                if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Normal;
                };

                if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("CandidateIngrsLabelFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                };


            };
            // On cancel the method skips to the redraw below.
            if (Dlg1.ShowDialog().Value)
            {
                try
                {
                    FontLabel.Font = new System.Drawing.Font(new FontFamily(Dlg1.SelectedFontFamily.Source), (float)Dlg1.SelectedFontSize);
                    FontLabel.Text = FontLabel.Font.FontFamily.Name;
                    FontLabel.ForeColor = System.Drawing.Color.FromArgb(Dlg1.FontColor.A, Dlg1.FontColor.R, Dlg1.FontColor.G, Dlg1.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontFamilyName", Dlg1.SelectedFontFamily.Source);
                    // Dialog size divided by 1.7 with a period separator: 8.5 in the dialog is
                    // stored as "5".
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontSize", (Dlg1.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontColor", FontLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontWeight", Dlg1.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontWeightName", Dlg1.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontStyle", Dlg1.SelectedFontStyle.ToString());

                    String FileName = "";

                    // Looked up by the GDI+ family name the label resolved just above.
                    MeridianConfigurator.WidowsFonts.FontFamilyFiles.TryGetValue(FontLabel.Font.FontFamily.Name,out FileName);

                    // Without an existing path the CandidateIngrsLabelFontFile and
                    // CandidateIngrsLabelFontFileName attributes are left as they were.
                    if (System.IO.File.Exists(FileName))
                    {

                        System.IO.FileInfo FInfo = new FileInfo(FileName);
                        System.IO.Stream FS = System.IO.File.OpenRead(FileName);
                        byte[] FileBytes = new byte[FS.Length];
                        FS.Read(FileBytes, 0, FileBytes.Length);
                        FS.Close();

                        // Each font handler makes the same SaveFont call, so two blocks using one
                        // family pass the same bare name and bytes.
                        this.SaveFont(this.CurrentWebMenu.DocumentElement, FInfo.Name, FileBytes);
                        CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontFileName", FInfo.Name);

                    };

                    // Measures "ABC" with the chosen typeface and the label's new colour at the
                    // unscaled dialog size.
                    System.Windows.Media.FormattedText FTest = new  System.Windows.Media.FormattedText(
                    "ABC",
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight,
                    new System.Windows.Media.Typeface(   Dlg1.SelectedFontFamily, Dlg1.SelectedFontStyle, Dlg1.SelectedFontWeight, Dlg1.SelectedFontStretch),
                     Dlg1.SelectedFontSize,
                     new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G,  FontLabel.ForeColor.B))
                    );

                    // Stored under the CandidateIngrsLabelFontHeigh spelling, formatted en-US.
                    CurrentWebMenu.DocumentElement.SetAttribute("CandidateIngrsLabelFontHeigh",  FTest.Height.ToString(CultureInfo.GetCultureInfo("en-US")));

                    this.SaveWebMenu();

                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                };
            };
            // Runs after OK or cancel, provided no exception has left the method.
            this.ShowPage();

            this.Cursor = Cursors.Default;
        }

  
        /// <summary>
        /// Wrapper for the send-order font button; the exceptions it discards include any thrown
        /// while the dialog is seeded.
        /// </summary>
        private void SendOrderFontBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseSendOrderFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the SendOrder attributes from the SendOrderFont label and the FontChooser dialog,
        /// following the same steps as the other font handlers. It never calls ShowPage, so only
        /// the label and the document change, and the page keeps its old drawing until something
        /// else redraws it.
        /// </summary>
        private void ChooseSendOrderFont(System.Object sender, System.EventArgs e)
        {

            if (this.CurrentWebMenu == null)
            {
                return;
            };

            this.Cursor = Cursors.WaitCursor;

            // The preview label for this block; its font, size and colour seed the dialog and are
            // replaced on OK.
            System.Windows.Forms.Label FontLabel = SendOrderFont;
            var Dlg1 = new FontChooser.FontChooser();
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);
            Dlg1.SelectedFontFamily = new System.Windows.Media.FontFamily(FontLabel.Font.FontFamily.Name);
            Dlg1.SelectedFontSize = FontLabel.Font.Size;
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);

            // Reads SendOrderFontWeight and SendOrderFontStyle, the same names written after OK,
            // and only when a page element is selected.
            if (this.CurrentPageElement != null)
            {

                Int32 FontWeight = 0;

                if (Int32.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontWeight"), out FontWeight))
                {
                    Dlg1.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(FontWeight);
                };

                if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Italic;
                };

                if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Normal;
                };

                if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("SendOrderFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                };


            };
            // On cancel the method goes straight to restoring the cursor.
            if (Dlg1.ShowDialog().Value)
            {
                try
                {
                    FontLabel.Font = new System.Drawing.Font(new FontFamily(Dlg1.SelectedFontFamily.Source), (float)Dlg1.SelectedFontSize);
                    FontLabel.Text = FontLabel.Font.FontFamily.Name;
                    FontLabel.ForeColor = System.Drawing.Color.FromArgb(Dlg1.FontColor.A, Dlg1.FontColor.R, Dlg1.FontColor.G, Dlg1.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontFamilyName", Dlg1.SelectedFontFamily.Source);
                    // 17 in the dialog becomes "10" in SendOrderFontSize, while the label keeps
                    // the unscaled 17.
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontSize", (Dlg1.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontColor", FontLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontWeight", Dlg1.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontWeightName", Dlg1.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontStyle", Dlg1.SelectedFontStyle.ToString());

                    String FileName = "";

                    // Keyed by the GDI+ family name now on the SendOrderFont label.
                    MeridianConfigurator.WidowsFonts.FontFamilyFiles.TryGetValue(FontLabel.Font.FontFamily.Name,out FileName);

                    if (System.IO.File.Exists(FileName))
                    {

                        System.IO.FileInfo FInfo = new FileInfo(FileName);
                        System.IO.Stream FS = System.IO.File.OpenRead(FileName);
                        byte[] FileBytes = new byte[FS.Length];
                        FS.Read(FileBytes, 0, FileBytes.Length);
                        FS.Close();

                        // Embeds the file's bytes, then records its bare name in
                        // SendOrderFontFileName and sets SendOrderFontFile to empty.
                        this.SaveFont(this.CurrentWebMenu.DocumentElement, FInfo.Name, FileBytes);
                        CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontFileName", FInfo.Name);

                    };

                    System.Windows.Media.FormattedText FTest = new  System.Windows.Media.FormattedText(
                    "ABC",
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight,
                    new System.Windows.Media.Typeface(   Dlg1.SelectedFontFamily, Dlg1.SelectedFontStyle, Dlg1.SelectedFontWeight, Dlg1.SelectedFontStretch),
                     Dlg1.SelectedFontSize,
                     new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G,  FontLabel.ForeColor.B))
                    );

                    // Height of "ABC" at the unscaled size, under the SendOrderFontHeigh spelling.
                    CurrentWebMenu.DocumentElement.SetAttribute("SendOrderFontHeigh",  FTest.Height.ToString(CultureInfo.GetCultureInfo("en-US")));

                    // Persists all SendOrder attributes; no redraw follows.
                    this.SaveWebMenu();

                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                };
            };


            // Resets the cursor; unlike most neighbouring font handlers, no ShowPage call comes
            // before it.
            this.Cursor = Cursors.Default;
        }

        private void OrderBlockColorBtn_Click(System.Object sender, System.EventArgs e)
        {



        }

        /// <summary>
        /// Lets the user pick a JPEG or PNG for the order block's scroll-up button. The encoded
        /// data is stored once per distinct file content in an ImageData element under the document
        /// root, and the root's OrderBlockScrollUpImageID then points at it. Only the in-memory
        /// document changes; this handler redraws but does not save.
        /// </summary>
        private void ScrollUpButtonBtn_Click(System.Object sender, System.EventArgs e)
        {

            OpenFileDialog F = new OpenFileDialog();
            // The two filter entries show one file type at a time, with *.jpg selected first.
            F.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            // The dialog result is not checked; if no file was chosen, the File.Exists test below
            // fails and the handler does nothing.
            F.ShowDialog();

            // A page must be selected, although everything is written to the root of that page's
            // owner document.
            if (this.CurrentPageElement != null && System.IO.File.Exists(F.FileName))
            {

                // The image is decoded now but re-encoded below only when its ID is not yet
                // stored.
                Image Pic = Image.FromFile(F.FileName);
                FileInfo FInfo = new FileInfo(F.FileName);

                FileStream FS = FInfo.OpenRead();

                // The ID is the Crc32 hash of the file stream from position zero, Base64-encoded,
                // so it depends only on the file's content and not on its name.
                Crc32 CS = new Crc32();
                FS.Position = 0;

                byte[] FileBytes = CS.ComputeHash(FS);

                String ID = Convert.ToBase64String(FileBytes);

                bool ImageExists = false;

                // Searches only direct ImageData children of the root, where new elements are
                // appended, and stops at the first matching ImageID.
                foreach ( XmlElement E in this.CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (ID == E.GetAttribute("ImageID"))
                    {
                        ImageExists = true;
                        break;
                    };
                };

                // When the ID already exists, the stored data is reused as it is and no second
                // element is added.
                if (!ImageExists)
                {

                    // The new element is appended as the last child of the document root.
                    XmlElement EImage = this.CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(this.CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;

                    // The extension test is case-sensitive: ".png" is encoded as PNG and ".jpg" as
                    // JPEG, while ".PNG", ".JPG" or any other spelling falls to the PNG branch.
                    if (FInfo.Extension.ToString() == ".png")
                    {
                        EImage.SetAttribute("ImageData", ImageToBase64String(Pic, ImageFormat.Png));
                    }
                    else if (FInfo.Extension.ToString() == ".jpg")
                    {
                        EImage.SetAttribute("ImageData", ImageToBase64String(Pic, ImageFormat.Jpeg));
                    }
                    else
                    {
                        EImage.SetAttribute("ImageData", ImageToBase64String(Pic, ImageFormat.Png));
                    };

                    // ImageFormat is written as the PNG format's name in all three branches,
                    // including after JPEG encoding.
                    EImage.SetAttribute("ImageFormat", ImageFormat.Png.ToString());

                    EImage.SetAttribute("ImageID", ID);
                };

                // Set even when the image already existed, so picking a stored image again just
                // points the button at it.
                this.CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockScrollUpImageID", ID);

                // Redraws to show the new image; SaveWebMenu is not called here.
                this.ShowPage();
            };

        }

        /// <summary>
        /// Does for the scroll-down button what ScrollUpButtonBtn_Click does for scroll-up. Both
        /// share the ImageData pool, so one image picked for both buttons is stored once and
        /// referenced by two root attributes.
        /// </summary>
        private void ScrollDownButtonBtn_Click(System.Object sender, System.EventArgs e)
        {

            // Offers the same two filters as the scroll-up picker.
            OpenFileDialog F = new OpenFileDialog();
            F.Filter = "Image (*.jpg)|*.jpg|Image (*.png)|*.png";
            F.ShowDialog();

            // Without a selected page or an existing chosen file, nothing changes.
            if (this.CurrentPageElement != null && System.IO.File.Exists(F.FileName))
            {

                Image Pic = Image.FromFile(F.FileName);
                FileInfo FInfo = new FileInfo(F.FileName);

                FileStream FS = FInfo.OpenRead();

                Crc32 CS = new Crc32();
                FS.Position = 0;

                // The same content hash as the scroll-up handler, so IDs match across the two
                // buttons.
                byte[] FileBytes = CS.ComputeHash(FS);

                String ID = Convert.ToBase64String(FileBytes);

                bool ImageExists = false;

                // Looks for an existing ImageData child of the root with the same ImageID and
                // stops at the first match.
                foreach ( XmlElement E in this.CurrentPageElement.OwnerDocument.DocumentElement.SelectNodes("ImageData"))
                {
                    if (ID == E.GetAttribute("ImageID"))
                    {
                        ImageExists = true;
                        break;
                    };
                };

                if (!ImageExists)
                {

                    // Appended under the same root as the scroll-up images.
                    XmlElement EImage = this.CurrentPageElement.OwnerDocument.DocumentElement.AppendChild(this.CurrentPageElement.OwnerDocument.CreateElement("ImageData")) as XmlElement;

                    // Only an exact ".jpg" is encoded as JPEG; every other extension, upper-case
                    // included, is encoded as PNG.
                    if (FInfo.Extension.ToString() == ".png")
                    {
                        EImage.SetAttribute("ImageData", ImageToBase64String(Pic, ImageFormat.Png));
                    }
                    else if (FInfo.Extension.ToString() == ".jpg")
                    {
                        EImage.SetAttribute("ImageData", ImageToBase64String(Pic, ImageFormat.Jpeg));
                    }
                    else
                    {
                        EImage.SetAttribute("ImageData", ImageToBase64String(Pic, ImageFormat.Png));
                    };

                    EImage.SetAttribute("ImageFormat", ImageFormat.Png.ToString());

                    EImage.SetAttribute("ImageID", ID);
                };

                // Only OrderBlockScrollDownImageID changes; the scroll-up reference stays as it
                // was.
                this.CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("OrderBlockScrollDownImageID", ID);

                // Redraw only; saving is left to other handlers.
                this.ShowPage();
            };

        }

        /// <summary>
        /// Copies the chosen scroll-down stretch mode, as the selected item's text, into the root's
        /// ScrollDownStretchType attribute, then redraws and saves.
        /// </summary>
        private void ScrollDownStretchMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            if (this.CurrentPageElement != null)
            {
                // The attribute holds the combo box item's ToString text, so the stored value
                // follows the item text exactly.
                this.CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("ScrollDownStretchType", this.ScrollDownStretchMode.SelectedItem.ToString());
                // The redraw comes before the save, so the page already shows the new mode if
                // SaveWebMenu then throws.
                this.ShowPage();
                this.SaveWebMenu();
            };

        }

        /// <summary>
        /// Copies the scroll-up stretch mode into ScrollUpStretchType, the same way the scroll-down
        /// handler writes its attribute.
        /// </summary>
        private void ScrollUpStretchMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (this.CurrentPageElement != null)
            {
                // Written to the owner document's root, not to the selected page element.
                this.CurrentPageElement.OwnerDocument.DocumentElement.SetAttribute("ScrollUpStretchType", this.ScrollUpStretchMode.SelectedItem.ToString());
                this.ShowPage();
                this.SaveWebMenu();
            };

        }

        /// <summary>
        /// Copies the delivery text box into the DeliveryIn attribute on the root of
        /// CurrentFoodServerData and calls SaveWebMenu on every text change, so typing three
        /// characters triggers three saves.
        /// </summary>
        private void DeliveryIn_TextChanged(System.Object sender, System.EventArgs e)
        {

            // Nothing is written until a web menu is loaded.
            if (this.CurrentWebMenu != null)
            {

                // The text is stored as typed, with no trimming or parsing.
                this.CurrentFoodServerData.DocumentElement.SetAttribute("DeliveryIn", DeliveryIn.Text);
                SaveWebMenu();
            };

        }

        /// <summary>
        /// Wrapper for the item-price font button; exceptions escaping ChooseItemPriceFont are
        /// dropped silently.
        /// </summary>
        private void ItemPriceFontBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseItemPriceFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the OrderItemPrice attributes from the ItemPriceFont label and the FontChooser
        /// dialog. Like ChooseSendOrderFont, it saves after OK but never calls ShowPage.
        /// </summary>
        private void ChooseItemPriceFont(System.Object sender, System.EventArgs e)
        {

            if (this.CurrentWebMenu == null)
            {
                return;
            };

            this.Cursor = Cursors.WaitCursor;

            // The preview label; its font, size and colour seed the dialog, and OK replaces them.
            System.Windows.Forms.Label FontLabel = ItemPriceFont;
            var Dlg1 = new FontChooser.FontChooser();
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);
            Dlg1.SelectedFontFamily = new System.Windows.Media.FontFamily(FontLabel.Font.FontFamily.Name);
            Dlg1.SelectedFontSize = FontLabel.Font.Size;
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);

            if (this.CurrentPageElement != null)
            {

                Int32 FontWeight = 0;

                // OrderItemPriceFontWeight is read back as an OpenType number only when a page
                // element is selected.
                if (Int32.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontWeight"), out FontWeight))
                {
                    Dlg1.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(FontWeight);
                };

                if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Italic;
                };

                if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Normal;
                };

                if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemPriceFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                };


            };

            if (Dlg1.ShowDialog().Value)
            {
                try
                {
                    FontLabel.Font = new System.Drawing.Font(new FontFamily(Dlg1.SelectedFontFamily.Source), (float)Dlg1.SelectedFontSize);
                    FontLabel.Text = FontLabel.Font.FontFamily.Name;
                    FontLabel.ForeColor = System.Drawing.Color.FromArgb(Dlg1.FontColor.A, Dlg1.FontColor.R, Dlg1.FontColor.G, Dlg1.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontFamilyName", Dlg1.SelectedFontFamily.Source);
                    // The dialog size divided by 1.7, e.g. 17 is stored as "10".
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontSize", (Dlg1.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontColor", FontLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontWeight", Dlg1.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontWeightName", Dlg1.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontStyle", Dlg1.SelectedFontStyle.ToString());

                    String FileName = "";

                    // Keyed by the GDI+ family name the label now shows.
                    MeridianConfigurator.WidowsFonts.FontFamilyFiles.TryGetValue(FontLabel.Font.FontFamily.Name,out FileName);

                    if (System.IO.File.Exists(FileName))
                    {

                        System.IO.FileInfo FInfo = new FileInfo(FileName);
                        System.IO.Stream FS = System.IO.File.OpenRead(FileName);
                        byte[] FileBytes = new byte[FS.Length];
                        FS.Read(FileBytes, 0, FileBytes.Length);
                        FS.Close();

                        this.SaveFont(this.CurrentWebMenu.DocumentElement, FInfo.Name, FileBytes);
                        CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontFileName", FInfo.Name);

                    };

                    System.Windows.Media.FormattedText FTest = new  System.Windows.Media.FormattedText(
                   "ABC",
                   System.Globalization.CultureInfo.CurrentCulture,
                   System.Windows.FlowDirection.LeftToRight,
                   new System.Windows.Media.Typeface(   Dlg1.SelectedFontFamily, Dlg1.SelectedFontStyle, Dlg1.SelectedFontWeight, Dlg1.SelectedFontStretch),
                    Dlg1.SelectedFontSize,
                    new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G,  FontLabel.ForeColor.B))
                    );

                    // Height of "ABC" at the unscaled size, under the OrderItemPriceFontHeigh
                    // spelling.
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemPriceFontHeigh",  FTest.Height.ToString(CultureInfo.GetCultureInfo("en-US")));

                    this.SaveWebMenu();

                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                };
            };

            // Resets the cursor without redrawing the page.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wrapper for the item-ingredients font button; exceptions escaping ChooseIngredientsFont
        /// are discarded.
        /// </summary>
        private void IngredientsFontBtn_Click(System.Object sender, System.EventArgs e)
        {
            // The font dialog needs WPF; where it is missing the click changes nothing.
            try
            {
                ChooseIngredientsFont(sender, e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the OrderItemIngrs attributes from the IngredientsFont label and the FontChooser
        /// dialog, then redraws the page whether or not OK was chosen.
        /// </summary>
        private void ChooseIngredientsFont(System.Object sender, System.EventArgs e)
        {

            if (this.CurrentWebMenu == null)
            {
                return;
            };

            this.Cursor = Cursors.WaitCursor;

            // The preview label whose font, size and colour seed the dialog.
            System.Windows.Forms.Label FontLabel = IngredientsFont;
            var Dlg1 = new FontChooser.FontChooser();
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);
            Dlg1.SelectedFontFamily = new System.Windows.Media.FontFamily(FontLabel.Font.FontFamily.Name);
            Dlg1.SelectedFontSize = FontLabel.Font.Size;
            Dlg1.FontColor = System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G, FontLabel.ForeColor.B);

            if (this.CurrentPageElement != null)
            {

                Int32 FontWeight = 0;

                // OrderItemIngrsFontWeight, e.g. "700", becomes Bold; unreadable text leaves the
                // dialog's weight unchanged.
                if (Int32.TryParse(this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontWeight"), out FontWeight))
                {
                    Dlg1.SelectedFontWeight = System.Windows.FontWeight.FromOpenTypeWeight(FontWeight);
                };

                if (System.Windows.FontStyles.Italic.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Italic;
                };

                if (System.Windows.FontStyles.Normal.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Normal;
                };

                if (System.Windows.FontStyles.Oblique.ToString() == this.CurrentWebMenu.DocumentElement.GetAttribute("OrderItemIngrsFontStyle"))
                {
                    Dlg1.SelectedFontStyle = System.Windows.FontStyles.Oblique;
                };


            };

            if (Dlg1.ShowDialog().Value)
            {
                try
                {
                    FontLabel.Font = new System.Drawing.Font(new FontFamily(Dlg1.SelectedFontFamily.Source), (float)Dlg1.SelectedFontSize);
                    FontLabel.Text = FontLabel.Font.FontFamily.Name;
                    FontLabel.ForeColor = System.Drawing.Color.FromArgb(Dlg1.FontColor.A, Dlg1.FontColor.R, Dlg1.FontColor.G, Dlg1.FontColor.B);
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontFamilyName", Dlg1.SelectedFontFamily.Source);
                    // The dialog size divided by 1.7 with a period separator, e.g. 8.5 is stored
                    // as "5".
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontSize", (Dlg1.SelectedFontSize / 1.7).ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontColor", FontLabel.ForeColor.ToArgb().ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontWeight", Dlg1.SelectedFontWeight.ToOpenTypeWeight().ToString(CultureInfo.GetCultureInfo("en-US")));
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontWeightName", Dlg1.SelectedFontWeight.ToString());
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontStyle", Dlg1.SelectedFontStyle.ToString());
                    String FileName = "";

                    MeridianConfigurator.WidowsFonts.FontFamilyFiles.TryGetValue(FontLabel.Font.FontFamily.Name,out FileName);

                 
                    // A missing or stale path leaves OrderItemIngrsFontFile and
                    // OrderItemIngrsFontFileName unchanged.
                    if (System.IO.File.Exists(FileName))
                    {

                        System.IO.FileInfo FInfo = new FileInfo(FileName);
                        System.IO.Stream FS = System.IO.File.OpenRead(FileName);
                        byte[] FileBytes = new byte[FS.Length];
                        FS.Read(FileBytes, 0, FileBytes.Length);
                        FS.Close();

                        this.SaveFont(this.CurrentWebMenu.DocumentElement, FInfo.Name, FileBytes);
                        CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontFile", "");
                        CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontFileName", FInfo.Name);

                    };


                    System.Windows.Media.FormattedText FTest = new  System.Windows.Media.FormattedText(
                    "ABC",
                    System.Globalization.CultureInfo.CurrentCulture,
                    System.Windows.FlowDirection.LeftToRight,
                    new System.Windows.Media.Typeface(   Dlg1.SelectedFontFamily, Dlg1.SelectedFontStyle, Dlg1.SelectedFontWeight, Dlg1.SelectedFontStretch),
                     Dlg1.SelectedFontSize,
                     new System.Windows.Media.SolidColorBrush( System.Windows.Media.Color.FromArgb(FontLabel.ForeColor.A, FontLabel.ForeColor.R, FontLabel.ForeColor.G,  FontLabel.ForeColor.B))
                    );

                    // Height of "ABC" at the unscaled size, under the OrderItemIngrsFontHeigh
                    // spelling.
                    CurrentWebMenu.DocumentElement.SetAttribute("OrderItemIngrsFontHeigh",  FTest.Height.ToString(CultureInfo.GetCultureInfo("en-US")));

                    this.SaveWebMenu();

                }
                catch (Exception Ex)
                {
                    System.Windows.Forms.MessageBox.Show(Ex.Message);
                };


            };

            // Runs after OK or cancel, provided no exception has left the method.
            this.ShowPage();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Lets the user choose the background colour of the item-ingredients view and stores it on
        /// the CurrentWebMenu root as a signed ARGB integer, e.g. -1 for opaque white.
        /// </summary>
        private void ItemIngrViewBkgColorBtn_Click(System.Object sender, System.EventArgs e)
        {
            // Without a loaded menu the colour dialog is never opened.
            if(this.CurrentWebMenu != null)
            { 
              // The colour is stored only when the dialog closes with OK.
              if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
              {
                this.CurrentWebMenu.DocumentElement.SetAttribute("ItemIngrViewBkgColor",this.colorDialog1.Color.ToArgb().ToString());
              };
              // The page is redrawn after OK or cancel; this handler does not call SaveWebMenu.
              this.ShowPage();
            };
        }
    }
}
