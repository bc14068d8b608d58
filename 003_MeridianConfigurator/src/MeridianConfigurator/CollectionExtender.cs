/*
 * Copies the items of the two 1-based COM collection types into a new List<T>, reading positions 1
 * through Count in order. Each item is cast through object, so an item that is not a T throws
 * InvalidCastException.
 */
using System.Collections.Generic;
using PRESISTENTCOMLib;

namespace MeridianConfigurator
{
    public static class CollectionExtender
    {
        public static List<T> ToList<T>(this IPsetItemCol collection)
        {
            List<T> result = new List<T>();
            for (int i = 0; i != collection.Count(); i++)
            {
                result.Add((T)(object)collection.Item(i + 1));
            }
            return result;
        }

        public static List<T> ToList<T>(this ObjectSet collection)
        {
            List<T> result = new List<T>();
            for (short i = 0; i != collection.Count; i++)
            {
                result.Add((T)(object)collection.GetAt((short)(i + 1)));
            }
            return result;
        }

    }
}
