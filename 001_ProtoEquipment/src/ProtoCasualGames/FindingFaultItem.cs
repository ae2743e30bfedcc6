/*
 * Groups CasualGamesFaultItem entries under tag 1, with a separate int resId at tag 2. It is the
 * findingFaultItem payload of CasualGamesDetailItem.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FindingFaultItem")]
	public class FindingFaultItem : global::ProtoBuf.IExtensible
	{
		public FindingFaultItem() {}

		private readonly global::System.Collections.Generic.List<global::ProtoCasualGames.CasualGamesFaultItem> _items = new global::System.Collections.Generic.List<global::ProtoCasualGames.CasualGamesFaultItem>();
		/// <summary>
		/// Each entry is a length-prefixed nested message. Wire order is list order and is kept on
		/// decode. The list is readonly, so decoding adds to whatever it already holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCasualGames.CasualGamesFaultItem> items
		{
			get { return _items; }
		}

		private int _resId;
		/// <summary>
		/// This resId belongs to the container. Each entry also has its own resId at its own tag 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resId
		{
			get { return _resId; }
			set { _resId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
