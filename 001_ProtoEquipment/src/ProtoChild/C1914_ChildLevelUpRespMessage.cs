/*
 * Protobuf-net reply contract with eight fields on tags 1 to 8: strings, ints, a flag, two nested
 * messages and a repeated list of SkillItem. Scalars with a DefaultValue are omitted while unset,
 * and the two nested members have no DefaultValue. The list is exposed read-only and filled in
 * place by the library while decoding, and unknown tags survive in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1914_ChildLevelUpRespMessage")]
	public class C1914_ChildLevelUpRespMessage : global::ProtoBuf.IExtensible
	{
		public C1914_ChildLevelUpRespMessage() {}

		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Begins as default(GoodsLiteItem). It has no DefaultValue attribute, so the
		/// skip-on-default rule used by the scalar fields does not govern it.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _newAddExpGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newAddExpGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem newAddExpGoodsItem
		{
			get { return _newAddExpGoodsItem; }
			set { _newAddExpGoodsItem = value; }
		}

		private global::ProtoChild.ChildAttributeItem _newAttribute = default(global::ProtoChild.ChildAttributeItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildAttributeItem newAttribute
		{
			get { return _newAttribute; }
			set { _newAttribute = value; }
		}

		/// <summary>
		/// Encoded as a plain varint: a newExp of 300 takes two bytes, while a negative value takes
		/// ten.
		/// </summary>
		private int _newExp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"newExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newExp
		{
			get { return _newExp; }
			set { _newExp = value; }
		}

		/// <summary>
		/// Readonly and created up front, so the getter never returns null. With no setter, a
		/// sender fills it through Add, and decoding appends each tag-6 entry to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoSkill.SkillItem> _newInactiveSkillItems = new global::System.Collections.Generic.List<global::ProtoSkill.SkillItem>();
		/// <summary>
		/// There is no IsRequired or DefaultValue here. An empty list writes nothing and reads back
		/// as empty, never null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"newInactiveSkillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSkill.SkillItem> newInactiveSkillItems
		{
			get { return _newInactiveSkillItems; }
		}

		private int _newLevel;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newLevel
		{
			get { return _newLevel; }
			set { _newLevel = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
