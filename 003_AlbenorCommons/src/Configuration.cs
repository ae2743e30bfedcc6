/*
 * Keeps named Configuration instances in one static, lock-guarded registry and defines the typed
 * get and set contract that each implementation fulfils. The global configuration is created on
 * first request, unless one was already registered under GLOBAL_KEY; in that case the registered
 * one is returned. How values are persisted is left to each implementation's Save.
 */
using System.Collections.Generic;

namespace Albenor.Commons
{
    /// <summary>
    /// Typed key-value settings, kept under a name; the global one is the application's.
    /// </summary>
    public abstract class Configuration
    {
        public const string GLOBAL_KEY = "APPLICATION_GLOBAL_KEY";

        /// <summary>
        /// This registry is shared by every thread. Both static methods lock it, so the lookup and
        /// create step in GetGlobalConfiguration cannot produce two global instances.
        /// </summary>
        private static readonly Dictionary<string, Configuration> configurations = new Dictionary<string, Configuration>();

        /// <summary>
        /// The configuration set under GLOBAL_KEY; an encrypted file configuration of that name is
        /// created and registered when none was set.
        /// </summary>
        public static Configuration GetGlobalConfiguration()
        {
            lock (configurations)
            {
                Configuration configuration;
                if (!configurations.TryGetValue(GLOBAL_KEY, out configuration))
                {
                    configuration = new FileConfiguration(GLOBAL_KEY);
                    configurations[GLOBAL_KEY] = configuration;
                }
                return configuration;
            }
        }

        /// <summary>
        /// Replaces any instance already stored under the name. Setting GLOBAL_KEY after the global
        /// configuration was fetched makes later GetGlobalConfiguration calls return the new
        /// instance, while earlier callers keep the old one.
        /// </summary>
        public static void SetConfiguration(string name, Configuration configuration)
        {
            lock (configurations)
            {
                configurations[name] = configuration;
            }
        }

        public abstract T GetObject<T>(string key);

        public abstract T GetObject<T>(string key, T defaultValue);

        public abstract void SetObject<T>(string key, T value);

        public abstract string GetString(string key);

        public abstract string GetString(string key, string defaultValue);

        public abstract void SetString(string key, string value);

        public abstract bool GetBool(string key, bool defaultValue);

        public abstract void SetBool(string key, bool value);

        public abstract int GetInt(string key, int defaultValue);

        public abstract void SetInt(string key, int value);

        public abstract long GetLong(string key, long defaultValue);

        public abstract void SetLong(string key, long value);

        public abstract bool ContainsKey(string key);

        public abstract void Save();
    }
}
