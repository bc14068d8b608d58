// Stand-in for the point-of-sale host's database binder (PRESISTENTCOMLib.DBmanipulator): binds
// a database alias to the file that holds its rows.
using System;
using System.Runtime.InteropServices;

namespace PRESISTENTCOMLib
{
    public interface IDBmanipulator
    {
        void SetDbPath(string alias, string path, string user, string password, string kind);

        object Open(string alias);
    }

    [ComImport, Guid("3C8E6A51-0B7D-4F29-A4C3-91E25D7F6B08"), CoClass(typeof(DBmanipulatorClass))]
    public interface DBmanipulator : IDBmanipulator
    {
    }

    public class DBmanipulatorClass : DBmanipulator
    {
        /// <summary>
        /// Binds the alias ("OrderServer", "salesappreg") to the file at path; the file is made
        /// on the first write. User, password and kind name the host's own database engine and
        /// do not apply to a file.
        /// </summary>
        public void SetDbPath(string alias, string path, string user, string password, string kind)
        {
            if (string.IsNullOrWhiteSpace(path))
                throw new ArgumentException("No database path for " + alias);
            HostDatabase.Bind(alias, path);
        }

        /// <summary>
        /// The SQL connection of an alias. The stand-in keeps each alias in a file, not on an
        /// SQL server, so there is none: null.
        /// </summary>
        public object Open(string alias)
        {
            return null;
        }
    }

    public class ConnectionData
    {
        public string ConnectionString { get; set; }
    }
}
