/*
 * Request pairing an anqiId with an indexId as fields 1 and 2, both plain varint ints.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0837_AnqiMixAccReqMessage")]
	public class C0837_AnqiMixAccReqMessage : global::ProtoBuf.IExtensible
	{
		public C0837_AnqiMixAccReqMessage() {}

		private int _anqiId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anqiId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int anqiId
		{
			get { return _anqiId; }
			set { _anqiId = value; }
		}

		/// <summary>
		/// Both fields default to zero and are skipped when zero, so anqiId 3 with indexId 0
		/// encodes as just 8, 3, and a receiver cannot tell an index of zero from a missing one.
		/// </summary>
		private int _indexId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
