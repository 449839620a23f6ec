/*
 * Two-level dictionary addressed by a pair of keys. Reading an outer key through the indexer adds
 * an empty inner dictionary if needed, while ContainsKey(key1, key2) checks both levels without
 * adding anything.
 */
using System.Collections.Generic;

public class MultiKeyDictionary<T1, T2, T3> : Dictionary<T1, Dictionary<T2, T3>>
{
    public new Dictionary<T2, T3> this[T1 key]
    {
        get
        {
            if (!ContainsKey(key))
            {
                this.Add(key, new Dictionary<T2, T3>());
            }

            Dictionary<T2, T3> outDict;

            this.TryGetValue(key, out outDict);
            return outDict;
        }
    }

    public bool ContainsKey(T1 key1, T2 key2)
    {
        Dictionary<T2, T3> outDict;

        this.TryGetValue(key1, out outDict);
        if (outDict == null) { return false; }
        return outDict.ContainsKey(key2);
    }
}
