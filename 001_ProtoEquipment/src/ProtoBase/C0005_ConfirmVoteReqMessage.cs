/*
 * A protobuf-net message with two optional ints, originalCmd at tag 1 and select at tag 2. A zero
 * in either field is not written and reads back as zero.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0005_ConfirmVoteReqMessage")]
	public class C0005_ConfirmVoteReqMessage : global::ProtoBuf.IExtensible
	{
		public C0005_ConfirmVoteReqMessage() {}

		private int _originalCmd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"originalCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int originalCmd
		{
			get { return _originalCmd; }
			set { _originalCmd = value; }
		}

		private int _select;
		/// <summary>
		/// The key byte for select is 0x10, so a select of 3 encodes as 0x10 0x03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"select", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int select
		{
			get { return _select; }
			set { _select = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
