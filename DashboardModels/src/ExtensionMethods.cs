using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace DashboardModels
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Joins the strings, skipping null and empty ones and trimming each one kept. Example: ["
        /// a", "", "b "] with ", " gives "a, b". Whitespace-only entries are kept as empty
        /// segments. This throws on a null list.
        /// </summary>
        public static string JoinAndTrim(this List<string> strList, string seperator)
        {
            StringBuilder rtn = new StringBuilder();
            // True once an item is written; from then on the separator is added before each item.
            bool wroteAny = false;
            foreach (var str in strList)
            {
                if (!string.IsNullOrEmpty(str))
                {
                    if (wroteAny)
                    {
                        rtn.Append(seperator + str.Trim());
                    }
                    else
                    {
                        rtn.Append(str.Trim());
                    }
                    wroteAny = true;
                }
            }
            return rtn.ToString();
        }

        /// <summary>
        /// True when the pair is default, as FirstOrDefault returns when nothing matched.
        /// </summary>
        public static bool IsDefault<TKey, TValue>(this KeyValuePair<TKey, TValue> pair)
        {
            return EqualityComparer<TKey>.Default.Equals(pair.Key, default(TKey)) && EqualityComparer<TValue>.Default.Equals(pair.Value, default(TValue));
        }
    }
}
