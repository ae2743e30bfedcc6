/*
 * Request message holding a market id and a condition id for protobuf-net serialization; each
 * property is a plain backing-field accessor, and the paired C2896 response repeats both ids
 * alongside info and status.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2896_CallCondRewardReqMessage")]
	public class C2896_CallCondRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C2896_CallCondRewardReqMessage() {}

		private int _marketId = default(int);
		/// <summary>
		/// Because the value matches the declared DefaultValue, a zero marketId is omitted when
		/// writing and reads back as 0, so zero cannot be told apart from absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _condId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
