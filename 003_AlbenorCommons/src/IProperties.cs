using System.Collections.Generic;

namespace Albenor.Commons
{
    /// <summary>
    /// Read-only application settings, such as those of a properties file.
    /// </summary>
    public interface IProperties
    {
        bool ContainsKey(string key);

        string GetString(string key, string defaultValue = null);

        bool GetBool(string key, bool defaultValue = false);

        int GetInt(string key, int defaultValue = 0);

        List<T> GetList<T>(string key);
    }
}
