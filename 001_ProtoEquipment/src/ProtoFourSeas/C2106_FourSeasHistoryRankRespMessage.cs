/*
 * Carries the history ranking as one repeated field: tag 1 holds FourSeasHistoryItem entries, and
 * each entry nests its own FourSeasRankItem data.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2106_FourSeasHistoryRankRespMessage")]
	public class C2106_FourSeasHistoryRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C2106_FourSeasHistoryRankRespMessage() {}

		/// <summary>
		/// Each history entry is written as a separate length-prefixed block under key 0x0A, and
		/// zero entries produce an empty message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasHistoryItem> _ranks = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasHistoryItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasHistoryItem> ranks
		{
			get { return _ranks; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
