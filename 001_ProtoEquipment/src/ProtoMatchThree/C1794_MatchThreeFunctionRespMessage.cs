/*
 * A response pairing a function id with a cdTime int. It uses tags 2 and 3, while
 * C1794_MatchThreeFunctionReqMessage puts functionId on tag 1. A functionId written by one message
 * therefore doesn't decode into the same property of the other.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1794_MatchThreeFunctionRespMessage")]
	public class C1794_MatchThreeFunctionRespMessage : global::ProtoBuf.IExtensible
	{
		public C1794_MatchThreeFunctionRespMessage() {}

		private int _functionId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"functionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int functionId
		{
			get { return _functionId; }
			set { _functionId = value; }
		}
		/// <summary>
		/// Zero is both the default and the result of an absent tag 3, so readers can't tell an
		/// explicit zero from a missing value.
		/// </summary>
		private int _cdTime = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cdTime
		{
			get { return _cdTime; }
			set { _cdTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
