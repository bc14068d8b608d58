// Stand-in for the point-of-sale host's stored rows (PRESISTENTCOMLib.ISharePersistObj): every
// host object keeps its fields here; Update stores them in its database alias, Delete removes
// the row, Refresh reads back what was stored.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PRESISTENTCOMLib
{
    public abstract class PersistentObject : ISharePersistObj, IPSetObject
    {
        internal readonly Dictionary<string, object> Fields = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal HostDatabase Database;
        internal int OID;
        /// <summary>The row as last stored; null while the object was never stored.</summary>
        internal XElement Stored;
        /// <summary>Set when the row is deleted: a database's update of a deleted row changes nothing.</summary>
        private bool Deleted;

        /// <summary>The database alias whose file holds rows of this kind.</summary>
        internal virtual string Alias
        {
            get { return "OrderServer"; }
        }

        internal HostDatabase Db
        {
            get { return Database ?? (Database = HostDatabase.Of(Alias)); }
        }

        internal bool IsStored
        {
            get { return Stored != null && Db.Rows.Contains(this); }
        }

        protected T Get<T>(string field)
        {
            object value;
            if (Fields.TryGetValue(field, out value) && value is T)
                return (T)value;
            // A text column that was never filled reads as empty text.
            return typeof(T) == typeof(string) ? (T)(object)"" : default(T);
        }

        protected void Set(string field, object value)
        {
            Fields[field] = value;
        }

        /// <summary>A list held by this row, made empty on first use.</summary>
        protected T List<T>(string field) where T : HostCollection, new()
        {
            object value;
            if (!Fields.TryGetValue(field, out value) || !(value is T))
            {
                value = new T();
                Fields[field] = value;
            }
            return (T)value;
        }

        /// <summary>The value of a field as a WHERE clause sees it.</summary>
        internal object FieldValue(string field)
        {
            if (string.Equals(field, "IntOID", StringComparison.OrdinalIgnoreCase))
                return OID;
            object value;
            Fields.TryGetValue(field, out value);
            return value;
        }

        /// <summary>Stores a row whose relations just changed, when it is stored already.</summary>
        internal void StoreIfStored()
        {
            if (IsStored)
                Update();
        }

        #region ISharePersistObj

        public string Name
        {
            get { return Get<string>("Name"); }
            set { Set("Name", value); }
        }

        public int IntOID
        {
            get { return OID; }
            set { OID = value; }
        }

        public int LockForDelete()
        {
            return 0;
        }

        public int UnlockForDelete()
        {
            return 0;
        }

        public object GetObjectType()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Stores the row (a new row gets its IntOID here). Rows it refers to that were never
        /// stored are stored with it; a deleted row stays deleted. Returns 0 (S_OK).
        /// </summary>
        public virtual int Update()
        {
            HostDatabase db = Db;
            lock (db)
            {
                if (Deleted)
                    return 0;
                if (!db.Rows.Contains(this))
                    db.Insert(this);
                // Marks the row stored before its references, so a cycle stores each row once.
                if (Stored == null)
                    Stored = new XElement("Row");
                foreach (PersistentObject other in References())
                    if (other.Alias == Alias && !other.IsStored)
                        other.Update();
                Stored = ToXml();
                db.Save();
            }
            return 0;
        }

        /// <summary>
        /// Removes the row. Unless IgnoreRefIntgr is nonzero, a row that another stored row refers
        /// to is kept and 1 is returned. Returns 0 when the row is gone.
        /// </summary>
        public int Delete(int IgnoreRefIntgr)
        {
            HostDatabase db = Db;
            lock (db)
            {
                if (!db.Rows.Contains(this))
                    return 0;
                if (IgnoreRefIntgr == 0 && db.Rows.Any(r => r != this && r.References().Contains(this)))
                    return 1;
                db.Remove(this);
                Stored = null;
                Deleted = true;
            }
            return 0;
        }

        /// <summary>Deletes the row when no other row refers to it; 1 when it was deleted.</summary>
        public int ObjDelete()
        {
            return IsStored && Delete(0) == 0 ? 1 : 0;
        }

        /// <summary>Reads back the fields as last stored; unsaved changes are dropped.</summary>
        public void Refresh()
        {
            if (Stored != null && Stored.Attribute("Type") != null)
                Restore();
        }

        #endregion

        /// <summary>Rows this row refers to, through its fields and lists.</summary>
        internal IEnumerable<PersistentObject> References()
        {
            foreach (object value in Fields.Values.ToList())
            {
                if (value is PersistentObject)
                    yield return (PersistentObject)value;
                else if (value is HostCollection)
                    foreach (object item in ((HostCollection)value).Items.ToList())
                        if (item is PersistentObject)
                            yield return (PersistentObject)item;
            }
        }

        /// <summary>Drops a deleted row from this row's fields and lists.</summary>
        internal void Forget(PersistentObject row)
        {
            foreach (string key in Fields.Keys.ToList())
            {
                if (Fields[key] == row)
                    Fields.Remove(key);
                else if (Fields[key] is HostCollection)
                    ((HostCollection)Fields[key]).Items.Remove(row);
            }
        }

        private XElement ToXml()
        {
            XElement row = new XElement("Row",
                new XAttribute("Type", GetType().FullName),
                new XAttribute("OID", OID.ToString(CultureInfo.InvariantCulture)));
            foreach (KeyValuePair<string, object> field in Fields)
            {
                object value = field.Value;
                XElement element = new XElement("Field", new XAttribute("Name", field.Key));
                if (value == null)
                    continue;
                if (value is PersistentObject)
                {
                    PersistentObject other = (PersistentObject)value;
                    if (other.OID == 0 || other.Alias != Alias)
                        continue;
                    element.Add(new XAttribute("Kind", "Ref"), other.OID.ToString(CultureInfo.InvariantCulture));
                }
                else if (value is HostCollection)
                {
                    element.Add(new XAttribute("Kind", "List"), new XAttribute("Class", value.GetType().FullName),
                        string.Join(" ", ((HostCollection)value).Items.OfType<PersistentObject>()
                            .Where(o => o.OID != 0 && o.Alias == Alias)
                            .Select(o => o.OID.ToString(CultureInfo.InvariantCulture))));
                }
                else if (value is DateTime)
                {
                    element.Add(new XAttribute("Kind", "DateTime"), ((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
                }
                else if (value is Enum)
                {
                    element.Add(new XAttribute("Kind", "Enum"), new XAttribute("Class", value.GetType().FullName),
                        Convert.ToInt32(value).ToString(CultureInfo.InvariantCulture));
                }
                else if (Type.GetTypeCode(value.GetType()) != TypeCode.Object)
                {
                    element.Add(new XAttribute("Kind", value.GetType().Name), Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                else
                {
                    continue;
                }
                row.Add(element);
            }
            return row;
        }

        /// <summary>Sets the fields from the stored row, resolving references in its database.</summary>
        internal void Restore()
        {
            Fields.Clear();
            foreach (XElement element in Stored.Elements("Field"))
            {
                string name = (string)element.Attribute("Name");
                string kind = (string)element.Attribute("Kind");
                string text = element.Value;
                switch (kind)
                {
                    case "Ref":
                        PersistentObject other = Db.Find(int.Parse(text, CultureInfo.InvariantCulture));
                        if (other != null)
                            Fields[name] = other;
                        break;
                    case "List":
                        HostCollection list = (HostCollection)Activator.CreateInstance(
                            typeof(PersistentObject).Assembly.GetType((string)element.Attribute("Class"), true));
                        foreach (string oid in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            PersistentObject item = Db.Find(int.Parse(oid, CultureInfo.InvariantCulture));
                            if (item != null)
                                list.Items.Add(item);
                        }
                        Fields[name] = list;
                        break;
                    case "DateTime":
                        Fields[name] = DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                        break;
                    case "Enum":
                        Fields[name] = Enum.ToObject(typeof(PersistentObject).Assembly.GetType((string)element.Attribute("Class"), true),
                            int.Parse(text, CultureInfo.InvariantCulture));
                        break;
                    default:
                        Fields[name] = Convert.ChangeType(text, Type.GetType("System." + kind, true), CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
    }
}
