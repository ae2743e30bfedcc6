/*
 * Request for the caller's own standing in a rank, naming the rank by id under tag 1. Its fields
 * carry no player identity. A zero id is left out on write and reads back as zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0812_RankMyselfReqMessage")]
	public class C0812_RankMyselfReqMessage : global::ProtoBuf.IExtensible
	{
		public C0812_RankMyselfReqMessage() {}

		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
