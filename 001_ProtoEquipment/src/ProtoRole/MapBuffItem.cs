/*
 * Item contract of five optional fields: buffId and effectId as varints at tags 1 and 2, x and z
 * as fixed four-byte floats at tags 3 and 4, and remainTime as a varint at tag 5. Every field
 * equal to 0 or 0f is omitted. An item with all defaults still encodes to zero bytes when nested,
 * though as a list entry it would still count as one element.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapBuffItem")]
	public class MapBuffItem : global::ProtoBuf.IExtensible
	{
		public MapBuffItem() {}

		private int _buffId = default(int);
		/// <summary>
		/// buffId = 3 encodes as 08 03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buffId
		{
			get { return _buffId; }
			set { _buffId = value; }
		}

		private int _effectId = default(int);
		/// <summary>
		/// Tag 2, key 0x10; effectId = 300 adds 10 AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private float _x = default(float);
		/// <summary>
		/// Fixed32 at tag 3 under key 0x1D: x = 1.5 adds 1D 00 00 C0 3F.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}

		private float _z = default(float);
		/// <summary>
		/// Tag 4, key 0x25, always four bytes after the key when written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float z
		{
			get { return _z; }
			set { _z = value; }
		}

		private int _remainTime = default(int);
		/// <summary>
		/// Varint at tag 5, key 0x28; 0 is dropped and decodes back to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
