/*
 * Records one history entry: a list of FourSeasRankItem on tag 1, a date string on tag 2 and a
 * single FourSeasRankItem on tag 3. C2106_FourSeasHistoryRankRespMessage sends a list of these.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FourSeasHistoryItem")]
	public class FourSeasHistoryItem : global::ProtoBuf.IExtensible
	{
		public FourSeasHistoryItem() {}

		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> _careerFirst = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"careerFirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> careerFirst
		{
			get { return _careerFirst; }
		}

		/// <summary>
		/// Kept as text and never parsed here; null and empty are both left off the wire, and
		/// either one reads back as an empty string.
		/// </summary>
		private string _date = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string date
		{
			get { return _date; }
			set { _date = value; }
		}

		/// <summary>
		/// Starts null and stays null when tag 3 is absent, so readers must check before use; a set
		/// value is written as a nested length-prefixed message.
		/// </summary>
		private global::ProtoFourSeas.FourSeasRankItem _theFirst = default(global::ProtoFourSeas.FourSeasRankItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"theFirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFourSeas.FourSeasRankItem theFirst
		{
			get { return _theFirst; }
			set { _theFirst = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
