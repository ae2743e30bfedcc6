// Stand-in for the Unity engine: a small JSON reader for prefab descriptions and JsonUtility.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // A small JSON reader: objects become dictionaries, arrays lists, numbers doubles.
    internal sealed class MiniJson
    {
        readonly string m_s;
        int m_i;

        internal MiniJson(string s) { m_s = s; }

        void Skip() { while (m_i < m_s.Length && char.IsWhiteSpace(m_s[m_i])) m_i++; }

        internal object Value()
        {
            Skip();
            char c = m_s[m_i];
            if (c == '{')
            {
                var d = new Dictionary<string, object>();
                m_i++; Skip();
                if (m_s[m_i] == '}') { m_i++; return d; }
                while (true)
                {
                    Skip();
                    string key = (string)Value();
                    Skip(); m_i++; // ':'
                    d[key] = Value();
                    Skip();
                    if (m_s[m_i++] == '}') return d;
                }
            }
            if (c == '[')
            {
                var l = new List<object>();
                m_i++; Skip();
                if (m_s[m_i] == ']') { m_i++; return l; }
                while (true)
                {
                    l.Add(Value());
                    Skip();
                    if (m_s[m_i++] == ']') return l;
                }
            }
            if (c == '"')
            {
                var sb = new StringBuilder();
                m_i++;
                while (m_s[m_i] != '"')
                {
                    char ch = m_s[m_i++];
                    if (ch != '\\') { sb.Append(ch); continue; }
                    ch = m_s[m_i++];
                    switch (ch)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 't': sb.Append('\t'); break;
                        case 'r': sb.Append('\r'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'u': sb.Append((char)Convert.ToInt32(m_s.Substring(m_i, 4), 16)); m_i += 4; break;
                        default: sb.Append(ch); break;
                    }
                }
                m_i++;
                return sb.ToString();
            }
            if (string.CompareOrdinal(m_s, m_i, "true", 0, "true".Length) == 0) { m_i += 4; return true; }
            if (string.CompareOrdinal(m_s, m_i, "false", 0, "false".Length) == 0) { m_i += 5; return false; }
            if (string.CompareOrdinal(m_s, m_i, "null", 0, "null".Length) == 0) { m_i += 4; return null; }
            int start = m_i;
            while (m_i < m_s.Length && "+-0123456789.eE".IndexOf(m_s[m_i]) >= 0) m_i++;
            if (start == m_i) throw new InvalidDataException("bad JSON at " + m_i);
            return double.Parse(m_s.Substring(start, m_i - start), CultureInfo.InvariantCulture);
        }
    }
}
