using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.IO;
using System.Linq;

namespace MeridianConfigurator
{
    /// <summary>
    /// The fonts installed in the system's font folder, so that a font picked for the web menu can
    /// be embedded in it from its file.
    /// </summary>
    public static class WidowsFonts
    {
        private static Dictionary<string, string> _FontFamilyFiles;

        /// <summary>
        /// Font family name to the full path of its font file, for example "Arial" to
        /// "C:\Windows\Fonts\arial.ttf". Built on first use. Files are read in name order and the
        /// first file of a family is kept, so "arial.ttf" wins over "arialbd.ttf". A file that
        /// cannot be read as a font is skipped.
        /// </summary>
        public static Dictionary<string, string> FontFamilyFiles
        {
            get
            {
                if (_FontFamilyFiles == null)
                {
                    Dictionary<string, string> fontFamilyFiles = new Dictionary<string, string>();
                    string fontsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
                    if (!string.IsNullOrEmpty(fontsFolder) && Directory.Exists(fontsFolder))
                    {
                        IEnumerable<string> fontFiles = Directory.GetFiles(fontsFolder)
                            .Where(file => file.EndsWith(".ttf", StringComparison.OrdinalIgnoreCase) ||
                                           file.EndsWith(".otf", StringComparison.OrdinalIgnoreCase) ||
                                           file.EndsWith(".ttc", StringComparison.OrdinalIgnoreCase))
                            .OrderBy(file => file, StringComparer.OrdinalIgnoreCase);
                        foreach (string fontFile in fontFiles)
                        {
                            try
                            {
                                using (PrivateFontCollection fontCollection = new PrivateFontCollection())
                                {
                                    fontCollection.AddFontFile(fontFile);
                                    foreach (System.Drawing.FontFamily family in fontCollection.Families)
                                    {
                                        if (!fontFamilyFiles.ContainsKey(family.Name))
                                        {
                                            fontFamilyFiles[family.Name] = fontFile;
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    _FontFamilyFiles = fontFamilyFiles;
                }
                return _FontFamilyFiles;
            }
        }
    }
}
