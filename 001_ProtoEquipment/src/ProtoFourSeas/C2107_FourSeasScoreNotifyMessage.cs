/*
 * Pushes a single score as a varint on tag 1.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2107_FourSeasScoreNotifyMessage")]
	public class C2107_FourSeasScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2107_FourSeasScoreNotifyMessage() {}

		private int _score;
		/// <summary>
		/// Omitted when 0, so a score of 0 arrives as an empty message and still decodes to 0,
		/// while 5 is sent as 0x08 0x05.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
