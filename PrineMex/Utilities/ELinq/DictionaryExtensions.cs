using System.Collections.Generic;

namespace PrineMex.Utilities.ELinq
{
    public static class DictionaryExtensions
    {
        /// <summary>Adds every pair of <paramref name="items"/>; an existing key keeps its value unless <paramref name="overwrite"/>.</summary>
        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> target, IDictionary<TKey, TValue> items, bool overwrite)
        {
            foreach (var item in items)
            {
                if (overwrite || !target.ContainsKey(item.Key))
                    target[item.Key] = item.Value;
            }
        }
    }
}
