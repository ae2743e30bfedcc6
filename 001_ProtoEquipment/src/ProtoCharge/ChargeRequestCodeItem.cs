/*
 * Holds three int fields and a productId string, and is nested under requestCode in the C2800,
 * C2802 and C2805 requests and in ChargeInfoItem.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChargeRequestCodeItem")]
	public class ChargeRequestCodeItem : global::ProtoBuf.IExtensible
	{
		public ChargeRequestCodeItem() {}

		/// <summary>
		/// Tag 1, key 0x08; 0 is not written.
		/// </summary>
		private int _productType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"productType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int productType
		{
			get { return _productType; }
			set { _productType = value; }
		}

		/// <summary>
		/// Shares its name with the property that holds this item in its parents, so reading it
		/// takes two hops, for example msg.requestCode.requestCode.
		/// </summary>
		private int _requestCode;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requestCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int requestCode
		{
			get { return _requestCode; }
			set { _requestCode = value; }
		}

		/// <summary>
		/// Initialised with a literal rather than string.Empty; both give the same default, which
		/// DefaultValue("") keeps off the wire.
		/// </summary>
		private string _productId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string productId
		{
			get { return _productId; }
			set { _productId = value; }
		}

		/// <summary>
		/// The explicit default(int) initialiser equals the implicit zero; tag 4, key byte 0x20.
		/// </summary>
		private int _bestPriceGold = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bestPriceGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bestPriceGold
		{
			get { return _bestPriceGold; }
			set { _bestPriceGold = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
