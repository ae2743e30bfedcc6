/*
 * Notification with two optional ints: an added size and the container it refers to. Both fields
 * decode to 0 when the sender left them out.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0505_BackpackExpansionNotifyMessage")]
	public class C0505_BackpackExpansionNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0505_BackpackExpansionNotifyMessage() {}

		/// <summary>
		/// addSize is not range-checked here. A 0 is omitted and reads back as 0, and a negative
		/// value is still encoded, taking ten bytes.
		/// </summary>
		private int _addSize;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"addSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int addSize
		{
			get { return _addSize; }
			set { _addSize = value; }
		}

		private int _containerType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
