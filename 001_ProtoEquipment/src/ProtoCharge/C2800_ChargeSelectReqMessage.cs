/*
 * Request with two optional fields, a nested ChargeRequestCodeItem at tag 1 and an order id string
 * at tag 2, which protobuf-net reads and writes by tag number. The properties are plain accessors
 * with no checks.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2800_ChargeSelectReqMessage")]
	public class C2800_ChargeSelectReqMessage : global::ProtoBuf.IExtensible
	{
		public C2800_ChargeSelectReqMessage() {}

		/// <summary>
		/// Null until set; protobuf-net writes nothing for a null member, leaving at most the tag-2
		/// orderId on the wire.
		/// </summary>
		private global::ProtoCharge.ChargeRequestCodeItem _requestCode = default(global::ProtoCharge.ChargeRequestCodeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"requestCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCharge.ChargeRequestCodeItem requestCode
		{
			get { return _requestCode; }
			set { _requestCode = value; }
		}

		/// <summary>
		/// DefaultValue("") keeps an empty orderId off the wire; a set one follows key byte 0x12,
		/// that is (2 &lt;&lt; 3) | 2.
		/// </summary>
		private string _orderId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string orderId
		{
			get { return _orderId; }
			set { _orderId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
