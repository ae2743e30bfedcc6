/*
 * Request body with two optional varint ints, targetType under tag 1 and targetId under tag 2.
 * Leaving both at 0 sends an empty payload. Setting targetId to 5 alone encodes as 0x10 0x05.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2601_TeamListReqMessage")]
	public class C2601_TeamListReqMessage : global::ProtoBuf.IExtensible
	{
		public C2601_TeamListReqMessage() {}

		/// <summary>
		/// The value 0 equals TeamTargetTypeDefine.PATH and is also the DefaultValue, so a request
		/// for PATH never writes tag 1.
		/// </summary>
		private int _targetType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetType
		{
			get { return _targetType; }
			set { _targetType = value; }
		}
		private int _targetId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
