/*
 * A request naming a function id and a target id on tags 1 and 2. A zero for either is not written
 * and can't be told apart from an absent field on the receiving side.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1794_MatchThreeFunctionReqMessage")]
	public class C1794_MatchThreeFunctionReqMessage : global::ProtoBuf.IExtensible
	{
		public C1794_MatchThreeFunctionReqMessage() {}

		private int _functionId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int functionId
		{
			get { return _functionId; }
			set { _functionId = value; }
		}
		/// <summary>
		/// An int like functionId. A negative value is still valid on the wire but takes ten bytes
		/// as a varint.
		/// </summary>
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
