// Stand-in for the word processor that the configurator asks for spelling suggestions
// (Microsoft.Office.Interop.Word Application, Document): an application with one blank document
// whose suggestions are the words of its word list (words.txt, shipped here, and
// /usr/share/dict/words when present) nearest to the asked word by edit distance.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    [ComImport, Guid("7EEFEF53-C75D-4D07-BF78-25BB5DF976B5"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private static HashSet<string> Words;
        private readonly DocumentsClass OpenDocuments = new DocumentsClass();

        /// <summary>Starts with one blank document open.</summary>
        public ApplicationClass()
        {
            // Word started through automation opens with no document, so its Documents is empty
            // and ActiveDocument throws; this stub opens one blank document at start.
            OpenDocuments.Open.Add(new DocumentClass());
        }

        public string Name
        {
            // Word's Application.Name gives "Microsoft Word"; this stub gives "Word".
            get { return "Word"; }
        }

        public Documents Documents
        {
            get { return OpenDocuments; }
        }

        /// <summary>The last document opened; throws when none is open.</summary>
        public Document ActiveDocument
        {
            get
            {
                if (OpenDocuments.Open.Count == 0)
                    throw new COMException("No document is open.");
                return OpenDocuments.Open[OpenDocuments.Open.Count - 1];
            }
        }

        public Dictionaries CustomDictionaries
        {
            // Always an empty collection in this stub, unlike Word, which lists its loaded custom
            // dictionaries.
            get { return new DictionariesClass(); }
        }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // The three arguments are ignored here: documents are dropped unsaved and nothing else
            // shuts down, unlike Word, which saves or prompts as SaveChanges says and ends the
            // application.
            OpenDocuments.Open.Clear();
        }

        /// <summary>
        /// No suggestion for a word of the list (or one without letters); otherwise the listed
        /// words at most two edits away (one for words of up to four letters), nearest first.
        /// </summary>
        public SpellingSuggestions GetSpellingSuggestions(string Word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
        {
            // The dictionary, case and mode arguments are all ignored and only the stub's word
            // list is searched, unlike Word, which checks against its proofing and custom
            // dictionaries.
            SpellingSuggestionsClass suggestions = new SpellingSuggestionsClass();
            string word = (Word ?? "").Trim();
            HashSet<string> words = WordList();
            if (!word.Any(char.IsLetter) || words.Contains(word))
                return suggestions;
            int limit = word.Length <= 4 ? 1 : 2;
            foreach (var found in words
                .Where(w => Math.Abs(w.Length - word.Length) <= limit)
                .Select(w => new { Word = w, Distance = Distance(word.ToLowerInvariant(), w.ToLowerInvariant()) })
                .Where(f => f.Distance <= limit)
                .OrderBy(f => f.Distance).ThenBy(f => f.Word, StringComparer.CurrentCulture)
                .Take(10))
            {
                suggestions.Found.Add(new SpellingSuggestionClass(found.Word));
            }
            return suggestions;
        }

        private static HashSet<string> WordList()
        {
            if (Words == null)
            {
                HashSet<string> words = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
                using (Stream stream = typeof(ApplicationClass).Assembly.GetManifestResourceStream("Word.words.txt"))
                using (StreamReader reader = new StreamReader(stream))
                    AddWords(words, reader);
                if (File.Exists("/usr/share/dict/words"))
                    using (StreamReader reader = new StreamReader("/usr/share/dict/words"))
                        AddWords(words, reader);
                Words = words;
            }
            return Words;
        }

        private static void AddWords(HashSet<string> words, TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
                if (line.Trim().Length > 0 && !line.StartsWith("#"))
                    words.Add(line.Trim());
        }

        /// <summary>Edits (insert, delete, replace, swap of neighbours) that turn a into b.</summary>
        private static int Distance(string a, string b)
        {
            int[,] d = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++)
                d[i, 0] = i;
            for (int j = 0; j <= b.Length; j++)
                d[0, j] = j;
            for (int i = 1; i <= a.Length; i++)
                for (int j = 1; j <= b.Length; j++)
                {
                    int cost = a[i - 1] == b[j - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                    if (i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
                        d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + 1);
                }
            return d[a.Length, b.Length];
        }
    }

    public class DocumentsClass : Documents
    {
        internal readonly List<DocumentClass> Open = new List<DocumentClass>();

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            // The arguments are ignored in this stub: every document is dropped unsaved.
            Open.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return Open.GetEnumerator();
        }
    }

    [ComImport, Guid("E318F6E3-2CDE-4BD8-BF5C-08A93883DC1B"), CoClass(typeof(DocumentClass))]
    public interface Document : _Document
    {
    }

    /// <summary>A blank document.</summary>
    public class DocumentClass : Document
    {
        private readonly RangeClass Content = new RangeClass();

        public string Name
        {
            // Always "Document1" in this stub, unlike Word, which numbers new blank documents
            // Document1, Document2 and so on.
            get { return "Document1"; }
        }

        /// <summary>The text of the document (Start and End are not used: the whole document).</summary>
        public Range Range(ref object Start, ref object End)
        {
            return Content;
        }
    }

    public class RangeClass : Range
    {
        public string Text { get; set; } = "";
    }

    public class DictionariesClass : Dictionaries
    {
        public IEnumerator GetEnumerator()
        {
            return Enumerable.Empty<object>().GetEnumerator();
        }
    }

    public class SpellingSuggestionsClass : SpellingSuggestions
    {
        internal readonly List<SpellingSuggestion> Found = new List<SpellingSuggestion>();

        public int Count
        {
            get { return Found.Count; }
        }

        /// <summary>1-based.</summary>
        public SpellingSuggestion this[int Index]
        {
            get { return Found[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return Found.GetEnumerator();
        }
    }

    public class SpellingSuggestionClass : SpellingSuggestion
    {
        public SpellingSuggestionClass(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
