/*
 * Defines a protobuf-net message of two optional ints under tags 1 and 2. Each is written as a
 * varint only when it is non-zero.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0499_ActivityChestLeftNumNotifyMessage")]
	public class C0499_ActivityChestLeftNumNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0499_ActivityChestLeftNumNotifyMessage() {}

		private int _nextRefreshTime;
		/// <summary>
		/// Because the value is encoded with TwosComplement, any negative number costs ten bytes on
		/// the wire, while values up to 127 fit in a single byte after the key.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nextRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nextRefreshTime
		{
			get { return _nextRefreshTime; }
			set { _nextRefreshTime = value; }
		}

		private int _num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
