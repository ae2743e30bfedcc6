/*
 * Pairs an order id string (tag 1) with an int server id (tag 2) and is nested as orderItem in
 * both the C2801 and C2802 responses.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChargeOrderItem")]
	public class ChargeOrderItem : global::ProtoBuf.IExtensible
	{
		public ChargeOrderItem() {}

		/// <summary>
		/// The C2800 request sends an orderId as a bare string at its own tag 2 rather than through
		/// this item.
		/// </summary>
		private string _orderId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}

		/// <summary>
		/// Key byte 0x10; 0 is omitted.
		/// </summary>
		private int _serverId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int serverId
		{
			get { return _serverId; }
			set { _serverId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
