// Stand-in for the maker's HashtableList (Cloud.DaldeLor.Common.Types): a keyed list that keeps
// the order of insertion.
using System;
using System.Collections;
using System.Collections.Specialized;

namespace Cloud.DaldeLor.Common.Types
{
    public class HashtableList : OrderedDictionary, ICloneable
    {
        public void RemoveByKey(object key)
        {
            Remove(key);
        }

        public object Clone()
        {
            HashtableList copy = new HashtableList();
            foreach (DictionaryEntry entry in this)
            {
                copy.Add(entry.Key, entry.Value);
            }
            return copy;
        }
    }
}
