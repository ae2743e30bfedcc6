/*
 * Defines a protobuf-net message with two ints under tags 1 and 2 and a repeated int list under
 * tag 3. Zero ints and an empty list are not written.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0498_ActivityChestRefreshTimesNotifyMessage")]
	public class C0498_ActivityChestRefreshTimesNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0498_ActivityChestRefreshTimesNotifyMessage() {}

		/// <summary>
		/// A value of 0 equals the default and is omitted, so a receiver sees 0 for both an
		/// explicit zero and a missing tag.
		/// </summary>
		private int _num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private int _overTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"overTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int overTime
		{
			get { return _overTime; }
			set { _overTime = value; }
		}

		/// <summary>
		/// This list is unpacked, so every element gets its own key of 0x18. For example, [1, 2] is
		/// written as 18 01 18 02, and each decode appends to the existing list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _times = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(3, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> times
		{
			get { return _times; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
