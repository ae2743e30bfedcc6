/*
 * Request carrying a single optional int, indexId, under tag 1 as a varint. An indexId of 0 is
 * dropped, so such a request is sent as an empty payload.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2621_TeamChangeTargetReqMessage")]
	public class C2621_TeamChangeTargetReqMessage : global::ProtoBuf.IExtensible
	{
		public C2621_TeamChangeTargetReqMessage() {}

		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
