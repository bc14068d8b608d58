/*
 * Presents a List of ISharePersistObj as an IPsetItemCol. The constructor's list is stored by
 * reference, so items added through AddItem also appear in the caller's list.
 */
using System.Collections.Generic;
using PRESISTENTCOMLib;

namespace MeridianConfigurator
{
    public class Collection : IPsetItemCol
    {
        private List<ISharePersistObj> _Items;

        public Collection(List<ISharePersistObj> items)
        {
            _Items = items;
        }

        public int Count()
        {
            return _Items.Count;
        }

        public object GetEnum()
        {
            return _Items.GetEnumerator();
        }

        public void AddItem(IPSetObject item)
        {
            _Items.Add(item as ISharePersistObj);
        }

        public ISharePersistObj Item(int index)
        {
            // The index is 1-based: Item(1) returns _Items[0], and Item(0) throws.
            return _Items[index - 1];
        }
    }
}
