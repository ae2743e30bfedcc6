/*
 * Request body asking for more FourSeas rank entries, paired by name with
 * C2101_FourSeasRankMoreRespMessage, naming a group id and a phase id at tags 1 and 2.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2101_FourSeasRankMoreReqMessage")]
	public class C2101_FourSeasRankMoreReqMessage : global::ProtoBuf.IExtensible
	{
		public C2101_FourSeasRankMoreReqMessage() {}

		/// <summary>
		/// Both ints are optional signed varints; a request for group 0 and phase 0 serializes to
		/// an empty payload.
		/// </summary>
		private int _groupId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}

		private int _phaseId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"phaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phaseId
		{
			get { return _phaseId; }
			set { _phaseId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
