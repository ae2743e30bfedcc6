/*
 * A node of OneStrokeItem.nodeList, holding an id, an x and y position and a list of neighbor
 * ints. The neighbor values are plain numbers, and nothing in this class checks them against the
 * ids of other nodes.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CasualGamesOneStrokeNodeItem")]
	public class CasualGamesOneStrokeNodeItem : global::ProtoBuf.IExtensible
	{
		public CasualGamesOneStrokeNodeItem() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _neighbor = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated ints with no IsPacked set, so each entry is written with its own tag: neighbor
		/// [2, 5] takes four bytes (tag, 2, tag, 5). The readonly list receives decoded entries by
		/// appending. An empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"neighbor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> neighbor
		{
			get { return _neighbor; }
		}

		private int _x;
		/// <summary>
		/// x and y are skipped when 0, and negative values cost ten bytes each.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}

		private int _y;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
