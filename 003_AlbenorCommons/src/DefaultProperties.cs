/*
 * Parses properties text once, in the constructor, into a dictionary and answers typed lookups
 * from it. Failures show up in two different ways: malformed lines are skipped silently, while bad
 * bool, int or list values throw only when they are read.
 */
using System;
using System.Collections.Generic;

namespace Albenor.Commons
{
    /// <summary>
    /// Properties text: one "key=value" (or "key:value") a line, '#' and '!' start comments, a list
    /// value is separated by commas.
    /// </summary>
    public class DefaultProperties : IProperties
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public DefaultProperties(string text)
        {
            // Splitting on both characters and dropping empty entries handles \n, \r\n and blank
            // lines alike.
            foreach (string raw in text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == '#' || line[0] == '!')
                    continue;
                // The first '=' or ':' splits the line, so "a:b=c" gives key "a" and value "b=c".
                // A duplicate key keeps its last value.
                int idx = line.IndexOfAny(new[] { '=', ':' });
                // A line with no separator (-1) or an empty key (0) is skipped.
                if (idx <= 0)
                    continue;
                values[line.Substring(0, idx).Trim()] = line.Substring(idx + 1).Trim();
            }
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public string GetString(string key, string defaultValue = null)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public bool GetBool(string key, bool defaultValue = false)
        {
            string value = GetString(key);
            // A key present with an empty value, as in "debug=", also yields the default.
            // bool.Parse throws FormatException on anything but true or false, in any case.
            return string.IsNullOrEmpty(value) ? defaultValue : bool.Parse(value);
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            string value = GetString(key);
            return string.IsNullOrEmpty(value) ? defaultValue : int.Parse(value);
        }

        public List<T> GetList<T>(string key)
        {
            List<T> list = new List<T>();
            string value = GetString(key);
            if (string.IsNullOrEmpty(value))
                return list;
            foreach (string item in value.Split(','))
            {
                // Blank items are dropped, so "1, 2,,3" read as int gives [1, 2, 3]. An item that
                // ChangeType cannot convert throws.
                if (item.Trim().Length > 0)
                    list.Add((T)Convert.ChangeType(item.Trim(), typeof(T)));
            }
            return list;
        }
    }
}
