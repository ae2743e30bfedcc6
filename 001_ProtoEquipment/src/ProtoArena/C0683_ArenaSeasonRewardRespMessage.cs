/*
 * Season reward reply with season on tag 1 as a varint int, seasonTime on tag 3 as a string, and
 * tag 2 as a repeated list of ArenaSeasonRewardItem rows, each with its own reward list. Defaults
 * are left off the wire.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0683_ArenaSeasonRewardRespMessage")]
	public class C0683_ArenaSeasonRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C0683_ArenaSeasonRewardRespMessage() {}

		private int _season;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"season", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int season
		{
			get { return _season; }
			set { _season = value; }
		}

		/// <summary>
		/// The element type is written without a namespace prefix and resolves to
		/// ProtoArena.ArenaSeasonRewardItem, because this class sits in the ProtoArena namespace.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ArenaSeasonRewardItem> _seasonRewardItem = new global::System.Collections.Generic.List<ArenaSeasonRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"seasonRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ArenaSeasonRewardItem> seasonRewardItem
		{
			get { return _seasonRewardItem; }
		}

		/// <summary>
		/// seasonTime is a plain string; nothing here parses or checks its format.
		/// </summary>
		private string _seasonTime = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"seasonTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string seasonTime
		{
			get { return _seasonTime; }
			set { _seasonTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
