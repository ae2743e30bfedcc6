using System;
using UnityEngine;
using System.Text;
using Pathfinding.Serialization.JsonFx;

namespace Albenor.Commons
{
	/// <summary>
	/// Stores values in PlayerPrefs under keys scoped by prefix and optional zone.
	/// </summary>
	public class PlayerPrefsConfiguration : Configuration
	{
		private JsonWriterSettings writerSettings;
		private JsonReaderSettings readerSettings;

		public PlayerPrefsConfiguration(string prefix) : this(prefix, null)
		{}

		public PlayerPrefsConfiguration(string prefix, string zone)
		{
			this.Prefix = prefix;
			this.Zone = zone;

			readerSettings = new JsonReaderSettings();
			writerSettings = new JsonWriterSettings();

			// One converter instance is shared so lists are written and read back the same way.
			ListJsonConverter listJsonConverter = new ListJsonConverter();
			readerSettings.AddTypeConverter(listJsonConverter);
			writerSettings.AddTypeConverter(listJsonConverter);
		}

		private string Prefix { get; set; }

		private string Zone { get; set; }

		/// <summary>
		/// Key the specified key.
		/// </summary>
		/// <param name="key">Key.</param>
		protected string Key(string key)
		{
			// Builds "prefix.zone.key", or "prefix.key" when Zone is null. For example, "game",
			// "level1", "score" gives "game.level1.score".
			StringBuilder builder = new StringBuilder(Prefix);
			
			if (Zone != null)
			{
				builder.Append(".").Append(Zone);
			}
			builder.Append(".").Append(key);
			
			return builder.ToString();
		}

		/// <summary>
		/// Gets the object.
		/// </summary>
		/// <returns>The object.</returns>
		/// <param name="key">Key.</param>
		public override T GetObject<T>(string key)
		{
			return GetObject<T>(key, default(T));
		}

		/// <summary>
		/// Gets the object.
		/// </summary>
		/// <returns>The object.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public override T GetObject<T>(string key, T defaultValue)
		{
			string stringValue = GetString(key, null);
			// An empty stored string is treated like a missing key, so the default is returned
			// instead of parsing.
			if (string.IsNullOrEmpty(stringValue))
			{
				return defaultValue;
			}
			
			JsonReader reader = new JsonReader(stringValue, readerSettings);
			// Throws if the stored JSON cannot be read as T.
			return (T)reader.Deserialize(typeof(T));
		}

		/// <summary>
		/// Sets the object.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		public override void SetObject<T> (string key, T value)
		{
			StringBuilder stringBuilder = new StringBuilder();
			new JsonWriter(stringBuilder, writerSettings).Write(value);
			
			SetString(key, stringBuilder.ToString());
		}
		
		/// <summary>
		/// Gets the string.
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="key">Key.</param>
		public override string GetString(string key)
		{
			return GetString(key, null);
		}
		
		/// <summary>
		/// Gets the string.
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public override string GetString(string key, string defaultValue)
		{
			// Checked first so a missing key yields the caller's default, which may be null.
			if (!PlayerPrefs.HasKey(Key(key)))
			{
				return defaultValue;
			}
			return PlayerPrefs.GetString(Key(key));
		}
		
		/// <summary>
		/// Sets the string.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		public override void SetString(string key, string value)
		{
			PlayerPrefs.SetString(Key(key), value);
		}
		
		/// <summary>
		/// Gets the bool.
		/// </summary>
		/// <returns>The bool.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public override bool GetBool(string key, bool defaultValue)
		{
			if (!PlayerPrefs.HasKey(Key(key)))
			{
				return defaultValue;
			}
			// Any positive stored int reads as true; zero and negative values read as false.
			return PlayerPrefs.GetInt(Key(key)) > 0;
		}
		
		/// <summary>
		/// Sets the bool.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		public override void SetBool(string key, bool value)
		{
			PlayerPrefs.SetInt(Key(key), value ? 1 : 0);
		}
		
		/// <summary>
		/// Gets the int.
		/// </summary>
		/// <returns>The int.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public override int GetInt(string key, int defaultValue)
		{
			if (!PlayerPrefs.HasKey(Key(key)))
			{
				return defaultValue;
			}
			return PlayerPrefs.GetInt(Key(key));
		}
		
		/// <summary>
		/// Sets the int.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		public override void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(Key(key), value);
		}
		
		/// <summary>
		/// Gets the long.
		/// </summary>
		/// <returns>The long.</returns>
		/// <param name="key">Key.</param>
		/// <param name="defaultValue">Default value.</param>
		public override long GetLong(string key, long defaultValue)
		{
			if (!PlayerPrefs.HasKey(Key(key)))
			{
				return defaultValue;
			}
			
			string stringValue = PlayerPrefs.GetString(Key(key));
			if (string.IsNullOrEmpty(stringValue))
			{
				return defaultValue;
			}
			// Longs are kept as text because PlayerPrefs holds only 32-bit ints. A stored value
			// that is not numeric makes Convert.ToInt64 throw rather than fall back to the
			// default.
			return Convert.ToInt64(stringValue);
		}
		
		/// <summary>
		/// Sets the long.
		/// </summary>
		/// <param name="key">Key.</param>
		/// <param name="value">Value.</param>
		public override void SetLong(string key, long value)
		{
			// For example, 5000000000 is stored as "5000000000", beyond the int range of SetInt.
			PlayerPrefs.SetString(Key(key), value.ToString());
		}

		/// <summary>
		/// Containses the key.
		/// </summary>
		/// <returns><c>true</c>, if key was containsed, <c>false</c> otherwise.</returns>
		/// <param name="key">Key.</param>
		public override bool ContainsKey(string key)
		{
			return PlayerPrefs.HasKey(Key(key));
		}

		/// <summary>
		/// Save this instance.
		/// </summary>
		public override void Save()
		{
			// Writes stay in memory until PlayerPrefs flushes them; call this to persist them
			// immediately.
			PlayerPrefs.Save();
		}
	}

}
