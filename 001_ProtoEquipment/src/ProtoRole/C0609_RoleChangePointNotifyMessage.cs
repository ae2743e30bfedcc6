using System;
using System.Collections.Generic;
namespace ProtoRole
{
	/// <summary>
	/// Notify contract of nine optional fields: two floats written as fixed four-byte values, and
	/// five ints and two bools written as varints. Every field number is below 16, so each key is a
	/// single byte. A field equal to its default (0, 0f or false) is skipped on encode, so a
	/// receiver cannot tell an explicit zero from an absent field. Decoding into a fresh instance
	/// leaves absent fields at those defaults.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0609_RoleChangePointNotifyMessage")]
	public class C0609_RoleChangePointNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0609_RoleChangePointNotifyMessage() {}

		private float _x = default(float);
		/// <summary>
		/// Fixed32 at tag 1: x = 1.0 encodes as 0D 00 00 80 3F, the little-endian IEEE 754 bytes
		/// after key 0x0D.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		private float _z = default(float);
		/// <summary>
		/// Tag 2, also four fixed bytes after key 0x15, whatever the magnitude of the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float z
		{
			get { return _z; }
			set { _z = value; }
		}
		private int _dir = default(int);
		/// <summary>
		/// Varint under key 0x18; a negative dir takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dir
		{
			get { return _dir; }
			set { _dir = value; }
		}
		private bool _cameralens = default(bool);
		/// <summary>
		/// Bool at tag 4, key 0x20; cameralens = true adds the two bytes 20 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cameralens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool cameralens
		{
			get { return _cameralens; }
			set { _cameralens = value; }
		}
		private int _lensAngle = default(int);
		/// <summary>
		/// Varint at tag 5, key 0x28: lensAngle = 300 encodes as 28 AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lensAngle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lensAngle
		{
			get { return _lensAngle; }
			set { _lensAngle = value; }
		}
		private int _skyBox = default(int);
		/// <summary>
		/// Tag 6, key 0x30; a value of 0 is dropped and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skyBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skyBox
		{
			get { return _skyBox; }
			set { _skyBox = value; }
		}
		private int _roleType = default(int);
		/// <summary>
		/// Tag 7, key 0x38, varint like the other ints here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _roleId = default(int);
		/// <summary>
		/// Tag 8, key 0x40; the order of tags on the wire does not have to follow these numbers for
		/// decode to work.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private bool _blackScreen = default(bool);
		/// <summary>
		/// Tag 9, key 0x48; only true is written, as 48 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"blackScreen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool blackScreen
		{
			get { return _blackScreen; }
			set { _blackScreen = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
