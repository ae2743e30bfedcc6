/*
 * Request with a single varint itemId at tag 1. When itemId is 0 it is skipped, so the message
 * encodes to zero bytes unless unknown fields were kept in its extension object.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0934_CarnivalRankReqMessage")]
	public class C0934_CarnivalRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C0934_CarnivalRankReqMessage() {}

		private int _itemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
