/*
 * Adds dictionary helpers that report whether a key was present; add-or-replace removes any
 * existing entry first, so the following Add cannot meet a duplicate key.
 */
using System.Collections.Generic;

namespace NordeLin.UI.Droid
{
    public static class DictionaryExtensions
    {
        public static bool AddOrReplace<Tkey, TValue>(this IDictionary<Tkey, TValue> dictionary, Tkey tkey, TValue tvalue)
        {
            // The result is true when an old value was replaced, for example when the key was
            // already mapped.
            bool hadRemoved = RemoveIfExists(dictionary, tkey);
            dictionary.Add(tkey, tvalue);

            return hadRemoved;
        }

        public static bool RemoveIfExists<Tkey, TValue>(this IDictionary<Tkey, TValue> dictionary, Tkey tkey)
        {
            bool hadRemoved = false;
            if (dictionary.ContainsKey(tkey))
            {
                hadRemoved = true;
                dictionary.Remove(tkey);
            }

            return hadRemoved;
        }
    }
}
