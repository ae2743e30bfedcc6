/*
 * Protobuf-net message with an int chestInstanceId at tag 1 and a start flag at tag 2; both are
 * optional and fall back to 0 and false.
 */
namespace ProtoChest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2371_ChestOpenReqMessage")]
	public class C2371_ChestOpenReqMessage : global::ProtoBuf.IExtensible
	{
		public C2371_ChestOpenReqMessage() {}

		/// <summary>
		/// A varint with DefaultValue 0, so an id of 0 is not written and a reader cannot tell id 0
		/// from a missing id.
		/// </summary>
		private int _chestInstanceId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"chestInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chestInstanceId
		{
			get { return _chestInstanceId; }
			set { _chestInstanceId = value; }
		}

		/// <summary>
		/// Only a true start is written; false equals DefaultValue and is dropped, so a payload
		/// without tag 2 reads back as false.
		/// </summary>
		private bool _start;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool start
		{
			get { return _start; }
			set { _start = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
