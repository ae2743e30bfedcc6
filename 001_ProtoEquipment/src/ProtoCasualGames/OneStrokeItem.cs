/*
 * Describes a one-stroke layout: a bgImageId string and a nodeList of CasualGamesOneStrokeNodeItem
 * entries. It is the oneStrokeItem payload of CasualGamesDetailItem, and an empty bgImageId is not
 * written.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OneStrokeItem")]
	public class OneStrokeItem : global::ProtoBuf.IExtensible
	{
		public OneStrokeItem() {}

		private string _bgImageId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bgImageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bgImageId
		{
			get { return _bgImageId; }
			set { _bgImageId = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCasualGames.CasualGamesOneStrokeNodeItem> _nodeList = new global::System.Collections.Generic.List<global::ProtoCasualGames.CasualGamesOneStrokeNodeItem>();
		/// <summary>
		/// Nodes are written as nested messages in list order. The neighbor ints inside each node
		/// are not checked here against the ids in this list. The list is readonly, so decoding
		/// appends to any nodes already present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"nodeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCasualGames.CasualGamesOneStrokeNodeItem> nodeList
		{
			get { return _nodeList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
