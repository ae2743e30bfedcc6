/*
 * Request message that reports a role's movement: an id and a role type, the new x, z and y
 * coordinates as floats, the previous oldX and oldZ, and an action type. protobuf-net reads and
 * writes each property by its ProtoMember tag, not by declaration order. Any property left at zero
 * is omitted from the encoded bytes. The class holds no logic of its own.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0223_ExternalMoveSyncReqMessage")]
	public class C0223_ExternalMoveSyncReqMessage : global::ProtoBuf.IExtensible
	{
		public C0223_ExternalMoveSyncReqMessage() {}

		/// <summary>
		/// Tags 1 and 2 are swapped compared with C0223_ExternalMoveSyncRespMessage, where roleType
		/// is 1 and roleId is 2, so the two classes cannot decode each other's bytes
		/// interchangeably.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private float _x = default(float);
		/// <summary>
		/// FixedSize writes the float as four bytes whenever it is present, which for float is the
		/// only protobuf encoding anyway.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}
		private float _z = default(float);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float z
		{
			get { return _z; }
			set { _z = value; }
		}
		private float _y = default(float);
		/// <summary>
		/// y uses tag 5 even though it is declared after z at tag 4. Renumbering any tag here
		/// breaks compatibility with peers built from the same schema.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}
		private float _oldX = default(float);
		/// <summary>
		/// Only the previous x and z are carried; this contract has no previous y field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"oldX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float oldX
		{
			get { return _oldX; }
			set { _oldX = value; }
		}
		private float _oldZ = default(float);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"oldZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float oldZ
		{
			get { return _oldZ; }
			set { _oldZ = value; }
		}
		private int _actionType = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"actionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionType
		{
			get { return _actionType; }
			set { _actionType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
