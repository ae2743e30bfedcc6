/*
 * Holds a pair of int map coordinates, mapX at tag 1 and mapZ at tag 2, each left out when 0, so
 * the point (0, 0) encodes to an empty body.
 */
using System;
using System.Collections.Generic;
namespace ProtoSkill
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PointEffectItem")]
	public class PointEffectItem : global::ProtoBuf.IExtensible
	{
		public PointEffectItem() {}

		private int _mapX = default(int);
		/// <summary>
		/// Varint encoding: a coordinate such as 100 takes one tag byte plus one value byte, but
		/// any negative coordinate takes ten value bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}
		private int _mapZ = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapZ
		{
			get { return _mapZ; }
			set { _mapZ = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
