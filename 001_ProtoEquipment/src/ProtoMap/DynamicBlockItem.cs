/*
 * Data item describing one placed block: a doodadId and an areaId, then position, rotation and
 * scale as three int triples, and an effectId, under tags 1 to 12. It has no behaviour of its own
 * and is the element type of the list in C0228_DynamicBlockNotifyMessage.
 * C0229_DynamicBlockDelNotifyMessage carries an areaId of the same type. Every field is an
 * optional varint, so an item whose fields are all zero encodes as an empty nested message.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DynamicBlockItem")]
	public class DynamicBlockItem : global::ProtoBuf.IExtensible
	{
		public DynamicBlockItem() {}

		private int _doodadId = default(int);
		/// <summary>
		/// doodadId and areaId come first, at tags 1 and 2. The class does not check them for
		/// uniqueness or range.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"doodadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int doodadId
		{
			get { return _doodadId; }
			set { _doodadId = value; }
		}
		private int _areaId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; }
		}
		private int _posX = default(int);
		/// <summary>
		/// Position is stored as ints, not floats, and this class applies no conversion. Whoever
		/// fills the item has to scale or round any fractional coordinate.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posX
		{
			get { return _posX; }
			set { _posX = value; }
		}
		private int _posY = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"posY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posY
		{
			get { return _posY; }
			set { _posY = value; }
		}
		private int _posZ = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"posZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posZ
		{
			get { return _posZ; }
			set { _posZ = value; }
		}
		private int _rotateX = default(int);
		/// <summary>
		/// Rotation components are ints as well, with no unit or range enforced here. Negative
		/// angles are allowed, but each one takes ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rotateX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rotateX
		{
			get { return _rotateX; }
			set { _rotateX = value; }
		}
		private int _rotateY = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rotateY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rotateY
		{
			get { return _rotateY; }
			set { _rotateY = value; }
		}
		private int _rotateZ = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"rotateZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rotateZ
		{
			get { return _rotateZ; }
			set { _rotateZ = value; }
		}
		private int _scaleX = default(int);
		/// <summary>
		/// Scale components default to zero like every other field, so an unset scale arrives as 0
		/// rather than 1. Senders therefore need to set all three explicitly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"scaleX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scaleX
		{
			get { return _scaleX; }
			set { _scaleX = value; }
		}
		private int _scaleY = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"scaleY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scaleY
		{
			get { return _scaleY; }
			set { _scaleY = value; }
		}
		private int _scaleZ = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"scaleZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scaleZ
		{
			get { return _scaleZ; }
			set { _scaleZ = value; }
		}
		private int _effectId = default(int);
		/// <summary>
		/// effectId sits at tag 12, still inside the one-byte key range of tags 1 to 15.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
