/*
 * Per-player result row: roleName and shapeName strings plus three ints, score, killNum and
 * killTowerScore, as fields 1 to 5. These rows are the items of GuildTowerResultItem.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildTowerResultRankItem")]
	public class GuildTowerResultRankItem : global::ProtoBuf.IExtensible
	{
		public GuildTowerResultRankItem() {}

		/// <summary>
		/// Uses an empty literal rather than string.Empty. The two are equal, and both match the
		/// DefaultValue, so an unset name is skipped.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private string _shapeName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shapeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string shapeName
		{
			get { return _shapeName; }
			set { _shapeName = value; }
		}

		/// <summary>
		/// The three counters are initialized to default(int) to match their DefaultValue
		/// attributes. For example, killNum 3 encodes as 0x20 0x03, and 0 is not written.
		/// </summary>
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _killNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}

		/// <summary>
		/// killTowerScore is kept separate from score; nothing in this class sums or compares them.
		/// </summary>
		private int _killTowerScore = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"killTowerScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int killTowerScore
		{
			get { return _killTowerScore; }
			set { _killTowerScore = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
