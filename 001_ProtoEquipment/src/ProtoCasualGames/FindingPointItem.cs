/*
 * Point data used for both findingPointItem and movePicItem in CasualGamesDetailItem. Its items
 * list holds further FindingPointItem objects, so one value can form a tree of any depth. Each
 * level carries its own failureTimes, resId, title, left flag and x, y position, and each level is
 * a nested length-prefixed message inside its parent.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindingPointItem")]
	public class FindingPointItem : global::ProtoBuf.IExtensible
	{
		public FindingPointItem() {}

		private int _failureTimes;
		/// <summary>
		/// failureTimes is skipped when 0. A negative value takes ten bytes as an unzigzagged
		/// varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int failureTimes
		{
			get { return _failureTimes; }
			set { _failureTimes = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCasualGames.FindingPointItem> _items = new global::System.Collections.Generic.List<global::ProtoCasualGames.FindingPointItem>();
		/// <summary>
		/// This list refers to this same type, so a child can hold children of its own. An empty
		/// list writes nothing. Decoding into an existing object appends to the readonly list
		/// rather than replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCasualGames.FindingPointItem> items
		{
			get { return _items; }
		}

		private string _resId = string.Empty;
		/// <summary>
		/// Here resId is a string, unlike the int resId of CasualGamesFaultItem and
		/// FindingFaultItem. An empty resId is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string resId
		{
			get { return _resId; }
			set { _resId = value; }
		}

		private string _title = string.Empty;
		/// <summary>
		/// An empty title is not written and reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private bool _left;
		/// <summary>
		/// left is written only when true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool left
		{
			get { return _left; }
			set { _left = value; }
		}

		private int _x;
		/// <summary>
		/// x and y follow the same varint rules as the other coordinates: 0 is skipped and
		/// negatives take ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}

		private int _y;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
