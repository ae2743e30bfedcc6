/*
 * Request that carries only a container type, as an int under tag 1.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0502_SyncGoodsDataReqMessage")]
	public class C0502_SyncGoodsDataReqMessage : global::ProtoBuf.IExtensible
	{
		public C0502_SyncGoodsDataReqMessage() {}

		/// <summary>
		/// CommonBag is 0 and 0 is the default, so a request for that container serializes with no
		/// fields at all, only any extension data.
		/// </summary>
		private int _containerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
