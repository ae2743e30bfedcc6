/*
 * One entry of ElixirDataItem.levelItem: an int level and two strings as fields 1 to 3. Each is
 * left off the wire when it equals its default of 0 or empty.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelItem")]
	public class LevelItem : global::ProtoBuf.IExtensible
	{
		public LevelItem() {}

		/// <summary>
		/// Level 0 is never written, so an entry for level 0 and an entry with no level read back
		/// the same.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private string _levelContent = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"levelContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string levelContent
		{
			get { return _levelContent; }
			set { _levelContent = value; }
		}

		/// <summary>
		/// Strings are length-delimited. For example, a three-character ASCII name writes key 0x1A,
		/// then length 0x03, then the three bytes.
		/// </summary>
		private string _levelName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"levelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string levelName
		{
			get { return _levelName; }
			set { _levelName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
