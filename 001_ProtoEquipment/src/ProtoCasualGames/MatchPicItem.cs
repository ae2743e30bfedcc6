/*
 * Carries a desc string and two int picture references, topPic and underPic, as the matchPicItem
 * payload of CasualGamesDetailItem. Zeros and an empty desc are not written.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchPicItem")]
	public class MatchPicItem : global::ProtoBuf.IExtensible
	{
		public MatchPicItem() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _topPic;
		/// <summary>
		/// topPic and underPic sit at separate tags 2 and 3. Exchanging their tag numbers would
		/// swap the two pictures for peers that use the old mapping, without any decode error.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"topPic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int topPic
		{
			get { return _topPic; }
			set { _topPic = value; }
		}

		private int _underPic;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"underPic", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int underPic
		{
			get { return _underPic; }
			set { _underPic = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
