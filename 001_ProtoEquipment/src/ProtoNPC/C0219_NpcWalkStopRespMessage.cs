/*
 * Response naming an NPC by roleType and npcId and giving its position as integers x and z, with
 * no y value. All four fields are optional varints that default to zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoNPC
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0219_NpcWalkStopRespMessage")]
	public class C0219_NpcWalkStopRespMessage : global::ProtoBuf.IExtensible
	{
		public C0219_NpcWalkStopRespMessage() {}

		private int _roleType = default(int);
		/// <summary>
		/// A roleType of 0 equals the default and is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _npcId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}
		private int _x = default(int);
		/// <summary>
		/// x and z are plain varints, not zigzag. A coordinate of -1 costs ten value bytes while
		/// 100 costs one, and 0 is not written at all, so a point at the origin adds nothing after
		/// the ids.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		private int _z = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
