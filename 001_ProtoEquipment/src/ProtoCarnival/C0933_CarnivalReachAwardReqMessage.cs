/*
 * Request body with two ints, itemId at tag 1 and reachId at tag 2, both written as varints. A
 * value of 0 equals its DefaultValue and is left out of the bytes. A reader that finds a field
 * absent keeps its initial 0, so a zero id and a missing id look the same.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0933_CarnivalReachAwardReqMessage")]
	public class C0933_CarnivalReachAwardReqMessage : global::ProtoBuf.IExtensible
	{
		public C0933_CarnivalReachAwardReqMessage() {}

		private int _itemId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}

		private int _reachId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reachId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reachId
		{
			get { return _reachId; }
			set { _reachId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds any fields whose tags this class does not declare, so they survive a read followed
		/// by a rewrite. The storage is created only when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
