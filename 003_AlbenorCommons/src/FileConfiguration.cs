/*
 * Keeps key/value settings in an in-memory dictionary, loaded once when constructed from
 * configuration.json under the application's persistent data path, optionally AES-encrypted.
 * Setters change only the dictionary, so nothing reaches disk until Save is called. Typed objects
 * are stored as JSON text under a key, and the reader and writer settings route the supported list
 * types through ListJsonConverter.
 */
using System.Collections.Generic;
using Pathfinding.Serialization.JsonFx;
using System.Text;
using System.IO;
using System;
using UnityEngine;

namespace Albenor.Commons {
    public class FileConfiguration : Configuration {
        private string root;
        
        private bool encrypt;
        
        /// <summary>
        /// Holds every value. Load replaces it with the file's contents, so values may come back as
        /// whatever types the JSON reader produced.
        /// </summary>
        private Dictionary<string, object> dict = new Dictionary<string, object>();
        
        private JsonWriterSettings writerSettings;
        
        private JsonReaderSettings readerSettings;
        
        private string Prefix { get; set; }
        
        private string Zone { get; set; }
        
        /// <summary>
        /// The same encryptor instance both decrypts in Load and encrypts in Save.
        /// </summary>
        private AesEncryptor encryptor = new AesEncryptor();
        
        /// <summary>
        /// Defaults to encrypted storage with no zone subfolder.
        /// </summary>
        public FileConfiguration(string prefix) : this(prefix, true, null) {
        }
        
        public FileConfiguration(string prefix, bool encrypt, string zone) {
            this.Prefix = prefix;
            this.Zone = zone;
            this.encrypt = encrypt;
            this.root = Application.persistentDataPath;
            this.readerSettings = new JsonReaderSettings();
            this.writerSettings = new JsonWriterSettings();
            ListJsonConverter listConvert = new ListJsonConverter();
            readerSettings.AddTypeConverter(listConvert);
            writerSettings.AddTypeConverter(listConvert);
            // Load runs last because it needs Prefix, Zone, encrypt and root, which are all set
            // above.
            this.Load();
        }

        /// <summary>
        /// Example: root "/data", prefix "game", zone "eu" gives "/data/game/eu/", and a null zone
        /// gives "/data/game/". The builder is returned so callers can append a file name after the
        /// trailing slash.
        /// </summary>
        public StringBuilder GetDirectory() {
            StringBuilder f = new StringBuilder(root);
            f.Append("/").Append(Prefix);
            if (Zone != null) {
                f.Append("/").Append(Zone);
            }
            f.Append("/");
            return f;
        }
        
        public StringBuilder GetFullFileName() {
            return GetDirectory().Append("configuration.json");
        }
        
        public override T GetObject<T>(string key) {
            return GetObject<T>(key, default(T));
        }
        
        public override T GetObject<T>(string key, T defaultValue) {
            string json = GetString(key, null);
            // A missing key or an empty string both yield the default.
            if (string.IsNullOrEmpty(json))
                return defaultValue;
            // Deserializes the stored JSON text into T through the reader settings, so the four
            // supported list types go through ListJsonConverter.
            return (T) new JsonReader(json, readerSettings).Deserialize(typeof(T));
        }

        public override void SetObject<T>(string key, T value) {
            StringBuilder sb = new StringBuilder();
            // The value is kept as JSON text, so it can be read back only through GetObject.
            new JsonWriter(sb, writerSettings).Write(value);
            SetString(key, sb.ToString());
        }

        public override string GetString(string key) {
            return GetString(key, null);
        }
        
        public override string GetString(string key, string defaultValue) {
            if (!dict.ContainsKey(key))
                return defaultValue;
            // A direct cast, so a key that holds a bool, int or long throws InvalidCastException
            // here.
            return (string) dict[key];
        }
        
        public override void SetString(string key, string value) {
            Put(key, value);
        }
        
        public override bool GetBool(string key, bool defaultValue) {
            if (!dict.ContainsKey(key))
                return defaultValue;
            // Convert accepts whatever type the JSON reader produced on load, as well as the value
            // stored directly by the setter.
            return Convert.ToBoolean(dict[key]);
        }
        
        public override void SetBool(string key, bool value) {
            Put(key, value);
        }
        
        public override int GetInt(string key, int defaultValue) {
            if (!dict.ContainsKey(key))
                return defaultValue;
            // A value loaded from the file as a long, such as 5, still yields 5. A value outside
            // the int range throws OverflowException.
            return Convert.ToInt32(dict[key]);
        }
        
        public override void SetInt(string key, int value) {
            Put(key, value);
        }

        public override long GetLong(string key, long defaultValue) {
            if (!dict.ContainsKey(key))
                return defaultValue;
            return Convert.ToInt64(dict[key]);
        }

        public override void SetLong(string key, long value) {
            Put(key, value);
        }
        
        public override bool ContainsKey(string key) {
            return dict.ContainsKey(key);
        }
        
        protected void Put(string key, object value) {
            // The indexer overwrites an existing key, where Add would throw.
            dict[key] = value;
        }
        
        protected void Load() {
            string fullFileName = GetFullFileName().ToString();
            // A missing or empty file leaves the dictionary as it was, which is empty on
            // construction.
            if (!File.Exists(fullFileName))
                return;
            byte[] bytes = File.ReadAllBytes(fullFileName);
            if (bytes == null || bytes.Length == 0)
                return;
            string json = null;
            if (encrypt)
                json = Encoding.UTF8.GetString(encryptor.Decrypt(bytes));
            else
                json = Encoding.UTF8.GetString(bytes);

            // Replaces the whole dictionary and uses no reader settings. Stored objects are plain
            // JSON strings at this level.
            dict = JsonReader.Deserialize<Dictionary<string, object>>(json);
        }
        
        public override void Save() {
            string json = JsonWriter.Serialize(dict);
            // Creates the prefix and zone folders as needed. Nothing happens if they already
            // exist.
            Directory.CreateDirectory(GetDirectory().ToString());
            byte[] bytes = null;
            if (encrypt)
                bytes = encryptor.Encrypt(Encoding.UTF8.GetBytes(json));
            else
                bytes = Encoding.UTF8.GetBytes(json);
            // Overwrites the entire file with the current dictionary.
            File.WriteAllBytes(GetFullFileName().ToString(), bytes);
        }
    }
}
