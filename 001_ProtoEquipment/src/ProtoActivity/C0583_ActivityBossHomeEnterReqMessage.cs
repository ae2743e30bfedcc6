/*
 * Defines a protobuf-net message with a single optional int under tag 1. When that int is 0,
 * nothing is written.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0583_ActivityBossHomeEnterReqMessage")]
	public class C0583_ActivityBossHomeEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C0583_ActivityBossHomeEnterReqMessage() {}

		private int _indexId;
		/// <summary>
		/// For example, a value of 3 is written as 08 03, while 0 equals the default and is
		/// omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
