/*
 * Describes one entry of the info reply under tags 1 to 9: a group id, an icon id, a name, a bool
 * state, a time value, another int id, a body-parts string, a float scale and a level, all
 * optional. Each is read and written through a pass-through property, so the type keeps no
 * invariants of its own and accepts any combination of values.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TmlInfoItem")]
	public class TmlInfoItem : global::ProtoBuf.IExtensible
	{
		public TmlInfoItem() {}

		private int _refGroupId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"refGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refGroupId
		{
			get { return _refGroupId; }
			set { _refGroupId = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private string _bossName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bossName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bossName
		{
			get { return _bossName; }
			set { _bossName = value; }
		}
		/// <summary>
		/// refState is a plain bool; false is omitted on write, so an absent tag 4 reads back as
		/// false.
		/// </summary>
		private bool _refState = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool refState
		{
			get { return _refState; }
			set { _refState = value; }
		}
		/// <summary>
		/// refTime is a signed 32-bit varint; this type attaches no unit to it, so readers must
		/// agree with the sender on its meaning.
		/// </summary>
		private int _refTime = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"refTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refTime
		{
			get { return _refTime; }
			set { _refTime = value; }
		}
		private int _bipId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
		}
		/// <summary>
		/// bodyParts is one string rather than a list; any splitting into parts happens outside
		/// this type.
		/// </summary>
		private string _bodyParts = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bodyParts", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bodyParts
		{
			get { return _bodyParts; }
			set { _bodyParts = value; }
		}
		/// <summary>
		/// FixedSize makes the float a four-byte little-endian IEEE value after key 0x45, so 1.5
		/// costs five bytes in all; 0.0 is the default and is omitted.
		/// </summary>
		private float _zoom = default(float);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"zoom", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float zoom
		{
			get { return _zoom; }
			set { _zoom = value; }
		}
		/// <summary>
		/// bossLevel under tag 9 has key 0x48, and nothing here bounds it.
		/// </summary>
		private int _bossLevel = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bossLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bossLevel
		{
			get { return _bossLevel; }
			set { _bossLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
