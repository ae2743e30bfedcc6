/*
 * Defines a response contract with an int at tag 1, a repeated ArenaDarkServerItem list at tag 2,
 * three varint ints at tags 3 to 5 and a string at tag 6. The scalars and the string are optional
 * and skipped at their defaults. The list is written as one entry per element, in list order, and
 * comes back empty when no elements arrive.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0693_ArenaDark1v1PanelRespMessage")]
	public class C0693_ArenaDark1v1PanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0693_ArenaDark1v1PanelRespMessage() {}

		private int _arenaType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"arenaType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arenaType
		{
			get { return _arenaType; }
			set { _arenaType = value; }
		}

		/// <summary>
		/// Readonly with no setter, so the serializer fills this existing list. Reusing an instance
		/// for a second deserialize adds the new elements after the old ones.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaDarkServerItem> _items = new global::System.Collections.Generic.List<global::ProtoArena.ArenaDarkServerItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaDarkServerItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// No relation between matchTime and remainTime is checked here; each is written and read
		/// independently as a varint, and a negative value would take ten bytes.
		/// </summary>
		private int _matchTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"matchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTime
		{
			get { return _matchTime; }
			set { _matchTime = value; }
		}

		private int _remainTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private int _shopId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		/// <summary>
		/// Starts non-null. A value set here is written under tag 6 unchanged, with no format
		/// check.
		/// </summary>
		private string _timeDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string timeDesc
		{
			get { return _timeDesc; }
			set { _timeDesc = value; }
		}

		/// <summary>
		/// Unknown tags from a peer are kept here and written back out on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
