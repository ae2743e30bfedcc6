/*
 * Request with two optional ints, carnivalId at tag 1 and itemId at tag 2, both encoded as varints
 * and each left out when 0.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0929_CarnivalReachReqMessage")]
	public class C0929_CarnivalReachReqMessage : global::ProtoBuf.IExtensible
	{
		public C0929_CarnivalReachReqMessage() {}

		private int _carnivalId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"carnivalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int carnivalId
		{
			get { return _carnivalId; }
			set { _carnivalId = value; }
		}

		/// <summary>
		/// The two ids are independent here; a request with carnivalId 5 and itemId 0 encodes as
		/// key 8 and value 5 only, and the receiver reads itemId as 0.
		/// </summary>
		private int _itemId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
