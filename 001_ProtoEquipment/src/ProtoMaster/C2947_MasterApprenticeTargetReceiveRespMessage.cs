/*
 * A response carrying a target id, a target status, an info string and a result integer on tags 1
 * to 4. Each int is a varint and the string is length-prefixed UTF-8; any field left at zero or ""
 * is not written and reads back as that same default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2947_MasterApprenticeTargetReceiveRespMessage")]
	public class C2947_MasterApprenticeTargetReceiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C2947_MasterApprenticeTargetReceiveRespMessage() {}

		private int _targetId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}
		/// <summary>
		/// TwosComplement writes a plain varint. Small non-negative values take one byte, while any
		/// negative int is sign-extended to ten bytes.
		/// </summary>
		private int _targetStatus = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetStatus
		{
			get { return _targetStatus; }
			set { _targetStatus = value; }
		}
		/// <summary>
		/// Starts as the empty string rather than null, so readers get "" when tag 3 is absent.
		/// Protobuf-net also skips writing it while it equals "".
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
