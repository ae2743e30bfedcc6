/*
 * Returns an optional token item, a remaining-time count, a list of role entries and a highest
 * page number. Nothing in the class ties the number of roleItems to page or maxPage, so any paging
 * rule lives with the code that fills or reads it. Absent scalars decode as 0, and an absent token
 * item decodes as null.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1242_MarriagePanelRespMessage")]
	public class C1242_MarriagePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1242_MarriagePanelRespMessage() {}

		/// <summary>
		/// Stays null unless tag 1 arrives, and a null item is not serialized, so readers must
		/// check it before use.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _tokenItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		/// <summary>
		/// Read-only and created up front, so it is never null. Protobuf-net appends decoded
		/// entries to this existing list, and each entry is written as its own tag-3 record. An
		/// empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MarryBaseRoleItem> _roleItems = new global::System.Collections.Generic.List<MarryBaseRoleItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MarryBaseRoleItem> roleItems
		{
			get { return _roleItems; }
		}
		/// <summary>
		/// A maxPage of 0 is indistinguishable on the wire from one that was never set, since both
		/// decode as 0.
		/// </summary>
		private int _maxPage = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPage
		{
			get { return _maxPage; }
			set { _maxPage = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
