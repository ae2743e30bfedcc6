/*
 * Defines a protobuf-net request contract with an item identifier, an integer, a string under tag
 * 3 and a boolean under tag 4; it carries data only and leaves all interpretation to its users.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0543_EquipmentPolishReqMessage")]
	public class C0543_EquipmentPolishReqMessage : global::ProtoBuf.IExtensible
	{
		public C0543_EquipmentPolishReqMessage() {}
		
		private string _goodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		/// <summary>
		/// Carried as one length-delimited string (key byte 0x1A); nothing in this class parses or
		/// constrains its contents, so its format is agreed between the sender and whatever reads
		/// it.
		/// </summary>
		private string _lockIndexStr = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lockIndexStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lockIndexStr
		{
			get { return _lockIndexStr; }
			set { _lockIndexStr = value; }
		}
		/// <summary>
		/// When true it is sent as 20 01 (tag 4, varint); false equals the DefaultValue and is
		/// omitted, which the receiver cannot tell apart from an unset field.
		/// </summary>
		private bool _manyTimes = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"manyTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool manyTimes
		{
			get { return _manyTimes; }
			set { _manyTimes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
