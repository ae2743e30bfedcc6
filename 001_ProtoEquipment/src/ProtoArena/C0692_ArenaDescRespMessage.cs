/*
 * Pairs a string at tag 1 with a nested TokenAndGoodsItem message at tag 2. The nested message is
 * written as a length-delimited sub-message inside this one.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0692_ArenaDescRespMessage")]
	public class C0692_ArenaDescRespMessage : global::ProtoBuf.IExtensible
	{
		public C0692_ArenaDescRespMessage() {}

		/// <summary>
		/// Initialized so the getter does not return null after construction. A reader that gets no
		/// tag 1 keeps this initial value.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// A class reference, so default here is null. It stays null until it is set or until tag 2
		/// is read, and callers must allow for that.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _item = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
