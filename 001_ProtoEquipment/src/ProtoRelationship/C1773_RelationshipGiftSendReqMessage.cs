/*
 * Request contract with a 64-bit id and two 32-bit integers, all varint-encoded, under tags 1 to
 * 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1773_RelationshipGiftSendReqMessage")]
	public class C1773_RelationshipGiftSendReqMessage : global::ProtoBuf.IExtensible
	{
		public C1773_RelationshipGiftSendReqMessage() {}

		/// <summary>
		/// id is a long here, while the id fields of the other relationship requests are ints. Both
		/// are varints on the wire, but a value above int.MaxValue sent here would not fit if the
		/// same number were later stored in an int field.
		/// </summary>
		private long _id = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _goodsId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}
		/// <summary>
		/// A zero count is not written, so the receiver reads a missing goodsNum as zero.
		/// </summary>
		private int _goodsNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsNum
		{
			get { return _goodsNum; }
			set { _goodsNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
