/*
 * Minimal protobuf-net item with only a productId string under tag 1, nested as chargeItem in the
 * C2805 response.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChargeItem")]
	public class ChargeItem : global::ProtoBuf.IExtensible
	{
		public ChargeItem() {}

		/// <summary>
		/// An empty string is not written, so an empty productId yields a zero-length sub-message.
		/// </summary>
		private string _productId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string productId
		{
			get { return _productId; }
			set { _productId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
