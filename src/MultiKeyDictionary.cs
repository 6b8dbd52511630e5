using System.Collections.Generic;

/// <summary>
/// A dictionary where the object contained is specified by the key.
/// Creates a specified object if one does not already exist.
/// </summary>
/// <typeparam name="T1">Key 1 Type.</typeparam>
/// <typeparam name="T2">Key 2 Type.</typeparam>
/// <typeparam name="T3">Object Type.</typeparam>
public class MultiKeyDictionary<T1, T2, T3> :
    Dictionary<T1, Dictionary<T2, T3>>
{
    /// <summary>
    /// A this[] override that lazily creates a dictionary if one
    /// does not already exist.
    /// </summary>
    /// <param name="key">Key specifying the dictionary.</param>
    public new Dictionary<T2, T3> this[T1 key] {
        get {
            // Reading a missing key adds an empty inner dictionary, so a plain lookup changes
            // Count and must not run while this dictionary is being enumerated.
            if (!ContainsKey(key)) {
                Add(key, new Dictionary<T2, T3>());
            }
            Dictionary<T2, T3> output;
            TryGetValue(key, out output);
            return output;
        }
    }

    /// <summary>
    /// Contains Key 2.
    /// </summary>
    /// <returns><c>true</c> if contains the key; otherwise, <c>false</c>.</returns>
    /// <param name="key1">Key1.</param>
    /// <param name="key2">Key2.</param>
    public bool ContainsKey(T1 key1, T2 key2) {
        Dictionary<T2, T3> dict;
        TryGetValue(key1, out dict);
        // A missing key1 leaves dict null; unlike the indexer, this check never adds an entry.
        if (dict == null) {
            return false;
        }
        return dict.ContainsKey(key2);
    }
}
