// Stand-in for the point-of-sale host's database layer (PRESISTENTCOMLib): the rows of one
// database alias ("OrderServer", "salesappreg"), kept in memory and stored in one XML file.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace PRESISTENTCOMLib
{
    internal sealed class HostDatabase
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, string> BoundPaths = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, HostDatabase> OpenFiles = new Dictionary<string, HostDatabase>(StringComparer.Ordinal);

        public readonly string Path;
        public readonly List<PersistentObject> Rows = new List<PersistentObject>();
        private int LastOID;

        private HostDatabase(string path)
        {
            Path = path;
            Load();
        }

        /// <summary>Binds an alias to a file; the next use of the alias opens that file.</summary>
        public static void Bind(string alias, string path)
        {
            lock (Sync)
            {
                BoundPaths[alias] = System.IO.Path.GetFullPath(path);
            }
        }

        /// <summary>
        /// The file of an alias: the one given to SetDbPath, else the program's setting
        /// "&lt;alias&gt;Database", else &lt;application data&gt;/MeridianHost/&lt;alias&gt;.xml. A relative
        /// setting is taken from the user's application data folder.
        /// </summary>
        public static string PathOf(string alias)
        {
            lock (Sync)
            {
                string path;
                if (BoundPaths.TryGetValue(alias, out path))
                    return path;
                string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                path = ConfigurationManager.AppSettings[alias + "Database"];
                if (string.IsNullOrWhiteSpace(path))
                    path = System.IO.Path.Combine("MeridianHost", alias + ".xml");
                return System.IO.Path.GetFullPath(System.IO.Path.Combine(appData, path));
            }
        }

        public static HostDatabase Of(string alias)
        {
            string path = PathOf(alias);
            lock (Sync)
            {
                HostDatabase db;
                if (!OpenFiles.TryGetValue(path, out db))
                {
                    db = new HostDatabase(path);
                    OpenFiles[path] = db;
                }
                return db;
            }
        }

        public PersistentObject Find(int oid)
        {
            return Rows.FirstOrDefault(r => r.OID == oid);
        }

        internal void Insert(PersistentObject row)
        {
            row.OID = ++LastOID;
            Rows.Add(row);
        }

        internal void Remove(PersistentObject row)
        {
            Rows.Remove(row);
            foreach (PersistentObject other in Rows)
                other.Forget(row);
            Save();
        }

        private void Load()
        {
            if (!File.Exists(Path))
                return;
            XElement root = XDocument.Load(Path).Root;
            LastOID = (int?)root.Attribute("LastOID") ?? 0;
            foreach (XElement rowElement in root.Elements("Row"))
            {
                Type type = typeof(HostDatabase).Assembly.GetType((string)rowElement.Attribute("Type"), true);
                PersistentObject row = (PersistentObject)Activator.CreateInstance(type);
                row.Database = this;
                row.OID = (int)rowElement.Attribute("OID");
                row.Stored = rowElement;
                Rows.Add(row);
            }
            // References are resolved once every row exists.
            foreach (PersistentObject row in Rows)
                row.Restore();
        }

        /// <summary>Writes the stored state of every row (what Update last stored).</summary>
        internal void Save()
        {
            XElement root = new XElement("HostDatabase", new XAttribute("LastOID", LastOID.ToString(CultureInfo.InvariantCulture)));
            foreach (PersistentObject row in Rows)
                if (row.Stored != null)
                    root.Add(new XElement(row.Stored));
            string folder = System.IO.Path.GetDirectoryName(Path);
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            string temp = Path + ".tmp";
            new XDocument(root).Save(temp);
            if (File.Exists(Path))
                File.Delete(Path);
            File.Move(temp, Path);
        }
    }
}
