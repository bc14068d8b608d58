// Stand-in for the point-of-sale host's result sets and object lists (PRESISTENTCOMLib
// IPsetItemCol, ObjectSet, PsetItemColForLoad): 1-based lists of the host's objects.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace PRESISTENTCOMLib
{
    /// <summary>A 1-based list of rows, as IPersistentSet returns them.</summary>
    public class PsetItemCol : IPsetItemCol
    {
        internal readonly List<object> Items = new List<object>();

        public PsetItemCol()
        {
        }

        internal PsetItemCol(IEnumerable<object> items)
        {
            Items.AddRange(items);
        }

        /// <summary>The row at a 1-based index; null outside 1..Count.</summary>
        public ISharePersistObj Item(int index)
        {
            if (index < 1 || index > Items.Count)
                return null;
            return Items[index - 1] as ISharePersistObj;
        }

        public int Count()
        {
            return Items.Count;
        }

        public object GetEnum()
        {
            return Items.GetEnumerator();
        }

        public void AddItem(IPSetObject item)
        {
            Items.Add(item);
        }
    }

    [ComImport, Guid("6F1C0D2E-4A57-4B8C-9E31-2D7A5C8B0F14"), CoClass(typeof(PsetItemColForLoadClass))]
    public interface PsetItemColForLoad : IPsetItemCol
    {
    }

    /// <summary>An empty list that the caller fills with AddItem.</summary>
    public class PsetItemColForLoadClass : PsetItemCol, PsetItemColForLoad
    {
    }

    /// <summary>The untyped view of a host object list: GetAt is 1-based.</summary>
    public interface ObjectSet
    {
        short Count { get; }

        object GetAt(short index);
    }

    /// <summary>
    /// The base of the host's typed object lists (RMatProdCollection and the like): 1-based,
    /// with Count, GetAt, Add and the untyped view.
    /// </summary>
    public abstract class HostCollection : ObjectSet
    {
        internal readonly List<object> Items = new List<object>();

        public short Count
        {
            get { return (short)Items.Count; }
        }

        object ObjectSet.GetAt(short index)
        {
            return At(index);
        }

        internal object At(int index)
        {
            if (index < 1 || index > Items.Count)
                return null;
            return Items[index - 1];
        }

        internal void AddItem(object item)
        {
            if (item != null && !Items.Contains(item))
                Items.Add(item);
        }

        internal void RemoveItem(object item)
        {
            Items.Remove(item);
        }

        public ObjectSet GetGenericCollection()
        {
            return this;
        }
    }

    /// <summary>A typed host object list.</summary>
    public abstract class HostCollection<T> : HostCollection where T : class
    {
        public T GetAt(short index)
        {
            return At(index) as T;
        }

        public void Add(T item)
        {
            AddItem(item);
        }

        public void Remove(T item)
        {
            RemoveItem(item);
        }
    }
}
