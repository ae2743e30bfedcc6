/*
 * Holds one map effect entry as a protobuf message: two int identifiers and a float position on
 * three axes, each an optional field under its own tag number. A field equal to its declared
 * default of zero is left off the wire. Fields the class does not declare are kept in the
 * extension object, so they survive a read-and-write round trip.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapEffectItem")]
	public class MapEffectItem : global::ProtoBuf.IExtensible
	{
		public MapEffectItem() {}

		private int _indexId = default(int);
		/// <summary>
		/// Tag 1 is a varint. The value 300 takes two bytes after the tag, while any negative value
		/// takes ten, because TwosComplement does not zigzag-encode.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		private int _effectId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}
		private float _mapX = default(float);
		/// <summary>
		/// FixedSize floats always use four bytes plus one tag byte, so 12.5f costs five bytes; 0f
		/// matches the default and is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}
		private float _mapY = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mapY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapY
		{
			get { return _mapY; }
			set { _mapY = value; }
		}
		private float _mapZ = default(float);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface member, so it is reachable only through IExtensible; the
		/// extension store is created lazily when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
