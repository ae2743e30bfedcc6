/*
 * Carries one named reward entry: a name string and a list of GoodsBaseItem entries, read and
 * written by protobuf-net as fields 1 and 2 under the contract name below.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AncientWorldRewardItem")]
	public class AncientWorldRewardItem : global::ProtoBuf.IExtensible
	{
		public AncientWorldRewardItem() {}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The list is created once and exposed only through a getter, so the serializer adds
		/// decoded entries to it and callers fill it with Add instead of assigning a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
