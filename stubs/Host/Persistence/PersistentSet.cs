// Stand-in for the point-of-sale host's tables (PRESISTENTCOMLib.IPersistentSet): each XFactory
// coclass reads the stored rows of one kind from its database alias, all or through a WHERE clause.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PRESISTENTCOMLib
{
    public abstract class PersistentSet<T> : IPersistentSet where T : PersistentObject, new()
    {
        internal List<T> Rows()
        {
            HostDatabase db = HostDatabase.Of(new T().Alias);
            lock (db)
            {
                return db.Rows.OfType<T>().ToList();
            }
        }

        /// <summary>Runs before the table is read: a table of host-owned rows makes them here.</summary>
        internal virtual void Prepare()
        {
        }

        public IPsetItemCol GetPsetItemCol()
        {
            Prepare();
            return new PsetItemCol(Rows());
        }

        /// <summary>
        /// The rows that a clause "WHERE field = value [AND|OR ...]" selects; fields are those
        /// of the rows, IntOID included.
        /// </summary>
        public IPsetItemCol StrSeek(string pQuery)
        {
            WhereClause where = WhereClause.Parse(pQuery);
            Prepare();
            return new PsetItemCol(Rows().Where(row => where.Matches(row)));
        }
    }
}
