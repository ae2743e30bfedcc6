/*
 * Request with four optional fields: a container type, a goods instance id string, an inherit
 * status and a type. It only carries values; the code that builds or handles it gives them
 * meaning. Each field is written only when it differs from its default.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0501_GoodsDoffWearEquipReqMessage")]
	public class C0501_GoodsDoffWearEquipReqMessage : global::ProtoBuf.IExtensible
	{
		public C0501_GoodsDoffWearEquipReqMessage() {}

		/// <summary>
		/// containerType is a plain int, not BagContainerType. That enum's CommonBag is 0, which is
		/// also this field's default, so a request for that container sends no tag 1 at all.
		/// </summary>
		private int _containerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		/// <summary>
		/// An empty instance id counts as unset. It is not written, and the receiver reads an empty
		/// string.
		/// </summary>
		private string _goodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}

		/// <summary>
		/// inheritStatus and type (tag 4) are opaque ints here. A 0 in either is dropped from the
		/// wire.
		/// </summary>
		private int _inheritStatus;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inheritStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inheritStatus
		{
			get { return _inheritStatus; }
			set { _inheritStatus = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
